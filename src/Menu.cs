/*
 * Lays out and draws a Unity IMGUI main menu with three screens, chosen by the menu string:
 * "menu", "newgame" and "info". Start converts every rect, font size and content offset from an
 * 854×480 design layout to the screen size stored in PlayerPrefs, so it must run before any OnGUI
 * draws. OnGUI draws the letterbox blockers, an optional modal dialog, the shared background and
 * then the current screen, and ends with the dialog's own SGUI. Most buttons set public animation
 * flags and a button code rather than switching screens directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class Menu : MonoBehaviour {

	/// <summary>
	/// Selects the screen OnGUI draws; only "menu", "newgame" and "info" draw screen content.
	/// </summary>
	public string menu = "menu";
	public AnimationVideo animvid;
	public Register reg;
	public OknoKomMenu oknoKomunikatu;
	/// <summary>
	/// Authored in 854×480 design units; Start overwrites each entry in place with screen pixels.
	/// </summary>
	public List<Rect> GUI_R;
	/// <summary>
	/// Copy of GUI_R taken after scaling and offset.
	/// </summary>
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	/// <summary>
	/// Design-time font sizes and content offsets captured in Start; entries are appended, so index
	/// i matches GUI_S[i] only when these lists start empty.
	/// </summary>
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	public string wersja;
	public string IdWersja;
	public string IdWersjaSave;
	public bool anim;
	public bool animButton;
	public int button;
	public bool animExitMenu;
	public bool animMenuInput;
	public bool animStartNewGame;
	public bool animNewGameRozpocznij;
	public bool animToMenu;
	public bool animVideo;
	public bool animVideoNext;
	public bool animLoagGame;
	public bool animLanguages;
	
	public string T1;
	public string T2;
	public bool MenuOn;
	public Rect wartosc;
	public Rect wynik;
	/// <summary>
	/// Screen diagonal in pixels, used to scale fonts.
	/// </summary>
	public float Pitagoras;
	public float textScale;
	public bool skalao;

	private GameObject LG;
	private Languages LG_Script;
	/// <summary>
	/// Zero until the first OnGUI call has run StartGUI.
	/// </summary>
	private int test;

	public skala Skala;

	void  Start () 
	{
		// These language-specific overrides come before the sizes and offsets are captured below,
		// so they are scaled along with the rest.
		if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 2 ){GUI_S[30].fontSize = 17;}
		if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 5 ){GUI_S[4].fontSize = 15;GUI_S[5].fontSize = 13;GUI_S[4].contentOffset = new Vector2(0,-4);GUI_S[5].contentOffset = new Vector2(0,-5);}

		PlayerPrefs.SetString("Wersja", wersja);
		PlayerPrefs.SetString("IdWersja", IdWersja);
		PlayerPrefs.SetString("IdWersjaSave", IdWersjaSave);
		
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		for (int i = 0; i < GUI_S.Count; i++)
		{
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}
		
		for (int i = 0; i < GUI_S.Count; i++)
		{
			GUI_SA.Add(GUI_S[i].contentOffset);
		}
		
		// Diagonal of the saved screen size; for example, 1708×960 gives about 1959.3.
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") *  PlayerPrefs.GetFloat("Screen.w") +
		                       PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

		
		// Each coordinate becomes value × screen / design. With x = 427 and Screen.w = 1708,
		// wynik.x = 854/427 = 2 and wartosc.x = 1708/2 = 854. A design value of 0 gives an
		// infinite ratio and a result of 0.
		for (int i = 0; i < GUI_R.Count; i++)
		{	
			wynik.x = 854 / GUI_R[i].x;
			wynik.y = 480 / GUI_R[i].y;
			wynik.width = 854 / GUI_R[i].width;
			wynik.height = 480 / GUI_R[i].height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
			
			GUI_R[i] = wartosc;
			
			// The offset is applied after scaling, so przesunPosition is in screen pixels, not
			// design units. Rect 29 is drawn inside group 12, which already has it.
			if(i != 29)
				GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), 
				                    GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"),
				                    GUI_R[i].width, 
				                    GUI_R[i].height);
		}
		
		for (int i = 0; i < GUI_S.Count; i++)
		{
			// 979.6509 is the diagonal of 854×480, so fonts scale by the ratio of the diagonals. A
			// size of 14 on a 1708×960 screen gives 28, and the cast truncates any fraction.
			textScale = GUI_S_Size[i]* Pitagoras / 979.6509f;
			GUI_S[i].fontSize =  (int)textScale;
		}

		for (int i = 0; i < GUI_R.Count; i++)
		{
			GUI_RS.Add(GUI_R[i]);
		}

		for (int i = 0; i < GUI_S.Count; i++)
		{
			// Offsets scale per axis, x by width and y by height, unlike fonts, which scale by the
			// diagonal.
			Vector2 kkk = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
			GUI_S[i].contentOffset = kkk;
		}

		// When a save exists, the load button's normal look is replaced by its on-state
		// background.
		if(PlayerPrefs.GetInt("Have_Save")==1){ GUI_S[5].normal.background = GUI_S[5].onNormal.background;}
		
	}
	void  Awake ()
	{
		
		// Caps the frame rate; Awake runs before Start.
		Application.targetFrameRate = 60;
	}
	
	void Update ()
	{


	}

	
	void OnGUI()
	{
		// SKALOWANIE EKRANU
		if(Skala.proporcjeStart < Skala.proporcjeNew)
		{
			GUI.backgroundColor = new Color(1,1,1,0);
			GUI.Button(new Rect(0,0,Skala.guir.x, Skala.guir.height),"");
			GUI.Button(new Rect(Screen.width - Skala.guir.x, 0 ,Skala.guir.x, Skala.guir.height),"");
		}
		if(Skala.proporcjeStart > Skala.proporcjeNew)
		{
			GUI.backgroundColor = new Color(1,1,1,0);
			GUI.Button(new Rect(0,0,Skala.guir.width, Skala.guir.y),"");
			GUI.Button(new Rect(0,Screen.height - Skala.guir.y, Skala.guir.width, Skala.guir.y),"");
		}


		// While the dialog is stopped, its two choice buttons are drawn before anything else.
		if(oknoKomunikatu.Stop)
		{
			GUI.backgroundColor = oknoKomunikatu.GUI_C[3];
			// The left choice sets L only if P is unset and Speed is at most 1; the right one
			// mirrors this, so only one choice can be taken.
			if(GUI.Button(new Rect(oknoKomunikatu.GUI_R[3].x + oknoKomunikatu.GUI_R[5].x,
                                   oknoKomunikatu.GUI_R[3].y + oknoKomunikatu.GUI_R[5].y,
                                   oknoKomunikatu.GUI_R[3].width,
                                   oknoKomunikatu.GUI_R[3].height),""+ oknoKomunikatu.Lewy, oknoKomunikatu.GUI_S[3]))
			{ if(oknoKomunikatu.P == false && oknoKomunikatu.Speed <= 1){oknoKomunikatu.L = true;} }

			GUI.backgroundColor = oknoKomunikatu.GUI_C[4];
			if(GUI.Button(new Rect(oknoKomunikatu.GUI_R[4].x + oknoKomunikatu.GUI_R[5].x,
                                   oknoKomunikatu.GUI_R[4].y + oknoKomunikatu.GUI_R[5].y,
                                   oknoKomunikatu.GUI_R[4].width,
                                   oknoKomunikatu.GUI_R[4].height),""+ oknoKomunikatu.Prawy, oknoKomunikatu.GUI_S[4]))
			{ if(oknoKomunikatu.L == false && oknoKomunikatu.Speed <= 1){oknoKomunikatu.P = true;} }

			// This full-screen transparent button takes presses that miss the two choices, so menu
			// controls drawn later in this call don't react while the dialog is up.
			GUI.backgroundColor = new Color(1,1,1,0);
			GUI.Button(new Rect(0,
                                   0,
                                   Screen.width,
                                   Screen.height),"", oknoKomunikatu.GUI_S[6]);
		}
				
		// StartGUI runs only on the very first OnGUI event; afterwards test stays 1.
		if(test == 0){StartGUI(); test = 1;}
		
		GUI.backgroundColor = new Color(1,1,1,1);
		GUI.Box(GUI_R[0],"", GUI_S[0]);
		GUI.backgroundColor = new Color(1,1,1,1);
		
		if(menu=="menu")
		{

			GUI.backgroundColor = GUI_C[1];
			GUI.Box(GUI_R[1],"", GUI_S[1]);

			GUI.backgroundColor = new Color32(255,255,255,255);
            // The start button exists only once its text is fully opaque, so it can't be pressed
            // mid-fade.
            if(GUI_S[2].normal.textColor.a >= 1)
			if(GUI.Button(GUI_R[2], LG_Script.TextString[1], GUI_S[2])){ anim = true; }

		}
		GUI.backgroundColor = GUI_C[8];
		GUI.Box(GUI_R[26],"", GUI_S[26]);

		GUI.backgroundColor = GUI_C[9];
		// Hidden while this colour is fully transparent; pressing it does nothing.
		if(GUI_C[9].a > 0)
		if(GUI.Button(GUI_R[27],"TubeTycoom", GUI_S[27]))
		{

		}
		// The version label fades with style 27's text alpha.
		if(menu == "menu"){GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r,GUI_S[3].normal.textColor.g,GUI_S[3].normal.textColor.b,GUI_S[27].normal.textColor.a);}

		if(menu=="menu")
		{
			GUI.Box(GUI_R[3],""+wersja+"", GUI_S[3]);
			
			GUI.backgroundColor = GUI_C[0];
			// Each entry acts only once GUI_C[0] is fully opaque. It then sets animButton, a code
			// from 1 to 4 and its own flag, and other code reads these to change menu.
			if(GUI.Button(GUI_R[4], ""+ LG_Script.TextString[5], GUI_S[4]))
			{
				if(GUI_C[0].a >= 1)
				{
					animButton = true;
					button = 1;
					animExitMenu = true;
				}
			}
			if(GUI.Button(GUI_R[5], ""+LG_Script.TextString[6], GUI_S[5]))
			{if(GUI_C[0].a >= 1)
				{
					// Loading starts only when a save exists; otherwise the press is ignored.
					if(PlayerPrefs.GetInt("Have_Save") == 1)
					{
						animButton = true;
						button = 2;
						animLoagGame = true;
					}
				}
			} 
			if(GUI.Button(GUI_R[6], ""+ LG_Script.TextString[7], GUI_S[6]))
			{if(GUI_C[0].a >= 1)
				{
					animButton = true;
					button = 3;
					animMenuInput = true;
				}
			}
			if(GUI.Button(GUI_R[7], ""+LG_Script.TextString[8], GUI_S[7]))
			{if(GUI_C[0].a >= 1)
				{
					animButton = true;
					button = 4;
					animLanguages = true;
				}
			}
		}

		
		if(menu=="newgame")
		{
			GUI.backgroundColor = GUI_C[2];
			GUI.Box(GUI_R[9],"", GUI_S[9]);

			GUI.backgroundColor = new Color32(255,255,255,255);
			GUI.Box(GUI_R[14],"", GUI_S[14]);

			GUI.backgroundColor = GUI_C[6];
			GUI.Box(GUI_R[15],"", GUI_S[15]);

			GUI.backgroundColor = GUI_C[7];
			GUI.Box(GUI_R[16],"", GUI_S[16]);

			GUI.Box(GUI_R[17],""+T1+"", GUI_S[17]);
			GUI.Box(GUI_R[18],""+T2+"", GUI_S[18]);
			
			// Both buttons are hidden while animvid.animations is true, so a press can't restart a
			// running video. Rect 9 serves both as the panel and as a button drawn with style 8.
			if(!animvid.animations)
			{
				if(GUI.Button(GUI_R[19],"", GUI_S[19])){ animvid.animations = true; animVideoNext = true; }
				if(GUI.Button(GUI_R[9],"", GUI_S[8])){ animvid.animations = true; animVideoNext = true; }
			}

			// Registration controls are drawn over this screen.
			reg.SGUI();
		}

		
		if(menu=="info")
		{
			GUI.backgroundColor = GUI_C[1];
			GUI.Box(GUI_R[1],"", GUI_S[1]);
			GUI.backgroundColor = GUI_C[4];
			// Return is ignored while animMenuInput is still set.
			if(GUI.Button(GUI_R[11], ""+ LG_Script.TextString[4], GUI_S[11]) && !animMenuInput)
			{
				animToMenu = true;
			}

			GUI.BeginGroup(GUI_R[12]);
			GUI.backgroundColor = GUI_C[5];
			GUI.Box(GUI_R[29],"", GUI_S[12]);
			GUI.EndGroup();
			// Style 13 is recoloured twice per pass, yellow for the first credit and blue for the
			// studio line further down. Both use the alpha of style 25, so they fade together.
			GUI_S[13].normal.textColor = new Color(254f/255f,254f/255f,107f/255f,GUI_S[25].normal.textColor.a);
			GUI.Box(GUI_R[13],"Alex \"Pixel\" Doe", GUI_S[13]);
			GUI.Box(GUI_R[22],"alex@mail.example", GUI_S[22]);

			if(GUI.Button(GUI_R[25], LG_Script.TextString[9], GUI_S[25]))
			{
				// Only language files 0 and 1 have a target page; any other setting makes this
				// button do nothing.
				if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 0)
				{
					Application.OpenURL("http://pixel.example/tt/pl/#download");
				}
				else if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 1)
				{
					Application.OpenURL("http://pixel.example/tt/en/#download");
				}
			}
			// Design-unit offsets like 54 scale with the screen; with Screen.h at 960, this button
			// sits 108 pixels below the first.
			if(GUI.Button(new Rect(GUI_R[25].x,GUI_R[25].y + 54 * PlayerPrefs.GetFloat("Screen.h") / 480,GUI_R[25].width,GUI_R[25].height), LG_Script.TextString[10], GUI_S[25]))
			{
				if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 0)
				{
					Application.OpenURL("http://pixel.example/tt/pl");
				}
				else if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 1)
				{
					Application.OpenURL("http://pixel.example/tt/en");
				}
			}

			if(GUI.Button(GUI_R[28],"", GUI_S[28]))//Twitter
			{
				Application.OpenURL("http://twitter.com/ExampleDev");
			}
			// The other two icons sit 39 and 79 design units to the right of the first, scaled by
			// Screen.w / 854.
			if(GUI.Button(new Rect(GUI_R[28].x + 39 * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_R[28].y, GUI_R[28].width, GUI_R[28].height),"", GUI_S[28]))//Facebook
			{
				Application.OpenURL("http://facebook.com/ExampleGame");
			}
			if(GUI.Button(new Rect(GUI_R[28].x + 79 * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_R[28].y, GUI_R[28].width, GUI_R[28].height),"", GUI_S[28]))//YouTube
			{
				Application.OpenURL("http://youtube.com/ExampleDev");
			}
			GUI_S[13].normal.textColor = new Color(56f/255f,159f/255f,197f/255f,GUI_S[25].normal.textColor.a);
			//Studio
			GUI.Box(new Rect(GUI_R[13].x,GUI_R[13].y + 105 * PlayerPrefs.GetFloat("Screen.h") / 480,GUI_R[13].width,GUI_R[13].height),"Bluefin Games", GUI_S[13]);
			GUI.Box(new Rect(GUI_R[22].x,GUI_R[22].y + 105 * PlayerPrefs.GetFloat("Screen.h") / 480,GUI_R[22].width,GUI_R[22].height),"", GUI_S[22]);
			GUI.Box(new Rect(GUI_R[22].x,GUI_R[22].y + 187 * PlayerPrefs.GetFloat("Screen.h") / 480,GUI_R[22].width,GUI_R[22].height), LG_Script.TextString[32], GUI_S[22]);

		}

		// The dialog is drawn last, so it appears over the menu.
		oknoKomunikatu.SGUI();
	}
	
	/// <summary>
	/// Draws the info and new-game content in one pass, with GUI_R[12] as a plain box rather than a
	/// group. The new-game part repeats OnGUI's "newgame" branch, buttons and reg.SGUI() included.
	/// </summary>
	void StartGUI()
	{
		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1],"", GUI_S[1]);
		GUI.backgroundColor = GUI_C[4];
		
		if(GUI.Button(GUI_R[11], ""+  LG_Script.TextString[4], GUI_S[11]) && !animMenuInput)
		{
			animToMenu = true;
		}

		GUI.backgroundColor = GUI_C[5];
		GUI.Box(GUI_R[12],"", GUI_S[12]);
		GUI.Box(GUI_R[13],"Alex Doe", GUI_S[13]);
		GUI.Box(GUI_R[25],"Pixel", GUI_S[25]);
		
		GUI.backgroundColor = GUI_C[5];
		GUI.Box(GUI_R[20],"", GUI_S[20]);
		GUI.Box(GUI_R[21],"Sam Roe", GUI_S[13]);
		GUI.Box(GUI_R[24],"Northwind Games", GUI_S[24]);
		
		GUI.Box(GUI_R[22], ""+LG_Script.TextString[2], GUI_S[22]);
		GUI.Box(GUI_R[23], ""+LG_Script.TextString[3], GUI_S[22]);
		
		
		GUI.backgroundColor = GUI_C[2];
		GUI.Box(GUI_R[9],"", GUI_S[9]);
		
		GUI.backgroundColor = new Color32(255,255,255,255);
		GUI.Box(GUI_R[14],"", GUI_S[14]);
		
		GUI.backgroundColor = GUI_C[6];
		GUI.Box(GUI_R[15],"", GUI_S[15]);
		
		GUI.backgroundColor = GUI_C[7];
		GUI.Box(GUI_R[16],"", GUI_S[16]);
		
		GUI.Box(GUI_R[17],""+T1+"", GUI_S[17]);
		GUI.Box(GUI_R[18],""+T2+"", GUI_S[18]);
		
		if(!animvid.animations)
		{
			if(GUI.Button(GUI_R[19],"", GUI_S[19])){ animvid.animations = true; animVideoNext = true; }
			if(GUI.Button(GUI_R[9],"", GUI_S[8])){ animvid.animations = true; animVideoNext = true; }
		}
		
		reg.SGUI();
	}
}
