/*
 * Draws a line chart of up to eight integer values in a Unity GUI window. Setting add appends suby
 * as a point, dropping the oldest beyond eight; refresh resets the extremes; both rerun SStart,
 * which lays out each DataWykres, and OnWykres draws labels and one rotated box per segment.
 */
using UnityEngine;
using System.Collections.Generic;

public class Wykres : MonoBehaviour {
	public List<Rect>		GUI_R;
	public List<GUIStyle>	GUI_S;
	public List<Color>		GUI_C;
	
	public int				SkalaOsiY  = 10;
	public int				SkalaOsiX = 7;
	public int				najmniejszaWartosc = (int)(10000000);
	public int				najwiekszaWartosc = 0;
	private float           PunktToPixe=0;
	
	public List<DataWykres>  PunktyWykresu;
	public bool              add=false;
	public bool              refresh=false;
	public int               suby=0;
	public int               up=0;
	/// <summary>
	/// Only widens the stored extremes, so they must be reset first to shrink the range. Example:
	/// GUI_R[1].y of 200 and a range of 50 give 100/50 = 2 pixels per unit.
	/// </summary>
	void SStart()
	{
		for (int i=0;i<PunktyWykresu.Count;i++)
		{
			if (PunktyWykresu[i].Suby<=najmniejszaWartosc)
				najmniejszaWartosc = PunktyWykresu[i].Suby;
			
			if (PunktyWykresu[i].Suby>=najwiekszaWartosc)
				najwiekszaWartosc = PunktyWykresu[i].Suby;
			
		}
		
		// A single point or equal values still give a scale of one.
		SkalaOsiY = Mathf.Max(najwiekszaWartosc - najmniejszaWartosc, 1);
		// Pixels per unit come from the new range.
		PunktToPixe = (GUI_R[1].y/2)/SkalaOsiY;
		for (int i=0;i<PunktyWykresu.Count;i++)
		{
			if (i==0)
			{
				float wartosc = (float)(najmniejszaWartosc*-1);
				if (najmniejszaWartosc<0)
				{
					PunktyWykresu[i].Position = new Vector2(0-GUI_R[1].width/SkalaOsiX,GUI_R[1].y-(wartosc*((GUI_R[1].y/2)/SkalaOsiY))-up);
				}
				else
				{
					PunktyWykresu[i].Position = new Vector2(0-GUI_R[1].width/SkalaOsiX,GUI_R[1].y);
				}
				PunktyWykresu[i].SubyPrzyrost = PunktyWykresu[i].Suby;
				
			}
			else
			{
				// Each point sits one step right of the last and is lifted by the previous point's
				// rise, so the segment drawn from point i with its own rise ends at value i's
				// height.
				PunktyWykresu[i].Position = new Vector2(i*(GUI_R[1].width/SkalaOsiX)-GUI_R[1].width/SkalaOsiX,PunktyWykresu[i-1].Position.y-PunktyWykresu[i-1].triangle.y);
				PunktyWykresu[i].SubyPrzyrost = PunktyWykresu[i].Suby - PunktyWykresu[i-1].Suby;
			}
			
			PunktyWykresu[i].triangle = new Vector3(GUI_R[1].width/SkalaOsiX,PunktyWykresu[i].SubyPrzyrost*PunktToPixe,Mathf.Sqrt((GUI_R[1].width/SkalaOsiX*(GUI_R[1].width/SkalaOsiX))+(PunktyWykresu[i].SubyPrzyrost*PunktToPixe)*(PunktyWykresu[i].SubyPrzyrost*PunktToPixe)));
			float katy = Mathf.Atan2(PunktyWykresu[i].triangle.y,PunktyWykresu[i].triangle.x);
			// Radians times 45/(π/4) gives degrees, negated so that, with GUI y growing downward,
			// a rising segment turns upward; a rise of 20 over a step of 20 gives -45.
			PunktyWykresu[i].kat = katy*45/(-0.7853982f); 
			
		}
	}
	void Update(){
		if(add==true)
		{
			SStart();
			DataWykres dat = new DataWykres();
			dat.Suby=suby;
			if(PunktyWykresu.Count<8) {
				PunktyWykresu.Add(dat);
			} else {
				PunktyWykresu.RemoveAt(0);
				PunktyWykresu.Add(dat);
			}
			SStart();
			add = false;
			refresh=true;
		}
		if(refresh==true)
		{
			// Extremes are reset to sentinels so SStart rebuilds the range from the current points
			// alone.
			najmniejszaWartosc = 10000000;
			najwiekszaWartosc = -10000000;
			SStart();
			refresh=false;
		}
	}
	void OnGUI()
	{
		GUI_R[0]= GUI.Window(0,GUI_R[0],OnWykres,"Wykres");
		
	}
	void OnWykres(int windowID)
	{
		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1],""+najmniejszaWartosc+"$",GUI_S[1]);
		
		GUI.backgroundColor = GUI_C[3];
		GUI.Box(GUI_R[3],""+(najmniejszaWartosc+SkalaOsiY)+"$",GUI_S[3]);
		
		GUI.backgroundColor = GUI_C[4];
		GUI.Box(GUI_R[4],""+(najmniejszaWartosc+SkalaOsiY*2)+"$",GUI_S[4]);
		
		// Starts at 1 because point 0 only anchors the first segment.
		for(int i=1;i<PunktyWykresu.Count;i++)
		{
			// Each segment is a box as long as the hypotenuse and 2 pixels high, rotated about its
			// start point; restoring the matrix keeps rotations from accumulating.
			Matrix4x4 save = GUI.matrix;
			Vector2 pp = PunktyWykresu[i].Position;
			GUIUtility.RotateAroundPivot(PunktyWykresu[i].kat, pp);
			
			
			GUI.backgroundColor=GUI_C[2];
			GUI.Box(new Rect(PunktyWykresu[i].Position.x,PunktyWykresu[i].Position.y,PunktyWykresu[i].triangle.z,2),"",GUI_S[2]);
			
			GUI.matrix = save;
		}
	}
}
[System.Serializable]
public class DataWykres{
	public int day;
	public int Suby;
	public int SubyPrzyrost;
	public Vector2 Position;
	public Vector3 triangle;
	public float kat;
}
