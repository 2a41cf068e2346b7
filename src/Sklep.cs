/*
 * Draws an info panel with Unity's immediate-mode GUI, scaling a layout authored for 854x480 to
 * the screen size stored in PlayerPrefs, and slides and fades it in or out. Start scales the
 * inspector rects, font sizes and text offsets once and keeps copies of the scaled rects in GUI_RS
 * as rest positions. SGUI is not a Unity callback, so another component has to call it during a
 * GUI pass. The back button sets AnimOff, and Update then advances AnimON or AnimOFF each frame
 * while its flag is set. Both animations share etapOn and przesunTlo and also change alpha values
 * in guiUpBelka.
 */
using System.Collections.Generic;
using UnityEngine;

#region << Sklep >>
public class Sklep : MonoBehaviour 
{
	public GUIBack 		guiBack;
	public ElemetyMask 	guiMask;
	public GUIUpBelka 	guiUpBelka;
	public Miasto 		miasto;
	
	// INNE
	public List<Rect> 	GUI_R;
	/// <summary>
	/// Rest copies of the scaled rects; the animations place GUI_R[0] relative to GUI_RS[0].
	/// </summary>
	public List<Rect> 	GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<int> 	GUI_S_Size;
	/// <summary>
	/// Inspector content offsets, captured before Start overwrites them with screen-scaled ones.
	/// </summary>
	public List<Vector2> GUI_SA;
	public List<Color> 	GUI_C;
		public Rect 	wartosc;
		public Rect 	wynik; 
		public float 	Pitagoras;
		public float 	textScale;
		
	public bool 		AnimOn;
	public bool 		AnimOff;
	/// <summary>
	/// Distance still left to slide. It starts at Liczba_400_H and decays toward zero.
	/// </summary>
	public float 		przesunTlo;
	/// <summary>
	/// 0 means the next animation frame initialises przesunTlo, and 1 means the slide is in
	/// progress.
	/// </summary>
	public int 			etapOn;	
	#region << Languages >>
		private GameObject LG;
		private Languages LG_Script;		
	#endregion
		public float Liczba_400_H;
		public float Liczba_M_335_H;
		
	#region << START >>
	void  Start ()
	{
	#region << Languages >>
		LG			= GameObject.Find ("Languages");
		LG_Script	= LG.GetComponent <Languages> ();		
	#endregion		
	
		// Reference heights scaled to the screen. For a height of 960 these are 800 and -670.
		Liczba_400_H = 400 * PlayerPrefs.GetFloat("Screen.h") / 480;
		Liczba_M_335_H = -335 * PlayerPrefs.GetFloat("Screen.h") / 480;
		
	//		TEXT FONT SIZE -------------------------------------- 		
		for(int i = 0; i < GUI_S.Count; i++){
			// Original sizes are kept so that the scaling at 71 works from inspector values.
			// Appending assumes the list starts empty, so that index i matches GUI_S[i].
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}		
	//		TEXT FONT OFFSET -------------------------------------- 		
		for(int i = 0; i < GUI_S.Count; i++){
			GUI_SA.Add(GUI_S[i].contentOffset);
		}			
	//		TEXT SIZE ---------------------------------------- 
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
	//		GUI R SKALE ------------------------------------ 
		for(int i = 0; i < GUI_R.Count; i ++){	
			// wynik holds the reference-to-value ratios, and dividing the screen size by them
			// gives value*screen/reference. For example, x=427 on a screen 1708 wide gives
			// 854/427=2, then 1708/2=854.
			wynik.x = 854f / GUI_R[i].x;				wynik.y = 480f / GUI_R[i].y;
			wynik.width = 854f / GUI_R[i].width;		wynik.height = 480f / GUI_R[i].height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;			wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;	wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
			
			GUI_R[i] = wartosc;	
			
			// The scaled rect is shifted by the stored przesunPosition offset.
			GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
		}	
	//		FontSIZE ----------------------------------------	
		for (int i = 0; i < GUI_S.Count; i++) {
			textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
			GUI_S[i].fontSize = (int)textScale;
		}	
	//		R RECT SCALE -----------------------------------	
		for(int i = 0; i < GUI_R.Count; i++){
			GUI_RS.Add(GUI_R[i]);
		}
	//		Text SetSize ------------------------------------
		for (int i = 0; i < GUI_S.Count; i++) {
			// Offsets scale separately on each axis, unlike fonts, which scale by the diagonal.
			Vector2 textArray = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
			GUI_S[i].contentOffset = textArray;
		}
		
	}
	#endregion	
	#region << UPDATE >>
	void Update ()
	{	
		if(AnimOn)
			AnimON ();
		if(AnimOff)
			AnimOFF ();
	}
	#endregion	
	
	#region << GUI >>
	public void SGUI ()
	{	
	#region << PANEL >>	
		GUI.backgroundColor = GUI_C[0];	
		// PANEL 
		GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);
		
		// The title and text are drawn only while GUI_R[1] sits below the scaled -335 height.
		if(GUI_R[1].y > Liczba_M_335_H){
			GUI.backgroundColor = GUI_C[1];
			// Title
			GUI.Box(GUI_R[1], LG_Script.TextString[417], GUI_S[1]);
			GUI.backgroundColor = GUI_C[2];
			// Text
			GUI.Box(GUI_R[2], LG_Script.TextString[419] + "\n" + LG_Script.TextString[420] + "\n" + LG_Script.TextString[421] + "\n" + 
			                  LG_Script.TextString[422] + "\n" + LG_Script.TextString[423] + "\n" + LG_Script.TextString[424] + "\n" +
							  LG_Script.TextString[425] + "\n" + LG_Script.TextString[426] + "\n" + LG_Script.TextString[427] + "\n", GUI_S[2]);
		}
			
		// The back button appears only once AnimON has brought the bar colour to full alpha.
		if(guiUpBelka.GUI_C[10].a >= 1){		
			GUI.backgroundColor = GUI_C[3];		
			// Back Button
			if(GUI.Button(GUI_R[3], string.Empty, GUI_S[3])){
				// While the panel is opening, a press is ignored unless GUI_C[1] has already
				// reached full alpha.
				if((AnimOn == false && GUI_R[1].y > Liczba_M_335_H) || GUI_C[1].a >= 1)
					AnimOff = true;
			}				
		}			
	#endregion // << PANEL >>
	}
	#endregion
	
	#region << ON/OFF >>
	// ON -------------------------------------------
	void AnimON ()
	{
		if(etapOn == 0){
			przesunTlo = 	Liczba_400_H;
			etapOn = 1;
		}
		else if(etapOn == 1){
			// This is exponential decay. At 60 fps each frame removes about 13.3%, so 800 becomes
			// about 693 after one frame and falls under 1 after roughly 47 frames.
			przesunTlo -= przesunTlo * 8 * Time.deltaTime;
			
		// GUI_R ------------------------
			int Int = 0;
			// Rest y minus the distance already covered, so the panel rises by up to Liczba_400_H.
			GUI_R[Int] = new Rect(GUI_RS[Int].x, GUI_RS[Int].y - (Liczba_400_H - przesunTlo), GUI_RS[Int].width, GUI_RS[Int].height);	
		// GUI_C ------------------------
				Int = 1;
				// Alpha rises by 3 per second. Color addition is not clamped, so it can pass 1
				// until it is snapped back at 164.
				GUI_C[Int] 			+= new Color(0, 0, 0, 3 * Time.deltaTime);		
					Int = 10;
					guiUpBelka.GUI_C[Int] 			+= new Color(0, 0, 0, 3 * Time.deltaTime);					
						Int = 14; 				
						guiUpBelka.GUI_S[Int].normal.textColor 			+= new Color(0, 0, 0, 3 * Time.deltaTime);
			// GUI_S ------------------------
				Int = 1;
				GUI_S[Int].normal.textColor 		+= new Color(0, 0, 0, 3 * Time.deltaTime);	
				Int = 2;
				GUI_S[Int].normal.textColor 		+= new Color(0, 0, 0, 3 * Time.deltaTime);
					
				// Finishing depends on the slide being within 1 unit of its end.
				if(przesunTlo <= 1)
					if(GUI_S[2].normal.textColor.a >= 0){
						przesunTlo = 0;
						miasto.IDWybor = "0";		
					// GUI_R -------------
						Int = 0;
						GUI_R[Int] = new Rect(GUI_RS[Int].x, GUI_RS[Int].y - (Liczba_400_H - przesunTlo), GUI_RS[Int].width, GUI_RS[Int].height);	
						// The rest rect is rebased to the raised position, so AnimOFF starts its
						// downward slide from there.
						GUI_RS[0] = GUI_R[0];
			// GUI_C ------------------------
						Int = 1;
					GUI_C[Int] = new Color(GUI_C[Int].r, GUI_C[Int].g, GUI_C[Int].b, 1);
						Int = 10;
						guiUpBelka.GUI_C[Int] = new Color(guiUpBelka.GUI_C[Int].r, guiUpBelka.GUI_C[Int].g, guiUpBelka.GUI_C[Int].b, 1);
							Int = 14; 
						guiUpBelka.GUI_S[Int].normal.textColor = new Color(guiUpBelka.GUI_S[Int].normal.textColor.r, guiUpBelka.GUI_S[Int].normal.textColor.g, guiUpBelka.GUI_S[Int].normal.textColor.b, 1);
			// GUI_S ------------------------
						Int = 1;
					GUI_S[Int].normal.textColor = new Color(GUI_S[Int].normal.textColor.r, GUI_S[Int].normal.textColor.g, GUI_S[Int].normal.textColor.b, 1);
						Int = 2;
					GUI_S[Int].normal.textColor = new Color(GUI_S[Int].normal.textColor.r, GUI_S[Int].normal.textColor.g, GUI_S[Int].normal.textColor.b, 1);
						// Resetting etapOn lets the next animation begin with its initialisation
						// step.
						etapOn = 0;
						AnimOn = false;
					}
					
		}
	}	
		
	// OFF -------------------------------------------
	void AnimOFF ()
	{	
		if(etapOn == 0){
			przesunTlo = Liczba_400_H;
			etapOn = 1;
		}
		else if(etapOn == 1){		
			przesunTlo -= przesunTlo * 8 * Time.deltaTime;
			
		// GUI_R ------------------------
			int Int = 0;
			// This mirrors AnimON with the sign flipped, so the panel moves downward while
			// everything fades out.
			GUI_R[Int] = new Rect(GUI_RS[Int].x, GUI_RS[Int].y + (Liczba_400_H - przesunTlo), GUI_RS[Int].width, GUI_RS[Int].height);
		// GUI_C ------------------------
				Int = 1;
				GUI_C[Int] 			-= new Color(0, 0, 0, 3 * Time.deltaTime);			
					Int = 10;
					guiUpBelka.GUI_C[Int] 			-= new Color(0, 0, 0, 3 * Time.deltaTime);					
						Int = 14; 				
						guiUpBelka.GUI_S[Int].normal.textColor 			-= new Color(0, 0, 0, 3 * Time.deltaTime);
			// GUI_S ------------------------
				Int = 1;
				GUI_S[Int].normal.textColor 		-= new Color(0, 0, 0, 3 * Time.deltaTime);	
				Int = 2;
				GUI_S[Int].normal.textColor 		-= new Color(0, 0, 0, 3 * Time.deltaTime);
					
				// Both the slide and the fade of text 2 must be complete before the state is
				// snapped.
				if(przesunTlo <= 1)
					if(GUI_S[2].normal.textColor.a <= 0){
					// GUI_R ------------------------
						for(int i = 0; i < GUI_R.Count; i++)
							GUI_R[i] = GUI_RS[i];				
						przesunTlo = Liczba_400_H;					
						przesunTlo = 0;
					// GUI_R -------------
						Int = 0;
						// With przesunTlo at 0, the panel ends a full Liczba_400_H below its rest,
						// which is then rebased. The loop above first restores every rect to its
						// rest copy.
						GUI_R[Int] = new Rect(GUI_RS[Int].x, GUI_RS[Int].y + (Liczba_400_H - przesunTlo), GUI_RS[Int].width, GUI_RS[Int].height);
						GUI_RS[0] = GUI_R[0];
			// GUI_C ------------------------
						Int = 1;
					// The alphas are snapped to exactly 0, because the per-frame subtraction can
					// overshoot below it.
					GUI_C[Int] = new Color(GUI_C[Int].r, GUI_C[Int].g, GUI_C[Int].b, 0);
						Int = 10;
						guiUpBelka.GUI_C[Int] = new Color(guiUpBelka.GUI_C[Int].r, guiUpBelka.GUI_C[Int].g, guiUpBelka.GUI_C[Int].b, 0);
							Int = 14; 
							guiUpBelka.GUI_S[Int].normal.textColor = new Color(guiUpBelka.GUI_S[Int].normal.textColor.r, guiUpBelka.GUI_S[Int].normal.textColor.g, guiUpBelka.GUI_S[Int].normal.textColor.b, 0);
			// GUI_S ------------------------
						Int = 1;
					GUI_S[Int].normal.textColor = new Color(GUI_S[Int].normal.textColor.r, GUI_S[Int].normal.textColor.g, GUI_S[Int].normal.textColor.b, 0);
						Int = 2;
					GUI_S[Int].normal.textColor = new Color(GUI_S[Int].normal.textColor.r, GUI_S[Int].normal.textColor.g, GUI_S[Int].normal.textColor.b, 0);
												
						etapOn = 0;
						AnimOff = false;
					}			
		}	
	}	
	#endregion // << Anim >>
	
}
#endregion
