/*
 * Computes the same aspect-fitted 854x480 area as ScaleUI, but from the screen size, and shares it
 * across scenes through PlayerPrefs. In level 1 it writes the fitted size to "Screen.w" and
 * "Screen.h" and its offset to "przesunPosition.x" and "przesunPosition.y", which Powiadomienia
 * reads to scale its layout. In other levels it reads those keys back and fits again to the
 * current screen. The work repeats in Update during the first half second because each pass uses
 * the previous pass's width or height.
 */
using UnityEngine;

public class skala : MonoBehaviour 
{
	public float przesun;
	
	public Rect guir;
	public float proporcjeStart;
	public float proporcjeNew;
	public float oprocentY;
	public float odj;
	public float odj2;
	public Vector2 procentScale;
	public Vector2 przesunPosition;
	public Vector2 procentPosition;

	public GUIStyle tlo;
	public Color color;
	
	void Start () 
	{		
		// Start calculates only in level 1 and only within 0.2 seconds of load; otherwise guir
		// keeps its inspector value until Update runs.
		if(Time.timeSinceLevelLoad < 0.2f && Application.loadedLevel == 1)
		{
			proporcjeStart = 1.7791667f;
			proporcjeNew = (float)Screen.width / (float)Screen.height;

			if(proporcjeStart <= proporcjeNew)
			{
				oprocentY = 100.0f - ((100.0f*guir.height)/480.0f);
				odj = (854 * oprocentY) / 100.0f;
				// Screen.width / 2 is integer division, so an odd width puts the centre half a
				// pixel to the left.
				guir = new Rect(Screen.width/2 - guir.width/2, 0, 854-odj, Screen.height);
				przesunPosition = new Vector2(guir.x-przesun,0);
			}
			if(proporcjeStart > proporcjeNew)
			{
				oprocentY = 100.0f - ((100.0f*guir.width)/854.0f);
				odj2 = (480 * oprocentY) / 100.0f;
				guir = new Rect(0, Screen.height/2 - guir.height/2, Screen.width, 480-odj2);
				przesunPosition = new Vector2(0, guir.y);
			}

			procentScale = new Vector2((guir.width*100)/854, (guir.height*100)/480);
			procentPosition = new Vector2((guir.width*100)/854, (guir.height*100)/480);
		}
	}
	
	void Update () 
	{
		if(Time.timeSinceLevelLoad < 0.5f)
		{
			if(Application.loadedLevel == 1)
			{
				proporcjeStart = 1.7791667f;
				proporcjeNew = (float)Screen.width / (float)Screen.height;
				
				if(proporcjeStart <= proporcjeNew)
				{
					oprocentY = 100.0f - ((100.0f*guir.height)/480.0f);
					odj = (854 * oprocentY) / 100.0f;
					guir = new Rect(Screen.width/2 - guir.width/2, 0, 854-odj, Screen.height);
					przesunPosition = new Vector2(guir.x-przesun,0);
				}
				if(proporcjeStart > proporcjeNew)
				{
					oprocentY = 100.0f - ((100.0f*guir.width)/854.0f);
					odj2 = (480 * oprocentY) / 100.0f;
					guir = new Rect(0, Screen.height/2 - guir.height/2, Screen.width, 480-odj2);
					przesunPosition = new Vector2(0, guir.y);
				}
				
				procentScale = new Vector2((guir.width*100)/854, (guir.height*100)/480);
				procentPosition = new Vector2((guir.width*100)/854, (guir.height*100)/480);
				
				// These are written on every Update pass in the first half second, so later scenes
				// read the last, settled values.
				PlayerPrefs.SetFloat("Screen.w", guir.width);
				PlayerPrefs.SetFloat("Screen.h", guir.height);
				
				PlayerPrefs.SetFloat("przesunPosition.x", przesunPosition.x);
				PlayerPrefs.SetFloat("przesunPosition.y", przesunPosition.y);
			}
			else
			{
				// The percentages are taken from the stored size before guir is refitted, so they
				// reflect the level 1 result rather than the current screen; nothing is written
				// back in this branch.
				guir.width = PlayerPrefs.GetFloat("Screen.w");
				guir.height = PlayerPrefs.GetFloat("Screen.h");
				
				przesunPosition.x = PlayerPrefs.GetFloat("przesunPosition.x");
				przesunPosition.y = PlayerPrefs.GetFloat("przesunPosition.y");
				
				procentScale = new Vector2((guir.width*100)/854, (guir.height*100)/480);
				procentPosition = new Vector2((guir.width*100)/854, (guir.height*100)/480);
				
				proporcjeStart = 1.7791667f;
				proporcjeNew = (float)Screen.width / (float)Screen.height;

				if(proporcjeStart <= proporcjeNew)
				{
					oprocentY = 100.0f - ((100.0f*guir.height)/480.0f);
					odj = (854 * oprocentY) / 100.0f;
					guir = new Rect(Screen.width/2 - guir.width/2, 0, 854-odj, Screen.height);
					przesunPosition = new Vector2(guir.x-przesun,0);
				}
				if(proporcjeStart > proporcjeNew)
				{
					oprocentY = 100.0f - ((100.0f*guir.width)/854.0f);
					odj2 = (480 * oprocentY) / 100.0f;
					guir = new Rect(0, Screen.height/2 - guir.height/2, Screen.width, 480-odj2);
					przesunPosition = new Vector2(0, guir.y);
				}
			}
		}
	}
	
	void OnGUI()
	{
		// This pillarbox test is strict, unlike the one in the calculation, so a screen exactly at
		// 854 / 480 draws no bars.
		if(proporcjeStart < proporcjeNew)
		{
			GUI.backgroundColor = color;
			GUI.Box(new Rect(0, 0, guir.x, guir.height), "", tlo);
			GUI.Box(new Rect(Screen.width-guir.x, 0, guir.x, guir.height), "", tlo);
		}
		if(proporcjeStart > proporcjeNew)
		{
			GUI.backgroundColor = color;
			GUI.Box(new Rect(0, 0, guir.width, guir.y), "", tlo);
			GUI.Box(new Rect(0, Screen.height-guir.y, guir.width, guir.y), "", tlo);
		}
	}
}
