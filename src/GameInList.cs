/*
 * Serializable data holder with four fields; TubeStimKategorie.Gry holds a list of them.
 */
using UnityEngine;
[System.Serializable]
public class GameInList {
	public string NazwaGry;
	public int cena;
	public bool Dostep;
	public int MaxNagranoRazy;
}
