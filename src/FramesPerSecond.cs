using UnityEngine;
using System;

public class FramesPerSecond : MonoBehaviour 
{

	public Rect rect;
	public Rect rect2;
	public GUIStyle style;
	public GUIStyle style2;
	public GUIStyle style3;
	public Color32 color;
	public Color32 colorBG;
	float deltaTime = 0.0f;
	public float time;
	public float fps;
	public float fpsDelay;
	public float FPS_Suma;
	public float FPS_Takt;
	public bool On;
	int raz;
	public float DPI;
	public Vector2 DPI_Screen;
	public float inches;
	public Rect windowRect = new Rect (20, 20, 120, 50);
	string text;

	void Start()
	{
		rect = new Rect (rect.x+PlayerPrefs.GetFloat("przesunPosition.x"), rect.y + PlayerPrefs.GetFloat("przesunPosition.y"), rect.width, rect.height);
		DPI = Screen.dpi;
		// Stored screen pixel sizes divided by DPI give width and height in inches; a DPI the
		// platform reports as 0 (unknown) leaves them 0.
		if(DPI > 0){
			DPI_Screen = new Vector2(PlayerPrefs.GetFloat("Screen.w") / DPI, PlayerPrefs.GetFloat("Screen.h") / DPI);
			inches = Mathf.Sqrt (DPI_Screen.x * DPI_Screen.x + DPI_Screen.y * DPI_Screen.y);
		}
	}
	void Update()
	{
		// Smoothed frame time: each frame moves it 10% toward the latest delta.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		// Counted here, once a frame: OnGUI runs several times a frame.
		time-= 1 * Time.deltaTime;
		// Green at 45 fps or more, yellow at 25–44, red below 25.
		if (fpsDelay >= 45) {
			style.normal.textColor = new Color32 (0,180, 0, 255);
		} else if (fpsDelay < 45 && fpsDelay >= 25) {
			style.normal.textColor = new Color32 (255, 255, 0, 255);
		} else {
			style.normal.textColor = new Color32 (255, 0, 0, 255);
		}

	}


	void OnGUI ()
	{
		float msec = deltaTime * 1000.0f;
		fps = 1.0f / deltaTime;
		// Text and fpsDelay update once per second, so the color changes at that rate.
		if(time <=0){
			text = "" + fps.ToString ("f0");
			fpsDelay = Convert.ToInt32(fps.ToString ("f0"));
			time = 1;
		}

		GUI.backgroundColor = color;
		GUI.Label (rect, text, style);
	}
}
