/*
 * Serializable data holder with no behaviour. It combines category fields such as IDKategorii and
 * wielkoscKategorii with fields it shares with GameInList.
 */
using UnityEngine;
[System.Serializable]
public class ListRenderer {
	public string Nazwa;
	public float Pozycja;
	public float PozycjaRenderer;
	public bool Kategoria;
	public string NazwaKategorii;
	public int IDKategorii;
	public Vector2 wielkoscKategorii;
	public bool Gra;
	public int NagranoRazy;
	public int MaxNagranoRazy;
	public int GranaPrzez;
	public int cena;
	public bool Buy;
	public bool Dostep;
	public bool Koniec;
}
