using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Title words (vlog, tag and sport names) of the chosen language, one entry per line.
/// </summary>
public class LanguagesTitle : MonoBehaviour {
	
	public List<TextAsset> LanguagesFile;
	public List<string> TextString;
	
	void Awake ()
	{
		TextString = Languages.Wczytaj(LanguagesFile);
	}
}
