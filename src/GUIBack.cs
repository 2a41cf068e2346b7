using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The shared back panel of the game scene: player statistics, the scrolling message bar and the
/// links to GUIFilm and GUIVideo.
/// </summary>
public class GUIBack : MonoBehaviour {
	
	public GUIFilm guiFilm;
	public GUIVideo guiVideo;
	public GUIUpBelka guiUpBelka;
	public GUIGra guiGra;
	public TubeStim tubeStim;
	public GUIKariera guiKariera;
	public Odpoczynek odpoczynek;
	public Miasto miasto;
	public Sklep sklep;
	public BractwoW bractwoW;
	public Comments comments;
	public Powiadomienia powiadomienia;
	public CentrumPowiadomien centrumPowiadomien;
	
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<Color> GUI_C;
	
	public string nazwa;
	public float suby;
	public float monety;
	public int dni;
	public int filmy;
	public float WszystkiWyswietlenia;
	public float ZarobionoWSumia;
	public bool List_100_subow;
	
	public float real_exp;
	public int max_exp;
	public float now_exp;
	public int licz_exp;
	public float NowyLvlExp;
	public float now_ener;
	public int max_ener;
	
	public bool Miasto;
	public bool Odpoczynek;
	
	public bool AnimKomunikat;
	public string KomunikatText;
	public float PrzesunNapis;
	public float time;
	
	Rect wartosc;
	bool pelnaEnergia;
	
	// Profil z PlayerPrefs tak, jak zapisal go Register; LoadGame nadpisuje go w Start, gdy jest zapis.
	void Awake ()
	{
		nazwa = PlayerPrefs.GetString("PlayerName");
		suby = PlayerPrefs.GetInt("Suby_##");
		monety = PlayerPrefs.GetInt("Monety_##");
		filmy = PlayerPrefs.GetInt("Filmy_##");
		dni = PlayerPrefs.GetInt("Dni_##");
		max_ener = PlayerPrefs.GetInt("Max_Ener_##");
		now_ener = PlayerPrefs.GetFloat("Now_Ener_##");
	}
	
	void Start ()
	{
		// Skalowanie z 854x480 jak w pozostalych panelach; GUI_RS zachowuje pozycje spoczynkowe.
		for(int i = 0; i < GUI_R.Count; i++)
		{
			wartosc = new Rect(GUI_R[i].x * PlayerPrefs.GetFloat("Screen.w") / 854f + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y * PlayerPrefs.GetFloat("Screen.h") / 480f + PlayerPrefs.GetFloat("przesunPosition.y"),
				GUI_R[i].width * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_R[i].height * PlayerPrefs.GetFloat("Screen.h") / 480f);
			GUI_R[i] = wartosc;
			GUI_RS.Add(GUI_R[i]);
		}
		PrzesunNapis = -20f * PlayerPrefs.GetFloat("Screen.w") / 854f;
	}
	
	// Komunikat: wjezdza i pojawia sie, trzyma sie 3 s, potem znika; nowy komunikat zeruje time, alfe i PrzesunNapis.
	void Update ()
	{
		// Dzien zaczyna sie z pelna energia przy limicie, ktory BractwoW ustawia dopiero w swoim Start.
		if(!pelnaEnergia)
		{
			real_exp = max_exp;
			now_exp = max_exp;
			pelnaEnergia = true;
		}
		if(AnimKomunikat)
		{
			time += Time.deltaTime;
			PrzesunNapis -= PrzesunNapis * 10f * Time.deltaTime;
			if(time < 3f)
			{
				if(GUI_S[13].normal.textColor.a < 1f)
				{GUI_S[13].normal.textColor += new Color(0f, 0f, 0f, 4f * Time.deltaTime);}
			}
			else
			{
				GUI_S[13].normal.textColor -= new Color(0f, 0f, 0f, 4f * Time.deltaTime);
				if(GUI_S[13].normal.textColor.a <= 0f)
				{
					GUI_S[13].normal.textColor = new Color(GUI_S[13].normal.textColor.r, GUI_S[13].normal.textColor.g, GUI_S[13].normal.textColor.b, 0f);
					PrzesunNapis = -20f * PlayerPrefs.GetFloat("Screen.w") / 854f;
					time = 0f;
					AnimKomunikat = false;
				}
			}
		}
	}
	
	void OnGUI ()
	{
		// Biuro
		GUI.backgroundColor = GUI_C[0];
		GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);
		GUI.backgroundColor = GUI_C[6];
		GUI.Box(GUI_R[14], string.Empty, GUI_S[7]);
		GUI.BeginGroup(GUI_R[15]);
			GUI.Box(GUI_R[1], nazwa, GUI_S[1]);
			GUI.Box(GUI_R[2], string.Empty + (int)monety, GUI_S[2]);
			GUI.Box(GUI_R[3], string.Empty + (int)suby, GUI_S[3]);
			GUI.Box(GUI_R[4], (int)real_exp + " / " + max_exp, GUI_S[4]);
			GUI.Box(GUI_R[5], string.Empty + dni, GUI_S[5]);
		GUI.EndGroup();
		GUI.Box(GUI_R[11], string.Empty, GUI_S[11]);
		
		// Panele: kazdy rysowany, gdy jest otwarty
		if(guiVideo.VideoList.Count > 0)
			guiVideo.SGUI();
		centrumPowiadomien.SButton();
		centrumPowiadomien.SGUI();
		centrumPowiadomien.CP_List();
		guiUpBelka.SGUI();
		if(guiGra.GUI_C[0].a > 0f)
			guiGra.SGUI();
		if(tubeStim.GUI_C[0].a > 0f)
			tubeStim.SGUI();
		if(guiFilm.GUI_C[1].a > 0f)
			guiFilm.SGUI();
		if(guiKariera.GUI_C[1].a > 0f)
			guiKariera.SGUI();
		if(Miasto)
			miasto.SGUI();
		if(sklep.GUI_C[1].a > 0f)
			sklep.SGUI();
		if(bractwoW.GUI_C[2].a > 0f)
			bractwoW.SGUI();
		if(Odpoczynek)
			odpoczynek.SGUI();
		if(comments.On)
			comments.SGUI();
		powiadomienia.SGUI();
		if(guiGra.oknoKomunikatu.Stop)
			guiGra.oknoKomunikatu.SGUI();
		
		// Komunikat
		if(AnimKomunikat)
		{
			GUI.backgroundColor = new Color(1f, 1f, 1f, GUI_S[13].normal.textColor.a);
			GUI.Box(new Rect(GUI_R[13].x + PrzesunNapis, GUI_R[13].y, GUI_R[13].width, GUI_R[13].height), KomunikatText, GUI_S[13]);
		}
		// Zaslona przejsc
		if(GUI_C[7].a > 0f)
		{
			GUI.backgroundColor = GUI_C[7];
			GUI.Box(GUI_R[12], string.Empty, GUI_S[12]);
		}
	}
}
