/*
 * Draws a comments panel with immediate-mode GUI and animates it opening and closing. Start
 * rescales the layout rectangles, font sizes and content offsets from an 854 by 480 layout to a
 * screen size kept in PlayerPrefs, and then copies the rectangles into GUI_RS. SGUI, which must be
 * called during a GUI pass, draws a title, one row per VideoLists entry, a caption and a close
 * button. Update runs AnimOn while On is set: stage 0 scales and slides the panel in, and stage 1
 * waits for Off (set by the close button) and then reverses the motion and clears both flags.
 */
using UnityEngine;
using System.Collections.Generic;


public class Comments : MonoBehaviour {
	
	/// <summary>
	/// Layout rectangles by fixed role index; code uses indices up to 10, so the list needs at
	/// least 11 entries.
	/// </summary>
	public List<Rect> GUI_R;
	/// <summary>
	/// Copy of GUI_R taken after scaling; the animation positions GUI_R[6] from this copy.
	/// </summary>
	public List<Rect> GUI_RS;
	
	public List<GUIStyle> GUI_S;
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	
	public List<Color> GUI_C;
	
	public List<string> Uzytkownicy;
	public List<string> Opinie;
	public List<SzablonKomentarze> VideoLists;
	
	public float ScaleGUI_1;
	
	/// <summary>
	/// Upward slide of GUI_R[6]; 1 is the closed position.
	/// </summary>
	public float przesunY = 1;
	
	
	private GameObject KM;
	private LanguagesComments KM_Script;
	
	private GameObject LG;
	private Languages LG_Script;
	
	public float Liczba_300_W;
	public float Liczba_429_H;
	
	public Rect wartosc;
	public Rect wynik;
	
	public float Pitagoras;
	public float textScale;
	
	public string TextNameVideo;
	
	public bool On;
	public bool Off;
	
	public bool BlockGUI;
	
	public int EtapOnComments;
	
	void Start () {
		KM = GameObject.Find("Languages");
		KM_Script = KM.GetComponent<LanguagesComments>();
		
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		Opinie = KM_Script.TextString;
		
		
		// Layout values scale from 854 by 480: the panel height 429 on a stored screen height of
		// 960 becomes 858.
		Liczba_300_W = 300 * PlayerPrefs.GetFloat("Screen.w") / 854;
		Liczba_429_H = 429 * PlayerPrefs.GetFloat("Screen.h") / 480;
		
		for(int a = 0; a < GUI_S.Count; a++)
		{
			GUI_S_Size.Add(GUI_S[a].fontSize);
		}
		
		for(int a = 0; a < GUI_S.Count; a++)
		{
			GUI_SA.Add(GUI_S[a].contentOffset);
		}
		
		// Diagonal of the stored screen size; it is used for font scaling.
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		
		for(int a = 0; a < GUI_R.Count; a++)
		{
			// Each value becomes stored size * value / 854 (or / 480) in two steps: x = 427 with a
			// width of 1708 gives wynik.x = 2, then 1708 / 2 = 854.
			wynik.x = 854/GUI_R[a].x;
			wynik.y = 480/GUI_R[a].y;
			wynik.width = 854/GUI_R[a].width;
			wynik.height = 480/GUI_R[a].height;
		
			wartosc.x = (PlayerPrefs.GetFloat("Screen.w")/wynik.x);
			wartosc.y = (PlayerPrefs.GetFloat("Screen.h")/wynik.y);
			wartosc.width = (PlayerPrefs.GetFloat("Screen.w")/wynik.width);
			wartosc.height = (PlayerPrefs.GetFloat("Screen.h")/wynik.height);
			
			GUI_R[a] = wartosc;
			
			if(a < 6 || a > 6 && a <= 10)
			{GUI_R[a] = new Rect(GUI_R[a].x,GUI_R[a].y,GUI_R[a].width,GUI_R[a].height);}
			
			// Rectangles from index 6 up, and rectangle 1, are moved by the stored offset; the
			// animation later subtracts the offset's y.
			if(a >= 6)
			{GUI_R[a] = new Rect(GUI_R[a].x+PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[a].y+PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[a].width,GUI_R[a].height);}
			
			if(a == 1)
			{GUI_R[a] = new Rect(GUI_R[a].x+PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[a].y+PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[a].width,GUI_R[a].height);}
		}
		
		for(int a = 0; a < GUI_S.Count; a++)
		{
			// 979.6509 is the diagonal of 854 by 480, so fonts scale by the ratio of the screen
			// diagonal to it; the cast drops the fraction.
			textScale = (GUI_S_Size[a]*Pitagoras/979.6509f);
			GUI_S[a].fontSize= (int)textScale;
		}
		
		for(int a = 0; a < GUI_R.Count; a++)
		{
			GUI_RS.Add(GUI_R[a]);
		}
		
		for(int a = 0; a < GUI_S.Count; a++)
		{
			Vector2 v = new Vector2(GUI_SA[a].x * PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[a].y * PlayerPrefs.GetFloat("Screen.h")/480);
			GUI_S[a].contentOffset = v;
		}
		
		
		// Rectangle 10 is reset from the copy with double its y, dropping the offset added above
		// from its x.
		GUI_R[10] = new Rect(GUI_RS[10].x,GUI_RS[10].y*2,GUI_RS[10].width,GUI_RS[10].height);
		// Row 5's separator is kept at least one unit high so scaling cannot shrink it below that.
		if(GUI_R[5].height < 1)
		{
		GUI_R[5] = new Rect(GUI_RS[5].x,GUI_RS[5].y,GUI_RS[5].width,1);
		}
	}
	
	void Update () {
		
		if(On == true)
		{
			AnimOn();
		}
		
	}
	
	public void SGUI()
	{
		Matrix4x4 g = GUI.matrix;
		// Only the backdrop box is scaled, around its own centre; the saved matrix is restored so
		// the items after it are not scaled.
		GUIUtility.ScaleAroundPivot(new Vector2(ScaleGUI_1, ScaleGUI_1), new Vector2 (GUI_R[1].x + GUI_R[1].width/2, GUI_R[1].y + GUI_R[1].height/2));
		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1],string.Empty, GUI_S[1]);
		GUI.matrix = g;
		
		GUI.BeginGroup(GUI_R[6]);
			GUI.backgroundColor = GUI_C[0];
			GUI.Box(GUI_R[0],string.Empty+TextNameVideo, GUI_S[0]);
			
		for(int a = 0; a < VideoLists.Count; a++)
		{
			// Each row moves down by one row-2 height, so row a starts a rows lower.
			float z = GUI_R[2].height * a;
			
			GUI.backgroundColor = GUI_C[2];
			GUI.Box(new Rect(GUI_R[2].x, GUI_R[2].y + z, GUI_R[2].width, GUI_R[2].height), Uzytkownicy[VideoLists[a].ID_uzytkownik], GUI_S[2]);
			
			GUI.backgroundColor = GUI_C[3];
			GUI.Box(new Rect(GUI_R[3].x, GUI_R[3].y + z, GUI_R[3].width, GUI_R[3].height), Opinie[VideoLists[a].ID_Opinia], GUI_S[3]);
			
			GUI.backgroundColor = GUI_C[4];
			// The like count is placed right after the user name, using the name's measured width
			// in style 2.
			GUI.Box(new Rect(GUI_R[4].x + GUI_S[2].CalcSize(new GUIContent(Uzytkownicy[VideoLists[a].ID_uzytkownik])).x, GUI_R[4].y + z, GUI_R[4].width, GUI_R[4].height), string.Empty +VideoLists[a].lapki, GUI_S[4]);
			
			// The last row's separator keeps the colour left by the like box, GUI_C[4].
			if(a != VideoLists.Count-1)
			{GUI.backgroundColor = GUI_C[5];}
			
			GUI.Box(new Rect(GUI_R[5].x, GUI_R[5].y + z, GUI_R[5].width, GUI_R[5].height), string.Empty, GUI_S[5]);
		}		
		GUI.EndGroup();
		
		GUI.backgroundColor = GUI_C[7];
		GUI.Box(GUI_R[7],LG_Script.TextString[10], GUI_S[7]);
		
		GUI.backgroundColor = GUI_C[8];
		if (GUI.Button(GUI_R[8],string.Empty, GUI_S[8]))
		{
			Off = true;
		}
	}
	
	
	/// <summary>
	/// Stage 0 moves the scale toward 15 by 7 times the remaining gap each second, and moves
	/// przesunY toward the scaled panel height, while the title and caption fade in. Closing
	/// subtracts the gap instead, so the motion speeds up: scale 14.8 with a 0.02 s frame loses
	/// 0.2*10*0.02 = 0.04, and the loss grows as the gap widens.
	/// </summary>
	void AnimOn()
	{
		if(EtapOnComments == 0)
		{
			if(BlockGUI == false)
			{BlockGUI = true;}
				
			ScaleGUI_1 += (15-(ScaleGUI_1))*7*Time.deltaTime;
			przesunY += ((GUI_RS[6].y - PlayerPrefs.GetFloat("przesunPosition.y"))-przesunY) * 10 * Time.deltaTime;
			GUI_R[6] = new Rect(GUI_R[6].x,GUI_RS[6].y-przesunY,GUI_R[6].width,GUI_R[6].height);
			
			GUI_S[0].normal.textColor += new Color(0,0,0,2*Time.deltaTime);
			GUI_S[7].normal.textColor += new Color(0,0,0,5*Time.deltaTime);
			GUI_C[7] += new Color(0,0,0,5*Time.deltaTime);
			
			// The opening stage ends only when the slide, the caption alpha and the scale (14.8 or
			// more) have all reached their limits; then the values are snapped and stage 1 begins.
			if((int)przesunY >= (int)Liczba_429_H)
			{
				if(GUI_C[7].a >= 1 && ScaleGUI_1 >= 14.8f)
				{
					przesunY = (int)Liczba_429_H;
					GUI_R[6] = new Rect(GUI_R[6].x,GUI_RS[6].y-przesunY,GUI_R[6].width,GUI_R[6].height);
					GUI_S[0].normal.textColor = new Color(GUI_S[0].normal.textColor.r, GUI_S[0].normal.textColor.g, GUI_S[0].normal.textColor.b, 1);
					GUI_S[7].normal.textColor = new Color(GUI_S[7].normal.textColor.r, GUI_S[7].normal.textColor.g, GUI_S[7].normal.textColor.b, 1);
					GUI_C[7] = new Color(GUI_C[7].r, GUI_C[7].g, GUI_C[7].b, 1);
					EtapOnComments = 1;
				}
			}
		}
		else if(EtapOnComments == 1 && Off == true)
		{
			przesunY -= ((GUI_RS[6].y - PlayerPrefs.GetFloat("przesunPosition.y"))-przesunY) * 14 * Time.deltaTime;
			ScaleGUI_1 -= (15-(ScaleGUI_1))*10*Time.deltaTime;
			
			GUI_S[0].normal.textColor -= new Color(0,0,0,2*Time.deltaTime);
			GUI_S[7].normal.textColor -= new Color(0,0,0,4*Time.deltaTime);
			GUI_C[7] -= new Color(0,0,0,4*Time.deltaTime);
			
			// Closing finishes only once the scale, alpha and slide have all reached their
			// minimums; then both flags are cleared and everything returns to its stage-0 start.
			if(ScaleGUI_1 <= 0.001f)
			{
				if(GUI_C[7].a <= 0 && ScaleGUI_1 <= 0.005f)
				{
					ScaleGUI_1 = 0.001f;
					if(przesunY <= 1)
					{
						EtapOnComments = 0;
						przesunY = 1;
					GUI_S[0].normal.textColor = new Color(GUI_S[0].normal.textColor.r, GUI_S[0].normal.textColor.g, GUI_S[0].normal.textColor.b, 0);
					GUI_S[7].normal.textColor = new Color(GUI_S[7].normal.textColor.r, GUI_S[7].normal.textColor.g, GUI_S[7].normal.textColor.b, 0);
					GUI_C[7] = new Color(GUI_C[7].r, GUI_C[7].g, GUI_C[7].b, 0);
					GUI_R[6] = new Rect(GUI_R[6].x,GUI_RS[6].y-przesunY,GUI_R[6].width,GUI_R[6].height);
					
					if(BlockGUI == true)
					{BlockGUI = false;}
					
					Off = false;
					On = false;
					}
				}
				
			}
			
			GUI_R[6] = new Rect(GUI_R[6].x,GUI_RS[6].y-przesunY,GUI_R[6].width,GUI_R[6].height);
		}
	}
}
