/*
 * While Anim.animStartNewGame is set, it records rect 14 once and then moves it with an offset
 * whose speed keeps growing more negative, so the rect's y grows faster each frame. When the
 * offset reaches speed2 it is pinned there and the flag is cleared. In the same frames it fades in
 * colours 2, 3, 6 and 7 and text styles 8, 9 and 10. Colour 2 is capped at 0.8 alpha and the rest
 * at 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationNewGame : MonoBehaviour 
{
	public skalaMenu scale;
	public Menu Anim;
	
	public List<Rect> GUI_R_A;
	
	public float speed;
	public float przesun;
	private int raz;
	
	private float speed1;
	private float speed2;
	private float speed3;
	private float speed4;
	
	void Start() 
	{
		// At Screen.h 480 the offset is -1000·t² after t seconds, so it reaches -300 after about
		// 0.55 s. Alpha rates of 4 and 5 per second bring a fade from zero to full in 0.25 s or
		// less, so the fades finish well before the drop does.
		speed1 = 2000 * PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed2 = -300f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed3 = 4f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed4 = 5f*PlayerPrefs.GetFloat("Screen.h") / 480f;
	}
	
	void Update () 
	{
		if (Anim.animStartNewGame)
		{
			AnimStart();
			
			speed -= speed1 * Time.deltaTime;
			przesun += speed * Time.deltaTime;
			
			Anim.GUI_R[14] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesun , GUI_R_A[0].width, GUI_R_A[0].height);
			
			// The offset is clamped and the rect placed again so the final frame does not
			// overshoot the end position.
			if (przesun < speed2)
			{
				przesun = speed2;
				Anim.GUI_R[14] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesun , GUI_R_A[0].width, GUI_R_A[0].height);
				Anim.animStartNewGame = false;
			}
			
			// These fades run only while the flag is set, so they stop wherever they are once the
			// drop ends.
			if (Anim.GUI_C[2].a < 0.8f)
			{
				Anim.GUI_C[2] += new Color (0, 0, 0, speed3*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_C[2] = new Color (Anim.GUI_C[2].r, Anim.GUI_C[2].g ,Anim.GUI_C[2].b , 0.8f);
			}
			
			
			if (Anim.GUI_C[3].a < 1)
			{
				Anim.GUI_C[3] += new Color (0, 0, 0, speed4*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_C[3] = new Color (Anim.GUI_C[3].r, Anim.GUI_C[3].g ,Anim.GUI_C[3].b , 1);
			}
			
			if (Anim.GUI_C[6].a < 1)
			{
				Anim.GUI_C[6] += new Color (0, 0, 0, speed3*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_C[6] = new Color (Anim.GUI_C[6].r, Anim.GUI_C[6].g ,Anim.GUI_C[6].b , 1);
			}
			
			
			if (Anim.GUI_C[7].a < 1)
			{
				Anim.GUI_C[7] += new Color (0, 0, 0, speed3*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_C[7] = new Color (Anim.GUI_C[7].r, Anim.GUI_C[7].g ,Anim.GUI_C[7].b , 1);
			}
			
			if (Anim.GUI_S[10].normal.textColor.a < 1)
			{
				Anim.GUI_S[10].normal.textColor += new Color (0, 0, 0, speed4*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_S[10].normal.textColor = new Color (Anim.GUI_S[10].normal.textColor.r, Anim.GUI_S[10].normal.textColor.g ,Anim.GUI_S[10].normal.textColor.b , 1);
			}
			if (Anim.GUI_S[10].active.textColor.a < 1)
			{
				Anim.GUI_S[10].active.textColor += new Color (0, 0, 0, speed4*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_S[10].active.textColor = new Color (Anim.GUI_S[10].active.textColor.r, Anim.GUI_S[10].active.textColor.g ,Anim.GUI_S[10].active.textColor.b , 1);
			}
			
			if (Anim.GUI_S[9].normal.textColor.a < 1)
			{
				Anim.GUI_S[9].normal.textColor += new Color (0, 0, 0, speed4*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_S[9].normal.textColor = new Color (Anim.GUI_S[9].normal.textColor.r, Anim.GUI_S[9].normal.textColor.g ,Anim.GUI_S[9].normal.textColor.b , 1);
			}
			
			if (Anim.GUI_S[8].normal.textColor.a < 1)
			{
				Anim.GUI_S[8].normal.textColor += new Color (0, 0, 0, speed4*Time.deltaTime);
			}
			else 
			{
				Anim.GUI_S[8].normal.textColor = new Color (Anim.GUI_S[8].normal.textColor.r, Anim.GUI_S[8].normal.textColor.g ,Anim.GUI_S[8].normal.textColor.b , 1);
			}
		}
	}
	
	/// <summary>
	/// Records rect 14 as it stands on the first active frame. raz is never reset in this class, so
	/// later runs reuse that first record.
	/// </summary>
	void AnimStart()
	{
		if (raz == 0)
		{
			GUI_R_A.Add(Anim.GUI_R[14]);
			
			raz = 1;
		}
	}
}
