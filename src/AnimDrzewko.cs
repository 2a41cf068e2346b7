/*
 * Animates a switch from the top bar to one of three panels, chosen by the kariera, vlogi or gry
 * flag. While a flag is set, each frame fades a group of the top bar's colors and the back
 * control's element, and slides the chosen button left by an offset that grows every frame. When
 * that offset reaches a width-scaled limit, the code pins the faded alphas to zero, clears the
 * flag and sets AnimOn on the matching panel. The three branches share przesunPrzycisk and raz, so
 * two flags set at once would mix their progress.
 */
using UnityEngine;

public class AnimDrzewko : MonoBehaviour {

	/// <summary>
	/// Another script starts a run by setting one of these; the matching branch of Update clears it
	/// when the slide finishes.
	/// </summary>
	public bool kariera;
	public bool vlogi;
	public bool gry;
	public GUIUpBelka script;
	public GUIBack scriptG;
	public GUIKariera scriptK;
	public GUIVideo guiVideo;
	public GUIFilm guiFilm;
	public GUIGra guiGra;
	public float przesun;
	public float przesunPrzycisk;
	public float przesun2;
	public float przesun3;
	/// <summary>
	/// Stage of each run: 0 also rewrites the header text every frame, and both 0 and 1 run the
	/// fade and slide; any other value makes the set flag do nothing.
	/// </summary>
	public int etapKariera;
	public int etapFilm;
	public int etapGry;
	private bool samouczekOFF;
	/// <summary>
	/// Phase marker: held at 0 while stage 0 runs, set to 2 on the frame the slide ends, then 1
	/// once the target panel has been told to animate.
	/// </summary>
	private int raz;
	/// <summary>
	/// Scratch slot reused to address the GUI_C and GUI_S entries zeroed at the end of a run.
	/// </summary>
	private int index;
	private GameObject LG;
	public Languages LG_Script;
	/// <summary>
	/// Slide limit of 100 pixels scaled from an 854-pixel reference width, so the button travels
	/// the same share of any screen.
	/// </summary>
	public float Liczba_100_W;
	
	void Start(){

		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();

		// Example: a saved width of 1708 gives 200; a width of 854 gives exactly 100.
		Liczba_100_W = (100*PlayerPrefs.GetFloat("Screen.w"))/854;
		
	}
	
	void Update () {
		
		if(kariera){
			if(etapKariera == 0){
				if(raz != 0){
					raz = 0;
				}
				guiVideo.Off = true;
				scriptG.GUI_C[6] -= new Color(0, 0, 0, 4*Time.deltaTime);
				scriptG.GUI_S[11].normal.textColor -= new Color(0, 0, 0, 4*Time.deltaTime);
				// Header shows TextString[4] centred and the target name in ToName; each branch
				// differs only in the ToName index (8, 7 or 6).
				script.CenterName = script.LG_Script.TextString[4];
				script.ToName = script.LG_Script.TextString[8];
				script.LastName = string.Empty;
				script.AnimUpText = true;
			}
			// Stage 0 falls into this block too, so the fade and slide start on the same frame as
			// the header change.
			if(etapKariera == 1 || etapKariera == 0){
				script.GUI_C[6] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[7] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[8] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[3] -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_S[3].normal.textColor -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_C[4] -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_S[4].normal.textColor -= new Color(0, 0, 0, 3*Time.deltaTime);
				// Multiplies the offset by (1 + 10·deltaTime) each frame, so it must already be
				// above zero when the flag is raised. Example: from 1 at deltaTime 0.02 it grows
				// by 1.2× per frame and passes 100 after about 26 frames.
				przesunPrzycisk += (przesunPrzycisk*10)*Time.deltaTime;
				// Subtracts the current offset from x, so the button's total travel is the running
				// sum of every frame's offset, not the offset itself.
				script.GUI_R[2] = new Rect(script.GUI_R[2].x-przesunPrzycisk, script.GUI_R[2].y, script.GUI_R[2].width, script.GUI_R[2].height);
				// Clamps the offset, applies one last shift of exactly the limit, then sets the
				// faded alphas to exactly 0, because the per-frame subtraction can leave them
				// above zero or push them below it.
				if(przesunPrzycisk >= Liczba_100_W){
					przesunPrzycisk = Liczba_100_W;
					script.GUI_R[2] = new Rect(script.GUI_R[2].x-przesunPrzycisk, script.GUI_R[2].y, script.GUI_R[2].width, script.GUI_R[2].height);
					index = 3;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 4;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 6;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 7;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 8;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 3;
					script.GUI_S[index].normal.textColor = new Color(script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					index = 4;
					script.GUI_S[index].normal.textColor = new Color(script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					// The flag and stage are cleared here, yet the raz == 2 check below still runs
					// in this same frame because it sits in the same block.
					raz = 2;
					etapKariera = 0;
					kariera = false;
				}
				// Does the hand-off just once: zeroes the back control's color and text alpha,
				// starts the target panel's animation, and moves raz to 1.
				if(raz == 2){
					scriptG.GUI_C[6] = new Color(scriptG.GUI_C[6].r, scriptG.GUI_C[6].g, scriptG.GUI_C[6].b, 0);
					scriptG.GUI_S[11].normal.textColor = new Color(scriptG.GUI_S[11].normal.textColor.r, scriptG.GUI_S[11].normal.textColor.g, scriptG.GUI_S[11].normal.textColor.b, 0);
					scriptK.AnimOn = true;
					raz = 1;
				}
				
			}
			
		}
		
		
		
		if(vlogi){
			if(etapFilm == 0){
				// Before the slide, sets each vlog action label from the matching IndexExp_Filmy
				// mask. A mask alpha of exactly 1 selects TextString[38], any other alpha selects
				// [41], and a czynnosc2 label already equal to [48] is left as it is.
				if(scriptK.MaskGUI.IndexExp_Filmy[1].IndexColor.a == 1f){ if(guiFilm.vlogi.czynnosc2 != LG_Script.TextString[48]){ guiFilm.vlogi.czynnosc2 = LG_Script.TextString[38]; }}else{ guiFilm.vlogi.czynnosc2 = LG_Script.TextString[41]; }
				if(scriptK.MaskGUI.IndexExp_Filmy[9].IndexColor.a == 1f){ guiFilm.vlogi.czynnosc3 = LG_Script.TextString[38]; }else{ guiFilm.vlogi.czynnosc3 = LG_Script.TextString[41]; }
				// When this entry's mask is full, the label also depends on the tag list: [38] if
				// Proponowane_NagrajTag holds entries, [266] if it is empty.
				if(scriptK.MaskGUI.IndexExp_Filmy[2].IndexColor.a == 1f){ if(guiFilm.tagi.Proponowane_NagrajTag.Count > 0){  guiFilm.tagi.czynnosc1 = LG_Script.TextString[38];  }else{  guiFilm.tagi.czynnosc1 = LG_Script.TextString[266];  }  }else{  guiFilm.tagi.czynnosc1 = LG_Script.TextString[41];  }
				if(scriptK.MaskGUI.IndexExp_Filmy[8].IndexColor.a == 1f){ guiFilm.tagi.czynnosc2 = LG_Script.TextString[38]; }else{ guiFilm.tagi.czynnosc2 = LG_Script.TextString[41];  }
				if(scriptK.MaskGUI.IndexExp_Filmy[3].IndexColor.a == 1f){ guiFilm.sport.czynnosc1 = LG_Script.TextString[38]; }else{ guiFilm.sport.czynnosc1 = LG_Script.TextString[41];  }
				if(scriptK.MaskGUI.IndexExp_Filmy[5].IndexColor.a == 1f){ guiFilm.sport.czynnosc2 = LG_Script.TextString[38]; }else{ guiFilm.sport.czynnosc2 = LG_Script.TextString[41];  }
				if(scriptK.MaskGUI.IndexExp_Filmy[7].IndexColor.a == 1f){ guiFilm.sport.czynnosc3 = LG_Script.TextString[38]; }else{ guiFilm.sport.czynnosc3 = LG_Script.TextString[41];  }
				// Sets sprawdz on all three groups after their labels are written, so each group
				// works from the values set above.
				guiFilm.vlogi.sprawdz = true;
				guiFilm.tagi.sprawdz = true;
				guiFilm.sport.sprawdz = true;
				if(raz != 0){
					raz = 0;
				}
				guiVideo.Off = true;
				scriptG.GUI_C[6] -= new Color(0, 0, 0, 4*Time.deltaTime);
				scriptG.GUI_S[11].normal.textColor -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.CenterName = script.LG_Script.TextString[4];
				script.ToName = script.LG_Script.TextString[7];
				script.LastName = string.Empty;
				script.AnimUpText = true;
			}
			// Same fade and slide as the kariera branch, but it fades entries 2 and 4 and moves
			// button rectangle 3.
			if(etapFilm == 1 || etapFilm == 0){
				script.GUI_C[6] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[7] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[8] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[2] -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_S[2].normal.textColor -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_C[4] -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_S[4].normal.textColor -= new Color(0, 0, 0, 3*Time.deltaTime);
				przesunPrzycisk += (przesunPrzycisk*10)*Time.deltaTime;
				script.GUI_R[3] = new Rect(script.GUI_R[3].x-przesunPrzycisk, script.GUI_R[3].y, script.GUI_R[3].width, script.GUI_R[3].height);
				if(przesunPrzycisk >= Liczba_100_W){
					przesunPrzycisk = Liczba_100_W;
					script.GUI_R[3] = new Rect(script.GUI_R[3].x-przesunPrzycisk, script.GUI_R[3].y, script.GUI_R[3].width, script.GUI_R[3].height);
					index = 2;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 4;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 6;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 7;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 8;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 2;
					script.GUI_S[index].normal.textColor = new Color(script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					index = 4;
					script.GUI_S[index].normal.textColor = new Color(script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					raz = 2;
					etapFilm = 0;
					vlogi = false;
				}
				if(raz == 2){
					scriptG.GUI_C[6] = new Color(scriptG.GUI_C[6].r, scriptG.GUI_C[6].g, scriptG.GUI_C[6].b, 0);
					scriptG.GUI_S[11].normal.textColor = new Color(scriptG.GUI_S[11].normal.textColor.r, scriptG.GUI_S[11].normal.textColor.g, scriptG.GUI_S[11].normal.textColor.b, 0);
					guiFilm.AnimOn = true;
					raz = 1;
				}
				
			}
			
		}
		
		
		
		
		// Same sequence again, fading entries 3 and 2 and moving button rectangle 4; it differs
		// only in those indices and in the panel that receives AnimOn.
		if(gry){
			if(etapGry == 0){
				if(raz != 0){
					raz = 0;
				}
				guiVideo.Off = true;
				scriptG.GUI_C[6] -= new Color(0, 0, 0, 4*Time.deltaTime);
				scriptG.GUI_S[11].normal.textColor -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.CenterName = script.LG_Script.TextString[4];
				script.ToName = script.LG_Script.TextString[6];
				script.LastName = string.Empty;
				script.AnimUpText = true;
			}
			if(etapGry == 1 || etapGry == 0){
				script.GUI_C[6] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[7] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[8] -= new Color(0, 0, 0, 4*Time.deltaTime);
				script.GUI_C[3] -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_S[3].normal.textColor -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_C[2] -= new Color(0, 0, 0, 3*Time.deltaTime);
				script.GUI_S[2].normal.textColor -= new Color(0, 0, 0, 3*Time.deltaTime);
				przesunPrzycisk += (przesunPrzycisk*10)*Time.deltaTime;
				script.GUI_R[4] = new Rect(script.GUI_R[4].x-przesunPrzycisk, script.GUI_R[4].y, script.GUI_R[4].width, script.GUI_R[4].height);
				// Ends like the other branches: offset clamped, alphas of entries 2, 3, 6, 7 and 8
				// set to 0, and the flag and stage cleared.
				if(przesunPrzycisk >= Liczba_100_W){
					przesunPrzycisk = Liczba_100_W;
					script.GUI_R[4] = new Rect(script.GUI_R[4].x-przesunPrzycisk, script.GUI_R[4].y, script.GUI_R[4].width, script.GUI_R[4].height);
					index = 3;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 2;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 6;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 7;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 8;
					script.GUI_C[index] = new Color(script.GUI_C[index].r, script.GUI_C[index].g, script.GUI_C[index].b, 0);
					index = 3;
					script.GUI_S[index].normal.textColor = new Color(script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					index = 2;
					script.GUI_S[index].normal.textColor = new Color(script.GUI_S[index].normal.textColor.r, script.GUI_S[index].normal.textColor.g, script.GUI_S[index].normal.textColor.b, 0);
					raz = 2;
					etapGry = 0;
					gry = false;
				}
				if(raz == 2){
					scriptG.GUI_C[6] = new Color(scriptG.GUI_C[6].r, scriptG.GUI_C[6].g, scriptG.GUI_C[6].b, 0);
					scriptG.GUI_S[11].normal.textColor = new Color(scriptG.GUI_S[11].normal.textColor.r, scriptG.GUI_S[11].normal.textColor.g, scriptG.GUI_S[11].normal.textColor.b, 0);
					// The gry panel starts its own animation here, in the same frame the slide
					// ends.
					guiGra.AnimOn = true;
					raz = 1;
				}
				
			}
			
		}
		
		
	}
	
}
