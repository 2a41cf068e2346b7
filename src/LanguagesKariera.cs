using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Career texts of the chosen language: TextString from LanguagesFile and TextKariera from
/// LanguagesFileKariera, one entry per line.
/// </summary>
public class LanguagesKariera : MonoBehaviour {
	
	public List<TextAsset> LanguagesFile;
	public List<TextAsset> LanguagesFileKariera;
	public List<string> TextString;
	public List<string> TextKariera;
	
	void Awake ()
	{
		TextString = Languages.Wczytaj(LanguagesFile);
		TextKariera = Languages.Wczytaj(LanguagesFileKariera);
	}
}
