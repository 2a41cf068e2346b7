/*
 * Runs a two-mode screen for choosing a tag video to record, drawn with immediate-mode GUI and
 * animated frame by frame. Start rescales a layout authored at 854×480 to the saved screen size
 * and fills the tag title list from localized strings, after which Update dispatches each frame to
 * whichever state machine has its flag set. Mode 1 offers the proposals that
 * PropozycjaNagraniaTagu queues through the notification component, while mode 2 lets the player
 * type a tag name or fall back to a random title. SGUI draws the panels and sets AnimON, AnimGo
 * slides the menu away and fades the panel in, and confirming runs AnimEndVoid and then exit. exit
 * fades an overlay in, resets this and the other GUI components behind it, hands the video to
 * guiVideo unless the panel was cancelled, then fades the overlay out.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Tagi : MonoBehaviour {
	/// <summary>
	/// Other GUI components this screen reads and writes; exit resets fields on guiBack, guiFilm,
	/// guiUpBelka, guiAnimDrzewko and guiVideo directly, so changes to their layouts affect this
	/// class.
	/// </summary>
	public GUIBack guiBack;
	public GUIUpBelka guiUpBelka;
	public AnimDrzewko guiAnimDrzewko;
	public GUIVideo guiVideo;
	public GUIFilm guiFilm;
	public CP_NewList CP_NewList;
	public Powiadomienia powiadomienia;

	/// <summary>
	/// Parallel lists indexed by element number: GUI_R holds live screen rectangles and GUI_RS
	/// their rest positions, GUI_S the styles, GUI_S_Size and GUI_SA the styles' unscaled font
	/// sizes and content offsets, and GUI_C the background tints whose alpha channels drive every
	/// fade.
	/// </summary>
	public List<Rect> GUI_R = new List<Rect>();
	public List<Rect> GUI_RS = new List<Rect>();
	public List<GUIStyle> GUI_S = new List<GUIStyle>();
	public List<int> GUI_S_Size = new List<int>();
	public List<Vector2> GUI_SA = new List<Vector2>();
	public List<Color> GUI_C = new List<Color>();
	/// <summary>
	/// Scratch values used only by the rectangle scaling loop in Start.
	/// </summary>
	public Rect wartosc;
	public Rect wynik;
	/// <summary>
	/// Screen diagonal in pixels, used to scale font sizes.
	/// </summary>
	public float Pitagoras;
	public float textScale;
	/// <summary>
	/// Downward offset added to rectangles 0 to 6 while the menu slides away; it starts at 1
	/// because it grows by multiplying itself, so a value of 0 would never move.
	/// </summary>
	public float przesun = 1;
	/// <summary>
	/// Localized tag titles, and the queued proposals for mode 1, which PropozycjaNagraniaTagu
	/// keeps at three or fewer.
	/// </summary>
	public List<string> Tag_NagrajTag = new List<string>();
	public List<Proponowane> Proponowane_NagrajTag = new List<Proponowane>();
	/// <summary>
	/// Labels of the two start buttons; SGUI, Komunikat and Sprawdzanie decide behaviour and
	/// colours by comparing these with localized strings, and Start overwrites these initial
	/// values.
	/// </summary>
	public string czynnosc1 = "NAGRAJ";
	public string czynnosc2 = "NAGRAJ";
	public bool propozycjaNagraniaTagu = false;
	/// <summary>
	/// Recording values rolled in AnimGo and passed to guiVideo in exit when a video is created.
	/// </summary>
	public int Rec, Edit, Public;
	/// <summary>
	/// exiT runs the exit sequence; exiTVideoNo marks that it was a cancellation, so exit skips
	/// creating a video and clears the mark.
	/// </summary>
	public bool exiT;
	public bool exiTVideoNo;
	/// <summary>
	/// AnimON runs AnimGo; IdAnim selects the open panel, 0 for none, 1 for the proposal list and 2
	/// for the own-tag entry.
	/// </summary>
	public bool AnimON;
	public int IdAnim;
	/// <summary>
	/// Stage of AnimGo: 0 prepares names and values, 1 slides the menu, 2 fades the panel in.
	/// </summary>
	int etapAnimOn;
	/// <summary>
	/// Text typed in mode 2; the two counters count created videos per mode and become the episode
	/// id handed to guiVideo.
	/// </summary>
	public string Tag_WlasnyTagName;
	public int Tag_WlasnyTagLoncznie;
	public int Tag_InnyTagLocznie;
	public string Tag_Proponowany;
	/// <summary>
	/// Name is the title that will be created; Name1 to Name3 add the proposal sender, VideoName1
	/// to VideoName3 are the bare titles shown on the buttons.
	/// </summary>
	public string Name;
	public string Name1;
	public string Name2;
	public string Name3;
	public string VideoName1;
	public string VideoName2;
	public string VideoName3;
	/// <summary>
	/// Index into Proponowane_NagrajTag of the chosen proposal; exit removes that entry when the
	/// video is created.
	/// </summary>
	public int IdTagu;
	/// <summary>
	/// AnimEnd runs AnimEndVoid, and przesunEnd is the horizontal offset it grows for the confirm
	/// button.
	/// </summary>
	public bool AnimEnd;
	public float przesunEnd;
	/// <summary>
	/// One-shot request for Sprawdzanie to recolor the start buttons; it clears itself after one
	/// run.
	/// </summary>
	public bool sprawdz;
	/// <summary>
	/// Fixed 854×480 layout distances scaled to the saved screen size in Start; for example at a
	/// height of 960, Liczba_60__H is 60 × 960 / 480 = 120.
	/// </summary>
	public float Liczba_60__H, Liczba_230_H, Liczba_247_H, Liczba_195_H, Liczba_839_W, Liczba_280_H, Liczba_205_H;
	GameObject LG;
	Languages LG_Script;
	LanguagesTitle LG_Title;
	public bool ButtonExitOn;
	/// <summary>
	/// Proposal and message variables built in stage 0 of PropozycjaNagraniaTagu and consumed in
	/// stage 1, so they must survive between frames.
	/// </summary>
	Proponowane Szablon;
	ZmiennaListy SzablonZmienne;
	List<ZmiennaListy> WiadomoscZmienne = new List<ZmiennaListy>();
	int randomIdTitle;
	int randomIdYT;
	string title;
	string YouTuber;
	/// <summary>
	/// Stage of PropozycjaNagraniaTagu: 0 builds a proposal, 1 waits for a moment to deliver it.
	/// </summary>
	int etap;

	/// <summary>
	/// The order matters: base sizes and offsets are saved before the styles are scaled, and rest
	/// rectangles are copied only after GUI_R has been scaled, so later resets restore scaled
	/// positions.
	/// </summary>
	void Start () {
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();
		LG_Title = LG.GetComponent<LanguagesTitle> ();

		// Each value is value × height / 480 or value × width / 854 of the screen size stored in
		// PlayerPrefs, not the live Screen size.
		Liczba_60__H = 60 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_230_H = 230 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_247_H = 247 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_195_H = 195 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_839_W = 839 * PlayerPrefs.GetFloat ("Screen.w") / 854;
		Liczba_280_H = 280 * PlayerPrefs.GetFloat ("Screen.h") / 480;
		Liczba_205_H = 205 * PlayerPrefs.GetFloat ("Screen.h") / 480;

		//GUI MENU-------------------------------------------------//
		for(int IT = 0; IT < GUI_S.Count; IT++){
			GUI_S_Size.Add (GUI_S [IT].fontSize);		
		}
		for(int O = 0; O < GUI_S.Count; O++){
			GUI_SA.Add (GUI_S [O].contentOffset);		
		}
		// Diagonal of the saved screen size; 979.6509 below is the diagonal of 854×480, so their
		// ratio is the font scale.
		Pitagoras = Mathf.Sqrt (PlayerPrefs.GetFloat ("Screen.w") * PlayerPrefs.GetFloat ("Screen.w") + PlayerPrefs.GetFloat ("Screen.h") * PlayerPrefs.GetFloat ("Screen.h"));
		// Each component is rescaled as width / (854 / x), which equals x × width / 854; for
		// example x = 427 at width 1708 gives 854 / 427 = 2 and 1708 / 2 = 854. A zero component
		// divides to infinity and comes back as 0.
		for(var c1 = 0; c1 < GUI_R.Count; c1++) {
			wynik.x = 854/GUI_R[c1].x;
			wynik.y = 480/GUI_R[c1].y;
			wynik.width = 854/GUI_R[c1].width;
			wynik.height = 480/GUI_R[c1].height;
			wartosc.x = PlayerPrefs.GetFloat ("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat ("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat ("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat ("Screen.h")/wynik.height;
			GUI_R [c1] = wartosc;
		}
		// Example: a base size of 12 at 1708×960 has a diagonal of about 1959.3, so 12 × 1959.3 /
		// 979.6509 = 24; the cast to int truncates any fraction.
		for (var z = 0; z < GUI_S.Count; z++) {
			textScale = GUI_S_Size[z] * Pitagoras / 979.6509f;
			GUI_S [z].fontSize = (int)textScale;
		}
		// Rest positions copied after scaling; AnimGo, AnimEndVoid and exit rebuild moving
		// rectangles from these.
		for (var m = 0; m < GUI_R.Count; m++) {
			GUI_RS.Add (GUI_R [m]);
		}
		// Content offsets scale per axis, x by width / 854 and y by height / 480.
		for (var l = 0; l < GUI_S.Count; l++) {
			Vector2 a = new Vector2 (GUI_SA [l].x*PlayerPrefs.GetFloat ("Screen.w")/854,GUI_SA [l].y*PlayerPrefs.GetFloat ("Screen.h")/480);
			GUI_S [l].contentOffset = a;
		}
		// Both buttons start with localized string 41; Komunikat answers that label with string 24
		// when pressed.
		czynnosc1 = LG_Script.TextString [41];
		czynnosc2 = LG_Script.TextString [41];
		// Title n is localized title string 80 + n, so Tag_NagrajTag must not hold more entries
		// than that table covers; entry 6 additionally gets "2" prepended.
		for (int n = 0; n < Tag_NagrajTag.Count; n++) {
			if (n != 6) {
				Tag_NagrajTag [n] = LG_Title.TextString [80+n];
			} else {
				Tag_NagrajTag [n] = LG_Title.TextString [80+n];
				Tag_NagrajTag [n] = "2"+Tag_NagrajTag [n];
			}
		}
	}
	/// <summary>
	/// Each flag runs its own state machine for one step per frame; several can be active in the
	/// same frame, for example AnimEnd setting exiT lets exit start on the next frame.
	/// </summary>
	void Update () {
		if (sprawdz) {
			Sprawdzanie ();
		}
		if (AnimON) {
			AnimGo ();
		}
		if (exiT) {
			exit ();
		}
		if (AnimEnd) {
			AnimEndVoid ();
		}
		if (propozycjaNagraniaTagu) {
			PropozycjaNagraniaTagu ();
		}
	}
	/// <summary>
	/// Queues one proposal over two phases: stage 0 picks a random title and sender, stage 1
	/// delivers it once the notification system and the screen are idle.
	/// </summary>
	void PropozycjaNagraniaTagu () {
		// With three proposals already queued the request is dropped by clearing the flag, leaving
		// etap unchanged.
		if (Proponowane_NagrajTag.Count < 3) {
			if (etap == 0) {
				Szablon = new Proponowane ();
				SzablonZmienne = new ZmiennaListy ();
				//---------------------------------------------------
				randomIdTitle = Random.Range (0, Tag_NagrajTag.Count);
				randomIdYT = Random.Range (1, powiadomienia.Baza_youtuberow.Count);
				title = ""+Tag_NagrajTag [randomIdTitle]+"";
				YouTuber = powiadomienia.Baza_youtuberow[randomIdYT].nazwa;
				Szablon.Tytul = title;
				Szablon.IdTitle = randomIdTitle;
				Szablon.OdKogo = YouTuber;
				//---------------
				SzablonZmienne = new ZmiennaListy ();
				SzablonZmienne.Text = "\""+title+"\"";
				SzablonZmienne.Id = randomIdTitle;
				WiadomoscZmienne.Add (SzablonZmienne);
				SzablonZmienne = new ZmiennaListy ();
				SzablonZmienne.Text = YouTuber;
				SzablonZmienne.Id = -1;
				WiadomoscZmienne.Add (SzablonZmienne);
				//-------------------
				etap = 1;
			} else if (etap == 1 && powiadomienia.kolejka == 0 && !powiadomienia.NewInfo) {
				// It also waits until guiBack's tint 6 is fully opaque and neither Odpoczynek nor
				// Miasto is set; only then is the proposal added and the queue counter raised.
				if (guiBack.GUI_C [6].a >= 1 && !guiBack.Odpoczynek && !guiBack.Miasto) {
					Proponowane_NagrajTag.Add (Szablon);
					this.CP_NewList.NewsPierwszeWideo (2 , YouTuber, WiadomoscZmienne);
					powiadomienia.Wiadomosc = true;
					powiadomienia.kolejka++;
					propozycjaNagraniaTagu = false;
					//-------------------------
					WiadomoscZmienne = new List<ZmiennaListy> ();
					etap = 0;
				}
			}
		} else {
			propozycjaNagraniaTagu = false;
		}
	}
	/// <summary>
	/// Draws the start menu and, when IdAnim is set, the panel for that mode; button presses set
	/// flags that Update acts on in later frames.
	/// </summary>
	public void SGUI () {
		GUI.backgroundColor = GUI_C[0];
		GUI.Box (GUI_R [0],LG_Script.TextString [262], GUI_S [0]);
		GUI.Box (GUI_R [1],LG_Script.TextString [263], GUI_S [1]);
		GUI.Box (GUI_R [2],LG_Script.TextString [264], GUI_S [2]);
		// A press is ignored while guiFilm.przsunRedBlockDeley is above 0.5.
		if (GUI.Button (GUI_R [3], ""+czynnosc1, GUI_S [3]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
			// Opening needs fewer than three videos in recording, real_exp of at least 2 and the
			// label equal to string 38; any failure shows the matching message through Komunikat
			// instead.
			if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc1 == LG_Script.TextString [38]) {
				IdAnim = 1;
				AnimON = true;
			}
			else {
				Komunikat (czynnosc1);
			}
		}
		if (GUI.Button (GUI_R [4],""+czynnosc2, GUI_S [4]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
			if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc2 == LG_Script.TextString [38]) {
				IdAnim = 2;
				AnimON = true;
			}
			else {
				Komunikat (czynnosc2);
			}
		}
		// The proposal buttons appear only after AnimGo's fade has raised tint 1 past 0.1 alpha.
		if (IdAnim == 1) {
			if (GUI_C [1].a > 0.1f) {
				// Each button's background takes its style's hover text colour with the fade
				// alpha, so the selected entry, whose hover colour is set to (68,138,255), shows
				// blue while the others show white.
				GUI.backgroundColor = new Color (GUI_S [7].hover.textColor.r, GUI_S [7].hover.textColor.g, GUI_S [7].hover.textColor.b,GUI_C [4].a);
				// Choosing an entry sets Name and IdTagu and swaps colours so only that style has
				// white text and a blue hover colour.
				if (GUI.Button (GUI_R [7], VideoName1, GUI_S [7])) {
					Name = Name1;
					IdTagu = 0;
					GUI_S [7].normal.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [7].hover.textColor = new Color32 (68, 138, 255, 255);
					GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [8].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
				}
				GUI.backgroundColor = new Color (GUI_S [8].hover.textColor.r, GUI_S [8].hover.textColor.g, GUI_S [8].hover.textColor.b,GUI_C [4].a);
				// The second and third entries are drawn only when that many proposals exist, so
				// IdTagu cannot point past the list.
				if (Proponowane_NagrajTag.Count == 2 || Proponowane_NagrajTag.Count == 3) {
					if (GUI.Button (GUI_R [8], VideoName2, GUI_S [8])) {
						Name = Name2;
						IdTagu = 1;
						GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 255);
						GUI_S [7].hover.textColor = new Color32 (255, 255, 255, 255);
						GUI_S [8].normal.textColor = new Color32 (255, 255, 255, 255);
						GUI_S [8].hover.textColor = new Color32 (68, 138, 255, 255);
						GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
						GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
					}
				}
				GUI.backgroundColor = new Color (GUI_S [9].hover.textColor.r, GUI_S [9].hover.textColor.g, GUI_S [9].hover.textColor.b,GUI_C [4].a);
				if (Proponowane_NagrajTag.Count == 3) {
					if (GUI.Button (GUI_R [9], VideoName3, GUI_S [9])) {
						Name = Name3;
						IdTagu = 2;
						GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 255);
						GUI_S [7].hover.textColor = new Color32 (255, 255, 255, 255);
						GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
						GUI_S [8].hover.textColor = new Color32 (255, 255, 255, 255);
						GUI_S [9].normal.textColor = new Color32 (255, 255, 255, 255);
						GUI_S [9].hover.textColor = new Color32 (68, 138, 255, 255);
					}
				}
				GUI.backgroundColor = GUI_C [2];
				GUI.Box (GUI_R [10], "", GUI_S [10]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [11], LG_Script.TextString [265], GUI_S [11]);
				GUI.backgroundColor = GUI_C [3];
				GUI.Box (GUI_R [13], "", GUI_S [13]);
				GUI.backgroundColor = GUI_C [4];
				// The bar width is interest slot 3 as a percentage of box 13's width; for example
				// 40 with a 300-pixel box draws 120 pixels.
				GUI.Box (new Rect (GUI_R [14].x, GUI_R [14].y, guiFilm.recordVlogInterest [3] * GUI_R [13].width / 100, GUI_R [14].height), "", GUI_S [14]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [15], LG_Script.TextString [241], GUI_S [15]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [16], LG_Script.TextString [242]+" "+(Tag_InnyTagLocznie), GUI_S [16]);
				GUI.backgroundColor = GUI_C [1];
				// The confirm button needs a non-empty Name and a panel not already closing. The
				// difficulty level in PlayerPrefs "Poziom" selects which calculation runs on
				// interest slot 3; any other value skips the calculation but still closes.
				if (GUI.Button (GUI_R [12], "", GUI_S [12]) && Name != "" && !AnimEnd && !exiT) {
					if (PlayerPrefs.GetInt ("Poziom") == 0) {
						guiFilm.Obliczenia1 (3);
					} else if (PlayerPrefs.GetInt ("Poziom") == 1) {
						guiFilm.Obliczenia2 (3);
					} else if (PlayerPrefs.GetInt ("Poziom") == 2) {
						guiFilm.Obliczenia3 (3);
					}
					// AnimEndVoid takes over from here and later sets exiT; the video itself is
					// handed to guiVideo only in exit.
					AnimEnd = true;
				}
			}
		} else if(IdAnim == 2) {
			GUI.backgroundColor = GUI_C [2];
			GUI.Box (GUI_R [10], "", GUI_S [10]);
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [11], LG_Script.TextString [265], GUI_S [11]);
			GUI.backgroundColor = GUI_C [3];
			GUI.Box (GUI_R [13], "", GUI_S [13]);
			GUI.backgroundColor = GUI_C [4];
			GUI.Box (new Rect (GUI_R [14].x, GUI_R [14].y, guiFilm.recordVlogInterest [4] * GUI_R [13].width / 100, GUI_R [14].height), "", GUI_S [14]);
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [15], LG_Script.TextString [241], GUI_S [15]);
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [16], LG_Script.TextString [242]+" "+(Tag_WlasnyTagLoncznie), GUI_S [16]);
			//---------------
			if (Tag_WlasnyTagName != "") {
				// Highlight colours are swapped only on styles whose alpha is already full, so the
				// swap does not disturb the fade-in, and it is skipped once both colours already
				// match.
				if (GUI_S [17].normal.textColor != new Color32 (98, 184, 224, 255) || GUI_S [19].normal.textColor != new Color32 (0, 0, 0, 255)) {
					if (GUI_S [17].normal.textColor.a >= 1) {
						GUI_S [17].normal.textColor = new Color32 (98, 184, 224, 255);
					}
					if (GUI_S [19].normal.textColor.a >= 1) {
						GUI_S [19].normal.textColor = new Color32 (0, 0, 0, 255);
					}
				}
				GUI.backgroundColor = GUI_C [1];
				// Input is limited to 30 characters.
				Tag_WlasnyTagName = GUI.TextArea (GUI_R [17], Tag_WlasnyTagName, 30, GUI_S [17]);
				Name = ""+Tag_WlasnyTagName;
			} else {
				if (GUI_S [17].normal.textColor != new Color32 (0, 0, 0, 255) || GUI_S [19].normal.textColor != new Color32 (98, 184, 224, 255)) {
					if (GUI_S [17].normal.textColor.a >= 1) {
						GUI_S [17].normal.textColor = new Color32 (0, 0, 0, 255);
					}
					if (GUI_S [19].normal.textColor.a >= 1) {
						GUI_S [19].normal.textColor = new Color32 (98, 184, 224, 255);
					}
				}
				GUI.backgroundColor = GUI_C [1];
				Tag_WlasnyTagName = GUI.TextArea (GUI_R [17], Tag_WlasnyTagName, 30, GUI_S [17]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				// A hint label is drawn over the empty text area in the same rectangle.
				GUI.Label (GUI_R [17], LG_Script.TextString[243], GUI_S [17]);
				Name = Tag_Proponowany;
			}
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [18], LG_Script.TextString [245], GUI_S [18]);
			GUI.backgroundColor = new Color (0, 0, 0, 0);
			GUI.Box (GUI_R [19], Tag_Proponowany, GUI_S [19]);
			GUI.backgroundColor = GUI_C [1];
			// Confirms mode 2 with interest slot 4 under the same guards as mode 1.
			if (GUI.Button (GUI_R [12], "", GUI_S [12]) && Name != "" && !AnimEnd && !exiT) {
				if (PlayerPrefs.GetInt ("Poziom") == 0) {
					guiFilm.Obliczenia1 (4);
				} else if (PlayerPrefs.GetInt ("Poziom") == 1) {
					guiFilm.Obliczenia2 (4);
				} else if (PlayerPrefs.GetInt ("Poziom") == 2) {
					guiFilm.Obliczenia3 (4);
				}
				AnimEnd = true;
			}
		}
		//------------------------------------
		if (IdAnim != 0 && !AnimON) {
			if (!ButtonExitOn) {
				ButtonExitOn = true;
			}
			//--------------------------
			PositionMouse = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (PositionMouse.x >= guiFilm.GUI_R [10].x) {
				if (PositionMouse.x <= guiFilm.GUI_R [10].x + guiFilm.GUI_R [10].width) {
					if (PositionMouse.y >= guiFilm.GUI_R [10].y) {
						if (PositionMouse.y <= guiFilm.GUI_R [10].y + guiFilm.GUI_R [10].height) {
							// A release of the left button inside guiFilm's rectangle 10 cancels
							// the panel without creating a video.
							if (Input.GetKeyUp(KeyCode.Mouse0)) {
								exiTVideoNo = true;
								exiT = true;
							}
						}
					}
				}
			}
			// Escape cancels the same way.
			if (Input.GetKeyDown(KeyCode.Escape)) {
				exiTVideoNo = true;
				exiT = true;
			}
		} else if(ButtonExitOn) {
			ButtonExitOn = false;
		}
	}
	/// <summary>
	/// Opening animation called every frame while AnimON is set; it walks through etapAnimOn and
	/// clears AnimON at the end.
	/// </summary>
	void AnimGo () {
		if (etapAnimOn == 0) {
			if (IdAnim == 1) {
				// Button texts are the proposal titles and the stored names add " #" and the
				// sender, so a title T from sender S becomes "T #S"; with zero proposals the
				// previous names are kept.
				if (Proponowane_NagrajTag.Count == 1) {
					VideoName1 = ""+Proponowane_NagrajTag [0].Tytul;
					Name1 = VideoName1 + " #" + Proponowane_NagrajTag [0].OdKogo;
				} else if(Proponowane_NagrajTag.Count == 2) {
					VideoName1 = ""+Proponowane_NagrajTag [0].Tytul;
					Name1 = VideoName1 + " #" + Proponowane_NagrajTag [0].OdKogo;
					VideoName2 = ""+Proponowane_NagrajTag [1].Tytul;
					Name2 = VideoName2 + " #" + Proponowane_NagrajTag [1].OdKogo;
				} else if(Proponowane_NagrajTag.Count == 3) {
					VideoName1 = ""+Proponowane_NagrajTag [0].Tytul;
					Name1 = VideoName1 + " #" + Proponowane_NagrajTag [0].OdKogo;
					VideoName2 = ""+Proponowane_NagrajTag [1].Tytul;
					Name2 = VideoName2 + " #" + Proponowane_NagrajTag [1].OdKogo;
					VideoName3 = ""+Proponowane_NagrajTag [2].Tytul;
					Name3 = VideoName3 + " #" + Proponowane_NagrajTag [2].OdKogo;
				}
				Name = Name1;
			} else if (IdAnim == 2) {
				// Mode 2 proposes a random title from the same localized list.
				Tag_Proponowany = Tag_NagrajTag [Random.Range (0, Tag_NagrajTag.Count)];
				Name = Tag_Proponowany;
			}
			// Integer ranges exclude the upper bound, so Rec falls in 6 to 9 and Edit in 6 to 10;
			// Public is copied unchanged from guiFilm.
			guiFilm.Rec = Random.Range (0, 4) + 6;
			guiFilm.Edit = Random.Range (0, 5) + 6;
			Rec = guiFilm.Rec;
			Edit = guiFilm.Edit;
			Public = guiFilm.Public;
			// Styles 7 to 9 are reset so the first proposal shows as selected, matching IdTagu =
			// 0.
			GUI_S [7].normal.textColor = new Color32 (255, 255, 255, 255);
			GUI_S [7].hover.textColor = new Color32 (68, 138, 255, 255);
			GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
			GUI_S [8].hover.textColor = new Color32 (255, 255, 255, 255);
			GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
			GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
			IdTagu = 0;
			etapAnimOn = 1;
		} else if (etapAnimOn == 1) {
			// przesun multiplies itself by 1 + 10 × deltaTime, so at 60 frames per second it grows
			// about 17 percent a frame and reaches 230 from 1 in roughly 35 frames.
			przesun += przesun * 10 * Time.deltaTime;
			int gi = 0;
			GUI_R [gi] = new Rect (GUI_RS [gi].x, GUI_RS [gi].y + przesun, GUI_RS [gi].width, GUI_RS [gi].height);
			gi = 1;
			GUI_R [gi] = new Rect (GUI_RS [gi].x, GUI_RS [gi].y + przesun, GUI_RS [gi].width, GUI_RS [gi].height);
			gi = 2;
			GUI_R [gi] = new Rect (GUI_RS [gi].x, GUI_RS [gi].y + przesun, GUI_RS [gi].width, GUI_RS [gi].height);
			gi = 3;
			GUI_R [gi] = new Rect (GUI_RS [gi].x, GUI_RS [gi].y + przesun, GUI_RS [gi].width, GUI_RS [gi].height);
			gi = 4;
			GUI_R [gi] = new Rect (GUI_RS [gi].x, GUI_RS [gi].y + przesun, GUI_RS [gi].width, GUI_RS [gi].height);
			gi = 5;
			GUI_R [gi] = new Rect (GUI_RS [gi].x, GUI_RS [gi].y + przesun, GUI_RS [gi].width, GUI_RS [gi].height);
			gi = 6;
			GUI_R [gi] = new Rect (GUI_RS [gi].x, GUI_RS [gi].y + przesun, GUI_RS [gi].width, GUI_RS [gi].height);
			// Past the scaled 60 mark guiFilm.AnimPasek is switched on once.
			if (przesun > Liczba_60__H && !guiFilm.AnimPasek) {
				guiFilm.AnimPasek = true;
			}
			// Past the scaled 230 mark guiFilm's rectangles 8 and 9 get the taller heights, which
			// exit later restores to the 247 and 195 values, and the fade stage begins.
			if (przesun > Liczba_230_H) {
				guiFilm.GUI_R [8] = new Rect (guiFilm.GUI_R [8].x, guiFilm.GUI_R [8].y, guiFilm.GUI_R [8].width, Liczba_280_H);
				guiFilm.GUI_R [9] = new Rect (guiFilm.GUI_R [9].x, guiFilm.GUI_R [9].y, guiFilm.GUI_R [9].width, Liczba_205_H);
				etapAnimOn = 2;
			}
		} else if (etapAnimOn == 2) {
			if (IdAnim == 1) {
				// Alpha rises by 4 per second, so a fade from 0 finishes in about a quarter
				// second.
				GUI_S [7].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_S [8].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_S [9].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_S [11].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [1] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [2] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [3] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [4] += new Color (0, 0, 0, 4 * Time.deltaTime);
				var dt = 15;
				GUI_S [dt].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				dt = 16;
				GUI_S [dt].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				//---------------------
				if (GUI_C [2].a >= 1) {
					etapAnimOn = 0;
					AnimON = false;
				}
			} else if (IdAnim == 2) {
				GUI_S [11].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				var dt = 15;
				GUI_S [dt].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				dt = 16;
				GUI_S [dt].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				dt = 17;
				GUI_S [dt].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				dt = 18;
				GUI_S [dt].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				dt = 19;
				GUI_S [dt].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [1] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [2] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [3] += new Color (0, 0, 0, 4 * Time.deltaTime);
				GUI_C [4] += new Color (0, 0, 0, 4 * Time.deltaTime);
				//---------------------
				if (GUI_C [2].a >= 1) {
					etapAnimOn = 0;
					AnimON = false;
				}
			}
		}
	}
	/// <summary>
	/// Sets a message on guiBack for a start button label; if a message is already animating it
	/// replaces the text and restarts that animation instead of starting a new one.
	/// </summary>
	void Komunikat (string czynnosc) {
		if (!guiBack.AnimKomunikat) {
			// Both checks run for string 38, so when real_exp is below 2 and three videos are
			// recording, the second message overwrites the first.
			if (czynnosc == LG_Script.TextString [38]) {
				if (guiBack.real_exp < 2) {
					guiBack.KomunikatText = LG_Script.TextString [39];
					guiBack.AnimKomunikat = true;
				}
				if (guiVideo.NagrywaFilmow >= 3) {
					guiBack.KomunikatText = LG_Script.TextString [40];
					guiBack.AnimKomunikat = true;
				}
			} else if (czynnosc == LG_Script.TextString [41]) {
				guiBack.KomunikatText = LG_Script.TextString [24];
				guiBack.AnimKomunikat = true;
			} else if (czynnosc == LG_Script.TextString [48]) {
				guiBack.KomunikatText = LG_Script.TextString [25];
				guiBack.AnimKomunikat = true;
			} else if (czynnosc == LG_Script.TextString [266]) {
				guiBack.KomunikatText = LG_Script.TextString [267];
				guiBack.AnimKomunikat = true;
			} else if (czynnosc == "NIE") {
				guiBack.KomunikatText = "//" + LG_Script.TextString [26];
				guiBack.AnimKomunikat = true;
			}
		} else {
			if (czynnosc == LG_Script.TextString [38]) {
				if (guiBack.real_exp < 2) {
					guiBack.KomunikatText = LG_Script.TextString [39];
					guiBack.time = 0.01f;
					guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
					guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
				}
				if (guiVideo.NagrywaFilmow >= 3) {
					guiBack.KomunikatText = LG_Script.TextString [40];
					guiBack.time = 0.01f;
					guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
					guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
				}
			} else if (czynnosc == LG_Script.TextString [41]) {
				guiBack.KomunikatText = LG_Script.TextString [24];
				guiBack.time = 0.01f;
				guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			} else if (czynnosc == LG_Script.TextString [48]) {
				guiBack.KomunikatText = LG_Script.TextString [25];
				guiBack.time = 0.01f;
				guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			} else if (czynnosc == LG_Script.TextString [266]) {
				guiBack.KomunikatText = LG_Script.TextString [267];
				guiBack.time = 0.01f;
				guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			} else if (czynnosc == "NIE") {
				guiBack.KomunikatText = "//" + LG_Script.TextString [26];
				guiBack.time = 0.01f;
				guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
				guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			}
		}
	}
	/// <summary>
	/// przesunEnd grows by a factor of 1 + 14 × deltaTime per frame, moving the confirm button
	/// right from rest; with a 100-pixel button and 60 frames per second it passes the width in
	/// about 22 frames.
	/// </summary>
	void AnimEndVoid () {
		przesunEnd += przesunEnd * 14 * Time.deltaTime;
		GUI_R [12] = new Rect (GUI_RS [12].x + przesunEnd, GUI_RS [12].y, GUI_RS [12].width, GUI_RS [12].height);
		// GUI_R[12] keeps its rest width, so the test compares against the original button width
		// before handing over to exit.
		if (przesunEnd > GUI_R [12].width) {
			AnimEnd = false;
			exiT = true;
		}
	}
	/// <summary>
	/// Stage of exit: 0 fades the overlay in, 1 resets state under it, 2 fades it out.
	/// </summary>
	public int etapExit;
	public Vector2 PositionMouse;
	/// <summary>
	/// Close sequence run every frame while exiT is set, for both confirming and cancelling.
	/// </summary>
	void exit () {
		if (etapExit == 0) {
			guiBack.GUI_C [7] += new Color (0, 0, 0, 5 * Time.deltaTime);
			guiFilm.GUI_C [3] += new Color (0, 0, 0, 5 * Time.deltaTime);
			// Stage 1 starts only in a frame where both overlay tints are above 1; both are then
			// set to exactly 1.
			if (guiBack.GUI_C [7].a > 1) {
				if (guiFilm.GUI_C [3].a > 1) {
					guiBack.GUI_C [7] = new Color (guiBack.GUI_C [7].r, guiBack.GUI_C [7].g, guiBack.GUI_C [7].b, 1);
					guiFilm.GUI_C [3] = new Color (guiFilm.GUI_C [3].r, guiFilm.GUI_C [3].g, guiFilm.GUI_C [3].b, 1);
					etapExit = 1;
				}
			}
		} else if (etapExit == 1) {
			//-------------------------
			guiFilm.GUI_C [0] = new Color (guiFilm.GUI_C [0].r, guiFilm.GUI_C [0].g, guiFilm.GUI_C [0].b, 0);
			guiFilm.GUI_C [1] = new Color (guiFilm.GUI_C [1].r, guiFilm.GUI_C [1].g, guiFilm.GUI_C [1].b, 0);
			guiFilm.GUI_C [2] = new Color (guiFilm.GUI_C [2].r, guiFilm.GUI_C [2].g, guiFilm.GUI_C [2].b, 0);
			//------------------------
			GUI_C [0] = new Color (GUI_C [0].r, GUI_C [0].g, GUI_C [0].b, 0);
			guiFilm.GUI_S [1].normal.textColor = new Color (guiFilm.GUI_S [1].normal.textColor.r, guiFilm.GUI_S [1].normal.textColor.g, guiFilm.GUI_S [1].normal.textColor.b, 0);
			guiFilm.GUI_S [2].normal.textColor = new Color (guiFilm.GUI_S [2].normal.textColor.r, guiFilm.GUI_S [2].normal.textColor.g, guiFilm.GUI_S [2].normal.textColor.b, 0);
			guiFilm.GUI_S [3].normal.textColor = new Color (guiFilm.GUI_S [3].normal.textColor.r, guiFilm.GUI_S [3].normal.textColor.g, guiFilm.GUI_S [3].normal.textColor.b, 0);
			guiFilm.GUI_S [4].normal.textColor = new Color (guiFilm.GUI_S [4].normal.textColor.r, guiFilm.GUI_S [4].normal.textColor.g, guiFilm.GUI_S [4].normal.textColor.b, 0);
			GUI_S [0].normal.textColor = new Color (GUI_S [0].normal.textColor.r, GUI_S [0].normal.textColor.g, GUI_S [0].normal.textColor.b, 0);
			GUI_S [1].normal.textColor = new Color (GUI_S [1].normal.textColor.r, GUI_S [1].normal.textColor.g, GUI_S [1].normal.textColor.b, 0);
			GUI_S [2].normal.textColor = new Color (GUI_S [2].normal.textColor.r, GUI_S [2].normal.textColor.g, GUI_S [2].normal.textColor.b, 0);
			GUI_S [3].normal.textColor = new Color (GUI_S [3].normal.textColor.r, GUI_S [3].normal.textColor.g, GUI_S [3].normal.textColor.b, 0);
			GUI_S [4].normal.textColor = new Color (GUI_S [4].normal.textColor.r, GUI_S [4].normal.textColor.g, GUI_S [4].normal.textColor.b, 0);
			GUI_S [5].normal.textColor = new Color (GUI_S [5].normal.textColor.r, GUI_S [5].normal.textColor.g, GUI_S [5].normal.textColor.b, 0);
			GUI_S [6].normal.textColor = new Color (GUI_S [6].normal.textColor.r, GUI_S [6].normal.textColor.g, GUI_S [6].normal.textColor.b, 0);
			//----------------------
			guiFilm.raz = 0;
			// przesun goes back to 1 and rectangles 0 to 6 return to rest plus that offset, ready
			// for the next opening animation.
			przesun = 1;
			guiFilm.GUI_R [8] = new Rect (guiFilm.GUI_R [8].x, guiFilm.GUI_R [8].y, guiFilm.GUI_R [8].width, Liczba_247_H);
			guiFilm.GUI_R [9] = new Rect (guiFilm.GUI_R [9].x, guiFilm.GUI_R [9].y, guiFilm.GUI_R [9].width, Liczba_195_H);
			// AnimGo restarts from its preparation stage next time.
			etapAnimOn = 0;
			int r1 = 0;
			GUI_R [r1] = new Rect (GUI_RS [r1].x, GUI_RS [r1].y + przesun, GUI_RS [r1].width, GUI_RS [r1].height);
			r1 = 1;
			GUI_R [r1] = new Rect (GUI_RS [r1].x, GUI_RS [r1].y + przesun, GUI_RS [r1].width, GUI_RS [r1].height);
			r1 = 2;
			GUI_R [r1] = new Rect (GUI_RS [r1].x, GUI_RS [r1].y + przesun, GUI_RS [r1].width, GUI_RS [r1].height);
			r1 = 3;
			GUI_R [r1] = new Rect (GUI_RS [r1].x, GUI_RS [r1].y + przesun, GUI_RS [r1].width, GUI_RS [r1].height);
			r1 = 4;
			GUI_R [r1] = new Rect (GUI_RS [r1].x, GUI_RS [r1].y + przesun, GUI_RS [r1].width, GUI_RS [r1].height);
			r1 = 5;
			GUI_R [r1] = new Rect (GUI_RS [r1].x, GUI_RS [r1].y + przesun, GUI_RS [r1].width, GUI_RS [r1].height);
			r1 = 6;
			GUI_R [r1] = new Rect (GUI_RS [r1].x, GUI_RS [r1].y + przesun, GUI_RS [r1].width, GUI_RS [r1].height);
			//----------------
			r1 = 1;
			// Panel tints and texts return to zero alpha so the next AnimGo fade starts from
			// transparent.
			GUI_C [r1] = new Color (GUI_C [r1].r, GUI_C [r1].g, GUI_C [r1].b, 0);
			r1 = 2;
			GUI_C [r1] = new Color (GUI_C [r1].r, GUI_C [r1].g, GUI_C [r1].b, 0);
			r1 = 3;
			GUI_C [r1] = new Color (GUI_C [r1].r, GUI_C [r1].g, GUI_C [r1].b, 0);
			r1 = 4;
			GUI_C [r1] = new Color (GUI_C [r1].r, GUI_C [r1].g, GUI_C [r1].b, 0);
			//----------------
			r1 = 7;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 8;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 9;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 11;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 15;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 16;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 17;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 18;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 19;
			GUI_S [r1].normal.textColor = new Color (GUI_S [r1].normal.textColor.r, GUI_S [r1].normal.textColor.g, GUI_S [r1].normal.textColor.b, 0);
			r1 = 12;
			guiFilm.GUI_S [r1].normal.textColor = new Color (guiFilm.GUI_S [r1].normal.textColor.r, guiFilm.GUI_S [r1].normal.textColor.g, guiFilm.GUI_S [r1].normal.textColor.b, 0);
			r1 = 13;
			guiFilm.GUI_S [r1].normal.textColor = new Color (guiFilm.GUI_S [r1].normal.textColor.r, guiFilm.GUI_S [r1].normal.textColor.g, guiFilm.GUI_S [r1].normal.textColor.b, 0);
			r1 = 14;
			guiFilm.GUI_S [r1].normal.textColor = new Color (guiFilm.GUI_S [r1].normal.textColor.r, guiFilm.GUI_S [r1].normal.textColor.g, guiFilm.GUI_S [r1].normal.textColor.b, 0);
			r1 = 15;
			guiFilm.GUI_S [r1].normal.textColor = new Color (guiFilm.GUI_S [r1].normal.textColor.r, guiFilm.GUI_S [r1].normal.textColor.g, guiFilm.GUI_S [r1].normal.textColor.b, 0);
			//----------------
			guiFilm.skala = Liczba_839_W;
			guiFilm.AnimPasek = false;
			guiFilm.input = false;
			guiFilm.menuID = 0;
			guiFilm.GUI_R [5] = guiFilm.GUI_RS [5];
			guiFilm.przsunRedBlockDeley = 0;
			//-----------------------
			guiUpBelka.GUI_S [11].normal.textColor = new Color (guiUpBelka.GUI_S [11].normal.textColor.r, guiUpBelka.GUI_S [11].normal.textColor.g, guiUpBelka.GUI_S [11].normal.textColor.b, 0);
			guiUpBelka.GUI_S [1].normal.textColor = new Color (guiUpBelka.GUI_S [1].normal.textColor.r, guiUpBelka.GUI_S [1].normal.textColor.g, guiUpBelka.GUI_S [1].normal.textColor.b, 1);
			guiUpBelka.GUI_R [1] = guiUpBelka.GUI_RS [1];
			guiUpBelka.GUI_R [10] = guiUpBelka.GUI_RS [10];
			r1 = 10;
			guiUpBelka.GUI_S [r1].normal.textColor = new Color (guiUpBelka.GUI_S [r1].normal.textColor.r, guiUpBelka.GUI_S [r1].normal.textColor.g, guiUpBelka.GUI_S [r1].normal.textColor.b, 1);
			r1 = 11;
			guiUpBelka.GUI_S [r1].normal.textColor = new Color (guiUpBelka.GUI_S [r1].normal.textColor.r, guiUpBelka.GUI_S [r1].normal.textColor.g, guiUpBelka.GUI_S [r1].normal.textColor.b, 0);
			r1 = 12;
			guiUpBelka.GUI_S [r1].normal.textColor = new Color (guiUpBelka.GUI_S [r1].normal.textColor.r, guiUpBelka.GUI_S [r1].normal.textColor.g, guiUpBelka.GUI_S [r1].normal.textColor.b, 0);
			// The top bar labels return to localized strings 4 and 8, with the last name emptied.
			guiUpBelka.CenterName = LG_Script.TextString [4];
			guiUpBelka.ToName = LG_Script.TextString [8];
			guiUpBelka.LastName = "";
			//-----------------------
			GUI_S [17].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [19].normal.textColor = new Color32 (98, 184, 224, 0);
			//-----------------------
			guiVideo.Off = false;
			guiVideo.On = true;
			guiVideo.offAll = false;
			guiUpBelka.On = true;
			//-----------------------
			guiBack.GUI_C [6] = new Color (guiBack.GUI_C [6].r, guiBack.GUI_C [6].g, guiBack.GUI_C [6].b, 1);
			guiBack.GUI_S [11].normal.textColor = new Color (guiBack.GUI_S [11].normal.textColor.r, guiBack.GUI_S [11].normal.textColor.g, guiBack.GUI_S [11].normal.textColor.b, 1);
			guiUpBelka.GUI_R [3] = guiUpBelka.GUI_RS [3];
			guiUpBelka.GUI_S [2].normal.textColor = new Color (guiUpBelka.GUI_S [2].normal.textColor.r, guiUpBelka.GUI_S [2].normal.textColor.g, guiUpBelka.GUI_S [2].normal.textColor.b, 1);
			guiUpBelka.GUI_S [3].normal.textColor = new Color (guiUpBelka.GUI_S [3].normal.textColor.r, guiUpBelka.GUI_S [3].normal.textColor.g, guiUpBelka.GUI_S [3].normal.textColor.b, 1);
			guiUpBelka.GUI_S [4].normal.textColor = new Color (guiUpBelka.GUI_S [4].normal.textColor.r, guiUpBelka.GUI_S [4].normal.textColor.g, guiUpBelka.GUI_S [4].normal.textColor.b, 1);
			r1 = 10;
			guiUpBelka.GUI_S [r1].normal.textColor = new Color (1, 1, 1, 1);
			guiUpBelka.GUI_C [2] = new Color (guiUpBelka.GUI_C [2].r, guiUpBelka.GUI_C [2].g, guiUpBelka.GUI_C [2].b, 1);
			guiUpBelka.GUI_C [3] = new Color (guiUpBelka.GUI_C [3].r, guiUpBelka.GUI_C [3].g, guiUpBelka.GUI_C [3].b, 1);
			guiUpBelka.GUI_C [4] = new Color (guiUpBelka.GUI_C [4].r, guiUpBelka.GUI_C [4].g, guiUpBelka.GUI_C [4].b, 1);
			guiUpBelka.GUI_C [9] = new Color (guiUpBelka.GUI_C [9].r, guiUpBelka.GUI_C [9].g, guiUpBelka.GUI_C [9].b, 0);
			//-----------------------
			guiAnimDrzewko.przesun = 370 * PlayerPrefs.GetFloat ("Screen.w") / 854;
			guiAnimDrzewko.przesunPrzycisk = 1;
			guiAnimDrzewko.kariera = false;
			guiAnimDrzewko.etapKariera = 0;
			//-----------------------------------------
			przesunEnd = 1;
			GUI_R [12] = new Rect (GUI_RS [12].x + przesunEnd, GUI_RS [12].y, GUI_RS [12].width, GUI_RS [12].height);
			//------------------------------------
			if (!exiTVideoNo) {
				guiVideo.Rec = Rec;
				guiVideo.Edit = Edit;
				guiVideo.Public = Public;
				if (IdAnim == 1) {
					guiVideo.Nazwa = Name;
					guiVideo.Kategoria = LG_Script.TextString [265];
					guiVideo.IdTextKategoria = 265;

					// The chosen proposal leaves the queue, so the next PropozycjaNagraniaTagu
					// call can add another.
					Proponowane_NagrajTag.RemoveAt (IdTagu);
					// Interest drops by a random 15 to 34, since the upper bound is excluded, and
					// is clamped at 0; for example 20 minus 30 becomes 0.
					guiFilm.recordVlogInterest [3] -= Random.Range (15, 35);
					if (guiFilm.recordVlogInterest [3] < 0) {
						guiFilm.recordVlogInterest [3] = 0;
					}
					// The per-mode counter is raised first, so the first video of each mode gets
					// episode id 1.
					Tag_InnyTagLocznie++;
					guiVideo.IdOdcinka = Tag_InnyTagLocznie;
				} else if (IdAnim == 2) {
					guiVideo.Nazwa = Name;
					guiVideo.Kategoria = LG_Script.TextString [265];
					guiVideo.IdTextKategoria = 265;

					guiFilm.recordVlogInterest [4] -= Random.Range (15, 35);
					if (guiFilm.recordVlogInterest [4] < 0) {
						guiFilm.recordVlogInterest [4] = 0;
					}
					Tag_WlasnyTagLoncznie++;
					guiVideo.IdOdcinka = Tag_WlasnyTagLoncznie;
				}
				guiVideo.NewVideo = true;
			} else {
				exiTVideoNo = false;
			}
			GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 0);
			//---------------------------------------
			IdAnim = 0;
			//-------------------------------------
			Name = "";
			Tag_WlasnyTagName = "";
			etapExit = 2;
		} else if (etapExit == 2) {
			// Stage 2 lowers both overlay tints at 5 per second; once both fall below 0 they are
			// set to 0, the stage returns to 0 and exiT is cleared.
			guiBack.GUI_C [7] -= new Color (0, 0, 0, 5 * Time.deltaTime);
			guiFilm.GUI_C [3] -= new Color (0, 0, 0, 5 * Time.deltaTime);
			if (guiBack.GUI_C [7].a < 0) {
				if (guiFilm.GUI_C [3].a < 0) {
					guiBack.GUI_C [7] = new Color (guiBack.GUI_C [7].r, guiBack.GUI_C [7].g, guiBack.GUI_C [7].b, 0);
					guiFilm.GUI_C [3] = new Color (guiFilm.GUI_C [3].r, guiFilm.GUI_C [3].g, guiFilm.GUI_C [3].b, 0);
					etapExit = 0;
					exiT = false;
				}
			}
		}
	}
	/// <summary>
	/// Colours the start buttons by label: string 38 gives a green label over the active
	/// background, string 266 on the first button gives orange, and any other label gives red over
	/// the focused background.
	/// </summary>
	void Sprawdzanie () {
		if (czynnosc1 == LG_Script.TextString [38]) {
			GUI_S [0].normal.background = GUI_S [0].active.background;
			GUI_S [3].normal.textColor = new Color32 (81, 176, 85, 255);
		} else if (czynnosc1 == LG_Script.TextString [266]) {
			GUI_S [0].normal.background = GUI_S [0].active.background;
			GUI_S [3].normal.textColor = new Color32 (255, 152, 0, 255);
		} else {
			GUI_S [0].normal.background = GUI_S [0].focused.background;
			GUI_S [3].normal.textColor = new Color32 (243, 68, 56, 255);
		}
		if (czynnosc2 == LG_Script.TextString [38]) {
			GUI_S [1].normal.background = GUI_S [1].active.background;
			GUI_S [4].normal.textColor = new Color32 (81, 176, 85, 255);
		} else {
			GUI_S [1].normal.background = GUI_S [1].focused.background;
			GUI_S [4].normal.textColor = new Color32 (243, 68, 56, 255);
		}
		// Clearing the flag makes this a one-shot run until something sets sprawdz again.
		sprawdz = false;
	}
}
