/*
 * Draws the top bar of an immediate-mode (IMGUI) game screen and animates parts of it. Start
 * converts every rect, font size and text offset from an 854x480 layout to the screen size stored
 * in PlayerPrefs. It also keeps the shifted rects in GUI_RS as resting positions. Update runs two
 * per-frame animations driven by flags that other code sets: On/Off for the alpha of colours 6–8,
 * and AnimUpText for sliding the labels in rects 10–12. SGUI issues GUI calls, so it must run
 * inside an OnGUI pass; it reads state from guiBack, centrumPowiadomien, odpoczynek, miasto and
 * guiVideo and sets request flags on them and on Anim.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public class GUIUpBelka : MonoBehaviour {

	//SKRYPTY
#region
	public GUIBack guiBack;
	public Miasto miasto;
	public Odpoczynek odpoczynek;
	public GUIVideo guiVideo;
	public CentrumPowiadomien centrumPowiadomien;
	public AnimDrzewko Anim;
#endregion

	//ZMIENNE
#region
	public List<Rect> GUI_R = new List<Rect>();
	/// <summary>
	/// Copy of GUI_R taken after scaling and shifting; the slide animations measure their offset
	/// from these positions.
	/// </summary>
	public List<Rect> GUI_RS = new List<Rect>();
	public List<GUIStyle> GUI_S = new List<GUIStyle>();
	/// <summary>
	/// Font sizes before scaling, so each scaled size is computed from the layout value and not
	/// from an already scaled one.
	/// </summary>
	public List<int> GUI_S_Size = new List<int>();
	public List<Vector2> GUI_SA = new List<Vector2>();
	/// <summary>
	/// Background colours; the alpha of entries 6–8 also decides whether their buttons are drawn
	/// and whether a click counts.
	/// </summary>
	public List<Color> GUI_C = new List<Color>();

	/// <summary>
	/// Row multipliers: each menu button is drawn skala60 times its value below its rect.
	/// </summary>
	public int karieraH,VlogiH,GryH;
	public bool buyVlog,buyGry;
	public Rect wartosc,wynik;
	/// <summary>
	/// Pitagoras is the screen diagonal; 979.6509 is the diagonal of 854x480, so their ratio scales
	/// fonts.
	/// </summary>
	public float Pitagoras,textScale,dziesiec;

	public bool On,Off;

	private GameObject LG;
	public Languages LG_Script;

	public float skala60,Liczba_370_W,Liczba_300_W,Liczba_150_W;

	public float test;

	public string CenterName,ToName,LastName;

	public bool AnimUpText;
	/// <summary>
	/// etapAnimUp 0 means the slide mode is still being chosen and 1 means it is running;
	/// rozdajAnimUp 1 slides rect 10 and 2 slides rect 11.
	/// </summary>
	public int etapAnimUp,rozdajAnimUp;
	/// <summary>
	/// Remaining slide distance in pixels; when a slide ends it is reset to Liczba_370_W, ready for
	/// the next one.
	/// </summary>
	public float przesun,przesunPrzycisk;
#endregion

	void Start () {
		// These overrides come before the sizes are saved, so the scaling below applies to them
		// too.
		if(PlayerPrefs.GetInt ("LanguagesFile_##TT") == 4){
			GUI_S[2].fontSize = 22;
			GUI_S[3].fontSize = 22;
			GUI_S[4].fontSize = 22;
		}else if(PlayerPrefs.GetInt ("LanguagesFile_##TT") == 2){
			GUI_S[2].fontSize = 26;
			GUI_S[3].fontSize = 26;
			GUI_S[4].fontSize = 26;
		} else if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 5) {
			GUI_S[2].fontSize = 22;
			GUI_S[3].fontSize = 22;
			GUI_S[4].fontSize = 22;
		}

		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();
		// Layout widths scaled to screen width, e.g. 370 at width 1708 gives 740.
		Liczba_370_W = 370f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_300_W = 300f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_150_W = 150f * PlayerPrefs.GetFloat("Screen.w") / 854f;

		//ZAPISYWANIE WIELKOSCI CZCIONEK
		#region FONTSIZE
		for (int i = 0; i < GUI_S.Count; i++) {
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}
		#endregion

		//ZAPISYWANIE OFFSETU CZCIONEK
		#region OFFSET
		for(int i = 0; i < GUI_S.Count; i++){
			GUI_SA.Add(GUI_S[i].contentOffset);
		}
		#endregion

		// With a 1708x960 screen, the diagonal is about 1959.3, which doubles every font size.
		Pitagoras = Mathf.Sqrt (PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

		//ADAPTACJA CZCIONEK
		#region TEXTSIZE
		for (int i = 0; i < GUI_S.Count; i++) {
			textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
			GUI_S[i].fontSize = (int)textScale;
		}
		#endregion

		//ADAPTACJA GUI
		#region GUI
		for (int i = 0; i < GUI_R.Count; i++) {
			// wynik holds how many times the coordinate fits into 854/480. For x=427 it is 2, and
			// at width 1280 the result is 640. A zero coordinate gives an infinite ratio and stays
			// 0.
			wynik.x = 854f / GUI_R[i].x;
			wynik.y = 480f / GUI_R[i].y;
			wynik.width = 854f / GUI_R[i].width;
			wynik.height = 480f / GUI_R[i].height;

			wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
			GUI_R[i] = wartosc;

			// Every rect is shifted by the stored position offset after scaling.
			GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[i].width,GUI_R[i].height);
		}
		#endregion

		//ZAPISYWANIE REKTANGLESOW
		#region RECTS
		for(int i = 0;i < GUI_R.Count; i++){
			// The snapshot is taken after the shift, so resting positions include the offset.
			GUI_RS.Add(GUI_R[i]);
		}
		#endregion

		//ADAPTACJA OFFSETU CZCIONEK
		#region TEXTPOS
		for(int i = 0; i < GUI_S.Count; i++){
			Vector2 temp = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
			GUI_S[i].contentOffset = temp;
		}
		#endregion

		dziesiec = 13.34f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		skala60 = 60f * PlayerPrefs.GetFloat("Screen.w") / 854f;

		// Initial label texts come from fixed indices of the language table.
		CenterName = LG_Script.TextString [4];
		ToName = LG_Script.TextString [8];
	}

	void Update () {
		// Off is handled before On, so if both are set in one frame the elements end fully opaque.
		if (Off) {
			AnimOnOff (0);
		}
		if (On) {
			AnimOnOff (1);
		}

		if (AnimUpText) {
			AnimTextUp();
		}
	}

	void AnimTextUp(){
		if (etapAnimUp == 0) {
			// If CenterName or ToName is empty, no mode is chosen and this check repeats every
			// frame while AnimUpText stays true.
			if (CenterName != string.Empty && ToName != string.Empty && LastName == string.Empty) {
				rozdajAnimUp = 1;
				etapAnimUp = 1;
			} else if (CenterName != string.Empty && ToName != string.Empty && LastName != string.Empty) {
				rozdajAnimUp = 2;
				etapAnimUp = 1;
			}
		} else if (etapAnimUp == 1) {
			if (rozdajAnimUp == 1) {
				// Raises the alpha of colour 9 by 4 per second, with no upper clamp.
				GUI_C [9] += new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				// Exponential decay of the distance. At 60 fps each frame keeps about 0.867 of it,
				// so 740 drops below 1 after about 46 frames. A frame of 0.125 s or longer drives
				// it to zero or below, and the next line clamps it.
				przesun -= przesun * 8f * Time.deltaTime;
				if (przesun <= 0f) {
					przesun = 0f;
				}
				// Offset is 0 when przesun equals Liczba_370_W; at the end the label sits
				// Liczba_370_W left of its resting x.
				GUI_R [10] = new Rect (GUI_RS [10].x - (Liczba_370_W - przesun), GUI_R [10].y, GUI_R [10].width, GUI_R [10].height);
				// After 70 layout units of travel, the old label's colour fades and the next label
				// fades in.
				if (przesun <= Liczba_300_W) {
					GUI_S [10].normal.textColor -= new Color (25f / 255f * Time.deltaTime, 249f / 255f * Time.deltaTime, 275f / 255f * Time.deltaTime, 0f);
					GUI_S [11].normal.textColor += new Color (0f, 0f, 0f, 6f * Time.deltaTime);
				}
				// Ending snaps both colours to final values and clears the state, so a new
				// AnimUpText starts from stage 0.
				if (przesun <= 1f) {
					GUI_S [10].normal.textColor = new Color (238f / 255f, 84f / 255f, 67f / 255f, 1f);
					GUI_S [11].normal.textColor = new Color (GUI_S [11].normal.textColor.r, GUI_S [11].normal.textColor.g, GUI_S [11].normal.textColor.b, 1f);
					etapAnimUp = 0;
					rozdajAnimUp = 0;
					przesun = Liczba_370_W;
					AnimUpText = false;
				}
			} else if (rozdajAnimUp == 2) {
				GUI_C [9] += new Color (0f, 0f, 0f, 4f * Time.deltaTime);
				przesun -= przesun * 8f * Time.deltaTime;
				if (przesun <= 0f) {
					przesun = 0f;
				}
				GUI_R [11] = new Rect (GUI_RS [11].x - (Liczba_370_W - przesun), GUI_R [11].y, GUI_R [11].width, GUI_R [11].height);
				if (przesun <= Liczba_300_W) {
					GUI_S [10].normal.textColor -= new Color (0f, 0f, 0f, 4f * Time.deltaTime);
					GUI_S [11].normal.textColor -= new Color (25f / 255f * Time.deltaTime, 249f / 255f * Time.deltaTime, 275f / 255f * Time.deltaTime, 0f);
					// In this mode, once 220 layout units have been covered and LastName equals
					// text 11, ToName switches to text 10 while it fades.
					if (LastName == LG_Script.TextString [11] && przesun <= Liczba_150_W) {
						ToName = LG_Script.TextString [10];
					}
					GUI_S [12].normal.textColor += new Color (0f, 0f, 0f, 6f * Time.deltaTime);
				}
				if (przesun <= 1f) {
					GUI_S [11].normal.textColor = new Color (238f/255f, 84f/255f, 67f/255f, 1f);
					GUI_S [12].normal.textColor = new Color (GUI_S [12].normal.textColor.r, GUI_S [12].normal.textColor.g, GUI_S [12].normal.textColor.b, 1f);
					etapAnimUp = 0;
					rozdajAnimUp = 0;
					przesun = Liczba_370_W;
					AnimUpText = false;
				}
			}
		}
	}

	void AnimOnOff(int id){
		if (id == 0) {
			// Fades at 4 alpha per second, about 0.25 s from opaque. Only colour 8 is tested, and
			// then all three are clamped to 0.
			GUI_C [6] -= new Color (0f, 0f, 0f, 4f * Time.deltaTime);
			GUI_C [7] -= new Color (0f, 0f, 0f, 4f * Time.deltaTime);
			GUI_C [8] -= new Color (0f, 0f, 0f, 4f * Time.deltaTime);

			if (GUI_C [8].a <= 0f) {
				GUI_C [6] = new Color (GUI_C [6].r, GUI_C [6].g, GUI_C [6].b, 0f);
				GUI_C [7] = new Color (GUI_C [7].r, GUI_C [7].g, GUI_C [7].b, 0f);
				GUI_C [8] = new Color (GUI_C [8].r, GUI_C [8].g, GUI_C [8].b, 0f);
				Off = false;
			}
		}else if(id == 1) {
			// Showing is instant; the alpha is set straight to 1 with no fade.
			GUI_C [6] = new Color (GUI_C [6].r, GUI_C [6].g, GUI_C [6].b, 1f);
			GUI_C [7] = new Color (GUI_C [7].r, GUI_C [7].g, GUI_C [7].b, 1f);
			GUI_C [8] = new Color (GUI_C [8].r, GUI_C [8].g, GUI_C [8].b, 1f);
			On = false;
		}
	}

	#region GUI
	public void SGUI(){
		// The background box is hidden only while guiBack.Odpoczynek is set.
		if (!guiBack.Odpoczynek) {
			GUI.backgroundColor = GUI_C [0];
			GUI.Box (GUI_R [0], "", GUI_S [0]);
		}

		if (guiBack.Miasto) {
			GUI.backgroundColor = GUI_C [1];
			GUI.Box (GUI_R [1], LG_Script.TextString [5], GUI_S [1]);
			GUI.backgroundColor = GUI_C [10];
			// The matrix is saved and restored so that only the box for rect 14 is rotated by -90
			// degrees around its centre.
			Matrix4x4 temp = GUI.matrix;
			Vector2 pivot = new Vector2 (GUI_R[14].x + GUI_R[14].width / 2f, GUI_R [14].y + GUI_R [14].height / 2f);
			GUIUtility.RotateAroundPivot (-90f, pivot);
			GUI.Box (GUI_R [14], "", GUI_S [14]);
			GUI.matrix = temp;
			// The text is drawn upright over the rotated box, with a fully transparent background
			// so only the text shows.
			GUI.backgroundColor = new Color (0f, 0f, 0f, 0f);
			GUI.Box (GUI_R [14], LG_Script.TextString [16], GUI_S [14]);
		}

		if (!guiBack.Miasto && !guiBack.Odpoczynek) {
			GUI.backgroundColor = GUI_C [1];
			GUI.Box (GUI_R [10], CenterName, GUI_S [10]);
			GUI.backgroundColor = GUI_C [1];
			GUI.Box (GUI_R [11], ToName, GUI_S [11]);
			GUI.backgroundColor = GUI_C [1];
			GUI.Box (GUI_R [12], LastName, GUI_S [12]);
			GUI.backgroundColor = GUI_C [9];
			GUI.Box (GUI_R [13], LastName, GUI_S [13]);
		}

		if (!guiBack.Miasto && !guiBack.Odpoczynek) {
			// A button disappears when its style's text alpha is 0.
			if (GUI_S [4].normal.textColor.a > 0f) {
				float temp = skala60 * GryH;
				GUI.backgroundColor = GUI_C [4];
				if (GUI.Button (new Rect (GUI_R [4].x, GUI_R [4].y + temp, GUI_R [4].width, GUI_R [4].height), LG_Script.TextString [6], GUI_S [4])) {
					// A click is ignored while any of the three Anim flags is set, so only one
					// runs at a time.
					if (!Anim.gry && !Anim.vlogi && !Anim.kariera) {
						Anim.gry = true;
					}
				}
			}

			if (GUI_S [3].normal.textColor.a > 0f) {
				float temp = skala60 * VlogiH;
				GUI.backgroundColor = GUI_C [3];
				if (GUI.Button (new Rect (GUI_R [3].x, GUI_R [3].y + temp, GUI_R [3].width, GUI_R [3].height), LG_Script.TextString [7], GUI_S [3])) {
					if (!Anim.gry && !Anim.vlogi && !Anim.kariera) {
						Anim.vlogi = true;
					}
				}
			}

			if (GUI_S [2].normal.textColor.a > 0f) {
				float temp = skala60 * karieraH;
				GUI.backgroundColor = GUI_C [2];
				if (GUI.Button (new Rect (GUI_R [2].x, GUI_R [2].y + temp, GUI_R [2].width, GUI_R [2].height), LG_Script.TextString [8], GUI_S [2])) {
					if (!Anim.gry && !Anim.vlogi && !Anim.kariera) {
						Anim.kariera = true;
					}
				}
			}

			//Odpoczynek
			if (GUI_C[6].a > 0f) {
				GUI.backgroundColor = GUI_C[6];
				if(GUI.Button(GUI_R[6],"",GUI_S[6])){
					// A click counts only when the button is fully opaque and the notification
					// list offset is at or below -479 layout pixels, scaled to screen height.
					if (GUI_C[6].a >= 1f && centrumPowiadomien.przesunListWiadomosc <= -479f * PlayerPrefs.GetFloat("Screen.h")/480f) {
						if (!centrumPowiadomien.CP) {
							// Starting the rest view also requires that the office transition is
							// not requested and that NagrywaFilmow is 0.
							if (!odpoczynek.ToBiuro && GUI_C [6].a >= 1f && guiVideo.NagrywaFilmow == 0) {
								odpoczynek.ToOdpoczynek = true;
							} else if (guiVideo.NagrywaFilmow != 0) {
								// If the message is already animating, its timer, text alpha and
								// position are reset so it plays again from the start.
								if (!this.guiBack.AnimKomunikat) {
									this.guiBack.KomunikatText = LG_Script.TextString [9];
									this.guiBack.AnimKomunikat = true;
								} else {
									this.guiBack.KomunikatText = LG_Script.TextString [9];
									this.guiBack.time = 0.01f;
									this.guiBack.GUI_S [13].normal.textColor = new Color (this.guiBack.GUI_S [13].normal.textColor.r, this.guiBack.GUI_S [13].normal.textColor.g, this.guiBack.GUI_S [13].normal.textColor.b, 0f);
									this.guiBack.PrzesunNapis = -20f * PlayerPrefs.GetFloat("Screen.w") / 854f;
								}
							}
						} else if (centrumPowiadomien.CP){
							// With the notification centre open, this button triggers its Anim
							// instead of its own action.
							centrumPowiadomien.Anim = true;
						}
					}
				}
			}
			//Odpoczynek

			//Miasto
			if (GUI_C[7].a > 0f) {
				GUI.backgroundColor = GUI_C [7];

				if (GUI.Button (GUI_R [7], "", GUI_S [7])) {
					if (GUI_C[7].a >= 1f && centrumPowiadomien.przesunListWiadomosc <= -479f * PlayerPrefs.GetFloat("Screen.h")/480f) {
						if (!centrumPowiadomien.CP) {
							if (!miasto.ToBiuro) {
								if (GUI_C [7].a >= 1f) {
									miasto.ToCity = true;
								}
							}
						} else if (centrumPowiadomien.CP) {
							centrumPowiadomien.Anim = true;
						}
					}
				}
			}
			//Miasto

			//Centrum Wiadomosci
			if (GUI_C[8].a > 0f) {
				GUI.backgroundColor = GUI_C [8];

				if (GUI.Button (GUI_R [8], "", GUI_S [8])) {
					// Opening is allowed only when the centre is closed and not already animating.
					if (!centrumPowiadomien.CP && !centrumPowiadomien.Anim) {
						if (GUI_C[8].a >= 1f && centrumPowiadomien.przesunListWiadomosc <= -479f * PlayerPrefs.GetFloat("Screen.h")/480f) {
							centrumPowiadomien.Anim = true;
						}
					}
				}
				// The badge shows the count only when it is positive.
				if (centrumPowiadomien.NewList > 0)
					GUI.Box (GUI_R [9], "" + centrumPowiadomien.NewList, GUI_S [9]);
				else
					GUI.Box (GUI_R [9], "", GUI_S [9]);
			}

			// The badge texture switches between the onHover and onNormal backgrounds as an unread
			// indicator. The comparison avoids reassigning it on every GUI call.
			if (centrumPowiadomien.NewList > 0) {
				if (GUI_S[9].normal.background != GUI_S [9].onHover.background) {
					GUI_S [9].normal.background = GUI_S [9].onHover.background;
				}
			} else if (GUI_S[9].normal.background != GUI_S [9].onNormal.background) {
				GUI_S [9].normal.background = GUI_S [9].onNormal.background;
			}
			//Centrum Wiadomosci
		}
	}
	#endregion
}
