/*
 * Drives an IMGUI notification panel laid out for an 854×480 reference screen: Start rescales
 * every rect, font size and content offset to the screen size stored in PlayerPrefs and keeps the
 * scaled rects in GUI_RS as rest positions. Update then animates from those rest positions: it
 * slides other panels' rects sideways while Anim is set, slides the message detail rects 6–10
 * vertically while ListOn or ListOff is set, and culls far list entries while the list scrolls.
 * SButton, SGUI and CP_List make GUI calls, so they must run during an OnGUI pass. SButton sets
 * Anim and CP, ButtonList sets ListOn, and Update consumes those flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Message record; CP_List draws the Temat, Uzytkownik, Avatar and text of the entry at
/// IdIndexList.
/// </summary>
[System.Serializable]
public class Listy
{
	public string  Temat ;
	public string  NameYoutuber ;
	public string  Uzytkownik;
	public List<ZmiennaListy> Zmienne;
	public Texture2D Avatar ;
	public string text ;
	public bool Like ;
	public bool wiadomosc;
	public int suby ;
	public int dzien ;
	public int List ;
	public int IdTypListu ;

}

[System.Serializable]
public class ZmiennaListy{
	public string Text ;
	public int Id ;
}

public class CentrumPowiadomien : MonoBehaviour {


	public GUIBack guiBack;
	public GUIUpBelka guiUpBelka;
	public GUIVideo guiVideo;
	/// <summary>
	/// Live rects drawn each frame; GUI_RS holds the same rects at their scaled rest positions, and
	/// animations offset from those.
	/// </summary>
	public List<Rect>GUI_R;
	public List<Rect>GUI_RS;
	public List<GUIStyle>GUI_S;
	/// <summary>
	/// Filled in Start with each style's original font size and content offset, index-aligned with
	/// GUI_S, before the styles are rescaled.
	/// </summary>
	public List<int>GUI_S_Size;
	public List<Vector2>GUI_SA;
	public List<Color>GUI_C;
	public List<Rect>StaticRect;
	public List<Listy>Wiadomosci;
	public bool Anim ;
	/// <summary>
	/// Goes from 0 to 1 on the first animated frame and is never reset, so only the first animation
	/// skips a frame.
	/// </summary>
	int razAnim ;
	/// <summary>
	/// Remaining slide distance of the side animation; it starts at positionPrzesunstatic and is
	/// reset to it after each slide.
	/// </summary>
	public float przesun;
	public bool On;
	public bool OFF;
	public float positionPrzesunstatic;
	public float positionPrzesunstatic2;
	public Rect wartosc;
	public Rect wynik;
	public float Pitagoras ;
	public float textScale ;
	public bool CP;
	public int NewList;
	public bool ListOn;
	public bool ListOff;
	public GameObject[] Pole;
	public List<GameObject> PoleList;
	GameObject LG;
	Languages LG_Script;
	GameObject GOfor;
	GameObject Cnt;
	/// <summary>
	/// Vertical offset of detail rects 6–10: minus the stored screen height when hidden, exactly -1
	/// when fully open.
	/// </summary>
	public float przesunListWiadomosc ;
	public Listy ListOpen ;
	float przesunList ;
	/// <summary>
	/// Scroll offset of the message list; CP_List clamps it at 0 below and Wiadomosci.Count*87-380
	/// above.
	/// </summary>
	public float przesunListInput ;
	float mousePositionUp ;
	float mousePositionDown ;
	float roznica ;
	float position ;
	float last ;
	float przesun_v2 ;
	public int IdIndexList ;
	float przesun3 ;
	float przesun4 ;
	float przesun8 ;
	float przesun12 ;
	public bool InputListPrzewin;
	public Vector2 PositionMouse;
	public Transform ScrollPosition ;
	public Transform EventSystem;


	void Start () 
	{
		// Start needs an object named Languages carrying a Languages component; its TextString
		// supplies the localized labels drawn later.
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages>();

		On = true;

		for (var i = 0; i < GUI_S.Count; i++) {
			GUI_S_Size.Add (GUI_S[i].fontSize);
		}
		for (var i = 0; i < GUI_S.Count; i++) {
			GUI_SA.Add (GUI_S[i].contentOffset);
		}

		// Diagonal of the stored screen size, used below to scale font sizes.
		Pitagoras = Mathf.Sqrt (PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));


		//RESIZE RECT

		for (var i = 0; i < GUI_R.Count; i++) {
			// Converts reference coordinates to the stored screen, i.e. x*w/854: x=427 on a
			// 1708-wide screen gives wynik.x=2 and wartosc.x=854. A zero coordinate gives 854/0 =
			// infinity and w/infinity = 0, so it stays 0.
			wynik.x = 854/GUI_R[i].x;
			wynik.y = 480/GUI_R[i].y;
			wynik.width = 854/GUI_R[i].width;
			wynik.height = 480/GUI_R[i].height;
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			GUI_R [i] = wartosc;
			GUI_R[i] = new Rect (GUI_R[i].x+PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y+PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
		}


		for (var i = 0; i < GUI_S.Count; i++) {	
			// 979.6509 is the diagonal of 854×480, so fonts scale by the ratio of diagonals: size
			// 20 on 1708×960 becomes 40. The int cast truncates.
			textScale = GUI_S_Size[i]*Pitagoras/979.6509f;	
			GUI_S[i].fontSize = (int) textScale ;
		}

		// The snapshot is taken after scaling and the PlayerPrefs offset, so the animations move
		// relative to the final on-screen layout.
		for (var i = 0; i < GUI_R.Count; i++) {
			GUI_RS.Add (GUI_R[i]);
		}

		for (var i = 0; i < GUI_S.Count; i++) {
			// Offsets scale per axis: x by width/854 and y by height/480.
			Vector2 resize =(new Vector2 (GUI_SA[i].x *  PlayerPrefs.GetFloat("Screen.w") / 854 , GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480 ));
			GUI_S[i].contentOffset=resize;
        }



		for (var i = 6; i <= 10; i++) {
			GUI_R [i] = new Rect (GUI_RS[i].x, GUI_RS[i].y - przesunListWiadomosc, GUI_RS[i].width, GUI_RS[i].height);
		}


		// Slide distance for the side animation, 315 reference units scaled by width; 630 on a
		// 1708-wide screen.
		przesun = 315 *  PlayerPrefs.GetFloat("Screen.w") / 854;
		przesun3 = 3 *  PlayerPrefs.GetFloat("Screen.h") / 480;
		przesun4 = 4 *  PlayerPrefs.GetFloat("Screen.h") / 480;
		przesun8 = 8 *  PlayerPrefs.GetFloat("Screen.h") / 480;
		przesun12 = 12 *  PlayerPrefs.GetFloat("Screen.h") / 480;
		positionPrzesunstatic = 315 *  PlayerPrefs.GetFloat("Screen.w") / 854;
		positionPrzesunstatic2 = 380 *  PlayerPrefs.GetFloat("Screen.w") / 854;
		// Hidden position: y - (-h) pushes rects 6–10 down by one full screen height.
		przesunListWiadomosc = -480 * PlayerPrefs.GetFloat("Screen.h") / 480;

		Cnt = GameObject.Find ("center");

		// Tagged objects are gathered once; objects tagged later never enter PoleList.
		Pole = GameObject.FindGameObjectsWithTag ("Pole");
		for (var i = 0; i < Pole.Length; i++) {
			PoleList.Add (Pole [i]);
		}

		GOfor = GameObject.Find ("For");
	}



	void Update () 
	{
		//DISABLE BLOK

		if (CP && InputListPrzewin) {
			// Keeps only entries near the center object active while scrolling; the radius is
			// 260*h/480, so 520 at h=960.
			for (var i = 0; i < PoleList.Count; i++) {
				var dist = Vector3.Distance (PoleList[i].transform.position, Cnt.transform.position);
				if(dist > 260 * PlayerPrefs.GetFloat("Screen.h") / 480) { 
						if (PoleList [i].gameObject.active == true) {
							PoleList [i].gameObject.SetActive (false);
						} 
				} else {
						if (PoleList [i].gameObject.active == false) {
							PoleList [i].gameObject.SetActive (true);
						}
				}

			}
		}



		//CP

		if (Anim) {
			// The first animated frame only marks razAnim and moves nothing.
			if (razAnim == 0) {
				razAnim = 1;
			} else {
				if (OFF) {
					// Exponential decay: each frame przesun is multiplied by (1 - 10*dt), about
					// 0.84 at 60 fps. Rects sit at rest x minus przesun, so they slide back from
					// the left to rest.
					przesun -= przesun*10*Time.deltaTime;
					guiBack.GUI_R [0] = new Rect (guiBack.GUI_RS[0].x - przesun, guiBack.GUI_R[0].y, guiBack.GUI_R[0].width, guiBack.GUI_R[0].height);
					guiBack.GUI_R [11] = new Rect (guiBack.GUI_RS[11].x - przesun, guiBack.GUI_R[11].y, guiBack.GUI_R[11].width, guiBack.GUI_R[11].height);
					guiBack.GUI_R [14] = new Rect (guiBack.GUI_RS[14].x - przesun, guiBack.GUI_R[14].y, guiBack.GUI_R[14].width, guiBack.GUI_R[14].height);
					guiBack.GUI_R [15] = new Rect (guiBack.GUI_RS[15].x - przesun, guiBack.GUI_R[15].y, guiBack.GUI_R[15].width, guiBack.GUI_R[15].height);
					guiUpBelka.GUI_R [10] = new Rect (guiUpBelka.GUI_RS[10].x - przesun, guiUpBelka.GUI_R[10].y, guiUpBelka.GUI_R[10].width, guiUpBelka.GUI_R[10].height);
					for (var i = 0; i < 8; i++) {
						guiUpBelka.GUI_R [i] = new Rect (guiUpBelka.GUI_RS[i].x - przesun, guiUpBelka.GUI_R[i].y, guiUpBelka.GUI_R[i].width, guiUpBelka.GUI_R[i].height);
					}
					for (var i = 0; i < 12; i++) {
						guiVideo.GUI_R [i] = new Rect (guiVideo.GUI_RS[i].x - przesun, guiVideo.GUI_R[i].y, guiVideo.GUI_R[i].width, guiVideo.GUI_R[i].height);
					}
				}
				// The reverse slide: offset positionPrzesunstatic - przesun grows from 0 toward
				// the full distance, pushing the same rects left. Only x changes; y and size come
				// from the current rects.
				if (On) {
					if (przesun >= 0.5f) {
						przesun -= przesun*10*Time.deltaTime;
						guiBack.GUI_R [0] = new Rect (guiBack.GUI_RS[0].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[0].y, guiBack.GUI_R[0].width, guiBack.GUI_R[0].height);
						guiBack.GUI_R [11] = new Rect (guiBack.GUI_RS[11].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[11].y, guiBack.GUI_R[11].width, guiBack.GUI_R[11].height);
						guiBack.GUI_R [14] = new Rect (guiBack.GUI_RS[14].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[14].y, guiBack.GUI_R[14].width, guiBack.GUI_R[14].height);
						guiBack.GUI_R [15] = new Rect (guiBack.GUI_RS[15].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[15].y, guiBack.GUI_R[15].width, guiBack.GUI_R[15].height);
						guiUpBelka.GUI_R [10] = new Rect (guiUpBelka.GUI_RS[10].x - (positionPrzesunstatic-przesun), guiUpBelka.GUI_R[10].y, guiUpBelka.GUI_R[10].width, guiUpBelka.GUI_R[10].height);
						for (var i = 0; i < 8; i++) {
							guiUpBelka.GUI_R [i] = new Rect (guiUpBelka.GUI_RS[i].x - (positionPrzesunstatic-przesun), guiUpBelka.GUI_R[i].y, guiUpBelka.GUI_R[i].width, guiUpBelka.GUI_R[i].height);
						}
						for (var i = 0; i < 12; i++) {
							guiVideo.GUI_R [i] = new Rect (guiVideo.GUI_RS[i].x - (positionPrzesunstatic-przesun), guiVideo.GUI_R[i].y, guiVideo.GUI_R[i].width, guiVideo.GUI_R[i].height);
						}
					}
				}

				// Below half a pixel the slide snaps to its end position, przesun refills for the
				// next run and the state flips.
				if (przesun < 0.5f) {
					przesun = 0;
					if (On) {
						guiBack.GUI_R [0] = new Rect (guiBack.GUI_RS[0].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[0].y, guiBack.GUI_R[0].width, guiBack.GUI_R[0].height);
						guiBack.GUI_R [11] = new Rect (guiBack.GUI_RS[11].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[11].y, guiBack.GUI_R[11].width, guiBack.GUI_R[11].height);
						guiBack.GUI_R [14] = new Rect (guiBack.GUI_RS[14].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[14].y, guiBack.GUI_R[14].width, guiBack.GUI_R[14].height);
						guiBack.GUI_R [15] = new Rect (guiBack.GUI_RS[15].x - (positionPrzesunstatic-przesun), guiBack.GUI_R[15].y, guiBack.GUI_R[15].width, guiBack.GUI_R[15].height);
						guiUpBelka.GUI_R [10] = new Rect (guiUpBelka.GUI_RS[10].x - (positionPrzesunstatic-przesun), guiUpBelka.GUI_R[10].y, guiUpBelka.GUI_R[10].width, guiUpBelka.GUI_R[10].height);
						for (var i = 0; i < 8; i++) {
							guiUpBelka.GUI_R [i] = new Rect (guiUpBelka.GUI_RS[i].x - (positionPrzesunstatic-przesun), guiUpBelka.GUI_R[i].y, guiUpBelka.GUI_R[i].width, guiUpBelka.GUI_R[i].height);
						}
						for (var i = 0; i < 12; i++) {
							guiVideo.GUI_R [i] = new Rect (guiVideo.GUI_RS[i].x - (positionPrzesunstatic-przesun), guiVideo.GUI_R[i].y, guiVideo.GUI_R[i].width, guiVideo.GUI_R[i].height);
						}
					}
					if (OFF) {
						guiBack.GUI_R [0] = new Rect (guiBack.GUI_RS[0].x - przesun, guiBack.GUI_R[0].y, guiBack.GUI_R[0].width, guiBack.GUI_R[0].height);
						guiBack.GUI_R [11] = new Rect (guiBack.GUI_RS[11].x - przesun, guiBack.GUI_R[11].y, guiBack.GUI_R[11].width, guiBack.GUI_R[11].height);
						guiBack.GUI_R [14] = new Rect (guiBack.GUI_RS[14].x - przesun, guiBack.GUI_R[14].y, guiBack.GUI_R[14].width, guiBack.GUI_R[14].height);
						guiBack.GUI_R [15] = new Rect (guiBack.GUI_RS[15].x - przesun, guiBack.GUI_R[15].y, guiBack.GUI_R[15].width, guiBack.GUI_R[15].height);
						guiUpBelka.GUI_R [10] = new Rect (guiUpBelka.GUI_RS[10].x - przesun, guiUpBelka.GUI_R[10].y, guiUpBelka.GUI_R[10].width, guiUpBelka.GUI_R[10].height);
						for (var i = 0; i < 8; i++) {
							guiUpBelka.GUI_R [i] = new Rect (guiUpBelka.GUI_RS[i].x - przesun, guiUpBelka.GUI_R[i].y, guiUpBelka.GUI_R[i].width, guiUpBelka.GUI_R[i].height);
						}
						for (var i = 0; i < 12; i++) {
							guiVideo.GUI_R [i] = new Rect (guiVideo.GUI_RS[i].x - przesun, guiVideo.GUI_R[i].y, guiVideo.GUI_R[i].width, guiVideo.GUI_R[i].height);
						}
					}



					przesun = positionPrzesunstatic;
						
					// Order matters: this branch clears Anim, so the OFF && Anim test below cannot
					// flip the state straight back in the same frame.
					if (On && Anim) {
						NewList = 0;
						OFF = true;
						On = false;
						Anim = false;
					}
					if (OFF && Anim) {
						On = true;
						OFF = false;
						Anim = false;
					}
				}
			}
		}


		//ListOpen

		if (ListOn) {
			// Multiplying by (1 - przesun12*dt) decays the offset toward 0, so the panel rises
			// with easing; przesun12 is 12 at h=480 and scales with height.
			przesunListWiadomosc -= przesunListWiadomosc * przesun12 * Time.deltaTime;

			for (var i = 6; i <= 10; i++) {
				GUI_R [i] = new Rect (GUI_RS[i].x, GUI_RS[i].y - przesunListWiadomosc, GUI_RS[i].width, GUI_RS[i].height);
			}

			// Clamped to exactly -1, the value SButton compares for the open state; the
			// EventSystem is disabled while the message is shown.
			if (przesunListWiadomosc > -1) {
				przesunListWiadomosc = -1;
				for (var i = 6; i <= 10; i++) {
					GUI_R [i] = new Rect (GUI_RS[i].x, GUI_RS[i].y - przesunListWiadomosc, GUI_RS[i].width, GUI_RS[i].height);
				}
				EventSystem.gameObject.SetActive (false);
				ListOn = false;
			}
		}

		if (ListOff) {
			// Multiplying by (1 + przesun12*dt) grows the magnitude from -1 exponentially;
			// starting from exactly 0 it would never move.
			przesunListWiadomosc += przesunListWiadomosc * przesun12 * Time.deltaTime;

			for (var i = 6; i <= 10; i++) {
				GUI_R [i] = new Rect (GUI_RS[i].x, GUI_RS[i].y - przesunListWiadomosc, GUI_RS[i].width, GUI_RS[i].height);
			}

			if (przesunListWiadomosc < -480 * PlayerPrefs.GetFloat("Screen.h") / 480) { 
				przesunListWiadomosc = -480 * PlayerPrefs.GetFloat("Screen.h") / 480;
				for (var i = 6; i <= 10; i++) {
					GUI_R [i] = new Rect (GUI_RS[i].x, GUI_RS[i].y - przesunListWiadomosc, GUI_RS[i].width, GUI_RS[i].height);
				}
				EventSystem.gameObject.SetActive (true);
				ListOff = false;
			}
		}


		if (Anim == false) {
			if (OFF) {
				// Clears NewList once the list is scrolled near its top, within 20 reference
				// units.
				if (przesunListInput > -20 * PlayerPrefs.GetFloat("Screen.h") / 480 && NewList > 0) {
					NewList = 0;
				}
			}
		}
	}
		
	public void SButton() 
	{
		// While a message is fully open, an invisible full-screen button closes it on any click.
		if (przesunListWiadomosc == -1 && ListOn == false && ListOff == false) {
			GUI.backgroundColor = new Color (1, 1, 1, 0);
			if (GUI.Button (new Rect (0, 0, Screen.width, Screen.height), "")) {
					ListOff = true;
					ListOn = false;
			}
		}
		if (Anim == false && OFF) { 
			GUI.backgroundColor = GUI_C [0];
			if (GUI.Button (GUI_R [0], "", GUI_S [0])) {
				if (Anim == false && OFF) {
					// Opening the side panel is allowed only when the detail panel is fully
					// hidden; the -479/480 threshold tolerates rounding near -h.
					if (przesunListWiadomosc <= -479 * PlayerPrefs.GetFloat("Screen.h") / 480){
						Anim = true;
					}
				}
			}
		}

		if (Anim == true) { 
			GUI.backgroundColor = GUI_C [1];
			if (GUI.Button (GUI_R [1],"",GUI_S [1])) {
			
			}
		}


		// CP is true while the panel is settled in the OFF state or any animation runs; it gates
		// the title, the culling in Update and the For object.
		if ((Anim == false && OFF) || (Anim == true)) {
			CP = true;
			GOfor.gameObject.SetActive (true);
		} else {
			CP = false;
			GOfor.gameObject.SetActive (false);
		}
	}

	public void ButtonList(GameObject Pole)
	{
		// The clicked object's name must be an integer index into Wiadomosci; Convert.ToInt32
		// throws FormatException on other names.
		IdIndexList = Convert.ToInt32 (Pole.name);

		// A click during the closing slide is ignored.
		if (ListOff == false) {
			ListOn = true;
		}
	}

	public void SGUI()
	{
		GUI.backgroundColor = GUI_C [7];
		GUI.Box (GUI_R [12], "",GUI_S[0]);
		GUI.backgroundColor = new Color (1, 1, 1);
		// The localized title appears only while CP is set.
		if (CP) {
			GUI.Box (GUI_R [2], LG_Script.TextString [77], GUI_S [2]);
		}





	}


	public void CP_List()
	{
		// Drag scrolling works only with at least five messages and the detail panel hidden.
		if (Wiadomosci.Count >= 5 && przesunListWiadomosc <= -479 * PlayerPrefs.GetFloat("Screen.h") / 480) {
			
			// Input.mousePosition has its origin at the bottom left, GUI rects at the top left,
			// hence the flipped y.
			PositionMouse = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);

			if (PositionMouse.x >= GUI_R [11].x) {
				if (PositionMouse.x <= GUI_R [11].x + GUI_R [11].width) {
					if (PositionMouse.y >= GUI_R [11].y) {
						if (PositionMouse.y <= GUI_R [11].y + GUI_R [11].height) {

							if (Input.GetKeyDown (KeyCode.Mouse0)) {
								InputListPrzewin = true;
							}


						}
					}
				}
			}



			if (InputListPrzewin == true) {
				mousePositionUp = Screen.height - Input.mousePosition.y;

				// On a press frame, or with the button released, the drag delta is zero; otherwise
				// Down still holds the previous call's position from the reset at the end.
				if (Input.GetKeyDown (KeyCode.Mouse0)) {		
					mousePositionDown = Screen.height - Input.mousePosition.y;
				}

				if (!Input.GetKey (KeyCode.Mouse0)) {
					mousePositionDown = mousePositionUp;
				}

				// Scroll velocity with damping: it decays at rate 2 per second and gains 3×dt
				// times the mouse movement; dragging down makes it positive and lowers
				// przesunListInput.
				roznica -= roznica * 2 * Time.deltaTime;
				roznica += (mousePositionUp - mousePositionDown) * 3 * Time.deltaTime;
				przesunListInput -= roznica;

				// Scrolling ends once the velocity is under 0.01 in either direction and the
				// button is up.
				if (roznica < 0.01f && roznica > -0.01f && !Input.GetKey (KeyCode.Mouse0)) {
					roznica = 0;
					InputListPrzewin = false;
				}


				ScrollPosition.localPosition = new Vector3 (ScrollPosition.localPosition.x, przesunListInput, ScrollPosition.localPosition.z);

			}



			if (przesunListInput <= 0) {
				przesunListInput = 0;
			}

			// Upper bound in unscaled units, 87 per message minus 380: 10 messages give 490.
			if (przesunListInput >= Wiadomosci.Count * 87 - 380) {
				if (Wiadomosci.Count * 87 - 380 > 0) {
					przesunListInput = Wiadomosci.Count * 87 - 380;
				} else {
					przesunListInput = 0;
				}

			}
		}
		// The selected message is drawn whenever the detail panel is at least partly on screen;
		// IdIndexList must be a valid index into Wiadomosci.
		if (przesunListWiadomosc > -479 * PlayerPrefs.GetFloat("Screen.h") / 480) {

			GUI.backgroundColor = GUI_C [5];
			GUI.Box (GUI_R [6], "" + Wiadomosci [IdIndexList].Temat,GUI_S[9]);
			GUI.Box (GUI_R [7],LG_Script.TextString [78]+ ": " + Wiadomosci [IdIndexList].Uzytkownik,GUI_S[10]);
			GUI.Box (GUI_R [8],LG_Script.TextString [79]+ ": " + guiBack.nazwa,GUI_S[10]);
			GUI.backgroundColor = GUI_C [6];
			// The avatar is drawn as the background texture of style 11.
			GUI_S [11].normal.background = Wiadomosci [IdIndexList].Avatar;
			GUI.Box (GUI_R [9], "",GUI_S[11]);
			GUI.Box (GUI_R [10], "" + Wiadomosci [IdIndexList].text,GUI_S[12]); 
		}
		// Records this call's mouse y so that the next call's delta measures only movement since
		// now.
		mousePositionDown = mousePositionUp;
	}
}
