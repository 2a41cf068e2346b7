/*
 * Shows a sliding notification panel built from immediate-mode GUI boxes, and for some
 * notifications changes the subscriber count held by downB. Start scales rectangles, font sizes
 * and content offsets authored for an 854x480 layout to the size stored in PlayerPrefs under
 * "Screen.w" and "Screen.h". It keeps the scaled rects in GUI_RS as rest positions and parks GUI_R
 * off to the right. Update runs one notification at a time through przesunEtap: 0 chooses its
 * content, 1 slides it in, 2 waits then drifts and fades it, and 3 restores it and clears NewInfo
 * so the next item counted in kolejka can start. SGUI draws the panel while NewInfo is set and
 * uses GUI calls that belong in an OnGUI pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class Powiadomienia : MonoBehaviour 
{
	public GUIBack downB;
	
	public CP_NewList cp_NewList;
	public CentrumPowiadomien cp;
	
	/// <summary>
	/// GUI_R holds the live, animated rects and GUI_RS (filled in Start) holds their scaled rest
	/// positions, so the two lists line up by index.
	/// </summary>
	public List<Rect> GUI_R = new List<Rect>();
	public List<Rect> GUI_RS = new List<Rect>();
	public List<GUIStyle> GUI_S = new List<GUIStyle>();
	/// <summary>
	/// GUI_S_Size and GUI_SA keep each style's authored font size and content offset, captured in
	/// Start before the styles are rescaled.
	/// </summary>
	public List<int> GUI_S_Size = new List<int>();
	public List<Vector2> GUI_SA = new List<Vector2>();
	public List<Color> GUI_C = new List<Color>();
	
	public List<BazaYoutuberow> Baza_youtuberow = new List<BazaYoutuberow>();
	
	public int suby;
	public string Uzytkownik;
	public bool like;
	
	public bool Wiadomosc;
	
	public float przesunX;
	public float przesunY;
	public bool NewInfo;
	public int przesunEtap;
	public float time;
	
	/// <summary>
	/// Multiplier applied to every computed subscriber change; 1 leaves the change as computed, and
	/// the result is truncated to an int.
	/// </summary>
	public float wiecejWidzow_BractwoW = 1.0f; 
	
	private GameObject LG;
	private Languages LG_Script;
		
	public Rect wartosc;
	public Rect wynik;
	public float Pitagoras;
	public float textScale;
	public float speed1;
	public int kolejka;
	public int los;
	/// <summary>
	/// Subtracted from the loss threshold of 40 in Update, so larger values make a loss rarer.
	/// </summary>
	public float wiekszaSzansa_BractwoW;
	
	void Start ()
	{	
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		// Start offset for the slide-in: 410 reference units scaled to the stored width. It is
		// negative so that x - przesunX pushes the panel right; at a width of 1708 it is -820.
		speed1 = -410 * PlayerPrefs.GetFloat("Screen.w") / 854;
		przesunX = speed1;
		
		// These captures must run before the loops below overwrite fontSize and contentOffset.
		for(int w=0; w<GUI_S.Count; w++)
		{
			GUI_S_Size.Add(GUI_S[w].fontSize);
		}
	
		for(int q=0; q<GUI_S.Count; q++)
		{
			GUI_SA.Add(GUI_S[q].contentOffset);
		}

		// Diagonal of the stored layout size, used to scale fonts; the 979.6509 below is the
		// diagonal of 854x480.
		Pitagoras = Mathf.Sqrt((PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w"))+(PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h")));
	
		for (int k=0; k < GUI_R.Count; k++) 
		{
			// Each component becomes value * size / reference: x = 427 with a stored width of 1280
			// gives wynik.x = 2 and wartosc.x = 640. A zero component gives an infinite divisor
			// and stays zero. The stored przesunPosition offset is then added to place the layout
			// inside the fitted area.
			wynik.x=854/GUI_R[k].x;
			wynik.y=480/GUI_R[k].y;
			wynik.width=854/GUI_R[k].width;
			wynik.height=480/GUI_R[k].height;
			wartosc.x=PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y=PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width=PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height=PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			GUI_R[k]=wartosc;
			GUI_R[k]=new Rect(GUI_R[k].x+PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[k].y+PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[k].width,GUI_R[k].height);
		}
		
		for (int d=0; d < GUI_S.Count; d++) 
		{
			// Font size scales with the diagonal, so 20 at the reference diagonal becomes 40 at
			// 1708x960 (diagonal about 1959.3); the cast truncates.
			textScale=(GUI_S_Size[d]*Pitagoras)/979.6509f;
			GUI_S[d].fontSize=(int)textScale;
		}
		
		for (int n=0; n < GUI_R.Count; n++) 
		{
			// Rest positions are copied only after scaling and offsetting, so every later
			// placement is relative to them.
			GUI_RS.Add(GUI_R[n]);
		}
		
		for(int u=0; u<GUI_S.Count; u++)
		{
			// Offsets use the authored values from GUI_SA scaled per axis, e.g. (10, 5) becomes
			// (20, 10) at 1708x960.
			Vector2 skalaV2 = new Vector2(GUI_SA[u].x*PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[u].y*PlayerPrefs.GetFloat("Screen.h")/480);
			GUI_S[u].contentOffset = skalaV2;
		}
			
		for (int s=0; s < GUI_R.Count; s++) 
		{
			// Start hidden to the right and 2 units lower, the same placement that stage 3
			// restores.
			GUI_R[s]=new Rect(GUI_RS[s].x - przesunX, GUI_RS[s].y+2, GUI_RS[s].width, GUI_RS[s].height);
		}		
	}
	
	void Update ()
	{
		// Starts one queued notification when none is showing; each pass through the stages uses
		// up one kolejka count.
		if(kolejka > 0 && !NewInfo == true)
		{
			kolejka--;
			NewInfo = true;
		}
		
		if(NewInfo == true)
		{
			if(przesunEtap == 0)
			{
				if(Wiadomosc == false)
				{
					// Random.Range with integers excludes the upper bound, so the entry is picked
					// from index 1 upward. Index 0 is left for message notifications, and the list
					// needs at least two entries.
					int uzytkownik = Random.Range(1, Baza_youtuberow.Count);
						uzytkownik = Random.Range(1, Baza_youtuberow.Count);
						uzytkownik = Random.Range(1, Baza_youtuberow.Count);
						uzytkownik = Random.Range(1, Baza_youtuberow.Count);

					GUI_S[1].normal.background = Baza_youtuberow[uzytkownik].ikona;
					Uzytkownik = Baza_youtuberow[uzytkownik].nazwa;
					
					// One draw in three shows a subscriber change. The other two go straight to
					// stage 3, which resets the panel without sliding it in.
					los = Random.Range(0, 3);
					
					if(los == 0)
					{
						// A loss happens if the 0..100 roll is below 40 - wiekszaSzansa_BractwoW:
						// 40 of 101 rolls with a bonus of 0, and none once the bonus reaches 40.
						los = Random.Range(0, 101);
						
						if(los < 40-wiekszaSzansa_BractwoW)
						{		
							like = false;
							
							// A loss is 5% to 7.5% of current subscribers, truncated, then divided
							// by a factor that rises with the count. Example: 2000 subscribers and
							// a roll of 120 fall in the 1000-10000 tier, and 120 / 1.6 = 75, so 75
							// are removed with the default multiplier. A negative count matches no
							// tier and takes the last divisor.
							float sub = (int)Random.Range(downB.suby*0.05f, downB.suby*0.075f);		
							
							if(downB.suby >= 0 && downB.suby <= 400)
							{
								sub = sub / 1.2f;
							}
							else if(downB.suby > 400 && downB.suby <= 1000)
							{
								sub = sub / 1.4f;
							}
							else if(downB.suby > 1000 && downB.suby <= 10000)
							{
								sub = sub / 1.6f;
							}
							else if(downB.suby > 10000 && downB.suby <= 50000)
							{
								sub = sub / 1.8f;
							}
							else if(downB.suby > 50000 && downB.suby <= 125000)
							{
								sub = sub / 2.0f;
							}
							else if(downB.suby > 125000 && downB.suby <= 500000)
							{
								sub = sub / 2.2f;
							}
							else if(downB.suby > 500000 && downB.suby <= 1000000)
							{
								sub = sub / 2.4f;
							}
							else
							{
								sub = sub / 2.8f;
							}
							
							suby = (int)sub;
							
							suby = (int)(suby * wiecejWidzow_BractwoW);
							
							downB.suby = downB.suby - suby;
							
							// The change is reported to the notification list, and cp.NewList
							// counts it before the slide-in begins.
							cp_NewList.Powiadomienie(Uzytkownik, GUI_S[1].normal.background, like, suby);
							
							cp.NewList++;
							
							przesunEtap = 1;
						}
						else 
						{
							like = true;
							
							// Gains use 4% to 7% with the same tier divisors, e.g. 1000
							// subscribers and a roll of 56 give 56 / 1.4 = 40.
							float sub = (int)Random.Range(downB.suby*0.04f, downB.suby*0.07f);
							
							if(downB.suby >= 0 && downB.suby <= 400)
							{
								sub = sub / 1.2f;
							}
							else if(downB.suby > 400 && downB.suby <= 1000)
							{
								sub = sub / 1.4f;
							}
							else if(downB.suby > 1000 && downB.suby <= 10000)
							{
								sub = sub / 1.6f;
							}
							else if(downB.suby > 10000 && downB.suby <= 50000)
							{
								sub = sub / 1.8f;
							}
							else if(downB.suby > 50000 && downB.suby <= 125000)
							{
								sub = sub / 2.0f;
							}
							else if(downB.suby > 125000 && downB.suby <= 500000)
							{
								sub = sub / 2.2f;
							}
							else if(downB.suby > 500000 && downB.suby <= 1000000)
							{
								sub = sub / 2.4f;
							}
							else
							{
								sub = sub / 2.8f;
							}
							
							suby = (int)sub;
							
							suby = (int)(suby * wiecejWidzow_BractwoW);
							
							downB.suby = downB.suby + suby;
							
							cp_NewList.Powiadomienie(Uzytkownik, GUI_S[1].normal.background, like, suby);
							
							cp.NewList++;
							
							przesunEtap = 1;
						}	
					}
					else
					{
						przesunEtap = 3;
					}
				}
				else
				{
					// Message notifications skip the subscriber change and show the icon of entry
					// 0.
					cp.NewList++;
					
					GUI_S[1].normal.background = Baza_youtuberow[0].ikona;
					
					przesunEtap = 1;
				}
			}
			else
			{
				if(przesunEtap == 1)
				{
					// Each frame multiplies the offset by (1 - 9 * deltaTime), an exponential ease
					// toward zero: at deltaTime 0.02, -410 becomes -336.2. It never reaches zero,
					// so the clamp below ends the slide.
					przesunX = przesunX + przesunX*-9*Time.deltaTime;
					
					for(int i=0; i<GUI_R.Count; i++)
					{
						GUI_R[i]=new Rect(GUI_RS[i].x - przesunX, GUI_RS[i].y+2, GUI_RS[i].width, GUI_RS[i].height);
					}
					
					// Any value above -2 is pinned to -2, including one that passed zero on a long
					// frame, and the rects are placed once more at that final spot.
					if(przesunX > -2)
					{
						przesunX = -2;
						
						for(int i=0; i<GUI_R.Count; i++)
						{
							GUI_R[i]=new Rect(GUI_RS[i].x - przesunX, GUI_RS[i].y+2, GUI_RS[i].width, GUI_RS[i].height);
						}
						przesunEtap = 2;
					}
				}
				else
				{
					if(przesunEtap == 2)
					{
						// Stage 2 first holds the panel for time seconds, which is 1.8 after each
						// reset.
						time = time - 1 * Time.deltaTime;
						
						if(time < 0)
						{
							// przesunY grows by the factor (1 + 5 * deltaTime) each frame, so the
							// panel accelerates downward from its rest y.
							przesunY = przesunY + przesunY * 5 * Time.deltaTime;
						
							for(int j=0; j<GUI_R.Count; j++)
							{
								GUI_R[j]=new Rect(GUI_RS[j].x - przesunX, GUI_RS[j].y+przesunY, GUI_RS[j].width, GUI_RS[j].height);
							}
				
							// Alpha drops by 1.2 per second, so a fully opaque panel fades out in
							// about 0.83 seconds; on the last frame alphas go negative.
							GUI_C[0] = GUI_C[0] - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_C[1] = GUI_C[1] - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_C[2] = GUI_C[2] - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_C[3] = GUI_C[3] - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_C[4] = GUI_C[4] - new Color(0,0,0,1.2f*Time.deltaTime);
							
							GUI_S[2].normal.textColor = GUI_S[2].normal.textColor - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[4].normal.textColor = GUI_S[4].normal.textColor - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[5].normal.textColor = GUI_S[5].normal.textColor - new Color(0,0,0,1.2f*Time.deltaTime);
							
							GUI_S[7].normal.textColor = GUI_S[7].normal.textColor - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[8].normal.textColor = GUI_S[8].normal.textColor - new Color(0,0,0,1.2f*Time.deltaTime);
							GUI_S[9].normal.textColor = GUI_S[9].normal.textColor - new Color(0,0,0,1.2f*Time.deltaTime);
			
							// Only style 5's text alpha ends the fade, so the other colours are
							// expected to start from the same alpha.
							if(GUI_S[5].normal.textColor.a < 0)
							{
								przesunEtap = 3;
							}
						}
					}
					else
					{
						if(przesunEtap == 3)
						{
							// Stage 3 restores full alpha, returns the panel to its hidden start
							// position and resets przesunY and the hold time, so the next
							// notification starts from the same state.
							GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 1);
							GUI_C[1] = new Color(GUI_C[1].r, GUI_C[1].g, GUI_C[1].b, 1);
							GUI_C[2] = new Color(GUI_C[2].r, GUI_C[2].g, GUI_C[2].b, 1);
							GUI_C[3] = new Color(GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, 1);
							GUI_C[4] = new Color(GUI_C[4].r, GUI_C[4].g, GUI_C[4].b, 1);
							
							GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r, GUI_S[2].normal.textColor.g, GUI_S[2].normal.textColor.b, 1);
							GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r, GUI_S[4].normal.textColor.g, GUI_S[4].normal.textColor.b, 1);
							GUI_S[5].normal.textColor = new Color(GUI_S[5].normal.textColor.r, GUI_S[5].normal.textColor.g, GUI_S[5].normal.textColor.b, 1);
							
							GUI_S[7].normal.textColor = new Color(GUI_S[7].normal.textColor.r, GUI_S[7].normal.textColor.g, GUI_S[7].normal.textColor.b, 1);
							GUI_S[8].normal.textColor = new Color(GUI_S[8].normal.textColor.r, GUI_S[8].normal.textColor.g, GUI_S[8].normal.textColor.b, 1);
							GUI_S[9].normal.textColor = new Color(GUI_S[9].normal.textColor.r, GUI_S[9].normal.textColor.g, GUI_S[9].normal.textColor.b, 1);
							
							przesunX = speed1;
							przesunY = 2;
							time = 1.8f;
							
							for(int j=0; j<GUI_R.Count; j++)
							{
								GUI_R[j]=new Rect(GUI_RS[j].x - przesunX, GUI_RS[j].y+przesunY, GUI_RS[j].width, GUI_RS[j].height);
							}
							
							if(Wiadomosc == true)
							{
								Wiadomosc = false;
							}
							
							przesunEtap = 0;
							// Clearing NewInfo lets the kolejka check at the top of Update start
							// the next notification on a later frame.
							NewInfo = false;
						}
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// Draws the backdrop, icon box and three text lines for the current notification; the title
	/// and text lines differ between gain, loss and message. GUI.backgroundColor tints each box, so
	/// the fading GUI_C values fade the boxes too. Indexes up to GUI_R[7] and GUI_S[10] must exist.
	/// </summary>
	public void SGUI()
	{
		if(NewInfo == true)
		{
			if(Wiadomosc == false)
			{
				if(like == true)
				{
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[7],"",GUI_S[10]);
					
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[0],"",GUI_S[0]);
		
					GUI.backgroundColor = GUI_C[1];
					GUI.Box(GUI_R[1],"",GUI_S[1]);
					
					
					// The text lines stack below the title. The second is lowered by the title's
					// font size plus 3 reference units, and the third by both font sizes plus 4,
					// with the units scaled by height / 480.
					GUI.Box(GUI_R[0], LG_Script.TextString[72], GUI_S[7]);
					
					GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y+((3*PlayerPrefs.GetFloat("Screen.h")/480)+GUI_S[7].fontSize), GUI_R[0].width, GUI_R[0].height), LG_Script.TextString[66] + " " + Uzytkownik, GUI_S[8]);
					
					GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y+((4*PlayerPrefs.GetFloat("Screen.h")/480)+GUI_S[7].fontSize+GUI_S[8].fontSize), GUI_R[0].width, GUI_R[0].height), LG_Script.TextString[67] + suby + " " + LG_Script.TextString[69], GUI_S[8]);
				}
				else 
				{
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[7],"",GUI_S[10]);
					
					GUI.backgroundColor = GUI_C[0];
					GUI.Box(GUI_R[0],"",GUI_S[0]);
		
					GUI.backgroundColor = GUI_C[1];
					GUI.Box(GUI_R[1],"",GUI_S[1]);
					
					
					GUI.Box(GUI_R[0], LG_Script.TextString[73], GUI_S[7]);
					
					GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y+((3*PlayerPrefs.GetFloat("Screen.h")/480)+GUI_S[7].fontSize), GUI_R[0].width, GUI_R[0].height), LG_Script.TextString[66] + " " + Uzytkownik, GUI_S[8]);
					
					GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y+((4*PlayerPrefs.GetFloat("Screen.h")/480)+GUI_S[7].fontSize+GUI_S[8].fontSize), GUI_R[0].width, GUI_R[0].height), LG_Script.TextString[68] + suby + " " + LG_Script.TextString[69], GUI_S[8]);
				}
			}
			else 
			{
				GUI.backgroundColor = GUI_C[0];
				GUI.Box(GUI_R[7],"",GUI_S[10]);
				
				GUI.backgroundColor = GUI_C[0];
				GUI.Box(GUI_R[0],"",GUI_S[0]);

				GUI.backgroundColor = GUI_C[1];
				GUI.Box(GUI_R[1],"",GUI_S[1]);
				
				
				GUI.Box(GUI_R[0], LG_Script.TextString[65], GUI_S[7]);
				
				GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y+((3*PlayerPrefs.GetFloat("Screen.h")/480)+GUI_S[7].fontSize), GUI_R[0].width, GUI_R[0].height), LG_Script.TextString[70], GUI_S[8]);
				
				GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y+((4*PlayerPrefs.GetFloat("Screen.h")/480)+GUI_S[7].fontSize+GUI_S[8].fontSize), GUI_R[0].width, GUI_R[0].height), LG_Script.TextString[71], GUI_S[8]);
			}
		}
	}
}

/// <summary>
/// One entry a notification can show, with a display name and an icon; it is serializable so the
/// list can be filled in the inspector.
/// </summary>
[System.Serializable]
public class BazaYoutuberow
{
	public string nazwa;
	public Texture2D ikona;
	public Vector2 wplyw;

	public BazaYoutuberow()
	{
		
	}
}
