using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The shared back panel of the game scene: player statistics, the scrolling message bar and the
/// links to GUIFilm and GUIVideo.
/// </summary>
public class GUIBack : MonoBehaviour {
	
	public GUIFilm guiFilm;
	public GUIVideo guiVideo;
	
	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<Color> GUI_C;
	
	public string nazwa;
	public float suby;
	public float monety;
	public int dni;
	public int filmy;
	public float WszystkiWyswietlenia;
	public float ZarobionoWSumia;
	public bool List_100_subow;
	
	public float real_exp;
	public int max_exp;
	public float now_exp;
	public int licz_exp;
	public float NowyLvlExp;
	public float now_ener;
	public int max_ener;
	
	public bool Miasto;
	public bool Odpoczynek;
	
	public bool AnimKomunikat;
	public string KomunikatText;
	public float PrzesunNapis;
	public float time;
}
