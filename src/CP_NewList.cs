/*
 * Builds notification-feed entries from message templates held in a language-specific text file.
 * StartManual must run first: it reads the file chosen by a PlayerPrefs index line by line,
 * collects marker-prefixed lines into fields until a matching end marker arrives, and then stores
 * one SzablonListy per block in BazaListow. NewsPierwszeWideo turns a stored template into a
 * Listy, filling placeholders from the given variables. Powiadomienie builds a Listy from its
 * arguments. Both add the Listy to centrumPowiadomien.Wiadomosci, fill the GO template's child
 * widgets, clone it under Powiadomienia, and stack the clone 87 units per entry using the shared
 * idPole counter.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class CP_NewList : MonoBehaviour {
	
	public LoadGame loadGame;
	public CentrumPowiadomien centrumPowiadomien;
	public Powiadomienia powiadomienia;
	
	/// <summary>
	/// Indexed by the int stored under a PlayerPrefs key, so that stored value must be a valid
	/// index into this list.
	/// </summary>
	public List<TextAsset> LanguagesFile;
	TextAsset FileName;

public StreamReader file;
	
	/// <summary>
	/// Filled by StartManual in file order; NewsPierwszeWideo reads templates from it by index.
	/// </summary>
	public List<SzablonListy> BazaListow;
	
	public bool start;
	public bool end;
	
	public bool wiadomosc;
	public bool like;
	
	public Texture2D avatar;
	/// <summary>
	/// This field and temat, uzytkownik and textList build up across the lines of one block,
	/// because each line appends to them; they are reset only when a matching end marker is parsed.
	/// </summary>
	public string name;
	public string temat;
	public string uzytkownik;
	public List<string> textList;
	
	public int id;
	public int idEnd;
	
	public GameObject GO;
	public Transform Powiadomienia;
	
	/// <summary>
	/// Number of entries spawned so far; each spawn raises it by one and places the clone idPole*87
	/// units up.
	/// </summary>
	public int idPole;
	
	/// <summary>
	/// Scratch buffer that NewsPierwszeWideo appends to and empties when it finishes.
	/// </summary>
	public string text;
	public int IdList;
	
	public void StartManual ()
	{
		FileName = LanguagesFile[PlayerPrefs.GetInt("LanguagesFile_##TT")];
		
		string stringLine;
		
		var byteArray = Encoding.UTF8.GetBytes(FileName.text);
		var stream = new MemoryStream(byteArray);

		file = new StreamReader(stream);
		
		
		
		while((stringLine = file.ReadLine()) != null)
		{
			// Empty lines and lines starting with '/' are skipped; every other check reads
			// stringLine[0], so an empty line would fail there.
			if (stringLine != string.Empty && stringLine[0] != '/')
			{
				if (stringLine[0] + string.Empty == "#" && stringLine[8] + string.Empty == "S")
				{
					// Subtracting 48 turns one ASCII digit into its number, so '3' gives 3; only
					// one digit is read, so ids run from 0 to 9.
					id = stringLine[6]-48;
					
					// The block name is every character from index 15 up to, but not including,
					// the first ']'.
					for(int i = 15; stringLine[i] != ']'; i++)
						
					{
						if (stringLine[i] != ']')
						{name = name + string.Empty + stringLine[i];}
					}
					
					start = true;
				}
				
				if (stringLine[0] + string.Empty == "*" && stringLine[2] == 'T')
				{wiadomosc = true;}
				if (stringLine[0] + string.Empty == "&" && stringLine[2] == 'T')
				{like = true;}
				
				if (stringLine[0] + string.Empty == "^")
				{
					// TrimStart strips all leading characters equal to the first or second
					// character, and the rest is compared with each avatar's name plus ".png"; the
					// last match wins.
					string tekst = stringLine.TrimStart(stringLine[0],stringLine[1]);
					// An 'X' at index 2 means the block has no avatar.
					if (stringLine[2] + string.Empty != "X")
					{
						for(int Avatary = 0; Avatary < loadGame.AvatarsWiadomosc.Count; Avatary++)
						{
							if (loadGame.AvatarsWiadomosc[Avatary].name + ".png" == tekst)
							{
								avatar = loadGame.AvatarsWiadomosc[Avatary];
							}
						}
					}
					else
					{avatar = null;}

				}
				
				if (stringLine[0] + string.Empty == "$")
				{
					for(int i = 2; stringLine[i] != ';'; i++)
					{
						if (stringLine[i] != ';')
						{temat = temat + string.Empty + stringLine[i];}
					}
				}
				
				if (stringLine[0] + string.Empty == "%")
				{
					for(int i = 2; stringLine[i] != ';'; i++)
					{
						if (stringLine[i] != ';')
						{uzytkownik = uzytkownik + string.Empty + stringLine[i];}
					}
				}
				
				
				// Each '_' line starts a new textList entry, so one template holds several body
				// lines in order.
				if (stringLine[0] + string.Empty == "_")
				{
					textList.Add(string.Empty);
					for(int i = 2; stringLine[i] != ';'; i++)
					{
						if (stringLine[i] != ';')
						{textList[textList.Count-1] = textList[textList.Count-1] + string.Empty + stringLine[i];}
					}
				}
				
				// The error text below names the form "#List_3_End": the id digit '3' sits at
				// index 6 and 'E' at index 8, and the start marker is told apart by 'S' at index
				// 8.
				if (stringLine[0] + string.Empty == "#" && stringLine[8] + string.Empty == "E")
				{
					idEnd = stringLine[6]-48;
					
					if (idEnd == id)
					{
						end = true;
						
						if (end == true)
						{
							SzablonListy tempdata = new SzablonListy();
							SzablonListyLanguages Data = new SzablonListyLanguages();
							
							tempdata.nameElement = name;
							tempdata.IdTypListu = id;
							
							Data.Temat = temat;
							Data.Uzytkownik = uzytkownik;
							Data.Avatar = avatar;
							// The list is copied, so textList.Clear() below does not empty the
							// stored template.
							Data.text = new List<string> (textList);
							Data.Like = like;
							Data.wiadomosc = wiadomosc;
							
							Data.suby = 0;
							Data.dzien = 0;
							
							Data.List = 0;
							
							tempdata.DataList = Data;
							BazaListow.Add(tempdata);
							
							tempdata = null;
							// Resetting every accumulator lets the next block start from empty
							// values.
							name = string.Empty;
							uzytkownik = string.Empty;
							temat = string.Empty;
							
							avatar = null;
							
							textList.Clear();
							
							wiadomosc = false;
							like = false;
							
							id = 0;
							idEnd = 0;
							
							start = false;
							end = false;
						}
					} else {
						Debug.LogError("List ["+id+"] nie został zamknięty w pliku zródłowym \""+FileName.name+"\"");
					}
				}
			}
		}
		
		file.Close ();
		
		// After the last line, a start without a matching end means the final block was never
		// stored.
		if(start == true && end == false && id >= idEnd)
		{
			Debug.LogError("List ["+id+"] nie został zamknięty w pliku zródłowym \""+FileName.name+"\"\nWprowadź linijkę: \"#List_"+id+"_End\" do pluku zródłowego.");
		}
	}
	
	
	void Update () {
		
	}
	
	
	/// <summary>
	/// Copies template IDBazaListow into a new Listy and adds a feed row for it. A body line
	/// starting with '#' is replaced by zmienne[d].Text, where d is the digit at index 1, so "#2"
	/// inserts zmienne[2].Text. Every other line, including an empty one, is copied as it is, and
	/// each line ends with "\n".
	/// </summary>
	public void NewsPierwszeWideo(int IDBazaListow, string NameYoutuber, List<ZmiennaListy> zmienne)
	{
		string sign;
		Listy NewsWideo = new Listy();
		
		NewsWideo.Temat = BazaListow[IDBazaListow].DataList.Temat;
		
		NewsWideo.NameYoutuber = NameYoutuber;
		// With no name given, the template's user is shown; otherwise the given name replaces it.
		// The avatar comes from the template either way.
		if(NewsWideo.NameYoutuber == null)
		{
		NewsWideo.Uzytkownik = BazaListow[IDBazaListow].DataList.Uzytkownik;
		NewsWideo.Avatar = BazaListow[IDBazaListow].DataList.Avatar;
		} else {
		NewsWideo.Uzytkownik = NameYoutuber;
		NewsWideo.Avatar = BazaListow[IDBazaListow].DataList.Avatar;
		}
		
		for(int i = 0; i < BazaListow[IDBazaListow].DataList.text.Count; i++)
		{
			sign = BazaListow[IDBazaListow].DataList.text[i] + string.Empty;
			
			if(sign != string.Empty)
			{
				
				if(sign[0] + string.Empty == "#")
				{
					sign = BazaListow[IDBazaListow].DataList.text[i];
					IdList = sign[1]-48;
					text = text + string.Empty + zmienne[IdList].Text + "\n";
				} else {
					text = text + BazaListow[IDBazaListow].DataList.text[i] + "\n";
				}
			} else { 
					text = text + BazaListow[IDBazaListow].DataList.text[i] + "\n";
			}
		}
		
		NewsWideo.Zmienne = zmienne;
		NewsWideo.text = text;
		
		NewsWideo.Like = BazaListow[IDBazaListow].DataList.Like;
		NewsWideo.wiadomosc = BazaListow[IDBazaListow].DataList.wiadomosc;
		
		NewsWideo.suby = BazaListow[IDBazaListow].DataList.suby;
		NewsWideo.dzien = BazaListow[IDBazaListow].DataList.dzien;
	
		NewsWideo.List = BazaListow[IDBazaListow].DataList.List;
		
		NewsWideo.IdTypListu = BazaListow[IDBazaListow].IdTypListu;

		centrumPowiadomien.Wiadomosci.Add(NewsWideo);
		
		
		// The GO template itself is edited before being cloned, so the clone takes these settings,
		// and they stay on the template for the next call.
		GameObject go = GO;
		
		Transform Avatar = go.transform.Find("Avatar");
		Transform TextCzynnosc = go.transform.Find("TextCzynnosc");
		Transform Text1 = go.transform.Find("Text1");
		Transform Text2 = Text1.transform.Find("Text2");
		
		//image
		UnityEngine.UI.Image ImageAvatar= Avatar.GetComponent<UnityEngine.UI.Image>();
		// The avatar's width and height are read here, so the Listy's Avatar must not be null.
		ImageAvatar.sprite = Sprite.Create(NewsWideo.Avatar, new Rect(0, 0, NewsWideo.Avatar.width, NewsWideo.Avatar.height), new Vector2(0, 0));
		
		UnityEngine.UI.Image Image = go.GetComponent<UnityEngine.UI.Image>();
		Image.color = new Color32(40,90,111,255);
		
		//Text
		UnityEngine.UI.Text text1 = TextCzynnosc.GetComponent<UnityEngine.UI.Text>();
		// Template type 3 gets a different action label from all the other types.
		if (NewsWideo.IdTypListu == 3)
		{
			text1.text = loadGame.LG_Script.TextString[268];
		} else {
			text1.text = loadGame.LG_Script.TextString[74];
		}
		UnityEngine.UI.Text text2 = Text1.GetComponent<UnityEngine.UI.Text>();
		text2.text = loadGame.LG_Script.TextString[75];
		
		UnityEngine.UI.Text text3 = Text2.GetComponent<UnityEngine.UI.Text>();
		text3.text = loadGame.LG_Script.TextString[76];
		
		idPole++;
		
		GameObject NewPole = Instantiate(go) as GameObject;
		NewPole.transform.parent = Powiadomienia.transform;
		NewPole.active = true;
		NewPole.transform.position = GO.transform.position;
		NewPole.transform.localScale = GO.transform.localScale;
		
		Transform Button = NewPole.transform.Find("Button");
		Button.gameObject.SetActive(true);
		// The button is renamed to the new message's index in Wiadomosci, which links this row to
		// its Listy.
		Button.name = "" + (centrumPowiadomien.Wiadomosci.Count-1);

		NewPole.transform.position = GO.transform.position;
		// The clone is raised by idPole*87 while the container drops 87, so each new row sits one
		// step above the last in local space.
		NewPole.transform.localPosition = new Vector3(NewPole.transform.localPosition.x, NewPole.transform.localPosition.y+(idPole*87), NewPole.transform.localPosition.z);
		Powiadomienia.localPosition = new Vector3(Powiadomienia.localPosition.x, Powiadomienia.localPosition.y-87, Powiadomienia.localPosition.z);
		
		centrumPowiadomien.PoleList.Add(NewPole);
		
		// The shared buffer is emptied so the next call does not inherit this body.
		text = string.Empty;
		NewsWideo = null;
	}
	
	/// <summary>
	/// Adds a feed row built only from its arguments, with a grey background and no button; the
	/// like flag chooses between two sets of label strings.
	/// </summary>
	public void Powiadomienie(string uzytkownik, Texture2D avatar, bool like, int suby)
	{
		Listy Powiadomienie = new Listy();
		
		Powiadomienie.Uzytkownik = uzytkownik;
		Powiadomienie.Avatar = avatar;
		Powiadomienie.Like = like;
		Powiadomienie.suby = suby;
		
		centrumPowiadomien.Wiadomosci.Add(Powiadomienie);
		
		GameObject go = GO;
		
		Transform Avatar = go.transform.Find("Avatar");
		Transform TextCzynnosc = go.transform.Find("TextCzynnosc");
		Transform Text1 = go.transform.Find("Text1");
		Transform Text2 = Text1.transform.Find("Text2");
		// Hiding the button on the template means the clone is created with its button hidden.
		Transform Button = go.transform.Find("Button");
		Button.gameObject.SetActive(false);
		
		//image
		UnityEngine.UI.Image ImageAvatar = Avatar.GetComponent<UnityEngine.UI.Image>();
		ImageAvatar.sprite = Sprite.Create(Powiadomienie.Avatar, new Rect(0, 0, Powiadomienie.Avatar.width, Powiadomienie.Avatar.height), new Vector2(0, 0));
		
		UnityEngine.UI.Image Image = go.GetComponent<UnityEngine.UI.Image>();
		Image.color = new Color32(55,55,55,255);
		
		//Text
		if(Powiadomienie.Like == true)
		{
			UnityEngine.UI.Text text1 = TextCzynnosc.GetComponent<UnityEngine.UI.Text>();
			text1.text = loadGame.LG_Script.TextString[72];
			UnityEngine.UI.Text text2 = Text1.GetComponent<UnityEngine.UI.Text>();
			text2.text = loadGame.LG_Script.TextString[66]+" "+Powiadomienie.Uzytkownik;
			UnityEngine.UI.Text text3 = Text2.GetComponent<UnityEngine.UI.Text>();
			text3.text = loadGame.LG_Script.TextString[67]+Powiadomienie.suby+" "+loadGame.LG_Script.TextString[69];
	
		} else {
			UnityEngine.UI.Text text1 = TextCzynnosc.GetComponent<UnityEngine.UI.Text>();
			text1.text = loadGame.LG_Script.TextString[73];
			UnityEngine.UI.Text text2 = Text1.GetComponent<UnityEngine.UI.Text>();
			text2.text = loadGame.LG_Script.TextString[66]+" "+Powiadomienie.Uzytkownik;
			UnityEngine.UI.Text text3 = Text2.GetComponent<UnityEngine.UI.Text>();
			text3.text = loadGame.LG_Script.TextString[68]+Powiadomienie.suby+" "+loadGame.LG_Script.TextString[69];
		}
		idPole++;
		GameObject NewPole = Instantiate(go) as GameObject;
		NewPole.transform.parent = Powiadomienia.transform;
		NewPole.active = true;
		NewPole.transform.position = GO.transform.position;
		NewPole.transform.localScale = GO.transform.localScale;
		
		NewPole.transform.localPosition = new Vector3(NewPole.transform.localPosition.x, NewPole.transform.localPosition.y+(idPole*87), NewPole.transform.localPosition.z);
		Powiadomienia.localPosition = new Vector3(Powiadomienia.localPosition.x, Powiadomienia.localPosition.y-87, Powiadomienia.localPosition.z);
		
		centrumPowiadomien.PoleList.Add(NewPole);
		
		Powiadomienie = null;
	}
}

/// <summary>
/// One parsed block: its name, the id taken from its markers, and its per-language content.
/// </summary>
[System.Serializable]
public class SzablonListy
{
	public string nameElement;
	
	public int IdTypListu;
	
	public SzablonListyLanguages DataList;
}

/// <summary>
/// Body of a template; suby, dzien and List are always 0 when StartManual builds it.
/// </summary>
[System.Serializable]
public class SzablonListyLanguages
{
	public string Temat;
	
	public string Uzytkownik;
	public Texture2D Avatar;
	
	public List<string> text;
	
	public bool Like;
	public bool wiadomosc;
	
	public int suby;
	public int dzien;
	public int List;
}
