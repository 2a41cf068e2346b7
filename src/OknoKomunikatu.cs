using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Message window of the game scene, shaped like OknoKomMenu; GUIGra fills its texts and TubeStim
/// moves and colours it. GUIBack draws it (SGUI) while Stop is true; its right button confirms the
/// last episode (GUIGra.Nagraj), its left button closes it.
/// </summary>
public class OknoKomunikatu : MonoBehaviour {
	public GUIGra guiGra; // skrypt
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<Color> GUI_C;
	public String Tytul, Tresc, Prawy, Lewy;
	
	public bool ON;
	public bool OFF;
	public float Speed;
	
	public bool P;
	public bool L;
	public bool Stop;
	
	float Liczba_25__H;
	float Liczba_5___H;
	
	void Start () {
		float w = PlayerPrefs.GetFloat("Screen.w");
		float h = PlayerPrefs.GetFloat("Screen.h");
		Liczba_5___H = 5f * h / 480f;
		Liczba_25__H = 25f * h / 480f;
		
		// Rects are authored for 854x480; rects 0-4 sit in the group GUI_R[5], so only the others
		// take the saved screen offset. GUI_RS keeps the resting layout.
		for(int a = 0; a < GUI_R.Count; a++)
		{
			float px = a >= 5 ? PlayerPrefs.GetFloat("przesunPosition.x") : 0;
			float py = a >= 5 ? PlayerPrefs.GetFloat("przesunPosition.y") : 0;
			GUI_R[a] = new Rect(GUI_R[a].x * w / 854f + px, GUI_R[a].y * h / 480f + py, GUI_R[a].width * w / 854f, GUI_R[a].height * h / 480f);
			GUI_RS.Add(GUI_R[a]);
		}
		// Fonts follow the screen diagonal (979.6509 on 854x480), offsets each axis.
		for(int a = 0; a < GUI_S.Count; a++)
		{
			GUI_S[a].fontSize = (int)(GUI_S[a].fontSize * Mathf.Sqrt(w * w + h * h) / 979.6509f);
			GUI_S[a].contentOffset = new Vector2(GUI_S[a].contentOffset.x * w / 854f, GUI_S[a].contentOffset.y * h / 480f);
		}
		
		// Speed is the window's current y; at rest it waits at its resting y.
		Speed = GUI_RS[0].y;
	}
	
	void Czynnosci () {
		if(P)
		{
			// Confirm: GUIGra's Update then has TubeStim record the last episode; TubeStim puts the
			// window back to rest while its cover hides the screen.
			guiGra.Nagraj = true;
			ON = false;
			P = false;
		}
		if(L)
		{
			ON = false;
			OFF = true;
			L = false;
		}
	}
	
	void Update () {
		// Stop: the window is above its resting y, shown or sliding.
		Stop = Speed < GUI_RS[0].y;
		
		if(ON)
		{
			AnimON();
		}
		if(OFF)
		{
			AnimOFF();
		}
		
		Czynnosci();
	}
	
	public void SGUI () {
		if(GUI_C[6].a > 0)
		{
			GUI.backgroundColor = GUI_C[6];
			GUI.Box(GUI_R[10], "", GUI_S[6]);
		}
		
		GUI.BeginGroup(GUI_R[5]);
		GUI.backgroundColor = GUI_C[0]; //OKNO
		GUI.Box(GUI_R[0], "", GUI_S[0]);
		
		GUI.backgroundColor = GUI_C[1]; //TYTUL
		GUI.Box(GUI_R[1], "" + Tytul, GUI_S[1]);
		
		GUI.backgroundColor = GUI_C[2]; //TRESC
		GUI.Box(GUI_R[2], "" + Tresc, GUI_S[2]);
		
		// The buttons answer only once the window has arrived, and only one of them per showing.
		GUI.backgroundColor = GUI_C[3]; //LEWY
		if(GUI.Button(GUI_R[3], "" + Lewy, GUI_S[3]))
		{ if(P == false && Speed <= 1){L = true;} }
		
		GUI.backgroundColor = GUI_C[4]; //PRAWY
		if(GUI.Button(GUI_R[4], "" + Prawy, GUI_S[4]))
		{ if(L == false && Speed <= 1){P = true;} }
		GUI.EndGroup();
	}
	
	// Slides in to y = 1 (Speed shrinks by 10·deltaTime of itself), raises the backdrop to 0.196
	// and fades the texts in within 25 reference pixels of the top.
	void AnimON () {
		if(Speed >= 1)
		{
			Speed -= Speed * 10 * Time.deltaTime;
		}
		else
		{
			Speed = 1;
		}
		GUI_R[0] = new Rect(GUI_RS[0].x, Speed, GUI_RS[0].width, GUI_RS[0].height);
		
		GUI_C[6] += new Color(0, 0, 0, 0.7f * Time.deltaTime);
		if(GUI_C[6].a > 0.196f)
		{
			GUI_C[6] = new Color(GUI_C[6].r, GUI_C[6].g, GUI_C[6].b, 0.196f);
		}
		if(Speed < Liczba_25__H)
		{
			for(int a = 1; a <= 4; a++) GUI_S[a].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
		}
		
		if(GUI_S[4].normal.textColor.a >= 1 && Speed <= 1)
		{
			for(int a = 1; a <= 4; a++) GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 1);
			Speed = 1;
			GUI_R[0] = new Rect(GUI_RS[0].x, 1, GUI_RS[0].width, GUI_RS[0].height);
			ON = false;
		}
	}
	
	// Slides back down (Speed grows by 15·deltaTime of itself) and fades out; at rest it is ready
	// to show again.
	void AnimOFF () {
		Speed += Speed * 15 * Time.deltaTime;
		GUI_R[0] = new Rect(GUI_RS[0].x, Speed, GUI_RS[0].width, GUI_RS[0].height);
		
		if(Speed > Liczba_5___H)
		{
			for(int a = 1; a <= 4; a++) GUI_S[a].normal.textColor -= new Color(0, 0, 0, 4 * Time.deltaTime);
			GUI_C[6] -= new Color(0, 0, 0, 0.7f * Time.deltaTime);
		}
		
		if(GUI_S[4].normal.textColor.a <= 0 && Speed >= GUI_RS[0].y)
		{
			for(int a = 1; a <= 4; a++) GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
			GUI_C[6] = new Color(GUI_C[6].r, GUI_C[6].g, GUI_C[6].b, 0);
			Speed = GUI_RS[0].y;
			GUI_R[0] = new Rect(GUI_RS[0].x, Speed, GUI_RS[0].width, GUI_RS[0].height);
			P = false;
			L = false;
			OFF = false;
		}
	}
}
