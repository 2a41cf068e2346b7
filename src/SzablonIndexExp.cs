/*
 * Serializable data record holding a GUIStyle, Rect, float, name, Color, lock flag and integer
 * points value.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SzablonIndexExp {
	public GUIStyle IndexGUIStyle;
	public Rect IndexRect;
	public float OrginalY;
	public string IndexName;
	public Color IndexColor;
	public bool Lock;
	public int WymaganePunkty;
}
