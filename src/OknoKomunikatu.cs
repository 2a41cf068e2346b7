using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Message window of the game scene, shaped like OknoKomMenu; GUIGra fills its texts and TubeStim
/// moves and colours it.
/// </summary>
public class OknoKomunikatu : MonoBehaviour {
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<Color> GUI_C;
	public String Tytul, Tresc, Prawy, Lewy;
	
	public bool ON;
	public float Speed;
}
