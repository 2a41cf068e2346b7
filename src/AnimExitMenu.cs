/*
 * While Anim.animExitMenu is set and 0.3 s have passed, it records rect 1 and colours 0 and 1
 * once, fades both colours to zero alpha and slides rect 1 up from the recorded position. When the
 * rect's y reaches speed3, it sets Anim.animStartNewGame and Anim.animVideo, sets menu to
 * "newgame" and clears its own flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimExitMenu : MonoBehaviour 
{
	public skalaMenu scale;
	public Menu Anim;
	
	public List<Color> GUI_C_A;
	public List<Rect> GUI_R_A;
	
	private int raz;
	
	public float time;
	public float przesun;
	private float speed1;
	private float speed2;
	private float speed3;
	
	void Start()
	{
		// These are scaled by the stored Screen.h over 480, so at 960 the slide runs at 1400 per
		// second and the end threshold is -450.
		speed1 = 700f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed2 = 3f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed3 = -225f * PlayerPrefs.GetFloat("Screen.h")/480f;
	}
	
	void Update ()
	{
		if (Anim.animExitMenu)
		{
			time += 1 * Time.deltaTime;
			if (time > 0.3f)
			{
				AnimStart();
				
				przesun += speed1*Time.deltaTime;
				
				if (Anim.GUI_C[0].a > 0)
				{
					Anim.GUI_C[0] -= new Color (0, 0, 0, speed2*Time.deltaTime);
				}
				else 
				{
					Anim.GUI_C[0] = new Color (Anim.GUI_C[0].r, Anim.GUI_C[0].g ,Anim.GUI_C[0].b , 0);
				}
				
				if (Anim.GUI_C[1].a > 0)
				{
					Anim.GUI_C[1] -= new Color (0, 0, 0, speed2*Time.deltaTime);
				}
				else 
				{
					Anim.GUI_C[1] = new Color (Anim.GUI_C[1].r, Anim.GUI_C[1].g ,Anim.GUI_C[1].b , 0);
				}
			}			
			
			// Before the 0.3 s delay the list is still empty, so rect 1 stays where it is.
			if (GUI_R_A.Count != 0)
			{
				Anim.GUI_R[1] = new Rect (GUI_R_A[0].x, GUI_R_A[0].y - przesun, GUI_R_A[0].width,GUI_R_A[0].height);
			}
			
			if (Anim.GUI_R[1].y <= speed3)
			{
				Anim.animStartNewGame = true;
				Anim.menu = "newgame";
				
				Anim.animVideo = true;
				Anim.animExitMenu = false;
			}
		}
	}
	
	void AnimStart()
	{
		if (raz == 0)
		{
			GUI_R_A.Add(Anim.GUI_R[1]);
			GUI_C_A.Add(Anim.GUI_C[0]);
			GUI_C_A.Add(Anim.GUI_C[1]);
			
			raz = 1;
		}
	}
}
