/*
 * Animates the press of one menu button, chosen by przycisk from 1 to 4, which picks rect and
 * style index przycisk + 3. While Anim.animButton is set and Anim.button equals przycisk, it
 * records the button's base rect once. In etap 0 it speeds up the offset, and in etap 1 it slows
 * the offset and reverses it, while fading text styles 4 to 7 and 27 and colours 8 and 9. When the
 * offset falls to speed3, it zeroes those alphas, resets all its own state and clears
 * Anim.animButton.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationButton1 : MonoBehaviour 
{
	
	public Menu Anim;

	public List<Rect> GUI_R_A;
	
	public int raz;
	
	public float time;
	public int przycisk;
	public float speed;
	public float przesunAnim;
	public float speed1;
	public float speed2;
	public float speed3;
	public float speed4;
	public float speed8;
	public int etap;
	
	void Start() 
	{
		// All values are scaled by Screen.h / 480. At 480 the speed climbs at 2500 per second
		// until it reaches 320, then drops at 3500 per second, and the press ends when the offset
		// reaches -210.
		speed1 = 2500 * PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed2 = 3500 * PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed3 = -210f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed4 = 320 * PlayerPrefs.GetFloat("Screen.h") / 480f;
		
		speed8 = 2.5f*PlayerPrefs.GetFloat("Screen.h") / 480f;
	}
	
	void Update () 
	{
		if (Anim.animButton)
		{
			if (Anim.button == przycisk)
			{
				AnimStart();
				time += 1 * Time.deltaTime;
				
				int a;
				if (etap == 0)
				{
					speed += speed1 * Time.deltaTime;
					
					a = 0;
					Anim.GUI_C[a] = new Color (Anim.GUI_C[a].r, Anim.GUI_C[a].g, Anim.GUI_C[a].b, 1);
					
					// Speed keeps falling in etap 1 until it is below zero, so the offset shrinks
					// again and carries the rect back past its base toward speed3.
					if (speed >= speed4)
					{	
						etap = 1;
					}
				}
				else if (etap == 1)
				{
					
					speed -= speed2 * Time.deltaTime;
					
					Anim.GUI_S[4].normal.textColor -= new Color (0f, 0f, 0f, speed8 * Time.deltaTime);
					Anim.GUI_S[5].normal.textColor -= new Color (0f, 0f, 0f, speed8 * Time.deltaTime);
					Anim.GUI_S[6].normal.textColor -= new Color (0f, 0f, 0f, speed8 * Time.deltaTime);
					Anim.GUI_S[7].normal.textColor -= new Color (0f, 0f, 0f, speed8 * Time.deltaTime);
					Anim.GUI_S[27].normal.textColor -= new Color (0f, 0f, 0f, speed8 * Time.deltaTime);
					
					Anim.GUI_C[8] -= new Color (0f, 0f, 0f, 1.5f * Time.deltaTime);
					Anim.GUI_C[9] -= new Color (0f, 0f, 0f, speed8 * Time.deltaTime);
				}
				
				
				// Only the rect for this button moves. A przycisk outside 1 to 4 moves nothing,
				// and AnimStart then stores no base rect.
				if (przycisk == 1)
					Anim.GUI_R[4] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - przesunAnim ,GUI_R_A[0].width ,GUI_R_A[0].height);
				else if (przycisk == 2)
					Anim.GUI_R[5] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - przesunAnim ,GUI_R_A[0].width ,GUI_R_A[0].height);
				else if (przycisk == 3)
					Anim.GUI_R[6] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - przesunAnim ,GUI_R_A[0].width ,GUI_R_A[0].height);
				else if (przycisk == 4)
					Anim.GUI_R[7] = new Rect(GUI_R_A[0].x,GUI_R_A[0].y - przesunAnim ,GUI_R_A[0].width ,GUI_R_A[0].height);
				
				// Alpha is forced to exactly zero because the per-frame fades in etap 1 do not
				// land on it.
				if (przesunAnim <= speed3)
				{
						a = 4;
						Anim.GUI_S[a].normal.textColor = new Color (Anim.GUI_S[a].normal.textColor.r, Anim.GUI_S[a].normal.textColor.g ,Anim.GUI_S[a].normal.textColor.b , 0f);
						a = 5;
						Anim.GUI_S[a].normal.textColor = new Color (Anim.GUI_S[a].normal.textColor.r, Anim.GUI_S[a].normal.textColor.g ,Anim.GUI_S[a].normal.textColor.b , 0f);
						a = 6;
						Anim.GUI_S[a].normal.textColor = new Color (Anim.GUI_S[a].normal.textColor.r, Anim.GUI_S[a].normal.textColor.g ,Anim.GUI_S[a].normal.textColor.b , 0f);
						a = 7;
						Anim.GUI_S[a].normal.textColor = new Color (Anim.GUI_S[a].normal.textColor.r, Anim.GUI_S[a].normal.textColor.g ,Anim.GUI_S[a].normal.textColor.b , 0f);
						a = 27;
						Anim.GUI_S[a].normal.textColor = new Color (Anim.GUI_S[a].normal.textColor.r, Anim.GUI_S[a].normal.textColor.g ,Anim.GUI_S[a].normal.textColor.b , 0f);
						
						
						a = 8;
						Anim.GUI_C[a] = new Color (Anim.GUI_C[a].r, Anim.GUI_C[a].g ,Anim.GUI_C[a].b , 0);
						a = 9;
						Anim.GUI_C[a] = new Color (Anim.GUI_C[a].r, Anim.GUI_C[a].g ,Anim.GUI_C[a].b , 0);
						
						

						
						time = 0;
						speed = 0f;
						przesunAnim = 0;
						etap = 0;
						// Clearing the stored rect and raz lets AnimStart take a fresh base rect
						// on the next press.
						GUI_R_A.Clear();
						raz = 0;
						Anim.animButton = false;
				}
				
				
			// The offset advances after the end check, so the rect drawn this frame uses the
			// previous frame's offset.
			przesunAnim += speed * Time.deltaTime;
				
			}
		}
	}
	
	
	/// <summary>
	/// Stores this button's unmodified rect from Anim.GUI_RS, once per press, guarded by raz.
	/// </summary>
	void AnimStart()
	{
		if (raz == 0)
		{
			
			if (przycisk == 1)
				GUI_R_A.Add(Anim.GUI_RS[4]);
			else if (przycisk == 2)
				GUI_R_A.Add(Anim.GUI_RS[5]);
			else if (przycisk == 3)
				GUI_R_A.Add(Anim.GUI_RS[6]);
			else if (przycisk == 4)
				GUI_R_A.Add(Anim.GUI_RS[7]);
			
			raz = 1;
		}
	}
}
