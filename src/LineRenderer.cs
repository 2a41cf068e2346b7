/*
 * Draws one straight segment in immediate-mode GUI from the point from to the point to, as a
 * 5-pixel box rotated about its start; callers set both points before each GUI_Line_Renderer call.
 */
using UnityEngine;
using System.Collections.Generic;
public class LineRenderer : MonoBehaviour {
    public List<Rect> GUI_R;
    public List<GUIStyle> GUI_S;
    public List<Color> GUI_C;
    public Vector2 from = new Vector2(10f, 300f);
    public Vector2 to = new Vector2(80f, 100f);
    // Use this for initialization
    void Start () {
	
	}
	
	void OnGUI () {
	
	}
    #region USTAWIENIE PKT.
    public void GUI_Line_Renderer(int Point)
    {
        //zmiana punktu
        float dx = to.x - from.x;
        float dy = to.y - from.y;
        //  http://www.algorytm.org/geometria-obliczeniowa/odleglosc-dwoch-punktow.html
        float Powierzchnia = Mathf.Sqrt((dx * dx) + (dy * dy));
        float angleRadians = Mathf.Atan2(dy, dx);
        //przeliczenie na stopnie
        float angleDegres = angleRadians * -45f / (-0.25f * Mathf.PI);

        // RotateAroundPivot changes GUI.matrix for every later GUI call, so it is saved here and
        // restored after the box.
        Matrix4x4 savedMatrix = GUI.matrix;
        Vector2 pivot = from;
        GUIUtility.RotateAroundPivot(angleDegres, pivot);
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(new Rect(from.x, from.y, Powierzchnia, 5), string.Empty, GUI_S[0]);

        GUI.matrix = savedMatrix;
    }
    #endregion KONIEC
}
