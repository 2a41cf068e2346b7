/*
 * Runs a Unity IMGUI panel with three action buttons, where the first two open a sub-panel in
 * which the player picks or types a title and confirms, and a fade then hands the result to
 * guiVideo. Start rescales every rect, font size and content offset from an 854 by 480 layout to
 * the screen size stored in PlayerPrefs, and keeps the scaled rects in GUI_RS as the bases that
 * the animations offset from. SGUI draws the panel and reacts to input, while Update advances
 * whichever of four flag-driven routines is switched on: the button refresh, the open animation,
 * the confirm slide and the fade-out reset. The flags chain in a fixed order: AnimON opens the
 * panel, a confirm sets AnimEnd which leads to exiT, a cancel sets exiT directly with exiTVideoNo,
 * and exit clears IdAnim at the end. Much of the state it changes lives in the guiFilm, guiBack,
 * guiUpBelka, guiVideo and guiAnimDrzewko components, which this class writes to directly.
 */
using UnityEngine;
using UnityEngine.UI;                              // niezbędne do poprawnej pracy z elementami interfejsu

using System.Collections.Generic;                  // List

public class Vlogi : MonoBehaviour {
	/// <summary>
	/// Action labels for the three buttons; the initial text is replaced in Start, and comparing
	/// the current value against entries 38, 41 and 48 of the language table picks what a click
	/// does and how Sprawdzanie colours the button.
	/// </summary>
	public string czynnosc1 = "NAGRAJ";
	public string czynnosc2 = "NAGRAJ";
	public string czynnosc3 = "NAGRAJ";

	public GUIFilm guiFilm;

	/// <summary>
	/// Rects authored for an 854 by 480 layout; Start overwrites each entry in place with its
	/// screen-scaled value, so later code sees only scaled rects.
	/// </summary>
	public List<Rect> GUI_R = new List<Rect> ();				// lista styli (nowa
	/// <summary>
	/// Scaled copies taken after the rescale; the slide animations always rebuild GUI_R from these,
	/// so offsets never pile up from frame to frame.
	/// </summary>
	public List<Rect> GUI_RS = new List<Rect> ();			// lista kopii do obliczeń

	public List<GUIStyle> GUI_S = new List<GUIStyle> ();		// lista styli (nowa
	/// <summary>
	/// Original font sizes captured before Start changes GUI_S, so the scaling reads unmodified
	/// values.
	/// </summary>
	public List<int> GUI_S_Size = new List<int> ();			// lista kopii do obliczeń

	/// <summary>
	/// Original contentOffset values, captured for the same reason as the font sizes; GUI_C colours
	/// act as fade layers whose alpha values the animations raise and reset.
	/// </summary>
	public List<Vector2> GUI_SA = new List<Vector2> ();		// lista styli (nowa
	public List<Color> GUI_C = new List<Color> ();			// lista styli (nowa

	/// <summary>
	/// Scratch rects used only inside the rescale loop in Start.
	/// </summary>
	public Rect wartosc;
	public Rect wynik;
	/// <summary>
	/// Screen diagonal in pixels, used to scale font sizes.
	/// </summary>
	public float Pitagoras;
	public float textScale;

	/// <summary>
	/// Slide offset for the open animation; it grows by multiplication, so it must start above
	/// zero, and exit puts it back to 1.
	/// </summary>
	public float przesun = 1f;

	/// <summary>
	/// Word pools filled from the title table in Start; AnimGo combines one entry from each into a
	/// candidate name.
	/// </summary>
	public List<string> Vlog_Przymiotnik = new List<string>();                     // lista item
	public List<string> Vlog_Rzeczownik = new List<string>();                     // lista item

	/// <summary>
	/// Working copies rebuilt each time the panel opens, so picked words can be removed without
	/// touching the pools.
	/// </summary>
	public List<string> Vlog_One_Przymiotnik = new List<string>();                     // lista item
	public List<string> Vlog_One_Rzeczownik = new List<string>();                     // lista item

	public float przesunY;
	/// <summary>
	/// Values copied from guiFilm when the panel opens and handed to guiVideo when a video is
	/// finished.
	/// </summary>
	public int Rec, Edit, Public;

	/// <summary>
	/// Set from outside to request one run of Sprawdzanie; that method clears it again.
	/// </summary>
	public bool sprawdz;
	public bool AnimON;
	/// <summary>
	/// Which sub-panel is open: 0 none, 1 from the first button, 2 from the second.
	/// </summary>
	public int IdAnim;
	/// <summary>
	/// Stage of AnimGo: 0 setup, 1 slide, 2 fade-in.
	/// </summary>
	int etapAnimOn;

	/// <summary>
	/// Runs exit from Update until its three stages finish.
	/// </summary>
	public bool exiT;

	/// <summary>
	/// Marks a cancel, so exit resets the screen without handing a video to guiVideo.
	/// </summary>
	public bool exiTVideoNo;

	/// <summary>
	/// Title of the video being made; it is also the guard that lets the confirm button work.
	/// </summary>
	public string Name;
	public string VideoName1, VideoName2, VideoName3;

	GameObject LG;
	private Languages LG_Script;						// odniesienie

    LanguagesTitle LG_Title;                           // odniesienie

    /// <summary>
    /// Set by the confirm button; AnimEndVoid slides the button away and then starts exit.
    /// </summary>
    public bool AnimEnd;													// wszystkie te w tym skrypcie
	public float przesunEnd;
	/// <summary>
	/// Counts of finished videos of each kind, used for episode numbers and the default daily
	/// title.
	/// </summary>
	public int ProsteVlogiLoncznie;
	public int CodzienneVlogiLoncznie;

	public string VideoCodziennyVlogName;									// wszystkie te w tym skrypcie

	/// <summary>
	/// Layout constants scaled from the 854 by 480 reference; with a stored height of 960,
	/// Liczba_60__H is 60 * 960 / 480 = 120.
	/// </summary>
	public float Liczba_60__H,
	Liczba_230_H,
	Liczba_247_H,
	Liczba_195_H,
	Liczba_839_W,
	Liczba_280_H,
	Liczba_205_H;

	/// <summary>
	/// True while the open panel listens for a cancel click or Escape; SGUI sets and clears it.
	/// </summary>
	public bool ButtonExitOn;

	public Vector2 PositionMouse;

	/// <summary>
	/// Stage of exit: 0 fade in the cover, 1 reset everything in one frame, 2 fade the cover out.
	/// </summary>
	public int etapExit;

	public GUIBack guiBack;
	public GUIUpBelka guiUpBelka;
	public AnimDrzewko guiAnimDrzewko;
	public GUIVideo guiVideo;

	/// <summary>
	/// Reads the language components once, then scales the layout; the order of the loops below
	/// matters because each reads values written by the one before.
	/// </summary>
	void Start () {
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();
        LG_Title = LG.GetComponent<LanguagesTitle>();          // odniesienie

		// PlayerPrefs.GetFloat returns 0 when a key is missing, which would make every scaled
		// value 0.
		Liczba_60__H = 60 * PlayerPrefs.GetFloat ("Screen.h")/480;
		Liczba_230_H = 230 * PlayerPrefs.GetFloat ("Screen.h")/480;
		Liczba_247_H = 247 * PlayerPrefs.GetFloat ("Screen.h")/480;
		Liczba_195_H = 195 * PlayerPrefs.GetFloat ("Screen.h")/480;
		Liczba_839_W = 839 * PlayerPrefs.GetFloat ("Screen.w")/854;
		Liczba_280_H = 280 * PlayerPrefs.GetFloat ("Screen.h")/480;
		Liczba_205_H = 205 * PlayerPrefs.GetFloat ("Screen.h")/480;

		// Font sizes and offsets are copied before they are changed, so the scaling below works
		// from the authored values.
		for (int n = 0; n < GUI_S.Count; n++) {
			GUI_S_Size.Add(GUI_S [n].fontSize);					// dodawania wielkości liter do listy kopii
		}

		for (int n = 0; n < GUI_S.Count; n++) {
			GUI_SA.Add(GUI_S [n].contentOffset);					// kopiowania contentOffset do listy kopii
		}

		Pitagoras = Mathf.Sqrt ((PlayerPrefs.GetFloat ("Screen.w") * PlayerPrefs.GetFloat ("Screen.w"))
		                        + (PlayerPrefs.GetFloat ("Screen.h") * PlayerPrefs.GetFloat ("Screen.h")));
		// Each coordinate is turned into a ratio of the reference size and then applied to the
		// screen size; x = 427 with width 854 gives wynik.x = 2, and on a 1708-wide screen
		// wartosc.x = 1708 / 2 = 854.
		for (int n = 0; n < GUI_R.Count; n++) {
			// A coordinate of 0 gives a float division result of infinity here, and the screen
			// size divided by infinity is 0, so zero stays zero.
			wynik.x = 854 / GUI_R [n].x;
			wynik.y = 480 / GUI_R [n].y;
			wynik.width = 854 / GUI_R [n].width;
			wynik.height = 480 / GUI_R [n].height;

			wartosc.x = PlayerPrefs.GetFloat ("Screen.w") / wynik.x;
			wartosc.y = PlayerPrefs.GetFloat ("Screen.h") / wynik.y;
			wartosc.width = PlayerPrefs.GetFloat ("Screen.w") / wynik.width;
			wartosc.height = PlayerPrefs.GetFloat ("Screen.h") / wynik.height;

			GUI_R [n] = wartosc;
		}

		// Fonts scale with the ratio of diagonals; on a 1708 by 960 screen Pitagoras is about
		// 1959.3, so a size of 20 becomes 20 * 1959.3 / 979.6509 = 40.
		for (int n = 0; n < GUI_S.Count; n++) {
			textScale = (GUI_S_Size [n]) * Pitagoras / 979.6509f;		// obliczenia przekątnej ekranu i porównanie z przekątną na którą
			// The cast truncates, so a result of 13.9 becomes 13.
			GUI_S [n].fontSize = (int)textScale;
		}

		// Taken after the rescale, so GUI_RS holds screen-sized bases for the slide animations.
		for (int n = 0; n < GUI_R.Count; n++) {
			GUI_RS.Add (GUI_R [n]);
		}

		// Offsets scale by width and height separately, like the rects; an offset of (10, 10) on
		// 1708 by 960 becomes (20, 20).
		for (int n = 0; n < GUI_S.Count; n++) {
			Vector2 ContentOffset = new Vector2 (GUI_SA [n].x * PlayerPrefs.GetFloat ("Screen.w") / 854, GUI_SA [n].y * PlayerPrefs.GetFloat ("Screen.h") / 480);
			GUI_S [n].contentOffset = ContentOffset;							// obliczenie proporcji
		}

		// The first button starts with entry 38 and the other two with entry 41; the comparisons
		// in SGUI, Komunikat and Sprawdzanie depend on these exact strings.
		czynnosc1 = LG_Script.TextString[38];
		czynnosc2 = LG_Script.TextString[41];
		czynnosc3 = LG_Script.TextString[41];

        // Only the slots already present in the list are refilled, so the list length set in the
        // inspector decides how many words are read.
        for (int n = 0; n < Vlog_Przymiotnik.Count; n++)
            Vlog_Przymiotnik[n] = LG_Title.TextString[n];

        // Nouns come from entry 40 onwards, so the title table must hold at least 40 plus the noun
        // count entries.
        for (int n = 0; n < Vlog_Rzeczownik.Count; n++)
            Vlog_Rzeczownik[n] = LG_Title.TextString[40 + n];
    }

	/// <summary>
	/// Update checks exiT before AnimEnd, so when AnimEndVoid sets exiT, exit starts on the next
	/// frame.
	/// </summary>
	void Update() {
		if (sprawdz)
			Sprawdzanie ();

		if (AnimON)
			AnimGo ();

		if (exiT)
			exit ();

		if (AnimEnd)
			AnimEndVoid ();
	}

	/// <summary>
	/// Uses IMGUI calls, so it has to run during an OnGUI pass; it draws the three action boxes and
	/// buttons, then the open sub-panel, then handles cancel input.
	/// </summary>
	public void SGUI () {															// główny skrpyt GUI

		GUI.backgroundColor = GUI_C[0];
		GUI.Box (GUI_R [0], LG_Script.TextString[236], GUI_S [0]);
		GUI.Box (GUI_R [1], LG_Script.TextString[237], GUI_S [1]);
		GUI.Box (GUI_R [2], LG_Script.TextString[238], GUI_S [2]);
		GUI.Box (GUI_R [3], LG_Script.TextString[239], GUI_S [3]);
		// GUI.Button comes first in the condition, so the button is drawn every pass; the delay
		// check only blocks the response while guiFilm.przsunRedBlockDeley is above 0.5.
		if (GUI.Button (GUI_R [4], string.Empty + czynnosc1, GUI_S [4]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
            // A panel opens only with fewer than 3 videos in guiVideo.NagrywaFilmow, real_exp of
            // at least 2 and the label still equal to entry 38; otherwise Komunikat explains why.
            if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc1 == LG_Script.TextString[38]) {
				IdAnim = 1;
				AnimON = true;
			} else {
				Komunikat (czynnosc1);
			}
		}
		if (GUI.Button (GUI_R [5], string.Empty + czynnosc2, GUI_S [5]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
            if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc2 == LG_Script.TextString[38]) {
				IdAnim = 2;
				AnimON = true;
			} else {
				Komunikat (czynnosc2);
			}
		}
		// The third button never opens a panel; every branch here only posts a message.
		if (GUI.Button (GUI_R [6], string.Empty + czynnosc3, GUI_S [6]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
			if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc3 == LG_Script.TextString[38]) {
				Komunikat ("NIE");
			} else if (czynnosc3 == LG_Script.TextString[41]) {
				Komunikat (LG_Script.TextString[41]);
			} else if (czynnosc3 == LG_Script.TextString[38]) {
				Komunikat (LG_Script.TextString[38]);
			}
		}

		// The first panel's contents appear only once the fade-in has lifted GUI_C[1] alpha above
		// 0.1.
		if (IdAnim == 1) {
			if (GUI_C [1].a > 0.1f) {
				// Each name button's background takes its style's hover text colour with the
				// GUI_C[4] alpha, so it fades in with the panel.
				GUI.backgroundColor = new Color (GUI_S [7].hover.textColor.r, GUI_S [7].hover.textColor.g, GUI_S [7].hover.textColor.b, GUI_C [4].a);
				// Clicking a name stores it and swaps the text colours of styles 7 to 9 so only
				// the chosen button is highlighted; AnimGo sets the same pattern for the first
				// name.
				if (GUI.Button (GUI_R [7], LG_Script.TextString[240] + " " + VideoName1, GUI_S [7])) {
					Name = VideoName1;
					GUI_S [7].normal.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [7].hover.textColor = new Color32 (68, 138, 255, 255);
					GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [8].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
				}
				GUI.backgroundColor = new Color (GUI_S [8].hover.textColor.r, GUI_S [8].hover.textColor.g, GUI_S [8].hover.textColor.b, GUI_C [4].a);
				if (GUI.Button (GUI_R [8], LG_Script.TextString[240] + " " + VideoName2, GUI_S [8])) {
					Name = VideoName2;
					GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [7].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [8].normal.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [8].hover.textColor = new Color32 (68, 138, 255, 255);
					GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
				}
				GUI.backgroundColor = new Color (GUI_S [9].hover.textColor.r, GUI_S [9].hover.textColor.g, GUI_S [9].hover.textColor.b, GUI_C [4].a);
				if (GUI.Button (GUI_R [9], LG_Script.TextString[240] + " " + VideoName3, GUI_S [9])) {
					Name = VideoName3;
					GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [7].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [8].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [9].normal.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [9].hover.textColor = new Color32 (68, 138, 255, 255);
				}

				GUI.backgroundColor = GUI_C [2];
				GUI.Box (GUI_R [10], string.Empty, GUI_S [10]);
				GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
				GUI.Box (GUI_R [11], LG_Script.TextString[236], GUI_S [11]);
				GUI.backgroundColor = GUI_C [3];
				GUI.Box (GUI_R [13], string.Empty, GUI_S [13]);
				GUI.backgroundColor = GUI_C [4];
				// The fill width is a percentage of the full bar in GUI_R[13]; an interest of 40
				// with a bar 200 wide draws 80 wide.
				GUI.Box (new Rect (GUI_R [14].x, GUI_R [14].y, guiFilm.recordVlogInterest[0] * GUI_R [13].width / 100, GUI_R [14].height), string.Empty, GUI_S [14]);
				GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
				GUI.Box (GUI_R [15], LG_Script.TextString[241], GUI_S [15]);
				GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
				GUI.Box (GUI_R [16], LG_Script.TextString[242] + " " + ProsteVlogiLoncznie, GUI_S [16]);
				GUI.backgroundColor = GUI_C [1];
				// Confirm only works while Name is non-empty and the panel is not already closing
				// (AnimEnd or exiT), so one video is made once. The difficulty level in PlayerPrefs
				// "Poziom" picks which calculation to run, and a value outside 0..2 runs none of
				// them but still starts the closing animation.
				if (GUI.Button (GUI_R [12], "", GUI_S [12]) && Name != string.Empty && !AnimEnd && !exiT) {
					if (PlayerPrefs.GetInt ("Poziom") == 0) {
						guiFilm.Obliczenia1 (0);
					} else if (PlayerPrefs.GetInt ("Poziom") == 1) {
						guiFilm.Obliczenia2 (0);
					} else if (PlayerPrefs.GetInt ("Poziom") == 2) {
						guiFilm.Obliczenia3 (0);
					}
					AnimEnd = true;
				}
			}
		} else if (IdAnim == 2) {
			// The second panel lets the player type a title instead of choosing one of three.
			GUI.backgroundColor = GUI_C[2];
			GUI.Box (GUI_R [10], string.Empty, GUI_S [10]);
			GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
			GUI.Box (GUI_R [11], LG_Script.TextString[237], GUI_S [11]);
			GUI.backgroundColor = GUI_C[3];
			GUI.Box (GUI_R [13], string.Empty, GUI_S [13]);
			GUI.backgroundColor = GUI_C [4];
			GUI.Box (new Rect (GUI_R [14].x, GUI_R [14].y, guiFilm.recordVlogInterest[1] * GUI_R [13].width / 100, GUI_R [14].height), string.Empty, GUI_S [14]);
			GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
			GUI.Box (GUI_R [15], LG_Script.TextString[241], GUI_S [15]);
			GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
			GUI.Box (GUI_R [16], LG_Script.TextString[242] + " " + CodzienneVlogiLoncznie, GUI_S [16]);

			// With typed text the field uses the highlighted colour and the typed text becomes the
			// name; when empty, a placeholder label is drawn over the field.
			if (VideoCodziennyVlogName != string.Empty) {
				// Colours are only set when they differ, and only for a style whose alpha has
				// reached 1, so the fade in AnimGo is not cut short by a jump to full alpha.
				if (GUI_S [17].normal.textColor != new Color32 (98, 184, 224, 255) || GUI_S [19].normal.textColor != new Color32 (0, 0, 0, 255)) {
					if (GUI_S [17].normal.textColor.a >= 1)
						GUI_S [17].normal.textColor = new Color32 (98, 184, 224, 255);
					if (GUI_S [19].normal.textColor.a >= 1)
						GUI_S [19].normal.textColor = new Color32 (0, 0, 0, 255);
				}
				GUI.backgroundColor = GUI_C [1];
				// The text area limits input to 30 characters.
				VideoCodziennyVlogName = GUI.TextArea (GUI_R [17], VideoCodziennyVlogName, 30, GUI_S [17]);
				Name = string.Empty + VideoCodziennyVlogName;
			} else {
				if (GUI_S [17].normal.textColor != new Color32 (0, 0, 0, 255) || GUI_S [19].normal.textColor != new Color32 (98, 184, 224, 255)) {
					if (GUI_S [17].normal.textColor.a >= 1)
						GUI_S [17].normal.textColor = new Color32 (0, 0, 0, 255);
					if (GUI_S [19].normal.textColor.a >= 1)
						GUI_S [19].normal.textColor = new Color32 (98, 184, 224, 255);
				}
				GUI.backgroundColor = GUI_C [1];
				VideoCodziennyVlogName = GUI.TextArea (GUI_R [17], VideoCodziennyVlogName, 30, GUI_S [17]);
				GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
				GUI.Label (GUI_R [17], LG_Script.TextString[243], GUI_S [17]);
				// An empty field still gives a name, the daily label plus the next episode number;
				// with 4 finished videos the number is 5, so confirm works without typing.
				Name = LG_Script.TextString[237] + " " + LG_Script.TextString[244] + " " + (CodzienneVlogiLoncznie + 1);
			}
			GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
			GUI.Box (GUI_R [18], LG_Script.TextString[245], GUI_S [18]);
			GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
			GUI.Box (GUI_R [19], LG_Script.TextString[237] + " " + LG_Script.TextString[244] + " " + (CodzienneVlogiLoncznie + 1), GUI_S [19]);
			GUI.backgroundColor = GUI_C [1];
			// Same confirm rule as the first panel, with argument 1 for the daily kind instead of
			// 0.
			if (GUI.Button (GUI_R [12], "", GUI_S [12]) && Name != string.Empty && !AnimEnd && !exiT) {
				if (PlayerPrefs.GetInt ("Poziom") == 0) {
					guiFilm.Obliczenia1 (1);
				} else if (PlayerPrefs.GetInt ("Poziom") == 1) {
					guiFilm.Obliczenia2 (1);
				} else if (PlayerPrefs.GetInt ("Poziom") == 2) {
					guiFilm.Obliczenia3 (1);
				}
				AnimEnd = true;
			}																	// tą konstrukcje powinna się każdy zakończyć
		}

		// Cancel input is accepted only while a panel is open and its open animation has finished.
		if (IdAnim != 0 && !AnimON) {
			if (!ButtonExitOn)
				ButtonExitOn = true;
			// Input.mousePosition counts y from the bottom while GUI rects count from the top, so
			// y is flipped to compare with guiFilm.GUI_R[10].
			PositionMouse = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (PositionMouse.x >= guiFilm.GUI_R [10].x) {
				if (PositionMouse.x <= guiFilm.GUI_R [10].x + guiFilm.GUI_R [10].width) {
					if (PositionMouse.y >= guiFilm.GUI_R [10].y) {
						if (PositionMouse.y <= guiFilm.GUI_R [10].y + guiFilm.GUI_R [10].height) {
							// Release of the left button inside that rect cancels, as Escape does
							// below: exit runs with no video handed over.
							if (Input.GetKeyUp (KeyCode.Mouse0)) {
								exiTVideoNo = true;
								exiT = true;
							}
						}
					}
				}
			}
			if (Input.GetKeyDown (KeyCode.Escape)) {
				exiTVideoNo = true;
				exiT = true;
			}
		} else {
			// With no panel open, the exit listening state is cleared here and on guiFilm.tagi and
			// guiFilm.sport.
			if (ButtonExitOn)
				ButtonExitOn = false;
			if (guiFilm.tagi.ButtonExitOn)
				guiFilm.tagi.ButtonExitOn = false;
			if (guiFilm.sport.ButtonExitOn)
				guiFilm.sport.ButtonExitOn = false;
		}
	}

	/// <summary>
	/// Runs every frame while AnimON is set: stage 0 prepares names once, stage 1 slides the main
	/// boxes down, stage 2 fades the panel in and then clears AnimON.
	/// </summary>
	void AnimGo() {
		if (etapAnimOn == 0) {
			// The pools are copied afresh so each opening draws from the full word set.
			Vlog_One_Przymiotnik.Clear ();
			Vlog_One_Rzeczownik.Clear ();
			for (int n = 0; n < Vlog_Przymiotnik.Count; n++) {
				Vlog_One_Przymiotnik.Add(Vlog_Przymiotnik [n]);
			}
			for (int n = 0; n < Vlog_Rzeczownik.Count; n++) {
				Vlog_One_Rzeczownik.Add(Vlog_Rzeczownik [n]);
			}
			// Random.Range with ints excludes the upper bound, so the index is always within the
			// list; each list needs at least 3 entries for the three picks.
			int Vlog_Rndm_Przymiotnik = Random.Range (0, Vlog_One_Przymiotnik.Count);
			int Vlog_Rndm_Rzeczownik = Random.Range (0, Vlog_One_Rzeczownik.Count);
			VideoName1 = string.Empty + Vlog_One_Przymiotnik [Vlog_Rndm_Przymiotnik] + " " + Vlog_One_Rzeczownik [Vlog_Rndm_Rzeczownik];
			// Remove deletes the first entry equal to the picked word, so later picks cannot reuse
			// that entry; a word listed twice can still appear twice.
			Vlog_One_Przymiotnik.Remove (Vlog_One_Przymiotnik [Vlog_Rndm_Przymiotnik]);
			Vlog_One_Rzeczownik.Remove (Vlog_One_Rzeczownik [Vlog_Rndm_Rzeczownik]);
			Vlog_Rndm_Przymiotnik = Random.Range (0, Vlog_One_Przymiotnik.Count);
			Vlog_Rndm_Rzeczownik = Random.Range (0, Vlog_One_Rzeczownik.Count);
			VideoName2 = string.Empty + Vlog_One_Przymiotnik [Vlog_Rndm_Przymiotnik] + " " + Vlog_One_Rzeczownik [Vlog_Rndm_Rzeczownik];
			Vlog_One_Przymiotnik.Remove (Vlog_One_Przymiotnik [Vlog_Rndm_Przymiotnik]);
			Vlog_One_Rzeczownik.Remove (Vlog_One_Rzeczownik [Vlog_Rndm_Rzeczownik]);
			Vlog_Rndm_Przymiotnik = Random.Range (0, Vlog_One_Przymiotnik.Count);
			Vlog_Rndm_Rzeczownik = Random.Range (0, Vlog_One_Rzeczownik.Count);
			VideoName3 = string.Empty + Vlog_One_Przymiotnik [Vlog_Rndm_Przymiotnik] + " " + Vlog_One_Rzeczownik [Vlog_Rndm_Rzeczownik];
			Vlog_One_Przymiotnik.Remove (Vlog_One_Przymiotnik [Vlog_Rndm_Przymiotnik]);
			Vlog_One_Rzeczownik.Remove (Vlog_One_Rzeczownik [Vlog_Rndm_Rzeczownik]);
			// Recording value is 6 to 9 and editing value 6 to 10, since the integer Range
			// excludes its upper bound.
			guiFilm.Rec = Random.Range (0, 4) + 6;
			guiFilm.Edit = Random.Range (0, 5) + 6;
			Rec = guiFilm.Rec;
			Edit = guiFilm.Edit;
			Public = guiFilm.Public;
			// The first name is preselected, so the confirm button works even if the player picks
			// nothing.
			Name = VideoName1;
			GUI_S [7].normal.textColor = new Color32 (255, 255, 255, 255);
			GUI_S [7].hover.textColor = new Color32 (68, 138, 255, 255);
			GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 255);
			GUI_S [8].hover.textColor = new Color32 (255, 255, 255, 255);
			GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
			GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
			etapAnimOn = 1;
		} else if (etapAnimOn == 1) {
			// Growth is exponential from 1: at 60 frames per second each frame multiplies przesun
			// by about 1.167, so reaching 230 on a 480-high screen takes about 35 frames.
			przesun = przesun + (przesun * 10 * Time.deltaTime);
			int ir;
			ir = 0;
			// Rects 0 to 6 are rebuilt from their bases plus the offset, moving the main boxes
			// down without drift.
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 1;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 2;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 3;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 4;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 5;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 6;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			// guiFilm.AnimPasek is set only once, when the offset first passes the scaled 60.
			if (przesun > Liczba_60__H && guiFilm.AnimPasek == false) {								// górna belka
				guiFilm.AnimPasek = true;
			}
			// Past the scaled 230 the guiFilm boxes 8 and 9 get their taller heights, which exit
			// later puts back, and the fade stage begins.
			if (przesun > Liczba_230_H) {							// staty
				guiFilm.GUI_R [8] = new Rect (guiFilm.GUI_R [8].x, guiFilm.GUI_R [8].y, guiFilm.GUI_R [8].width, Liczba_280_H);
				guiFilm.GUI_R [9] = new Rect (guiFilm.GUI_R [9].x, guiFilm.GUI_R [9].y, guiFilm.GUI_R [9].width, Liczba_205_H);
				etapAnimOn = 2;
			}
		} else if (etapAnimOn == 2) {
			int ir;
			if (IdAnim == 1) {
				// Alpha rises by 4 per second, so a layer starting at 0 reaches 1 in about a
				// quarter of a second.
				GUI_S [7].normal.textColor = GUI_S [7].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_S [8].normal.textColor = GUI_S [8].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_S [9].normal.textColor = GUI_S [9].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_S [11].normal.textColor = GUI_S [11].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [1] = GUI_C [1] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [2] = GUI_C [2] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [3] = GUI_C [3] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [4] = GUI_C [4] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				ir = 15;
				GUI_S [ir].normal.textColor = GUI_S [ir].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				ir = 16;
				GUI_S [ir].normal.textColor = GUI_S [ir].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				// Only GUI_C[2] decides the end of the fade; once it reaches 1, AnimON is cleared
				// and SGUI starts listening for cancel.
				if (GUI_C [2].a >= 1f) {
					etapAnimOn = 0;
					AnimON = false;
				}
			} else if (IdAnim == 2) {
				// The daily panel fades its text field, placeholder and default-title styles
				// instead of the three name buttons.
				GUI_S [11].normal.textColor = GUI_S [11].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				ir = 15;
				GUI_S [ir].normal.textColor = GUI_S [ir].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				ir = 16;
				GUI_S [ir].normal.textColor = GUI_S [ir].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				ir = 17;
				GUI_S [ir].normal.textColor = GUI_S [ir].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				ir = 18;
				GUI_S [ir].normal.textColor = GUI_S [ir].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				ir = 19;
				GUI_S [ir].normal.textColor = GUI_S [ir].normal.textColor + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [1] = GUI_C [1] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [2] = GUI_C [2] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [3] = GUI_C [3] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				GUI_C [4] = GUI_C [4] + new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				if (GUI_C [2].a >= 1f) {
					etapAnimOn = 0;
					AnimON = false;
				}
			}
		}
	}

	/// <summary>
	/// Shows a message for an action string by comparing it with entries 38, 41, 48 and the literal
	/// "NIE"; any other string shows nothing.
	/// </summary>
	void Komunikat(string czynnosc) {							// jeżeli chcemy zanimować tekst komunikatu
        // When no message is animating, it only sets the text and starts the animation in guiBack.
        if (!guiBack.AnimKomunikat) {
            if (czynnosc == LG_Script.TextString[38]) {
                if (guiBack.real_exp < 2) {
                    guiBack.KomunikatText = LG_Script.TextString[39];
                    guiBack.AnimKomunikat = true;
                }
                // Both checks run, so if experience is too low and there are already 3 videos, the
                // second message replaces the first.
                if (guiVideo.NagrywaFilmow >= 3) {
                    guiBack.KomunikatText = LG_Script.TextString[40];
                    guiBack.AnimKomunikat = true;
                }
            } else if (czynnosc == LG_Script.TextString[41]) {
                guiBack.KomunikatText = LG_Script.TextString[24];
                guiBack.AnimKomunikat = true;
            } else if (czynnosc == LG_Script.TextString[48]) {
                guiBack.KomunikatText = LG_Script.TextString[25];
                guiBack.AnimKomunikat = true;
            } else if (czynnosc == "NIE") {
                guiBack.KomunikatText = "//" + LG_Script.TextString[26];
                guiBack.AnimKomunikat = true;
            }
		} else { 																	// a w belce góra jest ho nie można zanimować wiec
			// While a message is already showing, the text is swapped and guiBack's timer, alpha
			// and offset are reset so it plays again from the start.
			if (czynnosc == LG_Script.TextString[38]) {							// tasujemy komunikat przy jego zanikaniu przez wpisanie czynnosci i jej
                if (guiBack.real_exp < 2) {
                    guiBack.KomunikatText = LG_Script.TextString[39];
                    guiBack.time = 0.01f ;
                    guiBack.GUI_S[13].normal.textColor = new Color (guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                    // The start offset scales with width; on a 1708-wide screen it is -40.
                    guiBack.PrzesunNapis = (-20f * PlayerPrefs.GetFloat ("Screen.w") / 854f);
                }
                if (guiVideo.NagrywaFilmow >= 3) {
                    guiBack.KomunikatText = LG_Script.TextString[40];
                    guiBack.time = 0.01f;
                    guiBack.GUI_S[13].normal.textColor = new Color (guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                    guiBack.PrzesunNapis = (-20f * PlayerPrefs.GetFloat ("Screen.w") / 854f);
                }
            } else if (czynnosc == LG_Script.TextString[41]) {
                guiBack.KomunikatText = LG_Script.TextString[24];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color (guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = (-20f * PlayerPrefs.GetFloat ("Screen.w") / 854f);
            } else if (czynnosc == LG_Script.TextString[48]) {
                guiBack.KomunikatText = LG_Script.TextString[25];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color (guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = (-20f * PlayerPrefs.GetFloat ("Screen.w") / 854f);
            } else if (czynnosc == "NIE") {
                guiBack.KomunikatText = "//" + LG_Script.TextString[26];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color (guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = (-20f * PlayerPrefs.GetFloat ("Screen.w") / 854f);
            }
		}
	}

	/// <summary>
	/// Slides the confirm button right from its base and then starts exit; przesunEnd only grows
	/// from a positive value, and exit puts it back to 1.
	/// </summary>
	void AnimEndVoid() {
		// The factor of 14 per second makes this slide faster than the open slide.
		przesunEnd = przesunEnd + (przesunEnd * 14 * Time.deltaTime);
		GUI_R [12] = new Rect (GUI_RS [12].x + przesunEnd, GUI_RS [12].y, GUI_RS [12].width, GUI_RS [12].height);
		// The slide ends once the offset passes the button's own width, so the button has moved
		// fully off its place.
		if (przesunEnd > GUI_R [12].width) {
			AnimEnd = false;
			exiT = true;
		}
	}

	/// <summary>
	/// Runs every frame while exiT is set: fade a cover in, reset everything in one frame, then
	/// fade it out, clearing exiT at the end.
	/// </summary>
	void exit() {							// uwaga ten exit to nie exit (jest to fade outin
		if (etapExit == 0) {					// wszystko znika, robimy wszystko to co chcemy jeżeli mamy zostać na tej scenie
            // Both cover layers rise by 5 per second and are clamped to exactly 1 before the reset
            // stage.
            guiBack.GUI_C[7] = guiBack.GUI_C[7] + new Color (0f, 0f, 0f, 5f * Time.deltaTime);
			guiFilm.GUI_C [3] = guiFilm.GUI_C [3] + new Color (0f, 0f, 0f, 5f * Time.deltaTime);
            if (guiBack.GUI_C[7].a > 1f && guiFilm.GUI_C [3].a > 1f) {
                guiBack.GUI_C[7] = new Color (guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1f);
                guiFilm.GUI_C [3] = new Color (guiFilm.GUI_C [3].r, guiFilm.GUI_C [3].g, guiFilm.GUI_C [3].b, 1f);
				etapExit = 1;
			}
		} else if (etapExit == 1) {														// tu robimy wszystkie zmiany jakkolwiek ma się to dziać oraz robimy potrzebne
			// Hides the main boxes and this panel by setting their alphas to 0, so the next
			// opening starts from invisible.
			guiFilm.GUI_C [0] = new Color (guiFilm.GUI_C [0].r, guiFilm.GUI_C [0].g, guiFilm.GUI_C [0].b, 0);
			guiFilm.GUI_C [1] = new Color (guiFilm.GUI_C [1].r, guiFilm.GUI_C [1].g, guiFilm.GUI_C [1].b, 0);
			guiFilm.GUI_C [2] = new Color (guiFilm.GUI_C [2].r, guiFilm.GUI_C [2].g, guiFilm.GUI_C [2].b, 0);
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

			guiFilm.raz = 0;

			// przesun is reset to 1 rather than 0 because its growth is a multiplication and would
			// stay at 0.
			przesun = 1f;
			// Puts guiFilm boxes 8 and 9 back to the heights replaced in AnimGo stage 1.
			guiFilm.GUI_R [8] = new Rect (guiFilm.GUI_R [8].x, guiFilm.GUI_R [8].y, guiFilm.GUI_R [8].width, Liczba_247_H);						// staty
			guiFilm.GUI_R [9] = new Rect (guiFilm.GUI_R [9].x, guiFilm.GUI_R [9].y, guiFilm.GUI_R [9].width, Liczba_195_H);
			// etapAnimOn goes back to 0 so the next opening rebuilds its names.
			etapAnimOn = 0;
			int ir;
			ir = 0;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 1;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 2;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 3;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 4;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 5;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 6;
			GUI_R [ir] = new Rect (GUI_RS [ir].x, GUI_RS [ir].y + przesun, GUI_RS [ir].width, GUI_RS [ir].height);
			ir = 1;
			GUI_C [ir] = new Color (GUI_C [ir].r, GUI_C [ir].g, GUI_C [ir].b, 0f);
			ir = 2;
			GUI_C [ir] = new Color (GUI_C [ir].r, GUI_C [ir].g, GUI_C [ir].b, 0f);
			ir = 3;
			GUI_C [ir] = new Color (GUI_C [ir].r, GUI_C [ir].g, GUI_C [ir].b, 0f);
			ir = 4;
			GUI_C [ir] = new Color (GUI_C [ir].r, GUI_C [ir].g, GUI_C [ir].b, 0f);
			ir = 7;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 8;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 9;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 11;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 15;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 16;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 17;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 18;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 19;
			GUI_S [ir].normal.textColor = new Color (GUI_S [ir].normal.textColor.r, GUI_S [ir].normal.textColor.g, GUI_S [ir].normal.textColor.b, 0);
			ir = 12;
			guiFilm.GUI_S [ir].normal.textColor = new Color (guiFilm.GUI_S [ir].normal.textColor.r, guiFilm.GUI_S [ir].normal.textColor.g, guiFilm.GUI_S [ir].normal.textColor.b, 0f);
			ir = 13;
			guiFilm.GUI_S [ir].normal.textColor = new Color (guiFilm.GUI_S [ir].normal.textColor.r, guiFilm.GUI_S [ir].normal.textColor.g, guiFilm.GUI_S [ir].normal.textColor.b, 0f);
			ir = 14;
			guiFilm.GUI_S [ir].normal.textColor = new Color (guiFilm.GUI_S [ir].normal.textColor.r, guiFilm.GUI_S [ir].normal.textColor.g, guiFilm.GUI_S [ir].normal.textColor.b, 0f);
			ir = 15;
			guiFilm.GUI_S [ir].normal.textColor = new Color (guiFilm.GUI_S [ir].normal.textColor.r, guiFilm.GUI_S [ir].normal.textColor.g, guiFilm.GUI_S [ir].normal.textColor.b, 0f);
			// Puts guiFilm, guiUpBelka, guiBack and guiAnimDrzewko back into their starting state,
			// with positions taken from their stored base rects.
			guiFilm.skala = Liczba_839_W;
			guiFilm.AnimPasek = false;
			guiFilm.input = false;
			guiFilm.menuID = 0;

			guiFilm.GUI_R [5] = guiFilm.GUI_RS [5];

			guiFilm.przsunRedBlockDeley = 0f;																						// reset belki góra
			guiUpBelka.GUI_S [11].normal.textColor = new Color (guiUpBelka.GUI_S [11].normal.textColor.r, guiUpBelka.GUI_S [11].normal.textColor.g, guiUpBelka.GUI_S [11].normal.textColor.b, 0);
			guiUpBelka.GUI_S [1].normal.textColor = new Color (guiUpBelka.GUI_S [1].normal.textColor.r, guiUpBelka.GUI_S [1].normal.textColor.g, guiUpBelka.GUI_S [1].normal.textColor.b, 1);
			guiUpBelka.GUI_R [1] = guiUpBelka.GUI_RS [1];
			guiUpBelka.GUI_R [10] = guiUpBelka.GUI_RS [10];
			ir = 10;
			guiUpBelka.GUI_S [ir].normal.textColor = new Color (guiUpBelka.GUI_S [ir].normal.textColor.r, guiUpBelka.GUI_S [ir].normal.textColor.g, guiUpBelka.GUI_S [ir].normal.textColor.b, 1);
			ir = 11;
			guiUpBelka.GUI_S [ir].normal.textColor = new Color (guiUpBelka.GUI_S [ir].normal.textColor.r, guiUpBelka.GUI_S [ir].normal.textColor.g, guiUpBelka.GUI_S [ir].normal.textColor.b, 0);
			ir = 12;
			guiUpBelka.GUI_S [ir].normal.textColor = new Color (guiUpBelka.GUI_S [ir].normal.textColor.r, guiUpBelka.GUI_S [ir].normal.textColor.g, guiUpBelka.GUI_S [ir].normal.textColor.b, 0);
			guiUpBelka.CenterName = LG_Script.TextString[4];
			guiUpBelka.ToName = LG_Script.TextString[8];
			guiUpBelka.LastName = string.Empty;
			GUI_S [17].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [19].normal.textColor = new Color32 (98, 184, 224, 0);
			guiVideo.Off = false;
			guiVideo.On = true;
			guiVideo.offAll = false;
			guiUpBelka.On = true;

            guiBack.GUI_C[6] = new Color (guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
            guiBack.GUI_S[11].normal.textColor = new Color (guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1);

			guiUpBelka.GUI_R [3] = guiUpBelka.GUI_RS [3];
			guiUpBelka.GUI_S [2].normal.textColor = new Color (guiUpBelka.GUI_S [2].normal.textColor.r, guiUpBelka.GUI_S [2].normal.textColor.g, guiUpBelka.GUI_S [2].normal.textColor.b, 1);
			guiUpBelka.GUI_S [3].normal.textColor = new Color (guiUpBelka.GUI_S [3].normal.textColor.r, guiUpBelka.GUI_S [3].normal.textColor.g, guiUpBelka.GUI_S [3].normal.textColor.b, 1);
			guiUpBelka.GUI_S [4].normal.textColor = new Color (guiUpBelka.GUI_S [4].normal.textColor.r, guiUpBelka.GUI_S [4].normal.textColor.g, guiUpBelka.GUI_S [4].normal.textColor.b, 1);
			ir = 10;
			guiUpBelka.GUI_S [ir].normal.textColor = new Color (1f, 1f, 1f, 1);
			guiUpBelka.GUI_C [2] = new Color (guiUpBelka.GUI_C [2].r, guiUpBelka.GUI_C [2].g, guiUpBelka.GUI_C [2].b, 1);
			guiUpBelka.GUI_C [3] = new Color (guiUpBelka.GUI_C [3].r, guiUpBelka.GUI_C [3].g, guiUpBelka.GUI_C [3].b, 1);
			guiUpBelka.GUI_C [4] = new Color (guiUpBelka.GUI_C [4].r, guiUpBelka.GUI_C [4].g, guiUpBelka.GUI_C [4].b, 1);
			guiUpBelka.GUI_C [9] = new Color (guiUpBelka.GUI_C [9].r, guiUpBelka.GUI_C [9].g, guiUpBelka.GUI_C [9].b, 0);

			// 370 on the 854-wide layout, so 740 on a 1708-wide screen.
			guiAnimDrzewko.przesun = 370f * PlayerPrefs.GetFloat ("Screen.w") / 854f;
			guiAnimDrzewko.przesunPrzycisk = 1f;
			guiAnimDrzewko.kariera = false;
			guiAnimDrzewko.etapKariera = 0;

			// The confirm button returns to 1 pixel right of its base for the next slide.
			przesunEnd = 1f;																															// reset trójkąta który zjeżdża
			GUI_R [12] = new Rect (GUI_RS [12].x + przesunEnd, GUI_RS [12].y, GUI_RS [12].width, GUI_RS [12].height);

			// A cancel skips the handover and only clears the cancel flag, so it does not carry
			// into the next run.
			if (!exiTVideoNo) {
				guiVideo.Rec = Rec;
				guiVideo.Edit = Edit;
				guiVideo.Public = Public;
				if (IdAnim == 1) {
					guiVideo.Nazwa = LG_Script.TextString [240] + " " + Name;
					guiVideo.Kategoria = LG_Script.TextString [236];
					guiVideo.IdTextKategoria = 236;
					// The integer Range gives 15 to 34; the interest is then clamped so it never
					// goes below 0.
					guiFilm.recordVlogInterest [0] -= Random.Range (15, 35);
					if (guiFilm.recordVlogInterest [0] < 0)
						guiFilm.recordVlogInterest [0] = 0;
					ProsteVlogiLoncznie++;
					guiVideo.IdOdcinka = ProsteVlogiLoncznie;
				} else if (IdAnim == 2) {
					guiVideo.Nazwa = string.Empty + Name;
					guiVideo.Kategoria = LG_Script.TextString [237];
					guiVideo.IdTextKategoria = 237;
					guiFilm.recordVlogInterest [1] -= Random.Range (15, 35);
					if (guiFilm.recordVlogInterest [1] < 0)
						guiFilm.recordVlogInterest [1] = 0;
					// After a daily video the second label becomes entry 48, which Sprawdzanie
					// shows and Komunikat answers; the colours update only when sprawdz is next
					// set.
					czynnosc2 = LG_Script.TextString [48];
					CodzienneVlogiLoncznie++;
					guiVideo.IdOdcinka = CodzienneVlogiLoncznie;
				}
				// Hands the finished video to guiVideo, with the name, category, values and
				// episode number set above.
				guiVideo.NewVideo = true;
			} else
				exiTVideoNo = false;

			GUI_S [7].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [8].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 0);

			// Clearing IdAnim closes the panel in SGUI and switches off its cancel listening.
			IdAnim = 0;

			Name = string.Empty;
			VideoCodziennyVlogName = string.Empty;

			// Everything is reset in a single frame while the cover is fully opaque.
			etapExit = 2;
		} else if (etapExit == 2) {
            // Fades the cover out at 5 per second and clamps it to exactly 0 once both layers go
            // below 0.
            guiBack.GUI_C[7] = guiBack.GUI_C[7] - new Color (0f, 0f, 0f, 5f * Time.deltaTime);
			guiFilm.GUI_C [3] = guiFilm.GUI_C [3] - new Color (0f, 0f, 0f, 5f * Time.deltaTime);
            if (guiBack.GUI_C[7].a < 0f && guiFilm.GUI_C [3].a < 0f) {
                guiBack.GUI_C[7] = new Color (guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0f);
                guiFilm.GUI_C [3] = new Color (guiFilm.GUI_C [3].r, guiFilm.GUI_C [3].g, guiFilm.GUI_C [3].b, 0f);
				etapExit = 0;
				exiT = false;
			}
		}
	}

	/// <summary>
	/// Colours the three buttons from their current labels: entry 38 takes the active background
	/// and one text colour, others the focused background and another; entry 48 on the second
	/// button has its own text colour.
	/// </summary>
	void Sprawdzanie() {
		if (czynnosc1 == LG_Script.TextString[38]) {
			GUI_S [0].normal.background = GUI_S [0].active.background;
			GUI_S [4].normal.textColor = new Color32 (81, 176, 85, 255);
		} else {
			GUI_S [0].normal.background = GUI_S [0].focused.background;
			GUI_S [4].normal.textColor = new Color32 (243, 68, 56, 255);
		}

		if (czynnosc2 == LG_Script.TextString[38]) {
			GUI_S [1].normal.background = GUI_S [1].active.background;
			GUI_S [5].normal.textColor = new Color32 (81, 176, 85, 255);
		} else if (czynnosc2 == LG_Script.TextString[41]) {
			GUI_S [1].normal.background = GUI_S [1].focused.background;
			GUI_S [5].normal.textColor = new Color32 (243, 68, 56, 255);
		} else if (czynnosc2 == LG_Script.TextString[48]) {
			// A second label matching none of the three entries leaves that button's look
			// unchanged.
			GUI_S [1].normal.background = GUI_S [1].active.background;
			GUI_S [5].normal.textColor = new Color32 (255, 154, 7, 255);
		}

		if (czynnosc3 == LG_Script.TextString[38]) {
			GUI_S [2].normal.background = GUI_S [2].active.background;
			GUI_S [6].normal.textColor = new Color32 (81, 176, 85, 255);
		} else {
			GUI_S [2].normal.background = GUI_S [2].focused.background;
			GUI_S [6].normal.textColor = new Color32 (243, 68, 56, 255);
		}

		// Clearing the flag makes this run once per request from outside.
		sprawdz = false;
	}
}
