/*
 * Plays the menu's opening animation while Anim.anim is set. It records the base rects of elements
 * 1, 2 and 0 once, fades in text styles 4 to 7 and 27 and colours 8 and 9, and shifts rect 2 by up
 * to speed2. It also moves rects 1 and 0 up by up to speed3 and speed4, driven by two values that
 * decay toward zero. Once the first decaying value is below speed4, it fades colour 0 in and sets
 * Anim.MenuOn. When colour 0 is opaque and the second value is under 0.6, it clears Anim.anim and
 * pins every faded element to its final alpha.
 */
using UnityEngine;
using System.Collections.Generic;

public class Animation_Menu : MonoBehaviour {

	public Menu Anim;
	public List<Rect> GUI_R_A;
	
	public float speed;
	public float przesunAnim1;
	public float przesunAnim2;
	public float przesunAnim3;
	private int raz;
	public int etap;
	
	private float speed2;//140
	private float speed3;//90
	private float speed4;//70
	
	private float speed5;
	private float speed6;
	private float speed7;
	private float speed8;
	
	void Start() 
	{
		// Switching enabled off and on runs the Menu component's OnDisable and OnEnable, if it
		// defines them.
		Anim.enabled = false;
		Anim.enabled = true;
		
		speed = 500f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		
		// These start equal to speed3 and speed4, so rects 1 and 0 begin exactly at their recorded
		// positions.
		przesunAnim2 = 90f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		przesunAnim3 = 70f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		
		speed2 = 140f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed3 = 90f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed4 = 70f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		
		speed5 = 5f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed6 = 6f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed7 = 8f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed8 = 4f*PlayerPrefs.GetFloat("Screen.h") / 480f;
	}
	
	void Update () 
	{
		if (Anim.anim)
		{
			AnimStart();
			
			if (etap == 0)
			{
				Anim.GUI_S[4].normal.textColor += new Color (0, 0, 0, speed8 * Time.deltaTime);
				Anim.GUI_S[5].normal.textColor += new Color (0, 0, 0, speed8 * Time.deltaTime);
				Anim.GUI_S[6].normal.textColor += new Color (0, 0, 0, speed8 * Time.deltaTime);
				Anim.GUI_S[7].normal.textColor += new Color (0, 0, 0, speed8 * Time.deltaTime);
				Anim.GUI_S[27].normal.textColor += new Color (0, 0, 0, speed8 * Time.deltaTime);
				
				
				// Colour 8 stops rising once it is above 0.39215687, the value it is pinned to at
				// the end. Colour 9 has no cap here.
				if (Anim.GUI_C[8].a <= 0.39215687f) 
				{
					Anim.GUI_C[8] += new Color (0, 0, 0, 1.5f * Time.deltaTime);
				}
				Anim.GUI_C[9] += new Color (0, 0, 0, speed8 * Time.deltaTime);
				
				
				przesunAnim1 += speed * Time.deltaTime;
				// At Screen.h 480, rect 2 moves 500 per second, so it reaches the 140 limit after
				// 0.28 s.
				if (przesunAnim1 >= speed2) 
				{
					przesunAnim1 = speed2;
				}
				Anim.GUI_R[2] = new Rect (GUI_R_A[1].x, GUI_R_A[1].y + przesunAnim1, GUI_R_A[1].width, GUI_R_A[1].height);
				
				// Each frame removes a share of przesunAnim2, so rect 1's offset, speed3 -
				// przesunAnim2, grows quickly at first and then slowly toward speed3.
				przesunAnim2 -= przesunAnim2 * speed7 * Time.deltaTime;
				Anim.GUI_R[1] = new Rect (GUI_R_A[0].x, GUI_R_A[0].y - (speed3 - przesunAnim2), GUI_R_A[0].width, GUI_R_A[0].height);
				if (przesunAnim2 >= speed3) 
				{
					przesunAnim2 = speed3;
				}
				
				przesunAnim3 -= przesunAnim3 * speed6 * Time.deltaTime;
				Anim.GUI_R[0] = new Rect (GUI_R_A[2].x, GUI_R_A[2].y - (speed4 - przesunAnim3), GUI_R_A[2].width, GUI_R_A[2].height);
				if (przesunAnim3 >= speed4) 
				{
					przesunAnim3 = speed4;
				}
				
				// At Screen.h 480, przesunAnim2 starts at 90 and decays at 8 per second, so it
				// falls below 70 after about 0.03 s. Colour 0 therefore starts fading in almost at
				// once.
				if (przesunAnim2 < speed4)
				{
					if (Anim.GUI_C[0].a < 1)
					{
						Anim.MenuOn = true;
						Anim.GUI_C[0] += new Color (0, 0, 0, speed5 * Time.deltaTime);
					}
					else 
					{
						Anim.GUI_C[0] = new Color (Anim.GUI_C[0].r, Anim.GUI_C[0].g ,Anim.GUI_C[0].b, 1);
						// At 480, przesunAnim3 decays from 70 at 6 per second and falls under 0.6
						// after about 0.8 s. Colour 0 needs only 0.2 s to go from zero to full, so
						// this condition normally decides when the animation ends.
						if (przesunAnim3 < 0.6f)
						{
							Anim.anim = false;
							
							// Setting exact alphas removes the overshoot left by the per-frame
							// additions.
							int dc = 4;
							Anim.GUI_S[dc].normal.textColor = new Color (Anim.GUI_S[dc].normal.textColor.r, Anim.GUI_S[dc].normal.textColor.g ,Anim.GUI_S[dc].normal.textColor.b , 1);
							dc = 5;
							Anim.GUI_S[dc].normal.textColor = new Color (Anim.GUI_S[dc].normal.textColor.r, Anim.GUI_S[dc].normal.textColor.g ,Anim.GUI_S[dc].normal.textColor.b , 1);
							dc = 6;
							Anim.GUI_S[dc].normal.textColor = new Color (Anim.GUI_S[dc].normal.textColor.r, Anim.GUI_S[dc].normal.textColor.g ,Anim.GUI_S[dc].normal.textColor.b , 1);
							dc = 7;
							Anim.GUI_S[dc].normal.textColor = new Color (Anim.GUI_S[dc].normal.textColor.r, Anim.GUI_S[dc].normal.textColor.g ,Anim.GUI_S[dc].normal.textColor.b , 1);
							dc = 27;
							Anim.GUI_S[dc].normal.textColor = new Color (Anim.GUI_S[dc].normal.textColor.r, Anim.GUI_S[dc].normal.textColor.g ,Anim.GUI_S[dc].normal.textColor.b , 1);
							
							dc = 8;
							Anim.GUI_C[dc] = new Color (Anim.GUI_C[dc].r, Anim.GUI_C[dc].g ,Anim.GUI_C[dc].b , 0.39215687f);
							dc = 9;
							Anim.GUI_C[dc] = new Color (Anim.GUI_C[dc].r, Anim.GUI_C[dc].g ,Anim.GUI_C[dc].b , 1);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Slots 0, 1 and 2 hold rects 1, 2 and 0, which is how Update indexes GUI_R_A.
	/// </summary>
	void AnimStart()
	{
		if (raz == 0)
		{
			GUI_R_A.Add(Anim.GUI_RS[1]);
			GUI_R_A.Add(Anim.GUI_RS[2]);
			GUI_R_A.Add(Anim.GUI_RS[0]);
			
			raz = 1;
		}
	}
}
