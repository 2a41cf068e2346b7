/*
 * Serializable record pairing a name string with an integer field called active.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Wymagania {
	public string Name;
	public int active;
}
