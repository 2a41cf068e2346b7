/*
 * Drives a sequence of paired captions and then hands off to the register screen. On the first
 * Update it fills Tekst_1 and Tekst_2 slots 0 to 6 from TextString 11 to 24 of the Languages
 * component. While Anim.animVideo is set, it bobs rect 19 up and down, and after 0.5 s it slides
 * and fades in caption 17, then caption 18. Each time Anim.animVideoNext is set, it fades both
 * captions out, loads the next pair into Anim.T1 and Anim.T2 and restarts. After the last pair it
 * sets AnimRegister, which moves rect 14 away, fades the captions out and fades in the register's
 * elements while pulsing one of its values.
 */
using UnityEngine;
using System.Collections.Generic;


public class AnimationVideo : MonoBehaviour 
{
	public Register register;
	public Menu Anim;
	
	public List<Rect> GUI_R_A;
	private int raz;
	
	public float przesunNapis1;
	public float przesunNapis2;
	public float time;
	public float timeNext;
	public float timeONAnimations;
	
	
	public List<string> Tekst_1;
	public List<string> Tekst_2;
	
	public int nowNapis = 1;
	
	public int IdTekst;
	
	public bool animations;
	
	public float times;
	public float przesun;
	
	public bool AnimRegister;
	private float przesunEnd = 1;
	
	GameObject LG;
	Languages LG_Script;
	
	private float speed1;//2
	private float speed2;//19
	private float speed3;//5
	private float speed4;//6
	private float speed5;//4
	private float speed6;
	private float speed7;//6
	private float speed8;//9
	private float speed9;//1.5f
	private float speed10;//1f
	private float speed11;//40f
	
	public Rect rect;
	
	private int razl;
	private int etap;
	private int raz2;
	
	void Start() 
	{
		// Requires a scene object named "Languages" that carries a Languages component; if Find
		// returns null, the next line throws.
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		speed1 = 2f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed2 = 19f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed3 = 5f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed4 = 6f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed5 = 4f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed6 = 9f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed7 = 6f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		speed8 = 9f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		// speed9 and speed10 are the peak and resting values for register.pomniejszPrzycisk.
		// Unlike the rates, they are not scaled by screen height.
		speed9 = 1.5f;
		speed10 = 1f;
		speed11 =40f*PlayerPrefs.GetFloat("Screen.h") / 480f;
		
	}
	
	void Update () 
	{
		// Runs only on the first frame, after Start has set LG_Script. Both lists must already
		// hold at least seven entries, because this assigns by index.
		if (razl == 0)
		{
			Tekst_1[0] = LG_Script.TextString[11];
			Tekst_2[0] = LG_Script.TextString[12];
			Tekst_1[1] = LG_Script.TextString[13];
			Tekst_2[1] = LG_Script.TextString[14];
			Tekst_1[2] = LG_Script.TextString[15];
			Tekst_2[2] = LG_Script.TextString[16];
			Tekst_1[3] = LG_Script.TextString[17];
			Tekst_2[3] = LG_Script.TextString[18];
			Tekst_1[4] = LG_Script.TextString[19];
			Tekst_2[4] = LG_Script.TextString[20];
			Tekst_1[5] = LG_Script.TextString[21];
			Tekst_2[5] = LG_Script.TextString[22];
			Tekst_1[6] = LG_Script.TextString[23];
			Tekst_2[6] = LG_Script.TextString[24];
			
			razl = 1;
		}
		
		
		if (Anim.animVideo)
		{
			time += 1 * Time.deltaTime;
			Animation();
			times += 1 * Time.deltaTime;
			// Runs on a 4 s cycle: the offset rises for 2 s and falls for 2 s, so at 480 it swings
			// from 0 up to 4 and back.
			if (times < 2f)
			{
				przesun += speed1 * Time.deltaTime;
			}
			else 
			{
				przesun -= speed1 * Time.deltaTime;
				if (times > 4f)
					times = 0;
			}
			
			// GUI_R_A[2] exists here because Animation, called just above, has already run
			// AnimStart this frame.
			Anim.GUI_R[19] = new Rect (GUI_R_A[2].x, GUI_R_A[2].y + przesun, GUI_R_A[2].width, GUI_R_A[2].height);
		}
	}
	
	void Animation()
	{
		AnimStart();
		
		
		if (time > 0.5f)
		{
			if (!AnimRegister)
			{
				if (nowNapis == 1)
				{
					// Each frame removes a fraction of the offset, giving an exponential ease
					// toward zero. At Screen.h 480 and 60 fps, about 32 percent is removed per
					// frame (19 / 60).
					przesunNapis1 -= przesunNapis1 * speed2 * Time.deltaTime;
					
					if (Anim.GUI_S[17].normal.textColor.a < 1)
					{
						Anim.GUI_S[17].normal.textColor += new Color (0, 0, 0, speed3*Time.deltaTime);
					}
					else 
					{
						Anim.GUI_S[17].normal.textColor = new Color (Anim.GUI_S[17].normal.textColor.r, Anim.GUI_S[17].normal.textColor.g ,Anim.GUI_S[17].normal.textColor.b , 1);
						
						// Caption 18 starts only after caption 17 has stayed fully opaque for 1 s.
						timeNext += 1 * Time.deltaTime;
						
						if (timeNext > 1)
						{
							nowNapis = 2;
							timeNext = 0;
						}
					}
					
					
					Anim.GUI_R[17] = new Rect (GUI_R_A[0].x + przesunNapis1,GUI_R_A[0].y,GUI_R_A[0].width,GUI_R_A[0].height);
				}
				else if (nowNapis == 2)
				{
					
					
					
					przesunNapis2 -= przesunNapis2 * speed2 * Time.deltaTime;
					
					// Until Anim.animVideoNext is set, caption 18 keeps fading in. The animations
					// flag, once set, is cleared after 0.1 s.
					if (!Anim.animVideoNext)
					{
						if (Anim.GUI_S[18].normal.textColor.a < 1)
						{
							Anim.GUI_S[18].normal.textColor += new Color (0, 0, 0, speed3*Time.deltaTime);
						}
						
						if (animations)
						{
							timeONAnimations += 1 * Time.deltaTime;
							if (timeONAnimations > 0.1f)
							{
								timeONAnimations = 0;
								animations = false;
							}
						}
					}
					else if (Anim.animVideoNext)
					{
						// At the last index, the register hand-off starts instead of loading
						// another pair. Tekst_1 must be at least as long as Tekst_2, since both
						// are read with the same index.
						if (IdTekst == Tekst_2.Count-1)
						{
							AnimRegister = true;
						}
						else 
						{
							
							
							if (Anim.GUI_S[17].normal.textColor.a > 0)
							{
								Anim.GUI_S[17].normal.textColor -= new Color (0, 0, 0, speed7*Time.deltaTime);
							}
							else 
							{
								Anim.GUI_S[17].normal.textColor = new Color (Anim.GUI_S[17].normal.textColor.r, Anim.GUI_S[17].normal.textColor.g ,Anim.GUI_S[17].normal.textColor.b , 0);
							}
							
							
							if (Anim.GUI_S[18].normal.textColor.a > 0)
							{
								Anim.GUI_S[18].normal.textColor -= new Color (0, 0, 0, speed7*Time.deltaTime);
							}
							else 
							{
								Anim.GUI_S[18].normal.textColor = new Color (Anim.GUI_S[18].normal.textColor.r, Anim.GUI_S[18].normal.textColor.g ,Anim.GUI_S[18].normal.textColor.b , 0);
								
								// The index advances only once caption 18 has fully faded.
								// Resetting the offsets to -speed2 and time to 0 replays the 0.5 s
								// delay and the slide-in for the new pair.
								IdTekst += 1;
								Anim.T1 = Tekst_1[IdTekst];
								Anim.T2 = Tekst_2[IdTekst];
								
								przesunNapis1 = -1*speed2;
								przesunNapis2 = -1*speed2;
								
								time = 0;
								timeNext = 0;
								
								Anim.animVideoNext = false;
								nowNapis = 1;
							}
						}
					}
					else 
					{
						Anim.GUI_S[18].normal.textColor = new Color (Anim.GUI_S[18].normal.textColor.r, Anim.GUI_S[18].normal.textColor.g ,Anim.GUI_S[18].normal.textColor.b , 1);
					}
					
					
					
					Anim.GUI_R[18] = new Rect (GUI_R_A[1].x + przesunNapis2, GUI_R_A[1].y, GUI_R_A[1].width,GUI_R_A[1].height);
					
				}
			}
			else 
			{
				if (raz2 == 0)
				{
					// Takes rect 14's current position once, so the move away starts from wherever
					// the earlier drop left it.
					rect = Anim.GUI_R[14];
					Anim.GUI_R[14] = new Rect (Anim.GUI_R[14].x, rect.y - przesunEnd, Anim.GUI_R[14].width, Anim.GUI_R[14].height);
					
					raz2 = 1;
				}
				
				// przesunEnd starts at 1 and grows exponentially. The register elements fade in
				// only after it passes speed11, and only until etap reaches 2.
				przesunEnd += przesunEnd * speed8 *Time.deltaTime;
				
				Anim.GUI_C[2] -= new Color (0, 0, 0, speed5*Time.deltaTime);
				Anim.GUI_C[6] -= new Color (0, 0, 0, speed5*Time.deltaTime);
				Anim.GUI_C[7] -= new Color (0, 0, 0, speed5*Time.deltaTime);
				
				Anim.GUI_S[17].normal.textColor -= new Color (0, 0, 0, speed5*Time.deltaTime);
				Anim.GUI_S[18].normal.textColor -= new Color (0, 0, 0, speed5*Time.deltaTime);
				
				if (przesunEnd > speed11 && etap != 2)
				{
					register.GUI_C[1] += new Color (0, 0, 0, speed3*Time.deltaTime);
					register.GUI_C[0] += new Color (0, 0, 0, speed4*Time.deltaTime);
					register.GUI_S[1].normal.textColor += new Color (0, 0, 0, speed3*Time.deltaTime);
				}
				
				Anim.GUI_R[14] = new Rect (Anim.GUI_R[14].x, rect.y - przesunEnd, Anim.GUI_R[14].width, Anim.GUI_R[14].height);
				
				// Pulses register.pomniejszPrzycisk in two steps: it grows to speed9, then shrinks
				// to speed10, with each step clamped. Both steps multiply by the current value, so
				// a value of 0 would never change.
				if (etap == 0)
				{
					register.pomniejszPrzycisk += register.pomniejszPrzycisk * speed6 *Time.deltaTime; 
					if (register.pomniejszPrzycisk >= speed9)
					{
						register.pomniejszPrzycisk = speed9;
						etap = 1;
					}
				}
				else if (etap == 1)
				{
					register.pomniejszPrzycisk -= register.pomniejszPrzycisk * speed7 * Time.deltaTime; 
					if (register.pomniejszPrzycisk <= speed10)
					{
						register.pomniejszPrzycisk = speed10;
						etap = 2;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Loads the first caption pair and stores the base rects of elements 17, 18 and 19 in GUI_R_A
	/// slots 0, 1 and 2, which is the order the rest of the class relies on.
	/// </summary>
	void AnimStart()
	{
		if (raz == 0)
		{
			Anim.T1 = Tekst_1[IdTekst];
			Anim.T2 = Tekst_2[IdTekst];
			
			
			GUI_R_A.Add(Anim.GUI_RS[17]);
			GUI_R_A.Add(Anim.GUI_RS[18]);
			GUI_R_A.Add(Anim.GUI_RS[19]);
			
			raz = 1;
		}
	}
}
