/*
 * Lays out and draws a panel of three recording slots, with layout designed for an 854x480 screen
 * and scaled to the size saved in PlayerPrefs "Screen.w" and "Screen.h". Start scales rects, font
 * sizes and content offsets once and keeps the scaled rects in GUI_RS for comparison. SGUI draws
 * the panel inside the group GUI_R[4], and its buttons set flags (TubeStim, NagrajJeszczeRaz,
 * Slot, IDGry) or open the shared dialog in oknoKomunikatu. Update reacts to those flags each
 * frame, running the fade-in in onAnim and setting TubeSteam.exiT. Komunikat shows or restarts a
 * warning banner on guiBack.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIGra : MonoBehaviour {
	
	public TubeStim TubeSteam; // skrypt
	public OknoKomunikatu oknoKomunikatu; // skrypt
	
	public GUIBack guiBack; // skrypt
	public GUIVideo guiVideo; // skrypt
	public ElemetyMask guiMask; // skrypt
	
	/// <summary>
	/// Design-space rects that Start converts to screen pixels in place. Index 4 is the group, 0 to
	/// 2 are the slot backgrounds, 3 is the Render button, and 5 to 11 are slot widgets drawn once
	/// for each slot.
	/// </summary>
	public List<Rect> GUI_R; // Pozycja elementu na ekranie, GUI_RS - zachowanie do porownywania
	/// <summary>
	/// Filled by Start only after scaling, so it holds scaled positions, including the
	/// przesunPosition shift on index 4.
	/// </summary>
	public List<Rect> GUI_RS; // Pozycja elementu na ekranie, GUI_RS - zachowanie do porownywania
	public List<GUIStyle> GUI_S; // Dostep do styli
	/// <summary>
	/// Filled by Start from the unscaled font sizes before they are overwritten, so the font
	/// scaling works from the design value.
	/// </summary>
	public List<int> GUI_S_Size; // Dostep do styli rozmiar czcionki
	public List<Vector2> GUI_SA; // Dostep do styli rozmiar offset czcionki
	/// <summary>
	/// The alpha of each entry is raised by onAnim. GUI_C[11].a also decides whether SGUI shows the
	/// close button.
	/// </summary>
	public List<Color> GUI_C; // Kolor Bloku
	
	//Pozycja elementu na ekranie
	public Rect wartosc;
	public Rect wynik;
	
	// szybkosc skalowania w zaleznosci od przekatnej ekranu
	public float Pitagoras;
	public float textScale;
	
	// Animacja
	public bool AnimOn;
	/// <summary>
	/// Takes the values 0 and 1 only. Stage 0 decides which slots are visible and stage 1 fades
	/// them in.
	/// </summary>
	int etapOnAnim;
	
	/// <summary>
	/// Set to true by the Render button and by the empty-slot buttons. Nothing in this class sets
	/// it back to false.
	/// </summary>
	public bool TubeStim;
	
	public bool Slot_1_On;
	/// <summary>
	/// A value of 0 means the slot is empty. Any other value is used as an index into
	/// TubeSteam.ListaRenderingu.
	/// </summary>
	public int ID1_Nagrywane;
	
	public bool Slot_2_On;
	public int ID2_Nagrywane;
	
	public bool Slot_3_On;
	public int ID3_Nagrywane;
	
	/// <summary>
	/// While true, Update sets TubeSteam.exiT on every frame.
	/// </summary>
	public bool Nagraj; 
	public bool NagrajJeszczeRaz;
	/// <summary>
	/// Set to the entry of whichever slot button was accepted last.
	/// </summary>
	public int IDGry;
	
	/// <summary>
	/// Horizontal offset of slot 1's record-again button. Update grows it once NagrajJeszczeRaz is
	/// set, so the button slides right.
	/// </summary>
	public float przesun1;
	public float przesun2;
	public float przesun3;
	
	// JEZYKI
	GameObject LG; // Dostep do GameObjectu
	Languages LG_Script; // Dostep do skryptu
	
	//Przesuniecia
	public float Liczba_25__W;
	/// <summary>
	/// Vertical shifts that move the shared slot widgets down for slot 2 (100 design px) and slot 3
	/// (200 design px).
	/// </summary>
	public float Liczba_100_H;
	public float Liczba_200_H;
	/// <summary>
	/// Selects which przesun value Update animates: 1, 2 or 3.
	/// </summary>
	public int Slot;
	/// <summary>
	/// Reassigned before slot 2 and slot 3 are drawn, so its value only matters inside SGUI.
	/// </summary>
	public float przesun_Inony;
	//  Start is called before the first frame update
	void Start () {
		//JEZYKI
		LG = GameObject.Find("Languages"); // Dostep do GameObjectu
		// Requires an object named "Languages" in the scene. GameObject.Find returns null when
		// there is none, and then GetComponent throws.
		LG_Script = LG.GetComponent<Languages>();	// Dostep do skryptu
		
		//Przesuniecia
		Liczba_25__W = 25f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		// Design pixels scaled by axis. For example, at 1708x960 the values are 50, 200 and 400.
		Liczba_100_H = 100f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_200_H = 200f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		
		
		// Skalowanie Styli
		for(int i = 0; i < GUI_S.Count; i++)
		{
			// GUIStyle is a reference type, so these lists hold the same style objects that the
			// later loops change in place.
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}
		for(int i = 0; i < GUI_S.Count; i++)
		{
			GUI_SA.Add(GUI_S[i].contentOffset);
		}
		// Screen diagonal. The reference diagonal used below, 979.6509, equals sqrt(854²+480²),
		// the diagonal of the design screen.
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		
		// Utrawienie rozmiaru i pozycji wzgledem ekranu
		for(int i = 0; i < GUI_R.Count; i++)
		{
			// Working in two steps gives x*w/854 in the end. For example, x=427 at w=1708 gives
			// 854/427=2, then 1708/2=854. A zero component stays zero, because 854/0 is infinity
			// in float and w/infinity is 0.
			wynik.x = (854f / GUI_R[i].x); wynik.y = (480f / GUI_R[i].y);
			wynik.width = (854f / GUI_R[i].width); wynik.height = (480f / GUI_R[i].height);
			wartosc.x = (PlayerPrefs.GetFloat("Screen.w") / wynik.x); wartosc.y = (PlayerPrefs.GetFloat("Screen.h") / wynik.y);
			wartosc.width = (PlayerPrefs.GetFloat("Screen.w") / wynik.width); wartosc.height = (PlayerPrefs.GetFloat("Screen.h") / wynik.height);
			GUI_R[i] = wartosc;
			// Only the group rect gets the extra saved offset, which moves the whole panel, since
			// every other rect is drawn inside it.
			if(i==4){
				GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
			}
		}
		
		// Utrawienie rozmiaru i pozycji wzgledem ekranu
		for(int i = 0; i < GUI_S.Count; i++)
		{
			// The font grows with the ratio of the diagonals. A size of 20 at 1708x960 gives
			// 20*1959.3/979.65 = 40. The cast to int truncates.
			textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
			GUI_S[i].fontSize = (int)(textScale);
		}
		
		// Zapisanie z oryginalnych wartosci
		for(int i = 0; i < GUI_R.Count; i++)
		{
			// Must come after the scaling loop, because SGUI compares GUI_R[0] against these
			// scaled values.
			GUI_RS.Add(GUI_R[i]);
		}
		
		// Utrawienie rozmiaru i pozycji wzgledem ekranu
		for(int i = 0; i < GUI_S.Count; i++)
		{
			Vector2 wynik2;
			// Offsets are scaled by axis like the rects, from the values saved in GUI_SA.
			wynik2 = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
			GUI_S[i].contentOffset = wynik2;
		}
	}
	
	/// <summary>
	/// Runs every frame. Both exiT paths only set the flag, and nothing here clears it.
	/// </summary>
	void Update () {
		// Animacja
		if(AnimOn)
		{	
			onAnim();
		}
		
		if(Nagraj)
		{
			// While Nagraj stays true, this is set again on every frame.
			TubeSteam.exiT = true;
		}
		
		if(NagrajJeszczeRaz)
		{
			if(Slot == 1)
			{
				// Multiplies the offset by (1+10*dt) each frame. Starting at 1 with dt=0.02, it
				// reaches 25 after about 18 frames. If the offset is 0 it never grows, and exiT is
				// never set through this path.
				przesun1 = przesun1 + przesun1 * 10f * Time.deltaTime;
				if(przesun1 >= Liczba_25__W)
				{
					TubeSteam.exiT = true;
				}					
			}
			else if(Slot == 2)
			{
				przesun2 = przesun2 + przesun2 * 10f * Time.deltaTime;
				if(przesun2 >= Liczba_25__W)
				{
					TubeSteam.exiT = true;
				}
			}
			else if(Slot == 3)
			{
				przesun3 = przesun3 + przesun3 * 10f * Time.deltaTime;
				if(przesun3 >= Liczba_25__W)
				{
					TubeSteam.exiT = true;
				}
			}
		}
	}
	
	// Graficzny Interfejs Uzytkownika tutaj
	public void SGUI()
	{
		// Only assigned before each dialog setup. It is the base index of the dialog texts.
		int Text_Pos;
		
		// The close button appears only after the fade has brought GUI_C[11] to full alpha. It
		// also needs GUI_R[0].y to equal its saved value or to be exactly one below it, using
		// exact float comparison.
		if(GUI_C[11].a >= 1)
		{
			if((GUI_R[0].y + 1 == GUI_RS[0].y)||(GUI_R[0].y == GUI_RS[0].y))
			{
				// X
				GUI.backgroundColor = TubeSteam.GUI_C[21];
				// Drawn before BeginGroup, so it uses TubeSteam's rect in screen coordinates
				// rather than group coordinates.
				if(GUI.Button(TubeSteam.GUI_R[21],string.Empty,TubeSteam.GUI_S[21]))
				{
					TubeSteam.exiT = true;
				}
			}
		}
		
		// GUI.* calls work only during an OnGUI pass. Rects from here to EndGroup are relative to
		// the corner of GUI_R[4].
		GUI.BeginGroup(GUI_R[4]);

			// Render
			GUI.backgroundColor = GUI_C[3];
			if(GUI.Button(GUI_R[3],string.Empty + LG_Script.TextString[129],GUI_S[3]))
			{                   
				TubeStim = true;
			}
		
		
			// Slot 1
			if(!Slot_1_On)
			{
				// Slot hidden: its background shows TextString[130] and there are no buttons.
				GUI.backgroundColor = GUI_C[0];
				GUI.Box(GUI_R[0],string.Empty+ LG_Script.TextString[130],GUI_S[0]);
			}
			else if(ID1_Nagrywane == 0)
			{
				// Slot shown and empty: a label and one button, which sets TubeStim.
				GUI.backgroundColor = GUI_C[0];
				GUI.Box(GUI_R[0],string.Empty,GUI_S[0]);
				
				GUI.backgroundColor = GUI_C[5];
				GUI.Box(GUI_R[5],string.Empty + LG_Script.TextString[131]+" 1 - " + LG_Script.TextString[132],GUI_S[5]);
				
				GUI.backgroundColor = GUI_C[6];
				if(GUI.Button(GUI_R[6],string.Empty,GUI_S[6]))
				{                   
					TubeStim = true;
				}
			}
			else
			{
				GUI.backgroundColor = GUI_C[0];
				GUI.Box(GUI_R[0],string.Empty,GUI_S[0]);
				
				GUI.backgroundColor = GUI_C[5];
				// Shows the entry's Nazwa and NagranoRazy+1. ID1_Nagrywane must be a valid index
				// into ListaRenderingu.
				GUI.Box(GUI_R[5],string.Empty + LG_Script.TextString[131]+" 1 - " + LG_Script.TextString[133] + " " + TubeSteam.ListaRenderingu[ID1_Nagrywane].Nazwa + " #" + (TubeSteam.ListaRenderingu[ID1_Nagrywane].NagranoRazy+1) ,GUI_S[5]);
				
				GUI.backgroundColor = GUI_C[8];
				// Shifted by przesun1, so the button moves while Update animates it.
				if(GUI.Button(new Rect(GUI_R[8].x + przesun1, GUI_R[8].y, GUI_R[8].width, GUI_R[8].height),string.Empty,GUI_S[8]))
				{
					// The energy check runs first, so a player with real_exp below 2 sees only the
					// energy message even if three videos are already recording.
					if(guiBack.real_exp <2)
					{
						Komunikat("#!-Energia");
					}
					else if(guiVideo.NagrywaFilmow>=3)
					{
						Komunikat("#!-Max 3 Filmy");
					}
					else
					{						
						NagrajJeszczeRaz = true;
						Slot = 1;
						IDGry = ID1_Nagrywane;					
					}
				}
				GUI.backgroundColor = GUI_C[7];
				if(GUI.Button(GUI_R[7],string.Empty,GUI_S[7]))
				{
					if(guiBack.real_exp <2)
					{
						Komunikat("#!-Energia");
					}
					else if(guiVideo.NagrywaFilmow>=3)
					{
						Komunikat("#!-Max 3 Filmy");
					}
					else
					{	
						// Title is TextString[158] and the body is 160 to 165 joined with
						// newlines. The right and left buttons use 166 and 167, and 159 is not
						// used.
						Text_Pos = 158;
						// Okno DIALOGOWE
						oknoKomunikatu.Tytul = LG_Script.TextString[Text_Pos]; // TEXT Tytul
						oknoKomunikatu.Tresc = LG_Script.TextString[Text_Pos+2] + "\n" + LG_Script.TextString[Text_Pos+3] + "\n" + LG_Script.TextString[Text_Pos+4] + "\n" + LG_Script.TextString[Text_Pos+5] + "\n" + LG_Script.TextString[Text_Pos+6] + "\n" + LG_Script.TextString[Text_Pos+7] + "\n";
						oknoKomunikatu.Prawy = LG_Script.TextString[Text_Pos+8];
						oknoKomunikatu.Lewy = LG_Script.TextString[Text_Pos+9];
						oknoKomunikatu.ON = true;	
						// Stores which slot and entry the dialog was opened for.
						Slot = 1;
						IDGry = ID1_Nagrywane;						
					}
				}
				
				GUI.backgroundColor = GUI_C[9];
				GUI.Box(GUI_R[9],string.Empty+ LG_Script.TextString[134],GUI_S[9]);
				
				GUI.backgroundColor = GUI_C[10];
				GUI.Box(GUI_R[10],string.Empty,GUI_S[10]);
				
				GUI.backgroundColor = GUI_C[11];
				// Progress bar drawn as a percentage of rect 10's width. For example,
				// recordSlotInterest 40 with a width of 200 gives 80.
				GUI.Box(new Rect(GUI_R[11].x, GUI_R[11].y, TubeSteam.recordSlotInterest[0] * GUI_R[10].width / 100, GUI_R[11].height),string.Empty,GUI_S[11]);
				
			}
			
			// Slot 2
			przesun_Inony = Liczba_100_H;	
			// Slot 2 has its own background rect 1 but reuses widget rects 5 to 11, shifted down
			// by przesun_Inony.
			if(!Slot_2_On)
			{
				GUI.backgroundColor = GUI_C[1];
				GUI.Box(GUI_R[1],string.Empty+ LG_Script.TextString[130],GUI_S[1]);
			}
			else if(ID2_Nagrywane == 0)
			{
				GUI.backgroundColor = GUI_C[1];
				GUI.Box(GUI_R[1],string.Empty,GUI_S[1]);
				
				GUI.backgroundColor = GUI_C[5];
				GUI.Box(new Rect(GUI_R[5].x, GUI_R[5].y + przesun_Inony, GUI_R[5].width, GUI_R[5].height),string.Empty + LG_Script.TextString[131]+ " 2 - " + LG_Script.TextString[132],GUI_S[5]);
				
				GUI.backgroundColor = GUI_C[6];
				if(GUI.Button(new Rect(GUI_R[6].x, GUI_R[6].y + przesun_Inony, GUI_R[6].width, GUI_R[6].height),string.Empty,GUI_S[6]))
				{                   
					TubeStim = true;
				}
			}	
			else
			{
				GUI.backgroundColor = GUI_C[1];
				GUI.Box(GUI_R[1],string.Empty,GUI_S[1]);
				
				GUI.backgroundColor = GUI_C[5];
				GUI.Box(new Rect(GUI_R[5].x, GUI_R[5].y + przesun_Inony, GUI_R[5].width, GUI_R[5].height), string.Empty + LG_Script.TextString[131]+" 2 - " + LG_Script.TextString[133] + " " +TubeSteam.ListaRenderingu[ID2_Nagrywane].Nazwa + " #" + (TubeSteam.ListaRenderingu[ID2_Nagrywane].NagranoRazy+1),GUI_S[5]);
				
				GUI.backgroundColor = GUI_C[8];
				// Uses przesun2, so only slot 2's button slides when Slot is 2.
				if(GUI.Button(new Rect(GUI_R[8].x + przesun2, GUI_R[8].y + przesun_Inony, GUI_R[8].width, GUI_R[8].height),string.Empty,GUI_S[8]))
				{
					if(guiBack.real_exp <2)
					{
						Komunikat("#!-Energia");
					}
					else if(guiVideo.NagrywaFilmow>=3)
					{
						Komunikat("#!-Max 3 Filmy");
					}
					else
					{
						NagrajJeszczeRaz = true;
						Slot = 2;
						IDGry = ID2_Nagrywane;
					}
				}
				GUI.backgroundColor = GUI_C[7];
				if(GUI.Button(new Rect(GUI_R[7].x, GUI_R[7].y + przesun_Inony, GUI_R[7].width, GUI_R[7].height),string.Empty,GUI_S[7]))
				{
					if(guiBack.real_exp <2)
					{
						Komunikat("#!-Energia");
					}
					else if(guiVideo.NagrywaFilmow>=3)
					{
						Komunikat("#!-Max 3 Filmy");
					}
					else 
					{
						Text_Pos = 158;
						// Okno DIALOGOWE
						oknoKomunikatu.Tytul = LG_Script.TextString[Text_Pos]; // TEXT Tytul
						oknoKomunikatu.Tresc = LG_Script.TextString[Text_Pos+2] + "\n" + LG_Script.TextString[Text_Pos+3] + "\n" + LG_Script.TextString[Text_Pos+4] + "\n" + LG_Script.TextString[Text_Pos+5] + "\n" + LG_Script.TextString[Text_Pos+6] + "\n" + LG_Script.TextString[Text_Pos+7] + "\n";
						oknoKomunikatu.Prawy = LG_Script.TextString[Text_Pos+8];
						oknoKomunikatu.Lewy = LG_Script.TextString[Text_Pos+9];
						oknoKomunikatu.ON = true;	
						Slot = 2;
						IDGry = ID2_Nagrywane;
					}
				}
				
				GUI.backgroundColor = GUI_C[9];
				GUI.Box(new Rect(GUI_R[9].x, GUI_R[9].y + przesun_Inony, GUI_R[9].width, GUI_R[9].height),string.Empty+ LG_Script.TextString[134],GUI_S[9]);
				
				GUI.backgroundColor = GUI_C[10];
				GUI.Box(new Rect(GUI_R[10].x, GUI_R[10].y + przesun_Inony, GUI_R[10].width, GUI_R[10].height),string.Empty,GUI_S[10]);
				
				GUI.backgroundColor = GUI_C[11];
				// Uses recordSlotInterest[1]. Slot k reads element k-1.
				GUI.Box(new Rect(GUI_R[11].x, GUI_R[11].y + przesun_Inony, TubeSteam.recordSlotInterest[1] * GUI_R[10].width / 100, GUI_R[11].height),string.Empty,GUI_S[11]);
				
			}
			
			// Slot 3
			przesun_Inony = Liczba_200_H;
			// Same layout as slot 2, with background rect 2 and a shift of Liczba_200_H.
			if(!Slot_3_On)
			{
				GUI.backgroundColor = GUI_C[2];
				GUI.Box(GUI_R[2],string.Empty+ LG_Script.TextString[130],GUI_S[2]);
			}
			else if(ID3_Nagrywane == 0)
			{
				GUI.backgroundColor = GUI_C[2];
				GUI.Box(GUI_R[2],string.Empty,GUI_S[2]);
				
				GUI.backgroundColor = GUI_C[5];
				GUI.Box(new Rect(GUI_R[5].x, GUI_R[5].y + przesun_Inony, GUI_R[5].width, GUI_R[5].height),string.Empty + LG_Script.TextString[131]+" 3 - " + LG_Script.TextString[132],GUI_S[5]);
				
				GUI.backgroundColor = GUI_C[6];
				if(GUI.Button(new Rect(GUI_R[6].x, GUI_R[6].y + przesun_Inony, GUI_R[6].width, GUI_R[6].height),string.Empty,GUI_S[6]))
				{                   
					TubeStim = true;
				}
			}
			else
			{
				GUI.backgroundColor = GUI_C[2];
				GUI.Box(GUI_R[2],string.Empty,GUI_S[2]);
					
				GUI.backgroundColor = GUI_C[5];
				GUI.Box(new Rect(GUI_R[5].x, GUI_R[5].y + przesun_Inony, GUI_R[5].width, GUI_R[5].height),string.Empty + LG_Script.TextString[131]+ " 3 - " + LG_Script.TextString[133] + " " +TubeSteam.ListaRenderingu[ID3_Nagrywane].Nazwa + " #" + (TubeSteam.ListaRenderingu[ID3_Nagrywane].NagranoRazy+1),GUI_S[5]);
				
				GUI.backgroundColor = GUI_C[8];
				if(GUI.Button(new Rect(GUI_R[8].x + przesun3, GUI_R[8].y + przesun_Inony, GUI_R[8].width, GUI_R[8].height),string.Empty,GUI_S[8]))
				{
					if(guiBack.real_exp <2)
					{
						Komunikat("#!-Energia");
					}
					else if(guiVideo.NagrywaFilmow>=3)
					{
						Komunikat("#!-Max 3 Filmy");
					}
					else
					{	
						NagrajJeszczeRaz = true;
						Slot = 3;					
						IDGry = ID3_Nagrywane;
					}
				}
				GUI.backgroundColor = GUI_C[7];
				if(GUI.Button(new Rect(GUI_R[7].x, GUI_R[7].y + przesun_Inony, GUI_R[7].width, GUI_R[7].height),string.Empty,GUI_S[7]))
				{
					if(guiBack.real_exp <2)
					{
						Komunikat("#!-Energia");
					}
					else if(guiVideo.NagrywaFilmow>=3)
					{
						Komunikat("#!-Max 3 Filmy");
					}
					else
					{
						Text_Pos = 158;
						// Okno DIALOGOWE
						oknoKomunikatu.Tytul = LG_Script.TextString[Text_Pos]; // TEXT Tytul
						oknoKomunikatu.Tresc = LG_Script.TextString[Text_Pos+2] + "\n" + LG_Script.TextString[Text_Pos+3] + "\n" + LG_Script.TextString[Text_Pos+4] + "\n" + LG_Script.TextString[Text_Pos+5] + "\n" + LG_Script.TextString[Text_Pos+6] + "\n" + LG_Script.TextString[Text_Pos+7] + "\n";
						oknoKomunikatu.Prawy = LG_Script.TextString[Text_Pos+8];
						oknoKomunikatu.Lewy = LG_Script.TextString[Text_Pos+9];
						oknoKomunikatu.ON = true;	
						Slot = 3;
						IDGry = ID3_Nagrywane;
					}
				}
				
				GUI.backgroundColor = GUI_C[9];
				GUI.Box(new Rect(GUI_R[9].x, GUI_R[9].y + przesun_Inony, GUI_R[9].width, GUI_R[9].height),string.Empty+ LG_Script.TextString[134],GUI_S[9]);
				
				GUI.backgroundColor = GUI_C[10];
				GUI.Box(new Rect(GUI_R[10].x, GUI_R[10].y + przesun_Inony, GUI_R[10].width, GUI_R[10].height),string.Empty,GUI_S[10]);
				
				GUI.backgroundColor = GUI_C[11];
				// The bar width again comes from rect 10, and the shifted rect 11 supplies its
				// position and height.
				GUI.Box(new Rect(GUI_R[11].x, GUI_R[11].y + przesun_Inony, TubeSteam.recordSlotInterest[2] * GUI_R[10].width / 100, GUI_R[11].height),string.Empty,GUI_S[11]);
				
			}
		
		// Pairs with BeginGroup. Every branch above falls through to this point, so the group is
		// always closed.
		GUI.EndGroup();
	}
	
	//Animacja
	void onAnim()
	{	
		// Stage 0 runs once per animation, on the first frame.
		if(etapOnAnim == 0)
		{
			// Slots 2 and 3 become visible only when this mask element is fully opaque. Slot_1_On
			// is not changed here.
			if(guiMask.IndexExp_Gry[3].IndexColor.a >= 1f)
			{
				Slot_2_On = true;
				Slot_3_On = true;
			}
			else
			{
				Slot_2_On = false;
				Slot_3_On = false;
			}
			etapOnAnim = 1;
		}	
		else if(etapOnAnim == 1)
		{
			int IDAnim;
			IDAnim = 0;
			// Adds 4*dt to the alpha, which goes from 0 to 1 in about 0.25 s. Unity's Color
			// addition does not clamp, so the value can pass 1 until the snap below.
			GUI_S[IDAnim].normal.textColor = GUI_S[IDAnim].normal.textColor + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 1;
			GUI_S[IDAnim].normal.textColor = GUI_S[IDAnim].normal.textColor + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 2;
			GUI_S[IDAnim].normal.textColor = GUI_S[IDAnim].normal.textColor + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 3;
			GUI_S[IDAnim].normal.textColor = GUI_S[IDAnim].normal.textColor + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 5;
			GUI_S[IDAnim].normal.textColor = GUI_S[IDAnim].normal.textColor + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 9;
			GUI_S[IDAnim].normal.textColor = GUI_S[IDAnim].normal.textColor + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			
			IDAnim = 0;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 1;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 2;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 3;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 6;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 7;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 8;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 10;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			IDAnim = 11;
			GUI_C[IDAnim] = GUI_C[IDAnim] + new Color(0f, 0f, 0f, 4.0f * Time.deltaTime);
			
			// Only GUI_C[3] is tested. When it is full, every faded alpha is set to exactly 1,
			// whatever its own value.
			if(GUI_C[3].a >= 1f)
			{
					IDAnim = 0;
					// Kolor Czcionki
					GUI_S[IDAnim].normal.textColor = new Color(GUI_S[IDAnim].normal.textColor.r,GUI_S[IDAnim].normal.textColor.g,GUI_S[IDAnim].normal.textColor.b,1.0f);
					IDAnim = 1;
					// Kolor Czcionki
					GUI_S[IDAnim].normal.textColor = new Color(GUI_S[IDAnim].normal.textColor.r,GUI_S[IDAnim].normal.textColor.g,GUI_S[IDAnim].normal.textColor.b,1.0f);
					IDAnim = 2;
					// Kolor Czcionki
					GUI_S[IDAnim].normal.textColor = new Color(GUI_S[IDAnim].normal.textColor.r,GUI_S[IDAnim].normal.textColor.g,GUI_S[IDAnim].normal.textColor.b,1.0f);
					IDAnim = 3;
					// Kolor Czcionki
					GUI_S[IDAnim].normal.textColor = new Color(GUI_S[IDAnim].normal.textColor.r,GUI_S[IDAnim].normal.textColor.g,GUI_S[IDAnim].normal.textColor.b,1.0f);
					IDAnim = 5;
					// Kolor Czcionki
					GUI_S[IDAnim].normal.textColor = new Color(GUI_S[IDAnim].normal.textColor.r,GUI_S[IDAnim].normal.textColor.g,GUI_S[IDAnim].normal.textColor.b,1.0f);
					IDAnim = 9;
					// Kolor Czcionki
					GUI_S[IDAnim].normal.textColor = new Color(GUI_S[IDAnim].normal.textColor.r,GUI_S[IDAnim].normal.textColor.g,GUI_S[IDAnim].normal.textColor.b,1.0f);
					
					IDAnim = 0;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 1;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 2;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 3;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 6;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 7;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 8;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 10;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
					IDAnim = 11;
					GUI_C[IDAnim] = new Color(GUI_C[IDAnim].r,GUI_C[IDAnim].g,GUI_C[IDAnim].b,1.0f);
				// Resets to stage 0 so the next AnimOn starts by checking slot visibility again.
				etapOnAnim = 0;
				AnimOn = false;
			}
		}
	}
	//Wyswietlanie komunikatu
	void Komunikat(string czynnosc)
	{
		// If no banner is animating, sets the text and starts the animation. Strings that match
		// neither key do nothing.
		if(!guiBack.AnimKomunikat)
		{
			if(czynnosc == "#!-Energia")
			{
				guiBack.KomunikatText = LG_Script.TextString[39];
				guiBack.AnimKomunikat = true;
			}
			else if(czynnosc == "#!-Max 3 Filmy")
			{
				guiBack.KomunikatText = LG_Script.TextString[40];
				guiBack.AnimKomunikat = true;
			}
		}
		else
		{
			
			// If a banner is already animating, it restarts instead: time goes back to 0.01, style
			// 13's text turns transparent and the slide offset resets.
			if(czynnosc == "#!-Energia")
			{
				guiBack.KomunikatText = LG_Script.TextString[39];
				guiBack.time = 0.01f;
				guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r,guiBack.GUI_S[13].normal.textColor.g,guiBack.GUI_S[13].normal.textColor.b, 0.0f);
				// -20 design px scaled to width, which is -40 at 1708 wide.
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854f;
			}
			else if(czynnosc == "#!-Max 3 Filmy")
			{
				guiBack.KomunikatText = LG_Script.TextString[40];
				guiBack.time = 0.01f;
				guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r,guiBack.GUI_S[13].normal.textColor.g,guiBack.GUI_S[13].normal.textColor.b, 0.0f);
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854f;
			}
		}
	}
}
