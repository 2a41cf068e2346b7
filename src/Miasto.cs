/*
 * Draws the city screen with IMGUI and animates fades into and out of it. Start rescales the
 * inspector rects, font sizes and content offsets from an 854×480 layout to the saved screen size.
 * Update drives the fade state machines, the selected-label bobbing and the scrolling background,
 * but only while the city is shown or a transition is running. SGUI draws the scene and handles
 * three location buttons, where the first click selects a location and a second click on it acts.
 * etapExit is the stage counter that both fades share.
 */
using UnityEngine;
using System.Collections.Generic;

public class Miasto : MonoBehaviour {

	public GUIBack guiBack;
	
	public BractwoW bractwoW;
	public Sklep sklep;
	
	/// <summary>
	/// Offsets cycled through for the selected label, one step every 0.2 seconds.
	/// </summary>
	public List<Vector2> AnimacjaTextu;
	
	/// <summary>
	/// Label offsets for the second and third choices; SGUI subtracts them from the base rect, and
	/// Start scales them to screen width.
	/// </summary>
	public Vector2 BractwoW;
	public Vector2 Sklep;
	
	public List<Rect> GUI_R;
	/// <summary>
	/// Copy of the scaled rects, used as the fixed base that AnimText offsets GUI_R[3] from.
	/// </summary>
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	
	public bool ToCity;
	public bool ToBiuro;
	public float przesun1;
	public Rect wartosc;
	public Rect wynik;
	public float Pitagoras;
	public float textScale;
	private int etapExit;
	
	public string IDWybor;
	public bool ON;
	
	GameObject LG;
	Languages LG_Script;
	private int ID;
	
	private float time;
		
	void Start () 
	{
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		for(int i = 0; i < GUI_S.Count; i++)
		{
			// Original font sizes and offsets are captured before scaling, so every scale step
			// starts from the inspector values.
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}
		
		for(int i = 0; i < GUI_S.Count; i++)
		{
			GUI_SA.Add(GUI_S[i].contentOffset);
		}
		
		// Screen diagonal, used to scale fonts.
		Pitagoras = Mathf.Sqrt((PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w")) + (PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h")));
		
		for(int i = 0; i < GUI_R.Count; i++)
		{
			// Maps a reference coordinate to the saved screen. For x = 427 at width 1708, wynik.x
			// = 854/427 = 2 and wartosc.x = 1708/2 = 854.
			wynik.x = (854/GUI_R[i].x);
			wynik.y = (480/GUI_R[i].y);
			wynik.width = (854/GUI_R[i].width);
			wynik.height = (480/GUI_R[i].height);
			
			wartosc.x = (PlayerPrefs.GetFloat("Screen.w"))/(wynik.x);
			wartosc.y = (PlayerPrefs.GetFloat("Screen.h"))/(wynik.y);
			wartosc.width = (PlayerPrefs.GetFloat("Screen.w"))/(wynik.width);
			wartosc.height = (PlayerPrefs.GetFloat("Screen.h"))/(wynik.height);
			
			GUI_R[i] = wartosc;
			
			GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
		}
		
		for(int i = 0; i < GUI_S.Count; i++)
		{
			// Font size grows with the diagonal against a fixed constant; size 20 on a diagonal
			// twice that constant becomes 40.
			textScale = ((GUI_S_Size[i] * Pitagoras)/979.6509f);
			
			GUI_S[i].fontSize = (int)textScale;
		}
		
		for(int i = 0; i < GUI_R.Count; i++)
		{
			GUI_RS.Add(GUI_R[i]);
		}
		
		for(int i = 0; i < GUI_S.Count; i++)
		{
			Vector2 wrt = new Vector2((GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w")) / 854, (GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h")) / 480);
			
			GUI_S[i].contentOffset = wrt;
		}
		
		// Negative values push the label right when subtracted in SGUI, e.g. by 140 at the
		// reference width.
		this.BractwoW = new Vector2((-140) * PlayerPrefs.GetFloat("Screen.w") / 854, 0);
		this.Sklep = new Vector2((-365) * PlayerPrefs.GetFloat("Screen.w") / 854, 0);
		
		time = 0.2f;
	}
	
	void Update () 
	{
		if(guiBack.Miasto == true || ToCity == true || ToBiuro == true)
		{
			if(ToCity)
			{
				toCity();
			}
			
			if(ToBiuro)
			{
				toBiuro();
			}
			
			if(ON)
			{
				AnimText();
			}
			
			if(guiBack.Miasto)
			{
				// Scrolls the background layer at 15 units per second and wraps to 0 once it
				// passes the screen width.
				przesun1 = przesun1 + (15 * Time.deltaTime);
			}
			if(przesun1 > 856 * PlayerPrefs.GetFloat("Screen.w") / 856)
			{
				przesun1 = 0;
			}
		}
	}
	
	public void SGUI()
	{
		GUI.backgroundColor = GUI_C[0];
		GUI.Box(GUI_R[0], "", GUI_S[0]);
		
		GUI.backgroundColor = GUI_C[2];
		GUI.Box(new Rect(GUI_R[2].x - przesun1, GUI_R[2].y, GUI_R[2].width, GUI_R[2].height), "", GUI_S[2]);
		
		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1], "", GUI_S[1]);
		GUI.backgroundColor = GUI_C[3];
		if(IDWybor == "1")
		{
			GUI.Box(GUI_R[3], LG_Script.TextString[516], GUI_S[3]);
		}else if(IDWybor == "2")
		{
			// Subtracting the stored offset moves this label to the second location.
			GUI.Box(new Rect(GUI_R[3].x - BractwoW.x, GUI_R[3].y - BractwoW.y, GUI_R[3].width, GUI_R[3].height), LG_Script.TextString[517], GUI_S[3]);
		}else if(IDWybor == "3")
		{
			GUI.Box(new Rect(GUI_R[3].x - Sklep.x, GUI_R[3].y - Sklep.y, GUI_R[3].width, GUI_R[3].height), LG_Script.TextString[518], GUI_S[3]);
		}
		
		GUI.backgroundColor = GUI_C[4];
		if(GUI.Button(GUI_R[4], ""))
		{
			// Clicks count only when both overlays are fully transparent. A first click selects
			// and starts the label animation; clicking the already selected choice triggers its
			// action.
			if(bractwoW.GUI_C[2].a <= 0)
			{
				if(sklep.GUI_C[1].a <= 0)
				{
					if(IDWybor == "1")
					{
						ToBiuro = true;
					}
				
					ON = true;
				
					IDWybor = "1";
				}
			}
		}
		GUI.backgroundColor = GUI_C[5];
		if(GUI.Button(GUI_R[5], ""))
		{
			if(bractwoW.GUI_C[2].a <= 0)
			{
				if(sklep.GUI_C[1].a <= 0)
				{
					if(IDWybor == "2")
					{
						bractwoW.AnimOn = true;
					}
				
					ON = true;
			
					IDWybor = "2";
				}
			}
		}
		GUI.backgroundColor = GUI_C[6];
		if(GUI.Button(GUI_R[6], ""))
		{
			if(bractwoW.GUI_C[2].a <= 0)
			{
				if(sklep.GUI_C[1].a <= 0)
				{
					if(IDWybor == "3")
					{
						sklep.AnimOn = true;
					}
				
					ON = true;
			
					IDWybor = "3";
				}
			}
		}
	}
	
	private void AnimText()
	{
		// Offsets are applied to GUI_RS, so the label doesn't drift over time.
		GUI_R[3] = new Rect(GUI_RS[3].x + AnimacjaTextu[ID].x, GUI_RS[3].y + AnimacjaTextu[ID].y, GUI_RS[3].width, GUI_RS[3].height);
		
		time = time - 1 * Time.deltaTime;
		if(time <= 0)
		{
			ID++;
			
			time = 0.2f;
			
			if(AnimacjaTextu.Count <= ID)
				ID = 0;
		}
	}
	
	private void toCity()
	{
		if(etapExit == 0)
		{
			// Fades the shared overlay to opaque at 5 alpha per second (about 0.2 s). The screen
			// switches while it is opaque, then it fades back out.
			guiBack.GUI_C[7] = guiBack.GUI_C[7] + new Color(0,0,0,5 * Time.deltaTime);
			
			if(guiBack.GUI_C[7].a > 1)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1);
				
				etapExit = 1;
			}
		}else if(etapExit == 1)
		{
			// Red spans the full range; green and blue are limited, e.g. green between 0.51 and
			// 0.82.
			float r = Random.Range(000.0f/255.0f, 255.0f/255.0f);
			float g = Random.Range(0.51f, 0.82f);
			float b = Random.Range(0.39f, 0.66f);
			
			GUI_C[1] = new Color(r, g, b, 1);
			
			guiBack.guiVideo.offAll = true;
			
			guiBack.Miasto = true;

			etapExit = 2;
		}else if(etapExit == 2)
		{
			guiBack.GUI_C[7] = guiBack.GUI_C[7] - new Color(0,0,0,5 * Time.deltaTime);
			
			if(guiBack.GUI_C[7].a < 0)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
				
				etapExit = 0;
				
				ToCity = false;
			}
		}
	}
	
	private void toBiuro()
	{
		if(etapExit == 0)
		{
			guiBack.GUI_C[7] = guiBack.GUI_C[7] + new Color(0,0,0,5 * Time.deltaTime);
			
			if(guiBack.GUI_C[7].a > 1)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1);
				
				etapExit = 1;
			}
		}else if(etapExit == 1)
		{
			// Clears the selection and label animation so the next city visit starts fresh.
			IDWybor = "0";
			ID = 0;
			ON = false;
			
			guiBack.guiVideo.offAll = false;
				
			guiBack.Miasto = false;

			etapExit = 2;
		}else if(etapExit == 2)
		{
			guiBack.GUI_C[7] = guiBack.GUI_C[7] - new Color(0,0,0,5 * Time.deltaTime);
			
			if(guiBack.GUI_C[7].a < 0)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
				
				etapExit = 0;
				
				ToBiuro = false;
			}
		}
	}
}
