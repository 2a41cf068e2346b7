/*
 * Draws a chart in a draggable IMGUI window. Each list entry is drawn as a horizontal line, a
 * vertical line and a red line rotated to join them, each starting from the previous entry's
 * point.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Wykres2
{
	public Vector2 From;
	public Vector3 Position;

}

public class ExampleClass : MonoBehaviour
{
	public GUIStyle tex;
	public Rect windowRect = new Rect (20, 20, 120, 50);
	public Vector2 from;
	public Vector3 position;
	float katTanges;
	float kat;

	public List<Wykres2> Wykres;

	public float skala_picel_down;
	public float skala_picel_up;
	public float wysokosc;

	void Update()
	{		
		// Column spacing is the window width split over the entries, minus 2. For example, a width
		// of 120 with 4 entries gives 28.
		skala_picel_down = (windowRect.width / Wykres.Count)-2;

		// This uses the wysokosc total that WindowFunction built during the previous frame's
		// OnGUI.
		skala_picel_up = (windowRect.height+150) * wysokosc / 243;

		// The baseline is pinned 10 pixels above the window bottom, while from.x is kept.
		from = new Vector2 (from.x, windowRect.height-10);

	}

	void OnGUI ()
	{
		windowRect = GUI.Window (0, windowRect, WindowFunction, "My Window");
	}

	void WindowFunction (int windowID)
	{
		for (int i = 0; i < Wykres.Count; i++) {
			float wysokoscSlupka = Wykres [i].Position.y * skala_picel_up / 100;

			if (i == 0) {
				wysokosc = 0;
				Wykres [i].From = from;
			} else {
				// This is true only when Position.y is positive, so only positive values add to
				// the total.
				if (wysokosc < wysokosc + Wykres [i].Position.y) {
					wysokosc += Wykres [i].Position.y;
				}
				float a = Wykres [i-1].Position.y * skala_picel_up / 100;
				// The next start point moves one spacing right and up by the previous entry's
				// scaled height, because GUI y grows downward.
				Wykres [i].From = new Vector2 (skala_picel_down * i + from.x, Wykres [i - 1].From.y-a);
			}
			
		
			// X is overwritten with the spacing, and z becomes the hypotenuse, sqrt(spacing² +
			// bar²).
			Wykres [i].Position = new Vector3 (skala_picel_down, Wykres [i].Position.y, Mathf.Sqrt (Wykres [i].Position.x * Wykres [i].Position.x + wysokoscSlupka * wysokoscSlupka));
			katTanges = Mathf.Atan2 (wysokoscSlupka * -1, Wykres [i].Position.x); 
			// Converts radians to degrees, so a bar equal to the spacing gives -45.
			kat = (katTanges * 45f / (Mathf.PI / 4));

			GUI.backgroundColor = Color.white;
			GUI.Box (new Rect (Wykres [i].From.x, Wykres [i].From.y, Wykres [i].Position.x, 1), string.Empty, tex);
			GUI.Box (new Rect (Wykres [i].From.x+Wykres [i].Position.x, Wykres [i].From.y, 1, wysokoscSlupka * -1), string.Empty, tex);

			// The matrix is saved and restored so the rotation affects only the red box.
			Matrix4x4 s = GUI.matrix;
			var pivot2 = new Vector2 (Wykres [i].From.x, Wykres [i].From.y);
			GUIUtility.RotateAroundPivot (kat, pivot2);
			
			GUI.backgroundColor = Color.red;
			GUI.Box (new Rect (Wykres [i].From.x, Wykres [i].From.y, Wykres [i].Position.z, 2), string.Empty, tex);
			
			GUI.matrix = s;

		}
	}
}
