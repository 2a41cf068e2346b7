/*
 * Runs one panel of an immediate-mode GUI with three action buttons and a picker that offers three
 * random titles. Start converts rectangles, font sizes and offsets authored for an 854 by 480
 * layout to the screen size stored in PlayerPrefs, and loads text from the "Languages" object.
 * SGUI draws the panel and reads clicks; it uses GUI.Box and GUI.Button, which are only valid
 * during OnGUI, so its caller must run it there. Update then runs steps chosen by flags. AnimGo
 * slides the rows down and fades the picker in, AnimEndVoid slides the confirm button out, and
 * exit fades a cover in, resets this object and the linked GUIBack, GUIFilm, GUIUpBelka, GUIVideo
 * and AnimDrzewko, may queue a new video, and fades the cover out. The flags and the stage
 * counters etapAnimOn and etapExit carry this state from frame to frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// GUI_R, GUI_S and GUI_C are used as fixed slots by index throughout, so the Inspector lists need
/// at least 19 rectangles, 22 styles and 5 colors, kept in the order the code expects.
/// </summary>
public class Sport : MonoBehaviour
{
	public GUIBack guiBack;
	public GUIUpBelka guiUpBelka;
	public AnimDrzewko guiAnimDrzewko;
	public GUIVideo guiVideo;
	public GUIFilm guiFilm;
	/// <summary>
	/// Authored in 854 by 480 units. Start replaces each entry with its screen-scaled value, and
	/// AnimGo, AnimEndVoid and exit later overwrite some entries relative to GUI_RS.
	/// </summary>
	public List<Rect> GUI_R;
	/// <summary>
	/// Snapshot of GUI_R taken after scaling, used as the rest position for every slide and reset.
	/// Start appends to it, so it should start empty.
	/// </summary>
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	/// <summary>
	/// Authored font sizes, captured before Start overwrites them. Start appends to this list, so
	/// it must start empty; otherwise index j would not match GUI_S[j].
	/// </summary>
	public List<int> GUI_S_Size;
	/// <summary>
	/// Authored content offsets, captured in the same way and with the same empty-list requirement
	/// as GUI_S_Size.
	/// </summary>
	public List<Vector2> GUI_SA;
	/// <summary>
	/// The picker fades in and out through the alpha of entries 1 to 4. An alpha of 1 in entry 2
	/// ends the fade-in, and an alpha above 0.1 in entry 1 makes SGUI draw the picker.
	/// </summary>
	public List<Color> GUI_C;
	/// <summary>
	/// Scratch rectangles that Start's scaling loop reuses for each entry.
	/// </summary>
	public Rect wartosc;
	public Rect wynik;
	/// <summary>
	/// Diagonal of the stored screen size, used to scale fonts.
	/// </summary>
	public float Pitagoras;
	public float textScale;
	/// <summary>
	/// Filled from title entries starting at 204. exit puts one random entry, a space and the
	/// chosen title together to form the new video's name.
	/// </summary>
	public List<string> Kulinarne_Nazwy_Czynnosci;
	/// <summary>
	/// Pool of titles filled from title entries starting at 150. AnimGo draws three different
	/// positions from it, so it needs at least three entries.
	/// </summary>
	public List<string> Kulinarne_Nazwy;
	/// <summary>
	/// Working copy of the pool that AnimGo shrinks by one entry per draw, so the three picks come
	/// from different positions.
	/// </summary>
	public List<string> Kulinarne_One_Nazwy;
    /// <summary>
    /// Button labels. They are compared with text entries 38 and 41 to decide what a click does and
    /// how Sprawdzanie colors the button.
    /// </summary>
    public string czynnosc1 = "NAGRAJ";
    public string czynnosc2 = "NAGRAJ";
    public string czynnosc3 = "NAGRAJ";
	/// <summary>
	/// Downward offset of rows 0 to 8. It grows by multiplication, so it starts at 1; a start of 0
	/// would never move the rows.
	/// </summary>
	public float przesun = 1f;
	public float przesunY;
	/// <summary>
	/// Values copied from guiFilm in AnimGo and handed to guiVideo when a video is queued.
	/// </summary>
	public int Rec;
	public int Edit;
	public int Public;
	/// <summary>
	/// One-shot request flag. Update calls Sprawdzanie, which clears it again.
	/// </summary>
	public bool sprawdz;
	/// <summary>
	/// Set when the first action button opens the picker. IdAnim selects which picker is shown, and
	/// 0 means none.
	/// </summary>
	public bool AnimON;
	public int IdAnim;
	/// <summary>
	/// Stage of AnimGo: 0 prepares the picker, 1 slides the rows, 2 fades in.
	/// </summary>
	int etapAnimOn;
	/// <summary>
	/// While true, Update calls exit every frame until exit clears it.
	/// </summary>
	public bool exiT;
	/// <summary>
	/// Marks a close by Escape or by a click outside the picker, so exit resets the panel without
	/// queueing a video.
	/// </summary>
	public bool exiTVideoNo;
	public string Name;
	public string VideoName1;
	public string VideoName2;
	public string VideoName3;
	/// <summary>
	/// Set by the confirm button. While true, the button slides away, and a second confirm is
	/// blocked.
	/// </summary>
	public bool AnimEnd;
	/// <summary>
	/// Slide offset of the confirm button. It grows by multiplication, so it needs a start other
	/// than 0; exit resets it to 1.
	/// </summary>
	public float przesunEnd;
	/// <summary>
	/// Number of videos queued from picker 1. SGUI shows it in row 18, and exit uses it as the
	/// episode number.
	/// </summary>
	public int FilmyKulinarneLoncznie;
	GameObject LG;
    Languages LG_Script;
	LanguagesTitle LG_Title;
	/// <summary>
	/// Thresholds and heights in reference units, converted in Start to the stored screen size.
	/// </summary>
	public float Liczba_60__H;
	public float Liczba_230_H;
	public float Liczba_247_H;
	public float Liczba_195_H;
	public float Liczba_839_W;
	public float Liczba_280_H;
	public float Liczba_205_H;
	/// <summary>
	/// Records whether the close-by-click and Escape handling in SGUI is active.
	/// </summary>
	public bool ButtonExitOn;
	public Vector2 PositionMouse;
	/// <summary>
	/// Stage of exit: 0 covers, 1 resets under the cover, 2 uncovers.
	/// </summary>
	public int etapExit;

	/// <summary>
	/// The order of steps matters here. Sizes and offsets must be captured before they are
	/// overwritten, and GUI_RS must be copied after the rectangles are scaled.
	/// </summary>
	void Start ()
	{
		// poprawienia wyswietlania
		if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 2) {
			// Font sizes for a given language are adjusted here, before they are captured, so the
			// scaling below applies to them too.
			GUI_S [1].fontSize = 11;
			GUI_S [3].fontSize = 10;
		} else if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 3) {
			GUI_S [1].fontSize = 10;
			GUI_S [3].fontSize = 12;
		}

		// GameObject.Find returns null when no object has this name, and the following
		// GetComponent calls then throw.
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();
		LG_Title = LG.GetComponent<LanguagesTitle> ();

        // Reference value times stored height over 480. For example, with Screen.h 960 this gives
        // 120.
        Liczba_60__H = 60f * PlayerPrefs.GetFloat("Screen.h")/ 480;
        Liczba_230_H = 230f * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_247_H = 247f * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_195_H = 195f * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_839_W = 839f * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_280_H = 280f * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_205_H = 205f * PlayerPrefs.GetFloat("Screen.h") / 480;

		// These values are captured now because the scaling loop below overwrites fontSize.
		for (int JA = 0; JA < GUI_S.Count; JA++) {
			GUI_S_Size.Add (GUI_S [JA].fontSize);
		}
		for (int JA = 0; JA < GUI_S.Count; JA++) {
			GUI_SA.Add (GUI_S [JA].contentOffset);
		}

        // Square root of the sum of the squared stored width and height.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

		// wynik holds the reference size divided by the authored value, and wartosc divides the
		// stored screen size by that ratio. For example, x 427 on a stored width of 1708 gives a
		// ratio of 2 and a result of 854. An authored 0 gives an infinite ratio, so it stays 0.
		for (int z = 0; z < GUI_R.Count; z++) {
			wynik.x = 854f / GUI_R [z].x;
			wynik.y = 480f / GUI_R [z].y;
			wynik.width = 854f / GUI_R [z].width;
			wynik.height = 480f / GUI_R [z].height;
            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
			GUI_R [z] = wartosc;
		}

		for (int j = 0; j < GUI_S.Count; j++) {
			// For example, with a stored screen of 1708 by 960, Pitagoras is about 1959.3, the
			// factor is about 2, and a style of 12 becomes 24.
			textScale = GUI_S_Size [j] *Pitagoras / 979.6509f;
			// The cast to int truncates, so fractional sizes round down.
			GUI_S [j].fontSize = (int)textScale;
		}

		// Rest positions are taken from the rectangles that were just scaled.
		for (int z = 0; z < GUI_R.Count; z++) {
			GUI_RS.Add (GUI_R [z]);
		}

		// od nowa pozycja 
		// -- tekst --
		for (int z = 0; z < GUI_S.Count; z++) {
            // Each axis is scaled separately, x by the stored width over 854 and y by the stored
            // height over 480.
            Vector2 PozOffeset = new Vector2(GUI_SA[z].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[z].y * PlayerPrefs.GetFloat("Screen.h") / 480);
			GUI_S [z].contentOffset = PozOffeset;
		}

		// DO JEZYKI
		czynnosc1 = LG_Script.TextString [41];
		// Together with the line above, all three labels start as entry 41, which Komunikat maps
		// to message 24.
		czynnosc2 = LG_Script.TextString [41];
		czynnosc3 = LG_Script.TextString [41];

		// Entries are overwritten in place, so the list length set in the Inspector decides how
		// many titles are read.
		for (int d = 0; d < Kulinarne_Nazwy.Count; d++) {
			Kulinarne_Nazwy [d] = LG_Title.TextString [150 + d];
		}
		for (int d = 0; d < Kulinarne_Nazwy_Czynnosci.Count; d++) {
			Kulinarne_Nazwy_Czynnosci [d] = LG_Title.TextString [204 + d];
		}
	}

	/// <summary>
	/// Draws the six heading boxes and the three action buttons, then the picker while IdAnim is 1.
	/// After the picker has faded in, it also watches for the close click or Escape. Flags set here
	/// are acted on by Update.
	/// </summary>
	public void SGUI ()
	{
		// -- GUI --
		GUI.backgroundColor = GUI_C [0];
		GUI.Box (GUI_R [0], LG_Script.TextString [280], GUI_S [0]);
		GUI.Box (GUI_R [1], LG_Script.TextString [283], GUI_S [1]);
		GUI.Box (GUI_R [2], LG_Script.TextString [281], GUI_S [2]);
		GUI.Box (GUI_R [3], LG_Script.TextString [284], GUI_S [3]);
		GUI.Box (GUI_R [4], LG_Script.TextString [282], GUI_S [4]);
		GUI.Box (GUI_R [5], LG_Script.TextString [285], GUI_S [5]);

		// A click counts only while guiFilm.przsunRedBlockDeley is at most 0.5; exit resets it to
		// 0. The picker opens only when fewer than 3 recordings are running, real_exp is at least
		// 2 and the label is entry 38. Otherwise Komunikat shows why not.
		if (GUI.Button (GUI_R [6], "" + czynnosc1, GUI_S [6]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
			if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc1 == LG_Script.TextString [38]) {
				IdAnim = 1;
				AnimON = true;
			} else {
				Komunikat (czynnosc1);
			}
		}

		// Buttons 2 and 3 never open a picker. When the same three conditions hold, they show the
		// "NIE" message; otherwise they show the message for their label.
		if (GUI.Button (GUI_R [7], "" + czynnosc2, GUI_S [7]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
			if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc2 == LG_Script.TextString [38]) {
				Komunikat ("NIE");
			} else {
				if (czynnosc2 == LG_Script.TextString [41]) {
					Komunikat (LG_Script.TextString [41]);
				} else {
					if (czynnosc2 == LG_Script.TextString [38]) {
						Komunikat (LG_Script.TextString [38]);
					}
				}
			}
		}

		if (GUI.Button (GUI_R [8], "" + czynnosc3, GUI_S [8]) && guiFilm.przsunRedBlockDeley <= 0.5f) {
			if (guiVideo.NagrywaFilmow < 3 && guiBack.real_exp >= 2 && czynnosc3 == LG_Script.TextString [38]) {
				Komunikat ("NIE");
			} else {
				if (czynnosc3 == LG_Script.TextString [41]) {
					Komunikat (LG_Script.TextString [41]);
				} else {
					if (czynnosc3 == LG_Script.TextString [38]) {
						Komunikat (LG_Script.TextString [38]);
					}
				}
			}
		}

		// 1 WYBOR CZYNNOSCI
		if (IdAnim == 1) {
			// Hidden until stage 2 of AnimGo raises the alpha of GUI_C[1] above 0.1, and hidden
			// again after exit sets it to 0.
			if (GUI_C [1].a > 0.1f) {
				// Each choice takes its background tint from its own hover text color and the
				// alpha of GUI_C[4], so the selected choice is tinted differently from the other
				// two.
				GUI.backgroundColor = new Color (GUI_S [9].hover.textColor.r, GUI_S [9].hover.textColor.g, GUI_S [9].hover.textColor.b, GUI_C [4].a);
				// Choosing a title stores it in Name, gives this style the selected text colors
				// and sets the other two back. The next two buttons follow the same pattern.
				if (GUI.Button (GUI_R [9], VideoName1, GUI_S [9])) {
					Name = VideoName1;
					GUI_S [9].normal.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [9].hover.textColor = new Color32 (68, 138, 255, 255);

					GUI_S [10].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [10].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [11].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [11].hover.textColor = new Color32 (255, 255, 255, 255);
				}
				GUI.backgroundColor = new Color (GUI_S [10].hover.textColor.r, GUI_S [10].hover.textColor.g, GUI_S [10].hover.textColor.b, GUI_C [4].a);
				if (GUI.Button (GUI_R [10], VideoName2, GUI_S [10])) {
					Name = VideoName2;
					GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [10].normal.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [10].hover.textColor = new Color32 (68, 138, 255, 255);
					GUI_S [11].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [11].hover.textColor = new Color32 (255, 255, 255, 255);
				}
				GUI.backgroundColor = new Color (GUI_S [11].hover.textColor.r, GUI_S [11].hover.textColor.g, GUI_S [11].hover.textColor.b, GUI_C [4].a);
				if (GUI.Button (GUI_R [11], VideoName3, GUI_S [11])) {
					Name = VideoName3;
					GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [9].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [10].normal.textColor = new Color32 (0, 0, 0, 255);
					GUI_S [10].hover.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [11].normal.textColor = new Color32 (255, 255, 255, 255);
					GUI_S [11].hover.textColor = new Color32 (68, 138, 255, 255);
				}

				GUI.backgroundColor = GUI_C [2];
				GUI.Box (GUI_R [12], "", GUI_S [12]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [13], LG_Script.TextString [280], GUI_S [13]);
				GUI.backgroundColor = GUI_C [3];
				GUI.Box (GUI_R [15], "", GUI_S [15]);
				GUI.backgroundColor = GUI_C [4];
				// Bar width is recordVlogInterest[5] percent of the width of box 15. For example,
				// 50 and 300 pixels give 150.
				GUI.Box (new Rect (GUI_R [16].x, GUI_R [16].y, guiFilm.recordVlogInterest [5] * GUI_R [15].width / 100, GUI_R [16].height), "", GUI_S [16]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [17], LG_Script.TextString [241], GUI_S [17]);
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				GUI.Box (GUI_R [18], LG_Script.TextString [242] + " " + FilmyKulinarneLoncznie, GUI_S [18]);
				GUI.backgroundColor = GUI_C [1];
				// The confirm button needs a chosen name and a panel not already closing (AnimEnd or
				// exiT). Name is cleared on exit, so a stale choice cannot be confirmed. The level
				// stored in PlayerPrefs picks which calculation runs, and values outside 0 to 2 run
				// none of them.
				if (GUI.Button (GUI_R [14], "", GUI_S [14]) && Name != "" && !AnimEnd && !exiT) {
					if (PlayerPrefs.GetInt ("Poziom") == 0) {
						guiFilm.Obliczenia1 (5);
					} else if (PlayerPrefs.GetInt ("Poziom") == 1) {
						guiFilm.Obliczenia2 (5);
					} else if (PlayerPrefs.GetInt ("Poziom") == 2) {
						guiFilm.Obliczenia3 (5);
					}
					// Update now slides the confirm button each frame, and AnimEndVoid sets exiT
					// when the slide is done.
					AnimEnd = true;
				}
			}
		} if (IdAnim != 0 && !AnimON) {
			// This is a separate if, not an else. It runs once a picker is open and its fade-in
			// has finished.
			if (!ButtonExitOn) {
				ButtonExitOn = true;
			}

			// Input.mousePosition has its origin at the bottom left, while GUI rectangles have
			// theirs at the top left, so y is flipped.
			PositionMouse = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (PositionMouse.x >= guiFilm.GUI_R [10].x) {
				if (PositionMouse.x <= guiFilm.GUI_R [10].x + guiFilm.GUI_R [10].width) {
					if (PositionMouse.y >= guiFilm.GUI_R [10].y) {
						if (PositionMouse.y <= guiFilm.GUI_R [10].y + guiFilm.GUI_R [10].height) {
							// Releasing the mouse inside guiFilm's rectangle 10 closes the panel
							// with no video queued, as Escape does.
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
		} else if (ButtonExitOn) {
			// Clears the flag once the panel is no longer open or is still animating.
			ButtonExitOn = false;
		}
	}

	/// <summary>
	/// Each step is called only while its flag is set. When AnimEndVoid sets exiT, exit begins on
	/// the next frame.
	/// </summary>
	void Update ()
	{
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
	}

	/// <summary>
	/// A three-stage state machine, advanced once per frame while AnimON is set. Stage 0 prepares
	/// the picker, stage 1 slides rows 0 to 8 down, and stage 2 fades the picker in and then clears
	/// AnimON.
	/// </summary>
	void AnimGo ()
	{
		if (etapAnimOn == 0) {
			Kulinarne_One_Nazwy.Clear ();
			for (int a = 0; a < Kulinarne_Nazwy.Count; a++) {
				Kulinarne_One_Nazwy.Add (Kulinarne_Nazwy [a]);
			}
			// Random.Range with int arguments excludes the maximum, so each draw picks a valid
			// index from the shrinking copy.
			int taa=UnityEngine.Random.Range (0,Kulinarne_One_Nazwy.Count);
			VideoName1 = Kulinarne_One_Nazwy [taa];
			Kulinarne_One_Nazwy.Remove (Kulinarne_One_Nazwy [taa]);
			taa=UnityEngine.Random.Range (0,Kulinarne_One_Nazwy.Count);
			VideoName2 = Kulinarne_One_Nazwy [taa];
			Kulinarne_One_Nazwy.Remove (Kulinarne_One_Nazwy [taa]);
			taa=UnityEngine.Random.Range (0,Kulinarne_One_Nazwy.Count);
			VideoName3 = Kulinarne_One_Nazwy [taa];
			Kulinarne_One_Nazwy.Remove (Kulinarne_One_Nazwy [taa]);

			// Rec falls in 6 to 9 and Edit in 6 to 10, both inclusive.
			guiFilm.Rec = UnityEngine.Random.Range (0, 4) + 6;
			guiFilm.Edit = UnityEngine.Random.Range (0, 5) + 6;
			Rec = guiFilm.Rec;
			Edit = guiFilm.Edit;
			Public = guiFilm.Public;
			// The first title is preselected, so confirming works without a click on a choice.
			Name = VideoName1;
			GUI_S [9].normal.textColor = new Color32 (255, 255, 255, 255);
			GUI_S [9].hover.textColor = new Color32 (68, 138, 255, 255);

			GUI_S [10].normal.textColor = new Color32 (0, 0, 0, 255);
			GUI_S [10].hover.textColor = new Color32 (255, 255, 255, 255);
			GUI_S [11].normal.textColor = new Color32 (0, 0, 0, 255);
			GUI_S [11].hover.textColor = new Color32 (255, 255, 255, 255);

			etapAnimOn = 1;
		} else if (etapAnimOn == 1) {
			// Each frame multiplies the offset by 1 plus 10 times the frame time. At 60 fps this
			// is about 1.167 per frame, so going from 1 to 230 reference units on a 480-high
			// screen takes about 35 frames.
			przesun += przesun * 10f * Time.deltaTime;
			int a = 0;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 1;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 2;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 3;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 4;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 5;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 6;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 7;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 8;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			// Once the rows pass 60 units, guiFilm's bar animation is started once.
			if (przesun > Liczba_60__H && !guiFilm.AnimPasek) {
				guiFilm.AnimPasek = true;
			}
			// Past 230 units, guiFilm rectangles 8 and 9 are resized; exit sets them to the 247
			// and 195 heights. The fade stage then begins.
			if (przesun > Liczba_230_H) {
				guiFilm.GUI_R [8] = new Rect (guiFilm.GUI_R [8].x, guiFilm.GUI_R [8].y, guiFilm.GUI_R [8].width, Liczba_280_H);
				guiFilm.GUI_R [9] = new Rect (guiFilm.GUI_R [9].x, guiFilm.GUI_R [9].y, guiFilm.GUI_R [9].width, Liczba_205_H);
				etapAnimOn = 2;
			}
		} else if (etapAnimOn == 2) {
			if (IdAnim == 1) {
				// Alpha rises by 4 per second, so a fade from 0 reaches 1 in GUI_C[2] after about
				// a quarter second. That ends the animation.
				GUI_S [9].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_S [10].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_S [11].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);

				GUI_S [13].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);

				GUI_C [1] += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_C [2] += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_C [3] += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_C [4] += new Color (0, 0, 0, 4f * Time.deltaTime);

				int a = 17;
				GUI_S [a].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				a = 18;
				GUI_S [a].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				if (GUI_C [2].a >= 1f) {
					etapAnimOn = 0;
					AnimON = false;
				}
			} else if (IdAnim == 2) {
				// For IdAnim 2, styles 13 and 17 to 21 and colors 1 to 4 are faded in, under the
				// same GUI_C[2] end check.
				GUI_S [13].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);

				int a = 17;
				GUI_S [a].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				a = 18;
				GUI_S [a].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				a = 19;
				GUI_S [a].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				a = 20;
				GUI_S [a].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);
				a = 21;
				GUI_S [a].normal.textColor += new Color (0, 0, 0, 4f * Time.deltaTime);

				GUI_C [1] += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_C [2] += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_C [3] += new Color (0, 0, 0, 4f * Time.deltaTime);
				GUI_C [4] += new Color (0, 0, 0, 4f * Time.deltaTime);
				if (GUI_C [2].a >= 1f) {
					etapAnimOn = 0;
					AnimON = false;
				}
			}
		}
	}

	/// <summary>
	/// Picks message text for a label or "NIE". If no message is animating, it sets the text and
	/// starts the animation. If one is already showing, it replaces the text and restarts it by
	/// setting time, alpha and offset.
	/// </summary>
	void Komunikat (string czynnosc)
	{
		if (!guiBack.AnimKomunikat) {
			// For entry 38, both checks can apply. When both do, the second text wins, and when
			// neither does, nothing is shown.
			if (czynnosc == LG_Script.TextString [38]) {
				if (guiBack.real_exp < 2) {
					// jezyk
					guiBack.KomunikatText = LG_Script.TextString [39];
					guiBack.AnimKomunikat = true;
				}
				if (guiVideo.NagrywaFilmow >= 3) {
					// jezyk
					guiBack.KomunikatText = LG_Script.TextString [40];
					guiBack.AnimKomunikat = true;
				}
			} else if (czynnosc == LG_Script.TextString [41]) {
				// jezyk
				guiBack.KomunikatText = LG_Script.TextString [24];
				guiBack.AnimKomunikat = true;
			} else if (czynnosc == LG_Script.TextString [48]) {
				// jezyk
				guiBack.KomunikatText = LG_Script.TextString [25];
				guiBack.AnimKomunikat = true;
			} else if (czynnosc == "NIE") {
				guiBack.KomunikatText = "//" + LG_Script.TextString [26];
				guiBack.AnimKomunikat = true;
			}
		} else {
			// Restarts the running message: time is set to 0.01, the text alpha to 0, and the
			// slide offset to -20 reference units.
			if (czynnosc == LG_Script.TextString [38]) {
				if (guiBack.real_exp < 2) {
					// jezyk
					guiBack.KomunikatText = LG_Script.TextString [39];
					guiBack.time = 0.01f;
					guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
					// Scaled by the stored width. For example, a width of 1708 gives -40.
					guiBack.PrzesunNapis = -20f*PlayerPrefs.GetFloat("Screen.w")/854;
				}
				if (guiVideo.NagrywaFilmow >= 3) {
					// jezyk
					guiBack.KomunikatText = LG_Script.TextString [40];
					guiBack.time = 0.01f;
					guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
					guiBack.PrzesunNapis = -20f*PlayerPrefs.GetFloat("Screen.w")/854;
				}
			} else if (czynnosc == LG_Script.TextString [41]) {
				// jezyk
				guiBack.KomunikatText = LG_Script.TextString [24];
				guiBack.time = 0.01f;
				guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
				guiBack.PrzesunNapis = -20f*PlayerPrefs.GetFloat("Screen.w")/854;
			} else if (czynnosc == LG_Script.TextString [48]) {
				// jezyk
				guiBack.KomunikatText = LG_Script.TextString [25];
				guiBack.time = 0.01f;
				guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
				guiBack.PrzesunNapis = -20f*PlayerPrefs.GetFloat("Screen.w")/854;
			} else if (czynnosc == "NIE") {
				guiBack.KomunikatText = "//" + LG_Script.TextString [26];
				guiBack.time = 0.01f;
				guiBack.GUI_S [13].normal.textColor = new Color (guiBack.GUI_S [13].normal.textColor.r, guiBack.GUI_S [13].normal.textColor.g, guiBack.GUI_S [13].normal.textColor.b, 0);
				guiBack.PrzesunNapis = -20f*PlayerPrefs.GetFloat("Screen.w")/854;
			}
		}
	}

	/// <summary>
	/// The button moves right by an offset that grows by 14 times the frame time each frame. Once
	/// the offset passes the button's width, exit takes over.
	/// </summary>
	void AnimEndVoid ()
	{
		przesunEnd += przesunEnd * 14f * Time.deltaTime;
		GUI_R [14] = new Rect (GUI_RS [14].x + przesunEnd, GUI_RS [14].y, GUI_RS [14].width, GUI_RS [14].height);
		if (przesunEnd > GUI_R [14].width) {
			AnimEnd = false;
			exiT = true;
		}
	}

	/// <summary>
	/// Closes the panel in three stages spread over frames, so the reset in stage 1 happens while
	/// the cover hides the screen.
	/// </summary>
	void exit ()
	{
		if (etapExit == 0) {
			// Alpha rises by 5 per second, about 0.2 seconds from 0. Both alphas must pass 1
			// before they are clamped to exactly 1.
			guiBack.GUI_C [7] += new Color (0, 0, 0, 5f * Time.deltaTime);
			guiFilm.GUI_C [3] += new Color (0, 0, 0, 5f * Time.deltaTime);
			if (guiBack.GUI_C [7].a > 1) {
				if (guiFilm.GUI_C [3].a > 1) {
					guiBack.GUI_C [7] = new Color (guiBack.GUI_C [7].r, guiBack.GUI_C [7].g, guiBack.GUI_C [7].b, 1);
					guiFilm.GUI_C [3] = new Color (guiFilm.GUI_C [3].r, guiFilm.GUI_C [3].g, guiFilm.GUI_C [3].b, 1);
					etapExit = 1;
				}
			}
		} else if (etapExit == 1) {
			// Stage 1 runs for a single frame and sets all visible state back to its rest values.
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
			GUI_S [7].normal.textColor = new Color (GUI_S [5].normal.textColor.r, GUI_S [5].normal.textColor.g, GUI_S [5].normal.textColor.b, 0);
			GUI_S [8].normal.textColor = new Color (GUI_S [6].normal.textColor.r, GUI_S [6].normal.textColor.g, GUI_S [6].normal.textColor.b, 0);
			guiFilm.raz = 0;
			// Rows 0 to 8 return to their rest position plus the starting offset of 1.
			przesun = 1f;
			int a;
			guiFilm.GUI_R [8] = new Rect (guiFilm.GUI_R [8].x, guiFilm.GUI_R [8].y, guiFilm.GUI_R [8].width, Liczba_247_H);
			guiFilm.GUI_R [9] = new Rect (guiFilm.GUI_R [9].x, guiFilm.GUI_R [9].y, guiFilm.GUI_R [9].width, Liczba_195_H);
			// Resetting the stage means the next opening starts with preparation, even if an
			// earlier animation was cut short.
			etapAnimOn = 0;
			a = 0;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 1;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 2;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 3;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 4;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 5;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 6;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 7;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 8;
			GUI_R [a] = new Rect (GUI_RS [a].x, GUI_RS [a].y + przesun, GUI_RS [a].width, GUI_RS [a].height);
			a = 1;
			// Alpha 0 on colors 1 to 4 makes SGUI hide the picker until the next fade-in.
			GUI_C [a] = new Color (GUI_C [a].r, GUI_C [a].g, GUI_C [a].b, 0);
			a = 2;
			GUI_C [a] = new Color (GUI_C [a].r, GUI_C [a].g, GUI_C [a].b, 0);
			a = 3;
			GUI_C [a] = new Color (GUI_C [a].r, GUI_C [a].g, GUI_C [a].b, 0);
			a = 4;
			GUI_C [a] = new Color (GUI_C [a].r, GUI_C [a].g, GUI_C [a].b, 0);
			a = 9;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);
			a = 10;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);
			a = 11;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);

			a = 13;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);

			a = 17;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);
			a = 18;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);
			a = 19;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);
			a = 20;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);
			a = 21;
			GUI_S [a].normal.textColor = new Color (GUI_S [a].normal.textColor.r, GUI_S [a].normal.textColor.g, GUI_S [a].normal.textColor.b, 0);

			a = 12;
			guiFilm.GUI_S [a].normal.textColor = new Color (guiFilm.GUI_S [a].normal.textColor.r, guiFilm.GUI_S [a].normal.textColor.g, guiFilm.GUI_S [a].normal.textColor.b, 0);
			a = 13;
			guiFilm.GUI_S [a].normal.textColor = new Color (guiFilm.GUI_S [a].normal.textColor.r, guiFilm.GUI_S [a].normal.textColor.g, guiFilm.GUI_S [a].normal.textColor.b, 0);
			a = 14;
			guiFilm.GUI_S [a].normal.textColor = new Color (guiFilm.GUI_S [a].normal.textColor.r, guiFilm.GUI_S [a].normal.textColor.g, guiFilm.GUI_S [a].normal.textColor.b, 0);
			a = 15;
			guiFilm.GUI_S [a].normal.textColor = new Color (guiFilm.GUI_S [a].normal.textColor.r, guiFilm.GUI_S [a].normal.textColor.g, guiFilm.GUI_S [a].normal.textColor.b, 0);
			// Resets guiFilm's menu state. przsunRedBlockDeley 0 makes the action buttons
			// clickable again.
			guiFilm.skala = Liczba_839_W;
			guiFilm.AnimPasek = false;
			guiFilm.input = false;
			guiFilm.menuID = 0;
			guiFilm.GUI_R [5] = guiFilm.GUI_RS [5];
			guiFilm.przsunRedBlockDeley = 0f;

			guiUpBelka.GUI_S [11].normal.textColor = new Color (guiUpBelka.GUI_S [11].normal.textColor.r, guiUpBelka.GUI_S [11].normal.textColor.g, guiUpBelka.GUI_S [11].normal.textColor.b, 0); // podloga nagrywania
			guiUpBelka.GUI_S [1].normal.textColor = new Color (guiUpBelka.GUI_S [1].normal.textColor.r, guiUpBelka.GUI_S [1].normal.textColor.g, guiUpBelka.GUI_S [1].normal.textColor.b, 1); // podloga nagrywania
			guiUpBelka.GUI_R [1] = guiUpBelka.GUI_RS [1];

			guiUpBelka.GUI_R [10] = guiUpBelka.GUI_RS [10];
			a = 10;
			guiUpBelka.GUI_S [a].normal.textColor = new Color (guiUpBelka.GUI_S [a].normal.textColor.r, guiUpBelka.GUI_S [a].normal.textColor.g, guiUpBelka.GUI_S [a].normal.textColor.b, 1); // podloga nagrywania
			a = 11;
			guiUpBelka.GUI_S [a].normal.textColor = new Color (guiUpBelka.GUI_S [a].normal.textColor.r, guiUpBelka.GUI_S [a].normal.textColor.g, guiUpBelka.GUI_S [a].normal.textColor.b, 0); // podloga biuro
			a = 12;
			guiUpBelka.GUI_S [a].normal.textColor = new Color (guiUpBelka.GUI_S [a].normal.textColor.r, guiUpBelka.GUI_S [a].normal.textColor.g, guiUpBelka.GUI_S [a].normal.textColor.b, 0); // podloga do domu 
			guiUpBelka.CenterName = LG_Script.TextString [4];
			guiUpBelka.ToName = LG_Script.TextString [8];
			guiUpBelka.LastName = string.Empty;
			// budynek zolty w wyswietlanu
			GUI_S [19].normal.textColor = new Color32 (0, 0, 0, 0);
			// karier na niebiesko
			GUI_S [21].normal.textColor = new Color32 (98, 184, 224, 0);


			guiVideo.Off = false;
			guiVideo.On = true;
			guiVideo.offAll = false;
			guiUpBelka.On = true;
			guiBack.GUI_C [6] = new Color (guiBack.GUI_C [6].r, guiBack.GUI_C [6].g, guiBack.GUI_C [6].b, 1);
			guiBack.GUI_S [11].normal.textColor = new Color (guiBack.GUI_S [11].normal.textColor.r, guiBack.GUI_S [11].normal.textColor.g, guiBack.GUI_S [11].normal.textColor.b, 1); // podloga kredka 
			guiUpBelka.GUI_R [3] = guiUpBelka.GUI_RS [3];
			guiUpBelka.GUI_S [2].normal.textColor = new Color (guiUpBelka.GUI_S [2].normal.textColor.r, guiUpBelka.GUI_S [2].normal.textColor.g, guiUpBelka.GUI_S [2].normal.textColor.b, 1); // kredka
			guiUpBelka.GUI_S [3].normal.textColor = new Color (guiUpBelka.GUI_S [3].normal.textColor.r, guiUpBelka.GUI_S [3].normal.textColor.g, guiUpBelka.GUI_S [3].normal.textColor.b, 1); // literka K 
			guiUpBelka.GUI_S [4].normal.textColor = new Color (guiUpBelka.GUI_S [4].normal.textColor.r, guiUpBelka.GUI_S [4].normal.textColor.g, guiUpBelka.GUI_S [4].normal.textColor.b, 1); // dotknij aby

			a = 10;
			guiUpBelka.GUI_S [a].normal.textColor = new Color (1, 1, 1, 1); // praktyka tekst 
			guiUpBelka.GUI_C [2] = new Color (guiUpBelka.GUI_C [2].r, guiUpBelka.GUI_C [2].g, guiUpBelka.GUI_C [2].b, 1); // czarne tło
			guiUpBelka.GUI_C [3] = new Color (guiUpBelka.GUI_C [3].r, guiUpBelka.GUI_C [3].g, guiUpBelka.GUI_C [3].b, 1); // literka K
			guiUpBelka.GUI_C [4] = new Color (guiUpBelka.GUI_C [4].r, guiUpBelka.GUI_C [4].g, guiUpBelka.GUI_C [4].b, 1); // dotknij aby
			guiUpBelka.GUI_C [9] = new Color (guiUpBelka.GUI_C [9].r, guiUpBelka.GUI_C [9].g, guiUpBelka.GUI_C [9].b, 0); // red block


			// Moves AnimDrzewko back by 370 reference units scaled to the stored width and clears
			// its career state.
			guiAnimDrzewko.przesun = 370f*PlayerPrefs.GetFloat("Screen.w")/854;
			guiAnimDrzewko.przesunPrzycisk = 1f;
			guiAnimDrzewko.kariera = false;
			guiAnimDrzewko.etapKariera = 0;
			// The confirm button returns to its rest position plus the starting offset.
			przesunEnd = 1f;
			GUI_R [14] = new Rect (GUI_RS [14].x + przesunEnd, GUI_RS [14].y, GUI_RS [14].width, GUI_RS [14].height);

			// nagrywanie
			if (!exiTVideoNo) {
				guiVideo.Rec = Rec;
				guiVideo.Edit = Edit;
				guiVideo.Public = Public;
				if (IdAnim == 1) {					
					// Name is a random action text, a space and the chosen title.
					guiVideo.Nazwa = Kulinarne_Nazwy_Czynnosci [UnityEngine.Random.Range (0, Kulinarne_Nazwy_Czynnosci.Count)] + " " + Name;
					guiVideo.Kategoria = LG_Script.TextString [280];
					guiVideo.IdTextKategoria = 280;
                    // Range(15, 35) excludes 35, so the drop is 15 to 34; the result is then
                    // raised to 0 if it falls below. For example, 40 minus 34 leaves 6.
                    guiFilm.recordVlogInterest[5] -= UnityEngine.Random.Range(15, 35);
                    if(guiFilm.recordVlogInterest[5] < 0)
                    {
                        guiFilm.recordVlogInterest[5] = 0;
                    }
					// The count is raised before it is used, so the first episode is 1.
					FilmyKulinarneLoncznie++;
					guiVideo.IdOdcinka = FilmyKulinarneLoncznie;
				}
				// Set for any IdAnim, but the name, category and episode fields are filled only
				// for IdAnim 1.
				guiVideo.NewVideo = true;
			} else {
				// Clears the cancel flag so it does not carry over to the next opening.
				exiTVideoNo = false;
			}

			GUI_S [9].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [10].normal.textColor = new Color32 (0, 0, 0, 0);
			GUI_S [11].normal.textColor = new Color32 (0, 0, 0, 0);
			// Setting IdAnim to 0 stops SGUI's close handling, and an empty Name blocks the
			// confirm button.
			IdAnim = 0;
			Name = string.Empty;
			etapExit = 2;
		} else if (etapExit == 2) {
			// Fades the cover out at 5 per second. Both alphas must drop below 0 before they are
			// clamped to 0 and the close ends.
			guiBack.GUI_C [7] -= new Color (0, 0, 0, 5f * Time.deltaTime);
			guiFilm.GUI_C [3] -= new Color (0, 0, 0, 5f * Time.deltaTime);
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
	/// For each label, entry 38 gets the active background and one text color, and any other label
	/// gets the focused background and another. It runs once per request.
	/// </summary>
	void Sprawdzanie ()
	{
		if (czynnosc1 == LG_Script.TextString [38]) {
			GUI_S [0].normal.background = GUI_S [0].active.background;
			GUI_S [6].normal.textColor = new Color32 (81, 176, 85, 255);
		} else {
			GUI_S [0].normal.background = GUI_S [0].focused.background;
			GUI_S [6].normal.textColor = new Color32 (243, 68, 56, 255);
		}
		if (czynnosc2 == LG_Script.TextString [38]) {
			GUI_S [2].normal.background = GUI_S [2].active.background;
			GUI_S [7].normal.textColor = new Color32 (81, 176, 85, 255);
		} else {
			GUI_S [2].normal.background = GUI_S [2].focused.background;
			GUI_S [7].normal.textColor = new Color32 (243, 68, 56, 255);
		}
		if (czynnosc3 == LG_Script.TextString [38]) {
			GUI_S [4].normal.background = GUI_S [4].active.background;
			GUI_S [8].normal.textColor = new Color32 (81, 176, 85, 255);
		} else {
			GUI_S [4].normal.background = GUI_S [4].focused.background;
			GUI_S [8].normal.textColor = new Color32 (243, 68, 56, 255);
		}

		// Clearing the flag keeps this from running again until another script sets it.
		sprawdz = false;
	}
}
