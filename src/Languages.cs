using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Main text table of the "Languages" object: one entry per line of the file of the chosen language.
/// </summary>
public class Languages : MonoBehaviour {
	
	public List<TextAsset> LanguagesFile;
	public List<string> TextString;
	
	void Awake ()
	{
		TextString = Wczytaj(LanguagesFile);
	}
	
	/// <summary>
	/// Reads the file of the language saved in "LanguagesFile_##TT" (as CP_NewList.StartManual picks
	/// it), one entry per line. Shared by the other text tables of the "Languages" object.
	/// </summary>
	public static List<string> Wczytaj (List<TextAsset> LanguagesFile)
	{
		List<string> lista = new List<string>();
		StringReader file = new StringReader(LanguagesFile[PlayerPrefs.GetInt("LanguagesFile_##TT")].text);
		string stringLine;
		
		while((stringLine = file.ReadLine()) != null)
		{lista.Add(stringLine);}
		
		return lista;
	}
}
