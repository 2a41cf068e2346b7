/*
 * Finds the largest 854x480-shaped region centered on the screen, and VGUI fills the bars outside
 * it with the tlo style. Start and Update run the same math, so the region follows resolution
 * changes. Each pass builds the new size from the previous guir, so it settles over frames from
 * the inspector values.
 */
using UnityEngine;

public class skalaMenu : MonoBehaviour 
{
	public float przesun;
	public Rect guir;
	public float proporcjeStart, proporcjeNew, oprocentY, odj, odj2;
	public Vector2 procentScale;
	public Vector2 przesunPosition;
	public Vector2 procentPosition;
	public GUIStyle tlo;
	public Color color;
	// Use this for initialization
	void Start () 
	{
		// 854/480 as a decimal; screens at least this wide get side bars, narrower ones get top
		// and bottom bars.
		proporcjeStart = 1.7791667f;
		proporcjeNew = (float)Screen.width/(float)Screen.height;
		if (proporcjeStart <= proporcjeNew) {	
			oprocentY = 100 - 100 * guir.height / 480;
			// 854 - odj reduces to 854 * guir.height / 480, the width that matches the previous
			// height.
			odj = 854 * oprocentY / 100;
			guir = new Rect (Screen.width/2 - guir.width /2, 0, 854 - odj, Screen.height);
			przesunPosition = new Vector2 (guir.x - przesun, 0);
		}

		if (proporcjeStart > proporcjeNew) {	
			oprocentY = 100 - 100 * guir.width / 854;
			odj2 = 480 * oprocentY / 100;
			// Example: 1920x1080 is just narrower than the reference, so once width is 1920 the
			// height becomes about 1079.2 and y about 0.4.
			guir = new Rect (0, Screen.height/2 - guir.height /2, Screen.width, 480 - odj2);
			przesunPosition = new Vector2 (0, guir.y);
		}	
		// Both give the region size as a percentage of 854x480.
		procentScale = new Vector2 ((guir.width * 100) / 854, (guir.height * 100) / 480);
		procentPosition = new Vector2 ((guir.width * 100) / 854, (guir.height * 100) / 480);
	}
	
	// Update is called once per frame
	void Update () 
	{
		proporcjeStart = 1.7791667f;
		proporcjeNew = (float)Screen.width/(float)Screen.height;
		if (proporcjeStart <= proporcjeNew) {	
			oprocentY = 100 - 100 * guir.height / 480;
			odj = 854 * oprocentY / 100;
			guir = new Rect (Screen.width/2 - guir.width /2, 0, 854 - odj, Screen.height);
			przesunPosition = new Vector2 (guir.x - przesun, 0);
		}

		if (proporcjeStart > proporcjeNew) {	
			oprocentY = 100 - 100 * guir.width / 854;
			odj2 = 480 * oprocentY / 100;
			guir = new Rect (0, Screen.height/2 - guir.height /2, Screen.width, 480 - odj2);
			przesunPosition = new Vector2 (0, guir.y);
		}	
		procentScale = new Vector2 ((guir.width * 100) / 854, (guir.height * 100) / 480);
		procentPosition = new Vector2 ((guir.width * 100) / 854, (guir.height * 100) / 480);		
	}

	public void VGUI ()
	{
		if (proporcjeStart <= proporcjeNew) {
			GUI.backgroundColor = color;
			GUI.Box (new Rect (0, 0, guir.x, guir.height), string.Empty, tlo);
			GUI.Box (new Rect (Screen.width - guir.x, 0, guir.x, guir.height), string.Empty, tlo);
		}
		if (proporcjeStart > proporcjeNew) {
			GUI.backgroundColor = color;
			GUI.Box (new Rect (0, 0, guir.width, guir.y), string.Empty, tlo);
			GUI.Box (new Rect (0, Screen.height - guir.y, guir.width, guir.y), string.Empty, tlo);
		}
	}


}
