/*
 * Serializable data holder with three strings, one bool and one int.
 */
using UnityEngine;

[System.Serializable]
public class BractwoZdolnosci
{
	public string Tytul;
	public string CoDodaje;
	public string Opis;
	public bool Zdobyta;
	public int KtoryRaz;
}
