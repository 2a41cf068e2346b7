/*
 * Plots the integers in Wartosc as an immediate-mode line chart inside GUI_R[0]. Update takes the
 * minimum and maximum when refresh is set, widens them to multiples of 25 and derives a vertical
 * scale and shift. OnGUI then walks the values pair by pair, hands each pair of screen points to
 * the linked LineRenderer to draw a segment, and puts a marker box on the segment's end. Min and
 * max keep their old values until refresh is set again, so set it whenever Wartosc changes.
 */
using UnityEngine;
using System.Collections.Generic;
public class GUIWykres : MonoBehaviour {
    public LineRenderer lineRenderer;
    public List<Rect> GUI_R;
    public List<GUIStyle> GUI_S;
    public List<Color> GUI_C;
    public List<int> Wartosc;
    public float przelicznik;
    public int Day;
    public int poziom;
    public float przesunY;
    public bool refresh;
    public int max;
    public int min;
    public int min1;

    public int max1;
    public int roznica;
    public int min2;
    public int max2;


    public float start=240;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Min and max are recomputed only when refresh is set. Wartosc must be non-empty.
        if (refresh)
        {
            max = Wartosc[0];
            for (int i = 0; i < Wartosc.Count; i++)
            {
                if (max < Wartosc[i]) { max = Wartosc[i]; } 

            }
            min = Wartosc[0];
            for (int i = 0; i < Wartosc.Count; i++)
            {
                if (min > Wartosc[i]) { min = Wartosc[i]; }
            }
            refresh = false;
        }
        #region WYLICZANIE PROCENTA
        // Rounds the range out to multiples of 25, e.g. min 37, max 90 give min1 25, max1 100,
        // and min -30 gives min1 -50.
        min1 = Mathf.FloorToInt(min / 25f) * 25;
        // Integer division truncates toward zero, so max1 always exceeds max, even on a multiple
        // of 25: max 100 gives 125, and max -30 gives (-1+1)*25 = 0; the divisor in przelicznik is
        // therefore never zero.
        max1 = ((max / 25)+1) * 25;
        #endregion
        //dane procenty*wys.ekranu
        przelicznik = 300f / ((float)max1 - (float)min1);//procenty;
        #region POZYCJONOWANIE WYKRESU
        // With przelicznik = 300/(max1-min1), value v lands at y + height - poziom -
        // (v-min1)*height/(max1-min1), so min1 sits on the bottom edge and max1 on the top; with
        // height 300, min1 25 and max1 100, v 25 gives y+300 and v 100 gives y.
        przesunY = min1 * (GUI_R[0].height / 300f) * przelicznik*-1;
        start = GUI_R[0].height-20 + GUI_R[0].y;
        //roznica gory i dolu
        if (min < 0)
        { min2 = min *-1; }
        else
        { min2 = min; }
        if (max < 0)
        { max2 = max *-1; }
        else
        { max2 = max;  }
        roznica = min2 + max2;
        #endregion
        // Day is the segment count; points sit width/Day apart, first on the left edge, last on
        // the right.
        if (Wartosc.Count <= 7)
        { Day = (Wartosc.Count - 1); }
        else
        { Day = (Wartosc.Count - 1); } 

    }
    void OnGUI()
    {
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);

        for (int i = 0; i < Wartosc.Count; i++)
        {
            // The last index sets no new points, so the previous segment and its marker are drawn
            // again.
            if (i < Wartosc.Count - 1)
            {
                if (i == 0)
                {
                    lineRenderer.from = new Vector2(GUI_R[0].width / Day * i+GUI_R[0].x, GUI_R[0].height -przesunY - poziom - Wartosc[i +0] * (GUI_R[0].height / 300f) * przelicznik+GUI_R[0].y); //wyliczenie przesunięcia pozycji wykresu do 0 (y)
                    lineRenderer.to = new Vector2(GUI_R[0].width / Day * (i + 1)+GUI_R[0].x,GUI_R[0].height -przesunY - poziom - Wartosc[i +1] * (GUI_R[0].height / 300f) * przelicznik+GUI_R[0].y);
                }
                else
                {
                    lineRenderer.from = new Vector2(GUI_R[0].width / Day * i+GUI_R[0].x,GUI_R[0].height -przesunY - poziom - Wartosc[i +0] * (GUI_R[0].height / 300f) * przelicznik+GUI_R[0].y);
                    lineRenderer.to = new Vector2(GUI_R[0].width / Day * (i + 1)+GUI_R[0].x, GUI_R[0].height -przesunY- poziom - Wartosc[i +1] * (GUI_R[0].height / 300f) * przelicznik+GUI_R[0].y);
                }
            }
            // Points drawn before index 4 use the old poziom; later points and frames use 0.
            if (i == 4)
            {
                poziom = (0);
            }
           
            int point = 1;
            lineRenderer.GUI_Line_Renderer(point);

            GUI.backgroundColor = lineRenderer.GUI_C[1];
            // Centres the marker, keeping its size, on the end of the segment just drawn.
            lineRenderer.GUI_R[1] = new Rect(lineRenderer.to.x-lineRenderer.GUI_R[1].width/2, lineRenderer.to.y - lineRenderer.GUI_R[1].height / 2, lineRenderer.GUI_R[1].width, lineRenderer.GUI_R[1].height);
            GUI.Box(lineRenderer.GUI_R[1], string.Empty, lineRenderer.GUI_S[1]);

        }
       
    }
}
