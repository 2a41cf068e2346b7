using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Viewer comments of the chosen language, one entry per line; Comments takes the whole list.
/// </summary>
public class LanguagesComments : MonoBehaviour {
	
	public List<TextAsset> LanguagesFile;
	public List<string> TextString;
	
	void Awake ()
	{
		TextString = Languages.Wczytaj(LanguagesFile);
	}
}
