/*
 * Fits an 854x480 reference area into the size of a RectTransform while keeping its aspect ratio,
 * scales this object's transform to match, and draws bars over the leftover space. guir holds the
 * fitted area. Each pass computes one side from the value the other side had on the previous pass,
 * so Update repeats the calculation during the first half second until it settles. Only Update
 * sets the scale.
 */
using UnityEngine;

public class ScaleUI : MonoBehaviour 
{
	public RectTransform UIRect;
	
	public Vector2 UIScreen;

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
		UIScreen = new Vector2(UIRect.sizeDelta.x, UIRect.sizeDelta.y);
		
		// 854 / 480 is the reference aspect ratio. A wider container gets a full-height area with
		// bars left and right, and a narrower one gets a full-width area with bars above and
		// below.
		proporcjeStart = 1.7791667f;
		proporcjeNew = UIScreen.x / UIScreen.y;

		if(proporcjeStart <= proporcjeNew)
		{
			// Width becomes 854 * previous height / 480, and x centres the area using the previous
			// width. Example: a 2000x900 container first sets height 900; the next pass gives
			// width 1601.25, and a pass later x settles at 199.375.
			oprocentY = 100.0f - ((100.0f*guir.height)/480.0f);
			odj = (854 * oprocentY) / 100.0f;
			guir = new Rect(UIScreen.x/2 - guir.width/2, 0, 854-odj, UIScreen.y);
			przesunPosition = new Vector2(guir.x-przesun,0);
		}
		if(proporcjeStart > proporcjeNew)
		{
			oprocentY = 100.0f - ((100.0f*guir.width)/854.0f);
			odj2 = (480 * oprocentY) / 100.0f;
			guir = new Rect(0, UIScreen.y/2 - guir.height/2, UIScreen.x, 480-odj2);
			przesunPosition = new Vector2(0, guir.y);
		}
		
		procentScale = new Vector2((guir.width*100)/854, (guir.height*100)/480);
		procentPosition = new Vector2((guir.width*100)/854, (guir.height*100)/480);
	}
	
	void Update () 
	{
		// Recomputes during the first half-second only, from the container's current size, while
		// the layout settles. After that the values stay fixed.
		if(Time.timeSinceLevelLoad < 0.5f)
		{
			UIScreen = new Vector2(UIRect.sizeDelta.x, UIRect.sizeDelta.y);
			proporcjeStart = 1.7791667f;
			proporcjeNew = UIScreen.x / UIScreen.y;

			if(proporcjeStart <= proporcjeNew)
			{
				oprocentY = 100.0f - ((100.0f*guir.height)/480.0f);
				odj = (854 * oprocentY) / 100.0f;
				guir = new Rect(UIScreen.x/2 - guir.width/2, 0, 854-odj, UIScreen.y);
				przesunPosition = new Vector2(guir.x-przesun,0);
			}
			if(proporcjeStart > proporcjeNew)
			{
				oprocentY = 100.0f - ((100.0f*guir.width)/854.0f);
				odj2 = (480 * oprocentY) / 100.0f;
				guir = new Rect(0, UIScreen.y/2 - guir.height/2, UIScreen.x, 480-odj2);
				przesunPosition = new Vector2(0, guir.y);
			}

			procentScale = new Vector2((guir.width*100)/854, (guir.height*100)/480);
			procentPosition = new Vector2((guir.width*100)/854, (guir.height*100)/480);
			
			// The scale factor is the fitted size over 854x480, e.g. 1.875 for a fitted height of
			// 900.
			gameObject.transform.localScale = new Vector3(guir.width/854, guir.height/480, 1);
		}
	}
	
	void OnGUI()
	{
		if(proporcjeStart <= proporcjeNew)
		{
			GUI.backgroundColor = color;
			// Pillarbox bars are guir.x wide at both screen edges; letterbox bars are guir.y tall.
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
