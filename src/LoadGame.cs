/*
 * Restores a saved career from PlayerPrefs into the scene's GUI and game components when the scene
 * starts, then switches itself off. Start resolves the Languages lookup and prepares the letter
 * templates in cp_NewList. It applies the avatar and, unless the skip flag is set, calls Load
 * once. Load reads the counters first. It then rebuilds each saved film with its comments and each
 * notification-centre message, cloning the GO template under Powiadomienia for every message.
 * Message text is built in the shared text field, which is cleared after each message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System.IO;
using System.Timers;

/// <summary>
/// Runtime record for one film in guiVideo.VideoList; Load fills the L-prefixed fields, SMonety,
/// ids, styles and comments from the save, leaving the rest at defaults.
/// </summary>
[System.Serializable]
public class Video
{
	public string name;
	public string TextRenderer;
	public string kategoria;
	public float suby;
	public float monety;
	public float energia;
	public float komentarze;
	public float exp;
	
	
	public float Lsuby;
	public float LMonety;
	/// <summary>
	/// Coin amount is kept as the saved string rather than a number.
	/// </summary>
	public string SMonety;
	public float LExp;
	public float LKomentarze;
	
	public float timeRec;
	public float timeEdit;
	public float timePublic;
	public float time;
	public int raz;
	public bool run;
	
	public GUIStyle Napis1;
	public GUIStyle Napis2;
	public GUIStyle Napis3;
	public GUIStyle Napis4;
	public GUIStyle Napis5;
	public GUIStyle VideoT;
	
	public int IDColorIcon;
	public int IdOdcinka;
	
	public int IdTextKategoria;
	
	public float a2;
	public int etap2;
	
	public bool delete;
	public bool Game;
	public bool Vlog;
	
	public string czynnosc;
	
	/// <summary>
	/// Load gives every film its own list instance, so editing one film's comments never touches
	/// another's.
	/// </summary>
	public List<SzablonKomentarze> Komentarze;
}

/// <summary>
/// One saved comment: ids of the commenting user and the opinion text, plus its like count (read
/// from the "_line" key).
/// </summary>
[System.Serializable]
public class SzablonKomentarze
{
	public int ID_uzytkownik;
	public int ID_Opinia;
	public int lapki;
}

public class LoadGame : MonoBehaviour {

	public GUIBack guiBack;
	public GUIKariera guiKariera;
	public GUIUpBelka guiUpBelka;
	public GUIVideo guiVideo;
	public CentrumPowiadomien centrumPowiadomien;
	public Odpoczynek odpoczynek;
	public ElemetyMask elemetyMask;
	public CP_NewList cp_NewList;
	public TubeStim TubeSteam;
	public GUIFilm guiFilm;
	public BractwoW bractwoW;

	public bool load;
	public bool DeleteSave;
	
	/// <summary>
	/// Indexed by the saved avatar number minus one.
	/// </summary>
	public Texture2D[] Avatars;
	/// <summary>
	/// Message avatars are looked up here by texture name, not by index.
	/// </summary>
	public List<Texture2D> AvatarsWiadomosc;
	
	/// <summary>
	/// Template row for notification entries; it is edited in place and then cloned once per
	/// message.
	/// </summary>
	public GameObject GO;
	/// <summary>
	/// Parent of all cloned notification rows; Load shifts it down by the total height of the list.
	/// </summary>
	public Transform Powiadomienia;
	
	GameObject LG;
	public Languages LG_Script;
	
	/// <summary>
	/// Scratch buffer for a message's body; it accumulates lines and must be emptied after each
	/// message, or the next message would inherit its text.
	/// </summary>
	string text;

	/// <summary>
	/// Collects one film's comments during loading, then is handed to that film and replaced by a
	/// fresh list.
	/// </summary>
	public List<SzablonKomentarze> ListaKom = new List<SzablonKomentarze>();
	
	void Start () 
	{
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		// Prepares the letter templates; this runs before Load reads cp_NewList.BazaListow.
		cp_NewList.StartManual();
		
		LoadTotal();
		// A missing key reads as 0, so the save is loaded by default; any other value disables
		// this component without loading.
		if(PlayerPrefs.GetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu") == 0)
		{
			// Runs before Load copies guiVideo.GUI_S styles into each rebuilt film.
			guiVideo.scale();
			Load();
		}else{
			enabled = false;	
		}
	}
	
	void Update () 
	{

	}
	
	void LoadTotal()
	{
		//GUI - Avatar
		guiBack.GUI_S[7].normal.background = Avatars[PlayerPrefs.GetInt("Avatar") - 1];
	}
	
	void Load()
	{
		odpoczynek.Lvl = PlayerPrefs.GetInt("LvLDoswiadczenie_##");
		odpoczynek.popSaldo = (int)PlayerPrefs.GetFloat("Monety_##");
				
		guiBack.suby = PlayerPrefs.GetFloat("Suby_##");
		guiBack.monety = PlayerPrefs.GetFloat("Monety_##");
		
		guiBack.filmy = PlayerPrefs.GetInt("Filmy_##");
		guiBack.dni = PlayerPrefs.GetInt("Dni_##");
		
		guiBack.WszystkiWyswietlenia = PlayerPrefs.GetFloat("WszystkiWyswietlenia_##");
		guiBack.ZarobionoWSumia = PlayerPrefs.GetFloat("ZarobionoWSumia_##");
		
		guiBack.max_ener = PlayerPrefs.GetInt("Max_Ener_##");
		guiBack.now_ener = PlayerPrefs.GetFloat("Now_Ener_##");
		
		guiUpBelka.karieraH = PlayerPrefs.GetInt("KarieraH_##");
		guiUpBelka.VlogiH = PlayerPrefs.GetInt("VlogiH_##");
		guiUpBelka.GryH = PlayerPrefs.GetInt("GryH_##");
		
		//IndexExpVideo
		for(int x = 0; x < elemetyMask.IndexExp_Filmy.Count; x++)
		{
			// Alpha is restored only for values of at least 1; a missing key reads 0, so such
			// elements keep their scene colour.
			if(PlayerPrefs.GetFloat("Kariera_IndexExp_Filmy_" + x) >= 1)
			{
				elemetyMask.IndexExp_Filmy[x].IndexColor = new Color(1,1,1,PlayerPrefs.GetFloat("Kariera_IndexExp_Filmy_" + x));
			}
	    }
		
		for(int x = 0; x < elemetyMask.IndexExp_Inne.Count; x++)
		{
			if(PlayerPrefs.GetFloat("Kariera_IndexExp_Inne_" + x) >= 1)
			{
				elemetyMask.IndexExp_Inne[x].IndexColor = new Color(1,1,1,PlayerPrefs.GetFloat("Kariera_IndexExp_Inne_" + x));
			}
	    }
		
		for(int x = 0; x < elemetyMask.IndexExp_Gry.Count; x++)
		{
			if(PlayerPrefs.GetFloat("Kariera_IndexExp_Gry_" + x) >= 1)
			{
				elemetyMask.IndexExp_Gry[x].IndexColor = new Color(1,1,1,PlayerPrefs.GetFloat("Kariera_IndexExp_Gry_" + x));
			}
	    }
		
		guiKariera.PunktyExpa = PlayerPrefs.GetInt("Punkty_Expa_##");
		
		guiVideo.NagraneGry = PlayerPrefs.GetInt("Nagrane_Gry_##");
		guiVideo.NagraneVlogi = PlayerPrefs.GetInt("Nagrane_Vlogi_##");
		
		//Video2
		
		for(int i = 0; i < PlayerPrefs.GetInt("##_film_count"); i++)
		{
			Video nauraFilm = new Video();
			
			nauraFilm.name = PlayerPrefs.GetString("##_film_" + i + "_name");
			nauraFilm.TextRenderer = PlayerPrefs.GetString("##_film_" + i + "_TextRenderer");
			
			// The category's display text is looked up in the language table by the saved id,
			// which is also kept raw in IdTextKategoria.
			nauraFilm.kategoria = LG_Script.TextString[PlayerPrefs.GetInt("##_film_" + i + "_IDkategoria")];
			nauraFilm.Lsuby = PlayerPrefs.GetFloat("##_film_" + i + "_suby");
			nauraFilm.SMonety = PlayerPrefs.GetString("##_film_" + i + "_monety");
			
			nauraFilm.IDColorIcon = PlayerPrefs.GetInt("##_film_" + i + "_IDColorIcon");
			nauraFilm.IdOdcinka = PlayerPrefs.GetInt("##_film_" + i + "_IdOdcinka");
			
			nauraFilm.IdTextKategoria = PlayerPrefs.GetInt("##_film_" + i + "_IDkategoria");
			
			// Styles are copied with new GUIStyle, so per-film colour changes below don't alter
			// guiVideo's shared styles.
			nauraFilm.Napis1 = new GUIStyle(guiVideo.GUI_S[0]);
			nauraFilm.Napis2 = new GUIStyle(guiVideo.GUI_S[4]);
			nauraFilm.Napis3 = new GUIStyle(guiVideo.GUI_S[11]);
			nauraFilm.Napis4 = new GUIStyle(guiVideo.GUI_S[12]);
			nauraFilm.Napis5 = new GUIStyle(guiVideo.GUI_S[13]);
			nauraFilm.VideoT = new GUIStyle(guiVideo.GUI_S[8]);
			
			nauraFilm.a2 = 1;
			nauraFilm.run = true;
			nauraFilm.Napis3.normal.textColor = nauraFilm.Napis3.focused.textColor;
			
			nauraFilm.czynnosc = LG_Script.TextString[54];
			
			nauraFilm.Napis1.hover.textColor = new Color(0.01f,nauraFilm.Napis1.hover.textColor.g,nauraFilm.Napis1.hover.textColor.b,nauraFilm.Napis1.hover.textColor.a);
			
			nauraFilm.komentarze = PlayerPrefs.GetFloat("##_film_" + i + "_Komentarze_Length");
			// Truncates the saved float, e.g. 12.7 gives 12.
			nauraFilm.LKomentarze = (int)nauraFilm.komentarze;
			
			for(int x = 0; x < PlayerPrefs.GetInt("##_film_" + i + "_Komentarze_count"); x++)
			{
				SzablonKomentarze kom = new SzablonKomentarze();
				kom.ID_uzytkownik = PlayerPrefs.GetInt("##_film_" + i + "_Komentarz_" + x + "_IDuzytkownik");
				kom.ID_Opinia = PlayerPrefs.GetInt("##_film_" + i + "_Komentarz_" + x + "_IDopinia");
				kom.lapki = PlayerPrefs.GetInt("##_film_" + i + "_Komentarz_" + x + "_line");
				
				ListaKom.Add(kom);
			}
			
			// Hands the filled list to the film, then allocates a new one so the next film starts
			// empty.
			nauraFilm.Komentarze = ListaKom;
			
			ListaKom = new List<SzablonKomentarze>();
			
			guiVideo.VideoList.Add(nauraFilm);
		}
		
		// Convert.ToBoolean on an int yields true for any non-zero value.
		guiBack.List_100_subow = System.Convert.ToBoolean(PlayerPrefs.GetInt("#_100_Widzow_List"));
		TubeSteam.partnershipON = System.Convert.ToBoolean(PlayerPrefs.GetInt("#_partnershipON"));
		
		if(PlayerPrefs.GetInt("GuiVideo_FirstVideo_##")  == 1){
			guiVideo.firstVideo = true;
		}
		
		for(int i = 0; i < guiFilm.recordVlogInterest.Count; i++)
		{
			guiFilm.recordVlogInterest[i] = PlayerPrefs.GetFloat("#_TubeTycoon_Vlogi_Zainteresowanie_" + i);
		}
		
		//cenrumPowiadomien
		for(int i = 0; i < PlayerPrefs.GetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##"); i++)
		{
			Listy centrumWiadomosc = new Listy();
			
			//Czy to wiadomosc o komentarzu na gg i subach.
			if(PlayerPrefs.GetInt(i + "#_centrum_IdTypListu_##") == 0)
			{
				centrumWiadomosc.Uzytkownik = PlayerPrefs.GetString(i + "#_centrum_Uzytkownik_##");
				
				for(int h = 0; h < AvatarsWiadomosc.Count; h++)
				{
					// The avatar is matched by texture name; if several match the last wins, and
					// with no match Avatar stays unset.
					if(AvatarsWiadomosc[h].name == PlayerPrefs.GetString(i + "#_centrum_Avatar_##"))
					{
						centrumWiadomosc.Avatar = AvatarsWiadomosc[h];	
					}
				}
				
				if(PlayerPrefs.GetInt(i + "#_centrum_Like_##") == 1)
				{
					centrumWiadomosc.Like = true;
				}else{
					centrumWiadomosc.Like = false;
				}
				
				centrumWiadomosc.suby = PlayerPrefs.GetInt(i + "#_centrum_Suby_##");
				centrumWiadomosc.dzien = PlayerPrefs.GetInt(i + "#_centrum_Dzien_##");
				centrumWiadomosc.List = PlayerPrefs.GetInt(i + "#_centrum_List_##");
			}else{
				//W innym wypadku gdy jest listem
				for(int x = 0; x < cp_NewList.BazaListow.Count; x++)
				{
					if(cp_NewList.BazaListow[x].IdTypListu == PlayerPrefs.GetInt(i + "#_centrum_IdTypListu_##"))
					{
						//Gdy wiadomosc ma zmienne
						if(PlayerPrefs.GetInt(i + "#_centrum_IdTypListu_##") == 1 || PlayerPrefs.GetInt(i + "#_centrum_IdTypListu_##") == 2)
						{
							centrumWiadomosc.Temat = cp_NewList.BazaListow[x].DataList.Temat;
							
							centrumWiadomosc.Uzytkownik = cp_NewList.BazaListow[x].DataList.Uzytkownik;
							
							centrumWiadomosc.Avatar = cp_NewList.BazaListow[x].DataList.Avatar;
								
							for(int z = 0; z < cp_NewList.BazaListow[x].DataList.text.Count; z++)
							{
								text = text + cp_NewList.BazaListow[x].DataList.text[z] + "\n";
							}
							
							centrumWiadomosc.text = text;
							
							centrumWiadomosc.Like = cp_NewList.BazaListow[x].DataList.Like;
							
							centrumWiadomosc.wiadomosc = cp_NewList.BazaListow[x].DataList.wiadomosc;
							
							centrumWiadomosc.suby = cp_NewList.BazaListow[x].DataList.suby;
							centrumWiadomosc.dzien = cp_NewList.BazaListow[x].DataList.dzien;
							centrumWiadomosc.List = cp_NewList.BazaListow[x].DataList.List;
							
							centrumWiadomosc.IdTypListu = cp_NewList.BazaListow[x].IdTypListu;
						//Gdy w wiadomosci jest tag	
						}else if(PlayerPrefs.GetInt(i + "#_centrum_IdTypListu_##") == 3){
							centrumWiadomosc.Temat = cp_NewList.BazaListow[x].DataList.Temat;
							
							centrumWiadomosc.Uzytkownik = PlayerPrefs.GetString(i + "#_centrum_Uzytkownik_##");
							
							centrumWiadomosc.Avatar = cp_NewList.BazaListow[x].DataList.Avatar;
							
							List<ZmiennaListy> drrr = new List<ZmiennaListy>();
							ZmiennaListy tore = new ZmiennaListy();
							for(int kl = 0; kl < PlayerPrefs.GetInt(i + "#_Ilosc_Zmiennych_##"); kl++)
							{
								tore = new ZmiennaListy();
								
								tore.Id = PlayerPrefs.GetInt(i + "#_Zmienna_" + kl + "_ID");
								tore.Text = PlayerPrefs.GetString(i + "#_Zmienna_" + kl + "_Name");
								
								drrr.Add(tore);
							}
							
							centrumWiadomosc.Zmienne = drrr;
								
							for(int z = 0; z < cp_NewList.BazaListow[x].DataList.text.Count; z++)
							{
								// Concatenating string.Empty turns a null line into "", so null
								// and empty lines both take the plain-append branch below.
								String tekst = cp_NewList.BazaListow[x].DataList.text[z] + string.Empty;
							
								if(tekst != string.Empty)
								{
									// A line beginning with '#' is a placeholder; its second
									// character is a single digit indexing Zmienne. For example,
									// "#2" gives numer 2 because '2' minus 48 is 2.
									if(tekst[0] + string.Empty == "#")
									{
										tekst = cp_NewList.BazaListow[x].DataList.text[z];
										int numer = tekst[1] - 48;
										
										// An Id other than -1 selects a quoted tag title from
										// Tag_NagrajTag, e.g. Id 4 yields "\"" + Tag_NagrajTag[4]
										// + "\"". Id -1 uses the stored free text.
										if(centrumWiadomosc.Zmienne[numer].Id != -1)
										{
											text = text + "\"" + guiFilm.tagi.Tag_NagrajTag[centrumWiadomosc.Zmienne[numer].Id] + "\"\n";
										}else{
											text = text + centrumWiadomosc.Zmienne[numer].Text  + "\n";
										}
									}else{
										text = text + cp_NewList.BazaListow[x].DataList.text[z] + "\n";
									}
								}else{
									text = text + cp_NewList.BazaListow[x].DataList.text[z] + "\n";
								}
							}
							
							centrumWiadomosc.text = text;
							
							centrumWiadomosc.Like = cp_NewList.BazaListow[x].DataList.Like;
							
							centrumWiadomosc.wiadomosc = cp_NewList.BazaListow[x].DataList.wiadomosc;
							
							centrumWiadomosc.suby = cp_NewList.BazaListow[x].DataList.suby;
							centrumWiadomosc.dzien = cp_NewList.BazaListow[x].DataList.dzien;
							centrumWiadomosc.List = cp_NewList.BazaListow[x].DataList.List;
							
							centrumWiadomosc.IdTypListu = cp_NewList.BazaListow[x].IdTypListu;
						}
					}
				}
			}
			
			// gui2 refers to the same object as GO, not a copy, so the texts set below change the
			// template itself. Instantiate then snapshots it for this message.
			GameObject gui2 = GO;
			
			Transform gui2S1 = gui2.transform.Find("Avatar");
			Transform gui2S2 = gui2.transform.Find("TextCzynnosc");
			Transform gui2T1 = gui2T1 = gui2.transform.Find("Text1");
			// Text2 is looked up as a child of Text1, not of the row.
			Transform gui2T2 = gui2T2 = gui2T1.transform.Find("Text2");
			
			Image image = gui2S1.GetComponent<Image>();
			// The sprite covers the whole texture with a bottom-left pivot.
			image.sprite = Sprite.Create(centrumWiadomosc.Avatar, new Rect(0, 0, centrumWiadomosc.Avatar.width, centrumWiadomosc.Avatar.height), new Vector2(0, 0));
			
			// Notices (wiadomosc false) get a grey row and like or subscriber wording. Letters get
			// a blue row, with type 3 using its own heading.
			if(!centrumWiadomosc.wiadomosc)
			{
				Image image2 = gui2.GetComponent<Image>();
				image2.color = new Color32(55, 55, 55, 255);
				
				if(centrumWiadomosc.Like)
				{
					Text text2 = gui2S2.GetComponent<Text>();
					text2.text = LG_Script.TextString[72];
					
					Text text1 = gui2T1.GetComponent<Text>();
					text1.text = LG_Script.TextString[66] + " " + centrumWiadomosc.Uzytkownik;
					
					Text text3 = gui2T2.GetComponent<Text>();
					text3.text = LG_Script.TextString[67] + centrumWiadomosc.suby + " " + LG_Script.TextString[69];
				}else{
					Text text2 = gui2S2.GetComponent<Text>();
					text2.text = LG_Script.TextString[73];
					
					Text text1 = gui2T1.GetComponent<Text>();
					text1.text = LG_Script.TextString[66] + " " + centrumWiadomosc.Uzytkownik;
					
					Text text3 = gui2T2.GetComponent<Text>();
					text3.text = LG_Script.TextString[68] + centrumWiadomosc.suby + " " + LG_Script.TextString[69];
				}
			}else{
				Image image2 = gui2.GetComponent<Image>();
				image2.color = new Color32(40, 90, 111, 255);
				
				if(centrumWiadomosc.IdTypListu == 3)
				{
					Text text2 = gui2S2.GetComponent<Text>();
					text2.text = LG_Script.TextString[268];
				}else{
					Text text2 = gui2S2.GetComponent<Text>();
					text2.text = LG_Script.TextString[74];
				}
				
				Text text1 = gui2T1.GetComponent<Text>();
				text1.text = LG_Script.TextString[75];
				
				Text text3 = gui2T2.GetComponent<Text>();
				text3.text = LG_Script.TextString[76];
			}
			
			GameObject pref = Instantiate(gui2) as GameObject;
			pref.transform.parent = Powiadomienia.transform;
			
			Transform guiButton = pref.transform.Find("Button");
			// The button is named after the loop index, which follows the order messages are
			// appended to Wiadomosci below.
			guiButton.name = "" + i;
			
			if(!centrumWiadomosc.wiadomosc)
			{
				// Only letters keep a button; notice rows have it removed.
				Destroy(guiButton.gameObject);
			}
			
			pref.SetActive(true);
			pref.transform.position = GO.transform.position;
			// Each row sits 87 units above the template per index: i = 0 at the template, i = 2 at
			// +174.
			pref.transform.position = new Vector3(pref.transform.position.x, pref.transform.position.y + 87 * i, pref.transform.position.z);
			
			// Clears the body buffer for the next message.
			text = "";
			
			centrumPowiadomien.Wiadomosci.Add(centrumWiadomosc);
		}
		
		// Moves the container down by 87 per extra message, e.g. 3 messages shift it by 174.
		Powiadomienia.localPosition = new Vector3(Powiadomienia.localPosition.x, Powiadomienia.localPosition.y - 87 * (PlayerPrefs.GetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##") - 1) , Powiadomienia.localPosition.z);
		
		// Index of the last loaded message.
		cp_NewList.idPole = PlayerPrefs.GetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##")-1;
		
		
		
		//TubeSteam
		TubeSteam.Load = true;
		
		//Vloigi
		guiFilm.vlogi.ProsteVlogiLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Vlogi_ProsteVlogiLoncznie");
		guiFilm.vlogi.CodzienneVlogiLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Vlogi_CodzienneVlogiLoncznie");
		
		//Tagi
		guiFilm.tagi.Tag_InnyTagLocznie = PlayerPrefs.GetInt("#_TubeTycoon_Tagi_InnyTagLocznie");
		guiFilm.tagi.Tag_WlasnyTagLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Tagi_WlasnyTagLoncznie");
		
		//Sport
		guiFilm.sport.FilmyKulinarneLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Sport_FilmyKulinarneLocznie");
		
		//Odpowiedzi
		Proponowane Nagraj = new Proponowane();
		for(int i = 0; i < PlayerPrefs.GetInt("#_guiTagi_roponowane_NagrajTag.Count"); i++)
		{
			Nagraj = new Proponowane();
			
			Nagraj.IdTitle = PlayerPrefs.GetInt("#_guiTagi_roponowane_NagrajTag" + i + "_IdTitle");
			
			// The title is resolved from the saved index into Tag_NagrajTag, so that list must
			// already be populated.
			Nagraj.Tytul = guiFilm.tagi.Tag_NagrajTag[Nagraj.IdTitle];
			Nagraj.OdKogo = PlayerPrefs.GetString("#_guiTagi_roponowane_NagrajTag" + i + "_OdKogo");
			
			guiFilm.tagi.Proponowane_NagrajTag.Add(Nagraj);
		}
		
		
		
		
		
		
		bractwoW.IleRazKupiono = PlayerPrefs.GetInt("#_BractwoW_IleRazKupiono");
		
		// Loading happens once; Update is empty, so nothing further runs per frame.
		enabled = false;
	}
}
