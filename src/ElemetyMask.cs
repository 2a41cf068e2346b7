/*
 * Lays out, draws and tracks the selection of three lists of clickable entries (IndexExp_Filmy,
 * IndexExp_Inne, IndexExp_Gry), whose rects are authored for an 854×480 layout. Start gives each
 * entry its name from LanguagesKariera and scales entry rects, GUI_R rects, font sizes and content
 * offsets to the screen size stored in PlayerPrefs, then selects IndexExp_Filmy[0].
 * ElementToWindow draws one button per entry; a click stores the category and index in
 * IdKategoria/IdElementY, rebuilds Wymaganie through AddWymaganie, and passes cost and description
 * to guiKariera. Update, while guiKariera.GUI_C[4] has nonzero alpha, moves every entry by
 * guiKariera.przesunListInput and eases GUIPosition toward the selected entry's corner until Anim
 * clears.
 */
using UnityEngine;
using System.Collections.Generic;

public class ElemetyMask : MonoBehaviour {
	
	/// <summary>
	/// Rects authored in 854×480 units; Start rescales them in place to screen units and then adds
	/// the PlayerPrefs offsets "przesunPosition.x" and "przesunPosition.y".
	/// </summary>
	public List<Rect> GUI_R = new List<Rect>();
	/// <summary>
	/// Filled by Start with one copy per GUI_R entry, taken after scaling and offsetting; Rect is a
	/// struct, so later writes to GUI_R do not reach it.
	/// </summary>
	public List<Rect> GUI_RS = new List<Rect>();
	public List<GUIStyle> GUI_S = new List<GUIStyle>();
	/// <summary>
	/// Original font size for each GUI_S style, recorded by Start before the sizes are scaled, so
	/// the same index in GUI_S and GUI_S_Size refers to the same style.
	/// </summary>
	public List<int> GUI_S_Size = new List<int>();
	/// <summary>
	/// Original contentOffset for each GUI_S style, recorded before Start rescales it, in the same
	/// order as GUI_S.
	/// </summary>
	public List<Vector2> GUI_SA = new List<Vector2>();
	public List<Color> GUI_C =new List<Color>();
	
	/// <summary>
	/// Scratch rect that holds one scaled rect in Start before it is written back to its list.
	/// </summary>
	public Rect wartosc;
	/// <summary>
	/// Scratch rect holding the ratios 854/x, 480/y, 854/width and 480/height for the rect being
	/// scaled in Start.
	/// </summary>
	public Rect wynik;
	/// <summary>
	/// Diagonal of the stored screen size; Start divides it by the 854×480 diagonal to get the font
	/// scale.
	/// </summary>
	public  float Pitagoras;
	public  float textScale;		
	/// <summary>
	/// Index used only inside Update while it rewrites the rect of each entry in turn.
	/// </summary>
	private int IdElement;
	public GUIKariera guiKariera;
	
	/// <summary>
	/// Entries in category 0. ElementToWindow and Update index them 0..9, so this list needs at
	/// least 10 items.
	/// </summary>
	public List<SzablonIndexExp> IndexExp_Filmy = new List<SzablonIndexExp>();
	/// <summary>
	/// Entries in category 1, indexed 0..4 by ElementToWindow and Update, so this list needs at
	/// least 5 items.
	/// </summary>
	public List<SzablonIndexExp> IndexExp_Inne = new List<SzablonIndexExp>();
	/// <summary>
	/// Entries in category 2, indexed 0..10 by ElementToWindow and Update, so this list needs at
	/// least 11 items.
	/// </summary>
	public List<SzablonIndexExp> IndexExp_Gry = new List<SzablonIndexExp>();
	
	private GameObject LG;
	public LanguagesKariera LG_Script;
	/// <summary>
	/// Prerequisites of the selected entry. Each click clears it and refills it through
	/// AddWymaganie, so it holds zero, one or two items.
	/// </summary>
	public List<Wymagania> Wymaganie = new List<Wymagania>();
	
	/// <summary>
	/// Current animated position of the selection marker. It eases toward InputPosition while Anim
	/// is true and jumps to it once Anim is false.
	/// </summary>
	public Vector2 GUIPosition;
	/// <summary>
	/// Target position, meaning the top-left corner of the selected entry's IndexRect, refreshed
	/// every active frame so it follows scrolling.
	/// </summary>
	public Vector2 InputPosition;
	/// <summary>
	/// Selected list: 0 is IndexExp_Filmy, 1 is IndexExp_Inne, 2 is IndexExp_Gry. Update reads it
	/// to find the entry the marker should follow.
	/// </summary>
	public int IdKategoria;
	/// <summary>
	/// Index of the selected entry inside the list chosen by IdKategoria.
	/// </summary>
	public int IdElementY;
	public string NameWybrane;
	/// <summary>
	/// True from a click until GUIPosition reaches InputPosition at whole-number precision. While
	/// it is true, Update moves GUIPosition gradually instead of snapping it.
	/// </summary>
	public bool Anim;
	

	/// <summary>
	/// GUI.Button draws and reports clicks only during an OnGUI pass, so this method has to be
	/// called from one. Every button follows the same pattern: tint with the entry's IndexColor,
	/// draw it with no text, and on click store the selection. The description index into
	/// LG_Script.TextKariera increases through all three lists: IndexExp_Filmy 0..9 use 0..9,
	/// IndexExp_Inne 0..4 use 10..14, and IndexExp_Gry 0..10 use 15..25, so TextKariera needs at
	/// least 26 items.
	/// </summary>
	public void ElementToWindow()
	{
		#region Filmy
		// GUI.backgroundColor persists into later GUI calls, so every button sets its own tint
		// right before it is drawn.
		GUI.backgroundColor = IndexExp_Filmy[0].IndexColor;
		if(GUI.Button(IndexExp_Filmy[0].IndexRect,"",IndexExp_Filmy[0].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			// Only the target is set here. GUIPosition stays where it is, and Update slides it
			// over because Anim becomes true.
			InputPosition = new Vector2(IndexExp_Filmy[0].IndexRect.x,IndexExp_Filmy[0].IndexRect.y);

			IdKategoria = 0;
			IdElementY = 0;
			NameWybrane = "" + IndexExp_Filmy[0].IndexName;
			// IdElementY has already been set, so this reads the cost of the entry that was
			// clicked.
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[0];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[1].IndexColor;
		if(GUI.Button(IndexExp_Filmy[1].IndexRect,"",IndexExp_Filmy[1].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			// A prerequisite is passed with its IndexColor alpha cast to int, which truncates:
			// alpha 1.0 gives active 1, and any alpha below 1 (for example 0.5) gives 0.
			AddWymaganie(IndexExp_Filmy[0].IndexName , (int)IndexExp_Filmy[0].IndexColor.a);
			InputPosition = new Vector2(IndexExp_Filmy[1].IndexRect.x,IndexExp_Filmy[1].IndexRect.y);
			
			IdKategoria = 0;
			IdElementY = 1;
			NameWybrane = "" + IndexExp_Filmy[1].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[1];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[2].IndexColor;
		if(GUI.Button(IndexExp_Filmy[2].IndexRect,"",IndexExp_Filmy[2].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			// This entry shares its single prerequisite, IndexExp_Filmy[0], with
			// IndexExp_Filmy[1].
			AddWymaganie(IndexExp_Filmy[0].IndexName , (int)IndexExp_Filmy[0].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[2].IndexRect.x,IndexExp_Filmy[2].IndexRect.y);
			
			IdKategoria = 0;
			IdElementY = 2;
			NameWybrane = "" + IndexExp_Filmy[2].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[2];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[3].IndexColor;
		if(GUI.Button(IndexExp_Filmy[3].IndexRect,"",IndexExp_Filmy[3].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			// From here down, each entry in this list requires one earlier entry: 3 and 4 need 2,
			// 5 needs 3, 6 needs 4, 7 needs 5, 8 needs 6, and 9 needs 8.
			AddWymaganie(IndexExp_Filmy[2].IndexName , (int)IndexExp_Filmy[2].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[3].IndexRect.x,IndexExp_Filmy[3].IndexRect.y);
			IdKategoria = 0;
			IdElementY = 3;
			NameWybrane = "" + IndexExp_Filmy[3].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[3];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[4].IndexColor;
		if(GUI.Button(IndexExp_Filmy[4].IndexRect,"",IndexExp_Filmy[4].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Filmy[2].IndexName , (int)IndexExp_Filmy[2].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[4].IndexRect.x,IndexExp_Filmy[4].IndexRect.y);
			IdKategoria = 0;
			IdElementY = 4;
			NameWybrane = "" + IndexExp_Filmy[4].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[4];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[5].IndexColor;
		if(GUI.Button(IndexExp_Filmy[5].IndexRect,"",IndexExp_Filmy[5].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Filmy[3].IndexName , (int)IndexExp_Filmy[3].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[5].IndexRect.x,IndexExp_Filmy[5].IndexRect.y);
			IdKategoria = 0;
			IdElementY = 5;
			NameWybrane = "" + IndexExp_Filmy[5].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[5];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[6].IndexColor;
		if(GUI.Button(IndexExp_Filmy[6].IndexRect,"",IndexExp_Filmy[6].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Filmy[4].IndexName , (int)IndexExp_Filmy[4].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[6].IndexRect.x,IndexExp_Filmy[6].IndexRect.y);
			IdKategoria = 0;
			IdElementY = 6;
			NameWybrane = "" + IndexExp_Filmy[6].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[6];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[7].IndexColor;
		if(GUI.Button(IndexExp_Filmy[7].IndexRect,"",IndexExp_Filmy[7].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Filmy[5].IndexName , (int)IndexExp_Filmy[5].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[7].IndexRect.x,IndexExp_Filmy[7].IndexRect.y);
			IdKategoria = 0;
			IdElementY = 7;
			NameWybrane = "" + IndexExp_Filmy[7].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[7];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[8].IndexColor;
		if(GUI.Button(IndexExp_Filmy[8].IndexRect,"",IndexExp_Filmy[8].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Filmy[6].IndexName , (int)IndexExp_Filmy[6].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[8].IndexRect.x,IndexExp_Filmy[8].IndexRect.y);
			IdKategoria = 0;
			IdElementY = 8;
			NameWybrane = "" + IndexExp_Filmy[8].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[8];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Filmy[9].IndexColor;
		if(GUI.Button(IndexExp_Filmy[9].IndexRect,"",IndexExp_Filmy[9].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Filmy[8].IndexName , (int)IndexExp_Filmy[8].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Filmy[9].IndexRect.x,IndexExp_Filmy[9].IndexRect.y);
			IdKategoria = 0;
			IdElementY = 9;
			NameWybrane = "" + IndexExp_Filmy[9].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[9];
			Anim = true;
		}
		#endregion
		#region Inne
		// Entries in this list depend on entries in the other two lists, not on one another.
		GUI.backgroundColor = IndexExp_Inne[0].IndexColor;
		if(GUI.Button(IndexExp_Inne[0].IndexRect,"",IndexExp_Inne[0].IndexGUIStyle))
		{
			Wymaganie.Clear();
			AddWymaganie(IndexExp_Filmy[4].IndexName , (int)IndexExp_Filmy[4].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Inne[0].IndexRect.x,IndexExp_Inne[0].IndexRect.y);
			IdKategoria = 1;
			IdElementY = 0;
			NameWybrane = "" + IndexExp_Inne[0].IndexName;
			guiKariera.BuyExp = IndexExp_Inne[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[10];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Inne[1].IndexColor;
		if(GUI.Button(IndexExp_Inne[1].IndexRect,"",IndexExp_Inne[1].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			// These two requirements are added in this order on purpose. AddWymaganie recognises
			// IndexExp_Filmy[4]'s name as the first item and switches to its two-line colouring.
			AddWymaganie(IndexExp_Filmy[4].IndexName , (int)IndexExp_Filmy[4].IndexColor.a);
			AddWymaganie(IndexExp_Gry[3].IndexName , (int)IndexExp_Gry[3].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Inne[1].IndexRect.x,IndexExp_Inne[1].IndexRect.y);
			IdKategoria = 1;
			IdElementY = 1;
			NameWybrane = "" + IndexExp_Inne[1].IndexName;
			guiKariera.BuyExp = IndexExp_Inne[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[11];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Inne[2].IndexColor;
		if(GUI.Button(IndexExp_Inne[2].IndexRect,"",IndexExp_Inne[2].IndexGUIStyle))
		{
			Wymaganie.Clear();
						
			// The only prerequisite is taken from a different list, IndexExp_Gry[6].
			AddWymaganie(IndexExp_Gry[6].IndexName , (int)IndexExp_Gry[6].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Inne[2].IndexRect.x,IndexExp_Inne[2].IndexRect.y);
			IdKategoria = 1;
			IdElementY = 2;
			NameWybrane = "" + IndexExp_Inne[2].IndexName;
			guiKariera.BuyExp = IndexExp_Inne[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[12];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Inne[3].IndexColor;
		if(GUI.Button(IndexExp_Inne[3].IndexRect,"",IndexExp_Inne[3].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Filmy[8].IndexName , (int)IndexExp_Filmy[8].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Inne[3].IndexRect.x,IndexExp_Inne[3].IndexRect.y);
			IdKategoria = 1;
			IdElementY = 3;
			NameWybrane = "" + IndexExp_Inne[3].IndexName;
			guiKariera.BuyExp = IndexExp_Inne[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[13];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Inne[4].IndexColor;
		if(GUI.Button(IndexExp_Inne[4].IndexRect,"",IndexExp_Inne[4].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[7].IndexName , (int)IndexExp_Gry[7].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Inne[4].IndexRect.x,IndexExp_Inne[4].IndexRect.y);
			IdKategoria = 1;
			IdElementY = 4;
			NameWybrane = "" + IndexExp_Inne[4].IndexName;
			guiKariera.BuyExp = IndexExp_Inne[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[14];
			Anim = true;
		}
		#endregion
		#region Gry
		GUI.backgroundColor = IndexExp_Gry[0].IndexColor;
		// The first entry of this list, like IndexExp_Filmy[0], has no prerequisites, so Wymaganie
		// stays empty.
		if(GUI.Button(IndexExp_Gry[0].IndexRect,"",IndexExp_Gry[0].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			InputPosition = new Vector2(IndexExp_Gry[0].IndexRect.x,IndexExp_Gry[0].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 0;
			NameWybrane = "" + IndexExp_Gry[0].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[15];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[1].IndexColor;
		if(GUI.Button(IndexExp_Gry[1].IndexRect,"",IndexExp_Gry[1].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[0].IndexName , (int)IndexExp_Gry[0].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[1].IndexRect.x,IndexExp_Gry[1].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 1;
			NameWybrane = "" + IndexExp_Gry[1].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[16];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[2].IndexColor;
		if(GUI.Button(IndexExp_Gry[2].IndexRect,"",IndexExp_Gry[2].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[0].IndexName , (int)IndexExp_Gry[0].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[2].IndexRect.x,IndexExp_Gry[2].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 2;
			NameWybrane = "" + IndexExp_Gry[2].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[17];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[3].IndexColor;
		if(GUI.Button(IndexExp_Gry[3].IndexRect,"",IndexExp_Gry[3].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[1].IndexName , (int)IndexExp_Gry[1].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[3].IndexRect.x,IndexExp_Gry[3].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 3;
			NameWybrane = "" + IndexExp_Gry[3].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[18];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[4].IndexColor;
		if(GUI.Button(IndexExp_Gry[4].IndexRect,"",IndexExp_Gry[4].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[2].IndexName , (int)IndexExp_Gry[2].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[4].IndexRect.x,IndexExp_Gry[4].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 4;
			NameWybrane = "" + IndexExp_Gry[4].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[19];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[5].IndexColor;
		if(GUI.Button(IndexExp_Gry[5].IndexRect,"",IndexExp_Gry[5].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[4].IndexName , (int)IndexExp_Gry[4].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[5].IndexRect.x,IndexExp_Gry[5].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 5;
			NameWybrane = "" + IndexExp_Gry[5].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[20];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[6].IndexColor;
		if(GUI.Button(IndexExp_Gry[6].IndexRect,"",IndexExp_Gry[6].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[3].IndexName , (int)IndexExp_Gry[3].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[6].IndexRect.x,IndexExp_Gry[6].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 6;
			NameWybrane = "" + IndexExp_Gry[6].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[21];
				Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[7].IndexColor;
		if(GUI.Button(IndexExp_Gry[7].IndexRect,"",IndexExp_Gry[7].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[6].IndexName , (int)IndexExp_Gry[6].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[7].IndexRect.x,IndexExp_Gry[7].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 7;
			NameWybrane = "" + IndexExp_Gry[7].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[22];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[8].IndexColor;
		if(GUI.Button(IndexExp_Gry[8].IndexRect,"",IndexExp_Gry[8].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[6].IndexName , (int)IndexExp_Gry[6].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[8].IndexRect.x,IndexExp_Gry[8].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 8;
			NameWybrane = "" + IndexExp_Gry[8].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[23];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[9].IndexColor;
		if(GUI.Button(IndexExp_Gry[9].IndexRect,"",IndexExp_Gry[9].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			// The second of the two two-requirement entries. Because IndexExp_Gry[7] is first,
			// AddWymaganie takes its own branch, matched against TextString[277].
			AddWymaganie(IndexExp_Gry[7].IndexName , (int)IndexExp_Gry[7].IndexColor.a);
			AddWymaganie(IndexExp_Gry[8].IndexName , (int)IndexExp_Gry[8].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[9].IndexRect.x,IndexExp_Gry[9].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 9;
			NameWybrane = "" + IndexExp_Gry[9].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			// Last description index used here (25), so LG_Script.TextKariera must hold at least
			// 26 strings.
			guiKariera.Opis = LG_Script.TextKariera[24];
			Anim = true;
		}
		
		GUI.backgroundColor = IndexExp_Gry[10].IndexColor;
		if(GUI.Button(IndexExp_Gry[10].IndexRect,"",IndexExp_Gry[10].IndexGUIStyle))
		{
			Wymaganie.Clear();
			
			AddWymaganie(IndexExp_Gry[9].IndexName , (int)IndexExp_Gry[9].IndexColor.a);
			
			InputPosition = new Vector2(IndexExp_Gry[10].IndexRect.x,IndexExp_Gry[10].IndexRect.y);
			IdKategoria = 2;
			IdElementY = 10;
			NameWybrane = "" + IndexExp_Gry[10].IndexName;
			guiKariera.BuyExp = IndexExp_Gry[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[25];
			Anim = true;
		}
		#endregion
	
	}

	// Update is called once per frame
	void Update () 
	{
		// All repositioning and animation happen only while guiKariera.GUI_C[4] has alpha above
		// zero. At other times entry rects, GUIPosition and Anim do not change, so an unfinished
		// slide waits until that alpha is nonzero again.
		if(guiKariera.GUI_C[4].a>0)
		{
			IdElement=0;
			// The new y is computed from OrginalY and not from the current y, so the scroll offset
			// does not add up over frames. Example: OrginalY 300 and przesunListInput 50 give y
			// 250 on every frame until the offset changes. x, width and height are left unchanged.
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=1;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=2;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=3;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=4;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=5;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=6;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=7;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=8;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			IdElement=9;
			IndexExp_Filmy[IdElement].IndexRect = new Rect(IndexExp_Filmy[IdElement].IndexRect.x,IndexExp_Filmy[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Filmy[IdElement].IndexRect.width,IndexExp_Filmy[IdElement].IndexRect.height);
			
			// Same scroll rewrite for the five IndexExp_Inne entries, indices 0..4.
			IdElement=0;
			IndexExp_Inne[IdElement].IndexRect = new Rect(IndexExp_Inne[IdElement].IndexRect.x,IndexExp_Inne[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Inne[IdElement].IndexRect.width,IndexExp_Inne[IdElement].IndexRect.height);
			IdElement=1;
			IndexExp_Inne[IdElement].IndexRect = new Rect(IndexExp_Inne[IdElement].IndexRect.x,IndexExp_Inne[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Inne[IdElement].IndexRect.width,IndexExp_Inne[IdElement].IndexRect.height);
			IdElement=2;
			IndexExp_Inne[IdElement].IndexRect = new Rect(IndexExp_Inne[IdElement].IndexRect.x,IndexExp_Inne[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Inne[IdElement].IndexRect.width,IndexExp_Inne[IdElement].IndexRect.height);
			IdElement=3;
			IndexExp_Inne[IdElement].IndexRect = new Rect(IndexExp_Inne[IdElement].IndexRect.x,IndexExp_Inne[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Inne[IdElement].IndexRect.width,IndexExp_Inne[IdElement].IndexRect.height);
			IdElement=4;
			IndexExp_Inne[IdElement].IndexRect = new Rect(IndexExp_Inne[IdElement].IndexRect.x,IndexExp_Inne[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Inne[IdElement].IndexRect.width,IndexExp_Inne[IdElement].IndexRect.height);
			
			// Same scroll rewrite for the eleven IndexExp_Gry entries, indices 0..10.
			IdElement=0;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=1;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=2;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=3;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=4;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=5;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=6;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=7;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=8;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=9;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
			IdElement=10;
			IndexExp_Gry[IdElement].IndexRect = new Rect(IndexExp_Gry[IdElement].IndexRect.x,IndexExp_Gry[IdElement].OrginalY-guiKariera.przesunListInput,IndexExp_Gry[IdElement].IndexRect.width,IndexExp_Gry[IdElement].IndexRect.height);
		
			// guiKariera's own GUIrect is moved by the same offset, starting from its GUI_R[5], so
			// it scrolls together with the entries.
			guiKariera.GUIrect = new Rect(guiKariera.GUI_R[5].x,guiKariera.GUI_R[5].y-guiKariera.przesunListInput,guiKariera.GUI_R[5].width,guiKariera.GUI_R[5].height);
		
		

			// This runs after the rects are updated, so the positions read here already include
			// this frame's scroll.
			if(IdKategoria==0)
			{
				// With no animation running, the marker and the target both snap to the entry,
				// which keeps the marker on it while the list scrolls.
				if(Anim == false)
				{
					GUIPosition = new Vector2(IndexExp_Filmy[IdElementY].IndexRect.x,IndexExp_Filmy[IdElementY].IndexRect.y);
					InputPosition = new Vector2(IndexExp_Filmy[IdElementY].IndexRect.x,IndexExp_Filmy[IdElementY].IndexRect.y);
				}else
				{
					// During a slide only the target follows the scroll; GUIPosition keeps easing
					// from where it is.
					InputPosition = new Vector2(IndexExp_Filmy[IdElementY].IndexRect.x,IndexExp_Filmy[IdElementY].IndexRect.y);
				}
			}
			if(IdKategoria==1)
			{
				if(Anim == false)
				{
					GUIPosition = new Vector2(IndexExp_Inne[IdElementY].IndexRect.x,IndexExp_Inne[IdElementY].IndexRect.y);
					InputPosition = new Vector2(IndexExp_Inne[IdElementY].IndexRect.x,IndexExp_Inne[IdElementY].IndexRect.y);
				}else
				{
					InputPosition = new Vector2(IndexExp_Inne[IdElementY].IndexRect.x,IndexExp_Inne[IdElementY].IndexRect.y);
				}
			}
			if(IdKategoria==2)
			{
				if(Anim == false)
				{
					GUIPosition = new Vector2(IndexExp_Gry[IdElementY].IndexRect.x,IndexExp_Gry[IdElementY].IndexRect.y);
					InputPosition = new Vector2(IndexExp_Gry[IdElementY].IndexRect.x,IndexExp_Gry[IdElementY].IndexRect.y);
				}else
				{
					InputPosition = new Vector2(IndexExp_Gry[IdElementY].IndexRect.x,IndexExp_Gry[IdElementY].IndexRect.y);
				}
			}
			// Each axis moves by the remaining distance times 20·deltaTime, which gives an
			// exponential ease-out. The sign of the difference sets the direction, so the same
			// expression works on either side of the target.
			if(Anim == true)
			{
				if(InputPosition.x > GUIPosition.x)
				{
					// Example: GUIPosition.x 100, InputPosition.x 200, deltaTime 0.02 give a
					// factor of 0.4, so x becomes 100 − (−100 × 0.4) = 140. At deltaTime 0.05 the
					// factor is 1 and x reaches the target in one step; a larger deltaTime takes
					// it past the target.
					GUIPosition -= new Vector2((GUIPosition.x - InputPosition.x)*20.0f*Time.deltaTime,0);
				}
				else
				{
					GUIPosition -= new Vector2((GUIPosition.x - InputPosition.x)*20.0f*Time.deltaTime,0);
				}
				if(InputPosition.y > GUIPosition.y)
				{
					GUIPosition -= new Vector2(0,(GUIPosition.y - InputPosition.y)*20.0f*Time.deltaTime);
				}
				else
				{
					GUIPosition -= new Vector2(0,(GUIPosition.y - InputPosition.y)*20.0f*Time.deltaTime);
				}
			}
			// Both coordinates are compared as strings rounded to zero decimals, so 199.6 and 200
			// count as equal ("200"). The easing never quite reaches the target, and this rounding
			// is what ends Anim.
			if(InputPosition.y.ToString("f0") == GUIPosition.y.ToString("f0") && InputPosition.x.ToString("f0") == GUIPosition.x.ToString("f0"))
			{
				Anim = false;
			}
		}
	}
	
	void Start () 
	{
		
		// Needs a scene object named "Languages" with a LanguagesKariera component; LG_Script is
		// read by ElementToWindow and AddWymaganie.
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<LanguagesKariera>();
		
			
		// Each list uses the same scaling step. Dividing 854 by the authored value and then
		// dividing the screen width by that ratio equals x × screenWidth/854. Example: x 427 and
		// stored width 1708 give ratio 2, so the result is 854.
		for(int a = 0;a<IndexExp_Filmy.Count;a++)
		{
			// Names come from fixed TextString ranges: 235 onward for this list, 255 onward for
			// IndexExp_Inne, and 270 onward for IndexExp_Gry. AddWymaganie depends on these
			// offsets.
			IndexExp_Filmy[a].IndexName =  LG_Script.TextString[235+a];
			
			// An authored value of 0 gives 854/0 = +Infinity, and the next division then returns
			// 0, so zero coordinates stay zero.
			wynik.x = 854.0f / IndexExp_Filmy[a].IndexRect.x;
			  wynik.y = 480.0f / IndexExp_Filmy[a].IndexRect.y;
			  wynik.width = 854.0f / IndexExp_Filmy[a].IndexRect.width;
			  wynik.height = 480.0f / IndexExp_Filmy[a].IndexRect.height;
			
			// PlayerPrefs.GetFloat returns 0 when the key is missing, and then every scaled value
			// becomes 0.
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			IndexExp_Filmy[a].IndexRect = wartosc;
			// Stores the scaled y as the scroll base that Update subtracts przesunListInput from.
			IndexExp_Filmy[a].OrginalY = wartosc.y;
		}
		
		
		for(int b = 0;b<IndexExp_Inne.Count;b++)
		{
			// TextString[255+b] names this list's entries, so 255..259 cover its five entries.
			IndexExp_Inne[b].IndexName =  LG_Script.TextString[255+b];
			
			wynik.x = 854.0f / IndexExp_Inne[b].IndexRect.x;
			  wynik.y = 480.0f / IndexExp_Inne[b].IndexRect.y;
			  wynik.width = 854.0f / IndexExp_Inne[b].IndexRect.width;
			  wynik.height = 480.0f / IndexExp_Inne[b].IndexRect.height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			IndexExp_Inne[b].IndexRect = wartosc;
			IndexExp_Inne[b].OrginalY = wartosc.y;
		}
		
		for(int g = 0;g<IndexExp_Gry.Count;g++)
		{
			// TextString[270+g] names this list's entries, so TextString[277] is IndexExp_Gry[7]'s
			// name, the value AddWymaganie compares against.
			IndexExp_Gry[g].IndexName =  LG_Script.TextString[270+g];
			
			wynik.x = 854.0f / IndexExp_Gry[g].IndexRect.x;
			  wynik.y = 480.0f / IndexExp_Gry[g].IndexRect.y;
			  wynik.width = 854.0f / IndexExp_Gry[g].IndexRect.width;
			  wynik.height = 480.0f / IndexExp_Gry[g].IndexRect.height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			IndexExp_Gry[g].IndexRect = wartosc;
			IndexExp_Gry[g].OrginalY = wartosc.y;
		}	
		
		
		
			// The original sizes and offsets have to be recorded before the loops below overwrite
			// them, because those loops read the recorded copies.
			for(int r = 0;r<GUI_S.Count;r++)
			{
				GUI_S_Size.Add(GUI_S[r].fontSize);
			}
			
				// These loops append, so GUI_S_Size and GUI_SA line up with GUI_S only when they
				// start empty.
				for(int w = 0;w<GUI_S.Count;w++)
			{
				GUI_SA.Add(GUI_S[w].contentOffset);
			}
	
			
			

		
		
		
		// Diagonal of the stored screen size. Example: 1708×960 gives √(1708² + 960²) ≈ 1959.30.
		Pitagoras =  (Mathf.Sqrt((PlayerPrefs.GetFloat("Screen.w")* PlayerPrefs.GetFloat("Screen.w") ) + (PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h") )));
	
		
		// Unlike the entry lists, these rects also get the saved PlayerPrefs offsets
		// "przesunPosition.x" and "przesunPosition.y" after scaling.
		for(int x = 0;x<GUI_R.Count;x++)
		{
			wynik.x = 854.0f / GUI_R[x].x;
			  wynik.y = 480.0f / GUI_R[x].y;
			  wynik.width = 854.0f / GUI_R[x].width;
			  wynik.height = 480.0f / GUI_R[x].height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			GUI_R[x] = wartosc;
			// The offsets are added in screen units after scaling, so they are not multiplied by
			// the screen ratio.
			GUI_R[x] = new Rect(GUI_R[x].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[x].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[x].width, GUI_R[x].height);
		}
	
		
		// Fonts scale with the ratio of the screen diagonal to the 854×480 diagonal, 979.6509 =
		// √(854² + 480²).
		for (int cy = 0; cy < GUI_S.Count; cy++)
		{
			
			// Example: at 1708×960 the ratio is 1959.30/979.65 = 2, so size 12 becomes 24. The int
			// cast below truncates the result, so 12.9 becomes 12.
			textScale = GUI_S_Size[cy]*Pitagoras / 979.6509f;
			
			GUI_S[cy].fontSize = (int) textScale;
			
			
		}
		
		// Runs after the offset step, so GUI_RS stores the final positioned rects.
		for(int cz=0;cz < GUI_R.Count;cz ++)
		{
			GUI_RS.Add(GUI_R[cz]);
		}
		
		for(int da=0;da < GUI_S.Count;da ++)
		{
			// Content offsets scale separately on each axis: x by width/854 and y by height/480.
			// This local Vector2 hides the field wynik.
			Vector2 wynik = new Vector2(GUI_SA[da].x*PlayerPrefs.GetFloat("Screen.w")/854.0f,GUI_SA[da].y*PlayerPrefs.GetFloat("Screen.h")/480.0f);
			GUI_S[da].contentOffset = wynik;

		}
		
		// Starts with the first film skill selected, the same as clicking it.
		Wymaganie.Clear();
			
			// GUIPosition keeps its current value (the field default or an inspector value), so
			// because Anim is set below, the marker first slides from there to this entry.
			InputPosition = new Vector2(IndexExp_Filmy[0].IndexRect.x,IndexExp_Filmy[0].IndexRect.y);

			IdKategoria = 0;
			IdElementY = 0;
			NameWybrane = "" + IndexExp_Filmy[0].IndexName;
			guiKariera.BuyExp = IndexExp_Filmy[IdElementY].WymaganePunkty;
			guiKariera.Opis = LG_Script.TextKariera[0];
			Anim = true;
		
	}
	
	/// <summary>
	/// Adds one requirement, then updates the text colour of guiKariera.GUI_S[9], and GUI_S[10] for
	/// a second item, according to active: 0 means the requirement's colour alpha was below 1.
	/// Callers add one or two items after clearing the list, so each call recolours for the list as
	/// it now stands, and a second call overwrites what the first set for style 9.
	/// </summary>
	private void AddWymaganie(string name, int active)
	{
		Wymagania input = new Wymagania();
		input.Name = name;
		input.active = active;
		Wymaganie.Add(input);
		// A single requirement uses style 9: active.textColor when it is inactive and
		// hover.textColor when it is met.
		if(Wymaganie.Count == 1)
		{
			if(Wymaganie[0].active == 0)
			{
				guiKariera.GUI_S[9].normal.textColor = guiKariera.GUI_S[9].active.textColor;
			}
			else
			{
				guiKariera.GUI_S[9].normal.textColor = guiKariera.GUI_S[9].hover.textColor;
			}
		}
		else if(Wymaganie[0].Name == LG_Script.TextString[239])
		{
			// Reached when the first item is named TextString[239], the name Start gives
			// IndexExp_Filmy[4] (235+4). Only the IndexExp_Inne[1] click adds two items starting
			// with that name. This pair shows inactive items in focused.textColor, not
			// active.textColor.
			if(Wymaganie[0].active == 0)
			{
				guiKariera.GUI_S[9].normal.textColor = guiKariera.GUI_S[9].focused.textColor;
			}
			else
			{
				guiKariera.GUI_S[9].normal.textColor = guiKariera.GUI_S[9].hover.textColor;
			}
			// Here Wymaganie[1] exists because the count is no longer 1, and its state colours
			// style 10.
			if(Wymaganie[1].active == 0)
			{
				guiKariera.GUI_S[10].normal.textColor = guiKariera.GUI_S[10].focused.textColor;
			}
			else
			{
				guiKariera.GUI_S[10].normal.textColor = guiKariera.GUI_S[10].hover.textColor;
			}
		}
		else if(Wymaganie[0].Name == LG_Script.TextString[277])
		{
			// Matches the name of IndexExp_Gry[7] (270+7), the first requirement of
			// IndexExp_Gry[9]. This pair shows inactive items in active.textColor; with two items
			// whose first name matches neither branch, nothing is recoloured.
			if(Wymaganie[0].active == 0)
			{
				guiKariera.GUI_S[9].normal.textColor = guiKariera.GUI_S[9].active.textColor;
			}
			else
			{
				guiKariera.GUI_S[9].normal.textColor = guiKariera.GUI_S[9].hover.textColor;
			}
			// The second requirement (IndexExp_Gry[8] for that entry) colours style 10 in the same
			// way.
			if(Wymaganie[1].active == 0)
			{
				guiKariera.GUI_S[10].normal.textColor = guiKariera.GUI_S[10].active.textColor;
			}
			else
			{
				guiKariera.GUI_S[10].normal.textColor = guiKariera.GUI_S[10].hover.textColor;
			}
		}
	}
}
