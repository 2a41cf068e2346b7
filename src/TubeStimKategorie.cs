/*
 * Serializable pairing of a NazwaKategorii string with its list of GameInList entries.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class TubeStimKategorie {
	public string NazwaKategorii;
	public List<GameInList> Gry;
}
