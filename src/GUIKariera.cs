/*
 * Draws a scalable immediate-mode GUI panel, laid out in 854x480 reference units, that lists
 * selectable elements and lets the player spend points on the selected one. Start converts every
 * authored rect, font size and content offset to the screen size stored in PlayerPrefs and keeps
 * baseline copies in GUI_RS and GUI_SA. Each frame, Update sets the buy button's background, label
 * and colour from the selected element's state on MaskGUI and the point balance. SGUI then draws
 * the panel and handles the click, and the click is accepted only when the button shows the
 * background Update picked for a purchasable element. AnimOnGUI fades the panel in, Poruszanie
 * scrolls the list with inertia and spring-back, and exit fades the panel out over three stages
 * and resets the sibling GUI components to their starting state.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIKariera : MonoBehaviour 
{
	public ElemetyMask MaskGUI;
	public LockElement lockElement;
	public GUIBack guiBack;
	public GUIUpBelka guiUpBelka;
	public AnimDrzewko guiAnimDrzewko;
	public GUIVideo guiVideo;

	/// <summary>
	/// Rects authored in 854x480 units and rewritten to screen pixels in Start; SGUI, RightBoard
	/// and Poruszanie address entries by fixed index, so the list order in the inspector must not
	/// change.
	/// </summary>
	public List<Rect> GUI_R = new List<Rect>();
	/// <summary>
	/// Snapshot of GUI_R taken after scaling and offsetting in Start; RightBoard restores GUI_R[7]
	/// from it after stretching that rect.
	/// </summary>
	public List<Rect> GUI_RS = new List<Rect>();
	public List<GUIStyle> GUI_S = new List<GUIStyle>();
	/// <summary>
	/// Authored font sizes captured before scaling, so the font scaling in Start works from the
	/// original values rather than already scaled ones.
	/// </summary>
	public List<int> GUI_S_Size = new List<int>();
	/// <summary>
	/// Authored content offsets in reference units; RightBoard recomputes the scaled offsets of
	/// styles 6 and 7 from these every time it changes them.
	/// </summary>
	public List<Vector2> GUI_SA = new List<Vector2>();
	/// <summary>
	/// Colours whose alpha is animated by AnimOnGUI and exit; SGUI writes GUI_C[4] directly to tint
	/// it by category.
	/// </summary>
	public List<Color> GUI_C = new List<Color>();
	public Rect wartosc;
	public Rect wynik;
	public float Pitagoras;
	public float textScale;
	/// <summary>
	/// Set by Update when the selected element's IndexColor alpha equals 1, which is the state SGUI
	/// writes on a successful purchase.
	/// </summary>
	public bool Buy;
	public string Opis;
	/// <summary>
	/// Gates Poruszanie: it is set once the fade-in reaches its last stage and is cleared when exit
	/// resets the panel.
	/// </summary>
	public bool firstAnim;
	public bool AnimOn;
	public bool exiT;
	/// <summary>
	/// Fade-in stage for AnimOnGUI: 0 fades backgrounds, 1 fades text, 2 finishes; exit puts it
	/// back to 0 so the next AnimOn replays the whole fade.
	/// </summary>
	public int etapAnim;
	GameObject LG;
	Languages LG_Script;

	/// <summary>
	/// Reference-unit constants converted to pixels in Start; for example, on a 1708x960 screen
	/// Liczba_5___W is 10 and Liczba_64__H is 128.
	/// </summary>
	public float Liczba_5___W;
	public float Liczba_5___H;
	public float Liczba_64__W;
	public float Liczba_64__H;
	/// <summary>
	/// Liczba_M_10_H and Liczba_410_H bound the valid scroll range of przesunListInput; outside it
	/// Poruszanie damps harder and springs the value back.
	/// </summary>
	public float Liczba_M_10_H;
	public float Liczba_410_H;
	public float Liczba_260_H;
	/// <summary>
	/// Rect drawn inside the list group with GUI_S[5]; it starts at zero size and exit rebuilds it
	/// with the same values Start uses.
	/// </summary>
	public Rect GUIrect;
	public int BuyExp;
	public int PunktyExpa;
	public string TextBuy;
	public int back;
	public bool InputListPrzewin;
	public Vector2 PositionMouse;
	/// <summary>
	/// Scroll offset of the list, changed by drag, inertia and spring-back in Poruszanie.
	/// </summary>
	public float przesunListInput;
	public float mousePositionUp;
	public float mousePositionDown;
	/// <summary>
	/// roznica is the per-frame scroll velocity; roznicaToBack is the distance still to cover
	/// during spring-back, and Update waits for it to be zero before running exit.
	/// </summary>
	public float roznica;
	public float roznicaToBack;
	/// <summary>
	/// Spring-back stage: 0 means the distance to the limit has not been captured yet, 1 means the
	/// offset is moving towards the limit.
	/// </summary>
	int etap;
	public int etapExit;
		// Use this for initialization
	void Start () 
	{
		// GameObject.Find returns null when no object has this name, so the GetComponent call on
		// the next line would then throw and Start would stop before any scaling happens.
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages> ();

		// Each constant scales a reference length by the stored screen size over 854 or 480; e.g.
		// with Screen.w at 1708, 5 * 1708 / 854 gives 10 pixels.
		Liczba_5___W = 5 * PlayerPrefs.GetFloat ("Screen.w") / 854f;
		Liczba_5___H = 5 * PlayerPrefs.GetFloat ("Screen.h") / 480f;
		Liczba_64__W = 64 * PlayerPrefs.GetFloat ("Screen.w") / 854f;
		Liczba_64__H = 64 * PlayerPrefs.GetFloat ("Screen.h") / 480f;
		Liczba_M_10_H = -10 * PlayerPrefs.GetFloat ("Screen.h") / 480f;
		Liczba_410_H = 410 * PlayerPrefs.GetFloat ("Screen.h") / 480f;
		Liczba_260_H = 260 * PlayerPrefs.GetFloat ("Screen.h") / 480f;

		GUIrect = new Rect (0,Liczba_260_H,0,0);

		// The offset starts at -260 reference units, below the -10 limit, so once scrolling is
		// enabled the spring-back in Poruszanie pulls it up to the limit.
		przesunListInput = Liczba_260_H * -1f;

		// Sizes and offsets are collected before either is rewritten, because the scaling loops
		// below overwrite fontSize and contentOffset in the shared GUIStyle objects.
		for (int n =0; n<GUI_S.Count; n++) 
		{
			GUI_S_Size.Add(GUI_S[n].fontSize);
		}

		for (int n =0; n<GUI_S.Count; n++) 
		{
			GUI_SA.Add(GUI_S[n].contentOffset);
		}

		// Diagonal of the stored screen size; font sizes scale with it so text grows with both
		// dimensions at once.
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

		for (int n = 0; n < GUI_R.Count; n++)
		{
			// Scales each coordinate via a ratio: wynik.x = 854 / x and then wartosc.x = Screen.w
			// / wynik.x, which equals x * Screen.w / 854; e.g. x = 427 on a 1708 wide screen gives
			// wynik.x = 2 and wartosc.x = 854. An authored 0 makes the ratio infinite in float
			// division and the result 0.
			wynik.x = 854 / GUI_R[n].x;
			wynik.y = 480 / GUI_R[n].y;

			wynik.width = 854 / GUI_R[n].width;
			wynik.height = 480 / GUI_R[n].height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
			
			wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

			GUI_R[n] = wartosc;

			// Every rect except index 5 is shifted by the stored przesunPosition offset, in
			// pixels, after scaling.
			if (n != 5) 
			{
				GUI_R[n] = new Rect(GUI_R[n].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[n].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[n].width,GUI_R[n].height);
			}
		}

		for (int n =0; n<GUI_S.Count; n++) 
		{
			// 979.6509 is the diagonal of the 854x480 reference screen, so the ratio is 1 at that
			// size; on 1708x960 the diagonal is about 1959.3 and size 20 becomes 40. The int cast
			// truncates the fraction.
			textScale = (GUI_S_Size[n] * Pitagoras) / 979.6509f;
			GUI_S[n].fontSize = (int)textScale;
		}

		// The snapshot is taken after the offset shift, so restoring from GUI_RS keeps the shift.
		for (int n = 0; n < GUI_R.Count; n++)
		{
			GUI_RS.Add(GUI_R[n]);
		}

		for (int n =0; n<GUI_S.Count; n++) 
		{
		// Content offsets scale per axis like rects do; e.g. an authored (4, 6) on 1708x960
		// becomes (8, 12).
		Vector2 contentOffsetValue = new Vector2(GUI_SA[n].x * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_SA[n].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
		GUI_S[n].contentOffset = contentOffsetValue;
		}

		// Keeps rect 13 at least one pixel tall when scaling leaves it thinner; GUI_RS[13] still
		// equals GUI_R[13] here, so only the height changes.
		if (GUI_R [13].height < 1) 
		{
			GUI_R [13] = new Rect (GUI_RS [13].x, GUI_RS [13].y, GUI_RS [13].width, 1f);
		}
	}

	/// <summary>
	/// RightBoard runs first so the description layout matches the current selection before
	/// anything else this frame, then the fade-in, the exit sequence and the buy button state
	/// follow.
	/// </summary>
	void Update()
	{
		RightBoard ();

		if (AnimOn == true) {
			AnimOnGUI ();
		}

		// The exit sequence waits until the fade-in is over and any spring-back has finished,
		// since exit resets the scroll state that Poruszanie is still using.
		if (exiT == true && AnimOn == false && roznicaToBack == 0)
		{
			exit();
		}

		// Each category indexes its own element list on MaskGUI (0 Filmy, 1 Inne, 2 Gry) by
		// IdElementY; the element counts as bought only when its alpha is exactly 1. For any other
		// category, or an alpha below 1, Buy ends up false.
		if (MaskGUI.IdKategoria == 0 && MaskGUI.IndexExp_Filmy [MaskGUI.IdElementY].IndexColor.a == 1)
		{
			Buy = true;
		}
		else if (MaskGUI.IdKategoria == 1 && MaskGUI.IndexExp_Inne [MaskGUI.IdElementY].IndexColor.a == 1)
		{
			Buy = true;
		}
		else if (MaskGUI.IdKategoria == 2 && MaskGUI.IndexExp_Gry [MaskGUI.IdElementY].IndexColor.a == 1)
		{
			Buy = true;
		}
		else if (Buy == true)
		{
			Buy = false;
		}

		// Three states drive the shared button style: bought (onNormal background, text 31),
		// purchasable (focused background, text 30, blue text) and unavailable (onHover
		// background, text 32). SGUI accepts a click only when the focused background is showing.
		if (Buy == true) 
		{
			MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onNormal.background;
			TextBuy = LG_Script.TextString [31];
			MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)200, (byte)200, (byte)200, (byte)255);
		} 
		else if (PunktyExpa >= BuyExp) 
		{
			// An affordable element still shows as unavailable while its Lock flag is set. A
			// category outside 0 to 2 matches none of these blocks, so the style keeps whatever it
			// had on the previous frame.
			if (MaskGUI.IdKategoria == 0) 
			{
				if(MaskGUI.IndexExp_Filmy [MaskGUI.IdElementY].Lock == true)
				{
				MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
				TextBuy = LG_Script.TextString [32];
				MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)200, (byte)200, (byte)200, (byte)255);
				}
				else 
				{
				MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].focused.background;
				TextBuy = LG_Script.TextString [30];
					MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)68, (byte)138, (byte)255, (byte)255);
				}
			}

			if (MaskGUI.IdKategoria == 1) 
			{
				if(MaskGUI.IndexExp_Inne [MaskGUI.IdElementY].Lock == true)
				{
					MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
					TextBuy = LG_Script.TextString [32];
					MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)200, (byte)200, (byte)200, (byte)255);
				}
				else 
				{
					MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].focused.background;
					TextBuy = LG_Script.TextString [30];
					MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)68, (byte)138, (byte)255, (byte)255);
				}
			}

			if (MaskGUI.IdKategoria == 2) 
			{
				if(MaskGUI.IndexExp_Gry [MaskGUI.IdElementY].Lock == true)
				{
					MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
					TextBuy = LG_Script.TextString [32];
					MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)200, (byte)200, (byte)200, (byte)255);
				}
				else 
				{
					MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].focused.background;
					TextBuy = LG_Script.TextString [30];
					MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)68, (byte)138, (byte)255, (byte)255);
				}
			}

		}
		else 
		{
			// Reached when the element is not bought and the balance is below its cost.
			MaskGUI.GUI_S[2].normal.background = MaskGUI.GUI_S[2].onHover.background;
			TextBuy = LG_Script.TextString [32];
			MaskGUI.GUI_S[2].normal.textColor = (Color32)new Color32 ((byte)200, (byte)200, (byte)200, (byte)255);
		}
	}
	
	/// <summary>
	/// Draws the whole panel with UnityEngine.GUI calls, which only work during an OnGUI pass, so
	/// the caller must invoke it from one. GUI.backgroundColor is global and each value set here
	/// stays in force for the boxes that follow it.
	/// </summary>
	public void SGUI()
	{
		// Scrolling is enabled only after AnimOnGUI has reached its final stage.
		if (firstAnim == true) 
		{
			Poruszanie();
		}

		GUI.backgroundColor = GUI_C[1];
		GUI.Box (GUI_R [1], string.Empty, GUI_S [1]);

		GUI.backgroundColor = GUI_C[3];
		// The three boxes share style 2 and tint GUI_C[3], which the fade-in and exit animate.
		GUI.Box (GUI_R [2], LG_Script.TextString[20], GUI_S [2]);
		GUI.Box (GUI_R [3], LG_Script.TextString[21], GUI_S [2]);
		GUI.Box (GUI_R [4], LG_Script.TextString[22], GUI_S [2]);

		// The group clips Mask's drawing to GUI_R[0], and coordinates inside it are relative to
		// the group's corner.
		GUI.BeginGroup (GUI_R [0]);
		Mask ();
		GUI.EndGroup ();

		GUI.backgroundColor = GUI_C[4];
		GUI.Box (GUI_R [6], string.Empty, GUI_S [6]);

		GUI.backgroundColor = GUI_C[6];
		GUI.Box (GUI_R [7], string.Empty, GUI_S [7]);

		// A fully transparent background draws only the text over the box already drawn with the
		// same rect and style.
		GUI.backgroundColor = new Color (0,0,0,0);
		GUI.Box (GUI_R [7], string.Empty + Opis, GUI_S [7]);

		GUI.backgroundColor = new Color (0,0,0,0);
		GUI.Box(GUI_R[6], string.Empty + MaskGUI.NameWybrane , GUI_S [6]);

		// Category 2 elements 2, 4 and 5 show text 29 in place of the cost and requirements.
		if (MaskGUI.IdKategoria != 2 || (MaskGUI.IdElementY != 2 && MaskGUI.IdElementY != 4 && MaskGUI.IdElementY != 5)) 
		{
			GUI.Box(GUI_R [8], LG_Script.TextString[27] + ": " + BuyExp , GUI_S [8]);

			// Only one or two requirement names are drawn; with zero or more than two entries no
			// requirement box appears.
			if (MaskGUI.Wymaganie.Count == 1) 
			{
				GUI.Box(GUI_R [9], "\n" + MaskGUI.Wymaganie[0].Name, GUI_S [9]);
			}
			else if (MaskGUI.Wymaganie.Count == 2) 
			{
				// The extra newline pushes the second name one line below the first when the two
				// boxes overlap.
				GUI.Box(GUI_R [9], "\n" + MaskGUI.Wymaganie[0].Name, GUI_S [9]);
				GUI.Box(GUI_R [10], "\n\n" + MaskGUI.Wymaganie[1].Name, GUI_S [10]);
			}
		} 
		else 
		{
			GUI.Box(GUI_R [8], LG_Script.TextString[29], GUI_S [8]);
		}

		// Each category gets its own tint in GUI_C[4]. Each check compares a channel the target
		// colour does not have: category 0's colour has r = 0 and category 1's has b = 0, so those
		// are assigned only when switching. Category 2's colour has both channels non-zero, so it
		// is assigned when either channel is 0.
		if (MaskGUI.IdKategoria == 0) 
		{
			if (GUI_C [4].r != 0) 
			{
				GUI_C [4] = (Color32)new Color32 ((byte)0, (byte)162, (byte)255, (byte)144);
			}
		}
		if (MaskGUI.IdKategoria == 1) 
		{
			if (GUI_C [4].b != 0) 
			{
				GUI_C [4] = (Color32)new Color32 ((byte)255, (byte)195, (byte)0, (byte)165);
			}
		}
		if (MaskGUI.IdKategoria == 2) 
		{
			if (GUI_C [4].b == 0 || GUI_C [4].r == 0) 
			{
				GUI_C [4] = (Color32)new Color32 ((byte)220, (byte)19, (byte)90, (byte)155);
			}
		}

		GUI.backgroundColor = new Color (0,0,0,0);
		// The button uses MaskGUI's rect and style 2, which Update restyles every frame; the
		// background identity check ties the purchase to the purchasable state Update chose.
		if (GUI.Button (MaskGUI.GUI_R[0], string.Empty + TextBuy, MaskGUI.GUI_S[2])) 
		{
			if(MaskGUI.GUI_S[2].normal.background == MaskGUI.GUI_S[2].focused.background)
			{
				if (MaskGUI.IdKategoria == 0) 
				{
					// Buying category 0 element 2 also raises a flag on guiBack.guiFilm.tagi.
					if(MaskGUI.IdElementY == 2)
					{
						guiBack.guiFilm.tagi.propozycjaNagraniaTagu = true;
					}
					// Setting alpha to 1 marks the element as bought, and the next Update turns
					// that into Buy = true. The cost is subtracted once, because the button stops
					// showing the focused background after that.
					MaskGUI.IndexExp_Filmy[MaskGUI.IdElementY].IndexColor = new Color(1f,1f,1f,1f);
					PunktyExpa -= BuyExp;
				}
				if (MaskGUI.IdKategoria == 1) 
				{
					MaskGUI.IndexExp_Inne[MaskGUI.IdElementY].IndexColor = new Color(1f,1f,1f,1f);
					PunktyExpa -= BuyExp;
				}
				if (MaskGUI.IdKategoria == 2) 
				{
					MaskGUI.IndexExp_Gry[MaskGUI.IdElementY].IndexColor = new Color(1f,1f,1f,1f);
					PunktyExpa -= BuyExp;
				}
				// Signals lockElement after any purchase.
				lockElement.update = true;
			}
		}

		// Takes the colour from GUI_C[7] but the alpha from GUI_C[3], so this box fades together
		// with the boxes tinted by GUI_C[3].
		GUI.backgroundColor = new Color (GUI_C [7].r, GUI_C [7].g, GUI_C [7].b, GUI_C [3].a);
		GUI.Box(GUI_R [13], string.Empty , GUI_S [13]);
		GUI.Box(GUI_R [12], LG_Script.TextString[28] + ": " + PunktyExpa , GUI_S [12]);
		
		GUI.backgroundColor = GUI_C[5];
		// Both the close button and Escape only request the exit; they are ignored while an exit
		// or the fade-in is running.
		if (GUI.Button (GUI_R[11], string.Empty, GUI_S[11]) && exiT == false && AnimOn == false) 
		{
			exiT = true;
		}

		if (Input.GetKeyDown (KeyCode.Escape) && exiT == false && AnimOn == false) 
		{
			exiT = true;
		}
	}
	
	/// <summary>
	/// Draws the selection highlight around MaskGUI.GUIPosition, 5 reference units up and left of
	/// it and 64 units square; e.g. on 1708x960 that is 10 pixels up and left, 128x128. Style 0 is
	/// used while MaskGUI.Anim is set and style 1 otherwise, then GUIrect is drawn and MaskGUI
	/// draws its elements.
	/// </summary>
	void Mask()
	{

		
		GUI.backgroundColor = MaskGUI.GUI_C [0];
		if (MaskGUI.Anim == true) 
		{
			GUI.Box (new Rect (MaskGUI.GUIPosition.x - (Liczba_5___W), MaskGUI.GUIPosition.y - (Liczba_5___H), (Liczba_64__W), (Liczba_64__H)), string.Empty, MaskGUI.GUI_S [0]);
		} 
		else 
		{
			GUI.Box (new Rect (MaskGUI.GUIPosition.x - (Liczba_5___W), MaskGUI.GUIPosition.y - (Liczba_5___H), (Liczba_64__W), (Liczba_64__H)), string.Empty, MaskGUI.GUI_S [1]);
		}
		GUI.backgroundColor = GUI_C[2];
		GUI.Box(GUIrect, string.Empty, GUI_S[5]);
		
		MaskGUI.ElementToWindow ();
	}
	
	/// <summary>
	/// Drag scrolling with inertia: a press inside the list starts a drag, the velocity follows the
	/// per-frame mouse movement, and friction slows it. When the offset leaves the [-10, 410]
	/// reference range and the drag has ended, a spring moves the offset back to the nearer limit.
	/// </summary>
	void Poruszanie()
	{
		// Input.mousePosition counts y from the bottom of the screen while GUI rects count from
		// the top, so y is flipped to compare with GUI_R[0].
		PositionMouse = new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y);

		// A drag can only start while the offset is inside the valid range, so a press during
		// spring-back is ignored.
		if (PositionMouse.x >= GUI_R[0].x && PositionMouse.x <= GUI_R [0].x + GUI_R [0].width && 
		    PositionMouse.y >= GUI_R[0].y && PositionMouse.y <= GUI_R [0].y + GUI_R [0].height && 
		    przesunListInput >= Liczba_M_10_H && przesunListInput <= Liczba_410_H &&
		    Input.GetKeyDown(KeyCode.Mouse0)) 
			{
				InputListPrzewin = true;
			}
		
		if (InputListPrzewin == true) 
		{
			// mousePositionUp is the current pointer y. A fresh press sets mousePositionDown to
			// the same value, so that frame adds no velocity.
			mousePositionUp = (Screen.height  - Input.mousePosition.y);
			if (Input.GetKeyDown (KeyCode.Mouse0)) 
			{
				mousePositionDown = (Screen.height  - Input.mousePosition.y);
			}

			// Once the button is released the frame delta is forced to zero, leaving only the
			// decay of the existing velocity.
			if (!Input.GetKey(KeyCode.Mouse0)) 
			{
				mousePositionDown = mousePositionUp;
			}

			// Friction removes 2x the velocity per second inside the range; the 10x rate below
			// stops an overscroll faster.
			if(przesunListInput >= Liczba_M_10_H && przesunListInput <= Liczba_410_H)
			{
				roznica -= (roznica * 2f) * Time.deltaTime;
			}
			else
			{
				// Outside the range the velocity decays five times faster than inside it.
				roznica -= (roznica * 10f) * Time.deltaTime;			
			}
			// Adds three times the mouse movement since last frame, scaled by frame time; e.g. 20
			// pixels at dt 0.02 adds 1.2. Subtracting the velocity means dragging downward lowers
			// the offset.
			roznica += ((mousePositionUp - mousePositionDown) * 3f) * Time.deltaTime;
			przesunListInput -= roznica;
			
			// The drag ends only when the velocity is negligible and the button is up, so a flick
			// keeps coasting after release.
			if (roznica < 0.01f && roznica > -0.01f && !Input.GetKey (KeyCode.Mouse0)) 
			{
				roznica = 0f;
				InputListPrzewin = false;
			}
		}

		// Spring-back runs only after the drag has ended.
		if (przesunListInput < Liczba_M_10_H || przesunListInput > Liczba_410_H) 
		{
			if(InputListPrzewin == false)
			{
				if(przesunListInput < Liczba_M_10_H)
				{
					if(etap == 0 && roznicaToBack == 0)
					{
						// Captures the signed distance to the limit once; roznicaToBack being zero
						// is what lets a new spring-back start.
						roznicaToBack = Liczba_M_10_H - przesunListInput;
						etap = 1;
					}
					else if(etap == 1)
					{
						// Moves the offset and shrinks the remaining distance by the same 8 x dt
						// share, which eases in exponentially; e.g. from -260 with a limit of -10
						// on a 480 high screen and dt 0.02, the first step moves 40 and leaves
						// 210.
						przesunListInput += (roznicaToBack  * 8) * Time.deltaTime;
						roznicaToBack -= (roznicaToBack * 8) * Time.deltaTime;
						
						if(roznicaToBack < 0.01f && roznicaToBack > -0.01f)
						{
							// Snaps exactly onto the limit and clears the distance; Update's exit
							// check waits for this zero.
							roznicaToBack = 0f;
							etap = 0;
							przesunListInput = Liczba_M_10_H;
						}
					}
				}
				
				if(przesunListInput > Liczba_410_H)
				{
					if(etap == 0 && roznicaToBack == 0)
					{
						roznicaToBack = Liczba_410_H - przesunListInput;
						etap = 1;
					}
					else if(etap == 1)
					{
						przesunListInput += (roznicaToBack * 8) * Time.deltaTime;
						roznicaToBack -= (roznicaToBack * 8) * Time.deltaTime;
						
						// Same spring at the upper limit, except that it snaps when within 0.02 of
						// the limit.
						if(roznicaToBack < 0.02f && roznicaToBack > -0.02f)
						{
							roznicaToBack = 0f;
							etap = 0;
							przesunListInput = Liczba_410_H;
						}
					}
				}
			}
		}

		// Syncing the two positions here makes the next frame's delta the movement over one frame
		// only.
		mousePositionDown = mousePositionUp;
	}

	/// <summary>
	/// Fades the panel in while AnimOn is set. Stage 0 raises the alpha of colours 0, 1 and 3 at 5
	/// per second until GUI_C[1] reaches 1, roughly 0.2 s from zero. Stage 1 raises the text alpha
	/// of the styles and MaskGUI.GUI_C[2] at 6 per second until the latter reaches 1. Stage 2
	/// enables scrolling and clears AnimOn.
	/// </summary>
	void AnimOnGUI()
	{
		if (etapAnim == 0) 
		{
			GUI_C[0] += new Color (0, 0, 0, 5f * Time.deltaTime);
			GUI_C [3] += new Color (0, 0, 0, 5f * Time.deltaTime);
			GUI_C [1] += new Color (0, 0, 0, 5f * Time.deltaTime);

			if (GUI_C [1].a >= 1) 
			{
				etapAnim = 1;
			}
		} 
		else if (etapAnim == 1 || etapAnim == 0) 
		{
			// The text fades from whatever alpha it had; exit sets these alphas to 0, so a replay
			// starts from transparent.
			GUI_S [2].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			GUI_S [6].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			GUI_S [7].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			GUI_S [8].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			GUI_S [9].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			GUI_S [10].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			GUI_S [11].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			GUI_S [12].normal.textColor += new Color (0, 0, 0, 6f * Time.deltaTime);
			MaskGUI.GUI_C [2] += new Color (0, 0, 0, 6 * Time.deltaTime);
			if (MaskGUI.GUI_C [2].a >= 1) 
			{
				etapAnim = 2;
			}
		}
		else if (etapAnim == 2) 
		{
			firstAnim = true;
			AnimOn = false;
		}
	}

	/// <summary>
	/// Called each frame by Update while exiT is set. Stage 0 fades guiBack.GUI_C[7] up to 1. Stage
	/// 1 resets this panel and its sibling components in one frame while that cover is opaque.
	/// Stage 2 fades the cover out, then clears exiT so Update stops calling this method.
	/// </summary>
	void exit()
	{
		if (etapExit == 0) 
		{
			guiBack.GUI_C [7] += new Color (0, 0, 0, 5f * Time.deltaTime);

			if (guiBack.GUI_C [7].a > 1) 
			{
				// Clamps the overshoot from the last step to exactly 1 before moving on.
				guiBack.GUI_C [7] = new Color (guiBack.GUI_C [7].r, guiBack.GUI_C [7].g, guiBack.GUI_C [7].b, 1f);
				etapExit = 1;
			}
		}

		else if (etapExit == 1) 
		{
			int i = 0;

			// Zeroing these alphas puts the panel back in the state the fade-in expects to start
			// from.
			GUI_C[0] = new Color (GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0);
			GUI_C[1] = new Color (GUI_C[1].r, GUI_C[1].g, GUI_C[1].b, 0);
			GUI_C[3] = new Color (GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, 0);
			MaskGUI.GUI_C[2] = new Color (MaskGUI.GUI_C[2].r, MaskGUI.GUI_C[2].g, MaskGUI.GUI_C[2].b, 0);
			GUI_C[5] = new Color (GUI_C[5].r, GUI_C[5].g, GUI_C[5].b, 0);
			GUI_S [2].normal.textColor = new Color (GUI_S[2].normal.textColor.r,GUI_S[2].normal.textColor.g,GUI_S[2].normal.textColor.b,0);
			GUI_S [6].normal.textColor = new Color (GUI_S[6].normal.textColor.r,GUI_S[6].normal.textColor.g,GUI_S[6].normal.textColor.b,0);
			GUI_S [7].normal.textColor = new Color (GUI_S[7].normal.textColor.r,GUI_S[7].normal.textColor.g,GUI_S[7].normal.textColor.b,0);
			GUI_S [8].normal.textColor = new Color (GUI_S[8].normal.textColor.r,GUI_S[8].normal.textColor.g,GUI_S[8].normal.textColor.b,0);
			GUI_S [9].normal.textColor = new Color (GUI_S[9].normal.textColor.r,GUI_S[9].normal.textColor.g,GUI_S[9].normal.textColor.b,0);
			GUI_S [10].normal.textColor = new Color (GUI_S[10].normal.textColor.r,GUI_S[10].normal.textColor.g,GUI_S[10].normal.textColor.b,0);
			GUI_S [11].normal.textColor = new Color (GUI_S[11].normal.textColor.r,GUI_S[11].normal.textColor.g,GUI_S[11].normal.textColor.b,0);
			GUI_S [12].normal.textColor = new Color (GUI_S[12].normal.textColor.r,GUI_S[12].normal.textColor.g,GUI_S[12].normal.textColor.b,0);

			guiUpBelka.GUI_S [10].normal.textColor = new Color (1,1,1,0);
			guiUpBelka.GUI_S [1].normal.textColor = new Color (guiUpBelka.GUI_S [1].normal.textColor.r, guiUpBelka.GUI_S [1].normal.textColor.g, guiUpBelka.GUI_S [1].normal.textColor.b, 1);
			// Restores guiUpBelka's rects from its own snapshots.
			guiUpBelka.GUI_R [1] = guiUpBelka.GUI_RS [1];
			guiUpBelka.GUI_R [10] = guiUpBelka.GUI_RS [10];
			
			// With etapAnim at 0 and firstAnim off, the next fade-in runs from the beginning and
			// scrolling stays off until it finishes.
			etapAnim = 0;
			
			firstAnim = false;
		
			// Same start values as Start, so reopening the panel replays the slide-in spring-back.
			GUIrect = new Rect (0,260f * PlayerPrefs.GetFloat("Screen.h") / 480f,0,0);

			przesunListInput = -260 * PlayerPrefs.GetFloat("Screen.h") / 480f;

			// The first Filmy and Gry elements count as bought at alpha 1 or more. The four
			// branches cover every combination: neither gives (1, -2, -2), Filmy only (2, 1, -2),
			// Gry only (2, -2, 1) and both (3, 2, 1) for karieraH, VlogiH and GryH.
			if (MaskGUI.IndexExp_Filmy [0].IndexColor.a < 1 && MaskGUI.IndexExp_Gry [0].IndexColor.a < 1) 
			{
				guiUpBelka.karieraH = 1;
				guiUpBelka.VlogiH = -2;
				guiUpBelka.GryH = -2;
			}
			else if (MaskGUI.IndexExp_Filmy [0].IndexColor.a >= 1 && MaskGUI.IndexExp_Gry [0].IndexColor.a < 1) 
			{
				guiUpBelka.karieraH = 2;
				guiUpBelka.VlogiH = 1;
				guiUpBelka.GryH = -2;
			}
			else if (MaskGUI.IndexExp_Filmy [0].IndexColor.a < 1 && MaskGUI.IndexExp_Gry [0].IndexColor.a >= 1) 
			{
				guiUpBelka.karieraH = 2;
				guiUpBelka.VlogiH = -2;
				guiUpBelka.GryH = 1;
			}
			else if (MaskGUI.IndexExp_Filmy [0].IndexColor.a >= 1 && MaskGUI.IndexExp_Gry [0].IndexColor.a >= 1) 
			{
				guiUpBelka.karieraH = 3;
				guiUpBelka.VlogiH = 2;
				guiUpBelka.GryH = 1;
			}

			// Turns guiVideo and guiUpBelka back on.
			guiVideo.Off = false;
			guiVideo.On = true;
			guiVideo.offAll = false;
			guiUpBelka.On = true;

			guiBack.GUI_C[6] = new Color (guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
			guiBack.GUI_S [11].normal.textColor = new Color (guiBack.GUI_S[11].normal.textColor.r,guiBack.GUI_S[11].normal.textColor.g,guiBack.GUI_S[11].normal.textColor.b,1);
			guiUpBelka.GUI_R[2] = guiUpBelka.GUI_RS[2];
			guiUpBelka.GUI_S [2].normal.textColor = new Color (guiUpBelka.GUI_S[2].normal.textColor.r,guiUpBelka.GUI_S[2].normal.textColor.g,guiUpBelka.GUI_S[2].normal.textColor.b,1);
			guiUpBelka.GUI_S [3].normal.textColor = new Color (guiUpBelka.GUI_S[3].normal.textColor.r,guiUpBelka.GUI_S[3].normal.textColor.g,guiUpBelka.GUI_S[3].normal.textColor.b,1);
			guiUpBelka.GUI_S [4].normal.textColor = new Color (guiUpBelka.GUI_S[4].normal.textColor.r,guiUpBelka.GUI_S[4].normal.textColor.g,guiUpBelka.GUI_S[4].normal.textColor.b,1);
			i = 10;
			guiUpBelka.GUI_S [i].normal.textColor = new Color (guiUpBelka.GUI_S[i].normal.textColor.r,guiUpBelka.GUI_S[i].normal.textColor.g,guiUpBelka.GUI_S[i].normal.textColor.b,1);
			i = 11;
			guiUpBelka.GUI_S [i].normal.textColor = new Color (guiUpBelka.GUI_S[i].normal.textColor.r,guiUpBelka.GUI_S[i].normal.textColor.g,guiUpBelka.GUI_S[i].normal.textColor.b,0);
			i = 12;
			guiUpBelka.GUI_S [i].normal.textColor = new Color (guiUpBelka.GUI_S[i].normal.textColor.r,guiUpBelka.GUI_S[i].normal.textColor.g,guiUpBelka.GUI_S[i].normal.textColor.b,0);

			guiUpBelka.GUI_C[2] = new Color ( guiUpBelka.GUI_C[2].r, guiUpBelka.GUI_C[2].g, guiUpBelka.GUI_C[2].b,1);
			guiUpBelka.GUI_C[3] = new Color ( guiUpBelka.GUI_C[3].r, guiUpBelka.GUI_C[3].g, guiUpBelka.GUI_C[3].b,1);
			
			guiUpBelka.GUI_C[4] = new Color ( guiUpBelka.GUI_C[4].r, guiUpBelka.GUI_C[4].g, guiUpBelka.GUI_C[4].b,1);

			guiUpBelka.GUI_C[9] = new Color ( guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b,0);
			// 370 reference units converted to pixels by width; e.g. 740 on a 1708 wide screen.
			guiAnimDrzewko.przesun = 370 * PlayerPrefs.GetFloat("Screen.w") / 854f;
			guiAnimDrzewko.przesunPrzycisk = 2f;
			guiAnimDrzewko.kariera = false;
			guiAnimDrzewko.etapKariera = 0;
			// Selects the first element of category 0 and clears the requirement list, so the
			// panel opens on that element next time.
			MaskGUI.IdKategoria = 0;
			MaskGUI.IdElementY = 0;
			MaskGUI.Wymaganie.Clear();
			MaskGUI.NameWybrane = string.Empty + MaskGUI.IndexExp_Filmy[0].IndexName;
			
			// IdElementY is 0 here, so the cost comes from the first Filmy element, as does the
			// description text.
			BuyExp = MaskGUI.IndexExp_Filmy[MaskGUI.IdElementY].WymaganePunkty;
			Opis = MaskGUI.LG_Script.TextKariera[0];
			etapExit = 2;
		}
		
		else if (etapExit == 2) 
		{
			// Fades the cover back out; the branch below clamps the negative overshoot to 0 and
			// ends the sequence.
			guiBack.GUI_C [7] -= new Color (0, 0, 0, 5f * Time.deltaTime);
			if (guiBack.GUI_C [7].a < 0) 
			{
				guiBack.GUI_C [7] = new Color (guiBack.GUI_C [7].r, guiBack.GUI_C [7].g, guiBack.GUI_C [7].b, 0);
				etapExit = 0;
				exiT = false;
			}
		}
	}

	/// <summary>
	/// Depending on the integer stored under this PlayerPrefs key (0 to 5), a fixed set of category
	/// and element pairs gets a taller description area: GUI_R[7] moves up by 16 reference units
	/// and grows by the same amount, and styles 6 and 7 move their content up by 16 units. Any
	/// other selection restores the baseline layout. Every write is guarded by an inequality check
	/// so nothing is reassigned while the layout already matches, and a value outside 0 to 5 leaves
	/// the layout unchanged.
	/// </summary>
	void RightBoard()
	{
		if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 0) 
		{
			// For value 0 the tall layout applies to category 0 elements 7 and 9; 16 units is 32
			// pixels on a 960 high screen.
			if (MaskGUI.IdKategoria == 0 && (MaskGUI.IdElementY == 7 || MaskGUI.IdElementY == 9)) 
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					// The tall layout keeps the current x and width and takes y and height from
					// the GUI_RS baseline, so repeated frames do not move the rect further.
					GUI_R [7] = new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}

				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}

				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
			}
			else 
			{
				// The check compares only y and height with the baseline, but the restore also
				// copies x and width from GUI_RS.
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y, GUI_R [7].width, GUI_RS [7].height)) 
				{
					GUI_R [7] = new Rect (GUI_RS [7].x, GUI_RS [7].y, GUI_RS [7].width, GUI_RS [7].height);
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f)) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f);
				}

				// For values 0 and 1 style 7 goes back to its authored y offset without screen
				// scaling; values 2 to 5 set that y to 0.
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y)) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y);
				}
			}
		}
		else if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 1) 
		{
			// For value 1 the tall layout applies to category 0 element 6, category 1 element 2
			// and category 2 element 6.
			if ((MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 6) || (MaskGUI.IdKategoria == 1 && MaskGUI.IdElementY == 2)  || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 6))
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_R [7] = new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}

				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}

				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
			}
			else 
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y, GUI_R [7].width, GUI_RS [7].height)) 
				{
					GUI_R [7] = new Rect (GUI_RS [7].x, GUI_RS [7].y, GUI_RS [7].width, GUI_RS [7].height);
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f)) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f);
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y)) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y);
				}
			}
		}

		else if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 5) 
		{
			// For value 5 the tall layout applies to category 0 elements 4, 5, 6 and 9, category 1
			// elements 2 and 3, and category 2 elements 3, 6, 8 and 9.
			if ((MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 4)  || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 5)  || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 6) || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 9) || (MaskGUI.IdKategoria == 1 && MaskGUI.IdElementY == 2) || (MaskGUI.IdKategoria == 1 && MaskGUI.IdElementY == 3)  || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 3) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 6) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 8) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 9))
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_R [7] = new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
			}
			else 
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y, GUI_R [7].width, GUI_RS [7].height)) 
				{
					GUI_R [7] = new Rect (GUI_RS [7].x, GUI_RS [7].y, GUI_RS [7].width, GUI_RS [7].height);
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f)) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f);
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f)) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f);
				}
			}
		}

		else if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 4) 
		{
			// For value 4 the tall layout applies to category 0 element 6 and category 2 element
			// 3; the && binds tighter than ||, so the unbracketed first pair still groups
			// correctly.
			if (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 6  || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 3))
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_R [7] = new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
			}
			else 
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y, GUI_R [7].width, GUI_RS [7].height)) 
				{
					GUI_R [7] = new Rect (GUI_RS [7].x, GUI_RS [7].y, GUI_RS [7].width, GUI_RS [7].height);
				}

				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f)) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f);
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f)) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f);
				}
			}
		}

		else if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 2) 
		{
			// For value 2 the tall layout applies to category 0 elements 3, 4, 5, 6, 7 and 9,
			// category 1 element 2, and category 2 elements 1, 3, 6, 8 and 10.
			if ((MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 3)  || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 4)  || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 5)  || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 6) || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 7) || (MaskGUI.IdKategoria == 0 && MaskGUI.IdElementY == 9) || (MaskGUI.IdKategoria == 1 && MaskGUI.IdElementY == 2) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 1) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 3)  || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 6) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 8) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 10))
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_R [7] = new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
			}
			else 
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y, GUI_R [7].width, GUI_RS [7].height)) 
				{
					GUI_R [7] = new Rect (GUI_RS [7].x, GUI_RS [7].y, GUI_RS [7].width, GUI_RS [7].height);
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f)) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f);
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f)) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f);
				}
			}
		}
		
		else if (PlayerPrefs.GetInt ("LanguagesFile_##TT") == 3)
		{
			// For value 3 the tall layout applies to category 1 elements 1 and 2 and category 2
			// elements 6 and 10.
			if ((MaskGUI.IdKategoria == 1 && MaskGUI.IdElementY == 1)  || (MaskGUI.IdKategoria == 1 && MaskGUI.IdElementY == 2) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 6) || (MaskGUI.IdKategoria == 2 && MaskGUI.IdElementY == 10))
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_R [7] = new Rect (GUI_R [7].x, GUI_RS [7].y - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f), GUI_R [7].width, GUI_RS [7].height + (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f))) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [7].y * PlayerPrefs.GetFloat ("Screen.h") / 480f - (16f * PlayerPrefs.GetFloat ("Screen.h") / 480f));
				}
			}
			else 
			{
				if (GUI_R [7] != new Rect (GUI_R [7].x, GUI_RS [7].y, GUI_R [7].width, GUI_RS [7].height)) 
				{
					GUI_R [7] = new Rect (GUI_RS [7].x, GUI_RS [7].y, GUI_RS [7].width, GUI_RS [7].height);
				}
				
				if (GUI_S [6].contentOffset != new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f)) 
				{
					GUI_S [6].contentOffset = new Vector2 (GUI_SA [6].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, GUI_SA [6].y * PlayerPrefs.GetFloat ("Screen.h") / 480f);
				}
				
				if (GUI_S [7].contentOffset != new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f)) 
				{
					GUI_S [7].contentOffset = new Vector2 (GUI_SA [7].x * PlayerPrefs.GetFloat ("Screen.w") / 854f, 0f);
				}
			}
		}
	}
}
