/*
 * Runs a multi-step purchase panel drawn with immediate-mode GUI. The player pays coins, picks one
 * of three sets and then one of two potions, watches a brewing animation and gains one of six
 * stackable skills whose effects are written into other components. Start scales every design
 * rect, font size and content offset from an 854x480 layout to the stored screen size, then
 * snapshots the rects in GUI_RS; those rest positions are what every animation offsets from. SGUI
 * is called from outside, draws the elements and turns clicks into flags; Update runs the stage
 * machine of each raised flag, rewriting GUI_R rects and alphas that SGUI draws next. AnimON and
 * AnimOFF open and close the panel, and AnimOFF also restores the rects and starting offsets the
 * other animations consume. Skill levels are read from PlayerPrefs at start, and ZdolnosciDodaj
 * recomputes every effect from them after loading and after each brew.
 */
using UnityEngine;
using System.Collections.Generic;

public class BractwoW : MonoBehaviour
{

    public GUIBack guiBack;
    public ElemetyMask guiMask;
    public GUIUpBelka guiUpBelka;
    public Miasto miasto;
    public Odpoczynek odpoczynek;
    /// <summary>
    /// Live rect of each panel element, indexed by element number; SGUI draws from it and the
    /// animations rewrite entries every frame.
    /// </summary>
    public List<Rect> GUI_R;
    /// <summary>
    /// Rest rect of each element, filled once in Start after scaling; animations compute positions
    /// as offsets from it, and AnimON and AnimOFF overwrite entries 0 and 1 when they finish so the
    /// opened or closed position becomes the new rest.
    /// </summary>
    public List<Rect> GUI_RS;
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// Design font size of each style, captured in Start before the fonts are rescaled;
    /// index-aligned with GUI_S.
    /// </summary>
    public List<int> GUI_S_Size;
    /// <summary>
    /// Design content offset of each style, captured before scaling; index-aligned with GUI_S.
    /// </summary>
    public List<Vector2> GUI_SA;
    /// <summary>
    /// Background tint per element; several animations fade an element in or out by changing only
    /// the alpha of its entry here.
    /// </summary>
    public List<Color> GUI_C;
    /// <summary>
    /// Scratch rects used only inside the scaling loop in Start.
    /// </summary>
    public Rect wartosc, wynik;
    /// <summary>
    /// Screen diagonal in pixels, used to scale font sizes.
    /// </summary>
    public float Pitagoras;
    public float textScale;
    /// <summary>
    /// Three potion sets, index = set number minus 1; each supplies two names and two button
    /// textures.
    /// </summary>
    public List<PotionII> Potki;
    /// <summary>
    /// Images of the brewed potions, read at IdZdolnosci + 3.
    /// </summary>
    public List<Texture2D> PotionTexture;
    /// <summary>
    /// Six skills filled by Zdolnosci in a fixed order; the index 0..5 is the skill id
    /// ZdolnosciDodaj reads.
    /// </summary>
    public List<BractwoZdolnosci> ZdolnosciBractwa;

    /// <summary>
    /// Open and close requests; both drive the one stage counter etapOn, so only one of them should
    /// run at a time.
    /// </summary>
    public bool AnimOn, AnimOff;

    /// <summary>
    /// Remaining slide distance of open or close, easing from the scaled 400 toward 0.
    /// </summary>
    public float przesunTlo;
    /// <summary>
    /// Last clicked choice: 1..3 for an upper set, 4..9 for a lower potion (set * 2 + 2 or + 3).
    /// Values up to 3 draw the label in the upper group, larger ones in the lower group.
    /// </summary>
    public int ID_Pakietu;
    public bool AnimOnPotion;
    /// <summary>
    /// Stage of AnimONPotion: 0 slides, 1 finishes on the next frame.
    /// </summary>
    public int etapOnPotion;
    /// <summary>
    /// Remaining upward slide of the top panel; it must be the scaled 390 when AnimONPotion starts,
    /// and AnimOFF restores it to that.
    /// </summary>
    public float przesunY;
    public bool AnimOnPotionX;
    public int etapOnPotionX;
    /// <summary>
    /// Remaining slide distance of the potion row, reset to the scaled 550 in its stage 0.
    /// </summary>
    public float przesunX;
    public bool AnimOnPrzesunieciaPotion;
    public int etapOnPrzesunieciaPotion;
    /// <summary>
    /// Seconds the dipped button is held down; set to 0.5 after each dip and to 0.25 by AnimOFF.
    /// </summary>
    public float timePrzesunieciaPotion;
    /// <summary>
    /// Element being dipped: 8..10 for a set button, 15 or 16 for a potion button.
    /// </summary>
    public int ID_Rect;
    /// <summary>
    /// Dip offset of the pressed button, easing between the scaled 70 and 1.
    /// </summary>
    public float przesunPrzesunieciaPotionY;
    public string Nazwa, NazwaDown;
    public bool AnimPotion;
    public int etapPotion;
    /// <summary>
    /// Remaining slide of rect 1 in the first brewing stage.
    /// </summary>
    public float przesunBrother;
	/// <summary>
	/// While true, SGUI spawns and draws particles; false empties the list.
	/// </summary>
	public bool randomCz;
	/// <summary>
	/// Skill being brewed and shown in section 23: (set - 1) * 2 + potion - 1, so 0..5.
	/// </summary>
	public int IdZdolnosci;
	/// <summary>
	/// Multi-line text of box 3, chosen in AnimON from the purchase state.
	/// </summary>
	public string Opis;

	private GameObject LG;
	private Languages LG_Script;

	//Liczba_---------------------------------------------
	public float Liczba_435_H;
	/// <summary>
	/// Design values from the 854x480 layout scaled to the stored screen: _W fields by Screen.w /
	/// 854 and _H fields by Screen.h / 480. For example, with Screen.h 960, Liczba_400_H is 800.
	/// </summary>
	public float Liczba_850_W;
	public float Liczba_400_H;
	public float Liczba_M_335_H;
	public float Liczba_390_H;
	public float Liczba_70_H;
	public float Liczba_85_H;
	public float Liczba_550_W;
	public float Liczba_85_W;
	public float Liczba_100__H;
	public float Liczba_360_H;
	public float Liczba_1000_W;
	public float Liczba_300__H;
	public float Liczba_830__H;
	public float Liczba_M_40_W;
	public float Liczba_50___W;
	public float Liczba_0i08_W;
	public float Liczba_0i05_W;
	public float Liczba_300_H;

    /// <summary>
    /// Set once a brew completes; while it is true, AnimON leaves the buy button inactive and shows
    /// the other description.
    /// </summary>
    public bool DzisiajByl;
    /// <summary>
    /// Set currently shown in the potion row, 1..3, or 0 after closing; AnimPotions adds 7 to it to
    /// find that set's button (8..10).
    /// </summary>
    public int Pakiet_Tymczasowo;
    /// <summary>
    /// pakiet_Dolny is 1 or 2 and pakiet_Gorny is 1..3; IdPakietGD combines them into 1..6.
    /// </summary>
    public int pakiet_Dolny;
    public int pakiet_Gorny;
    public int IdPakietGD;
    public int etapOn;
    /// <summary>
    /// Price, recalculated on each open as 250 plus 100 per earlier purchase.
    /// </summary>
    public int CenaBarctwa;
    /// <summary>
    /// Completed purchases; at 18 the buy button is replaced by a plain box.
    /// </summary>
    public int IleRazKupiono;
    /// <summary>
    /// Drop distance shared by AnimPotions stages 1 to 4; it starts at 1 and grows exponentially.
    /// </summary>
    public float przesunPotion_1;
    /// <summary>
    /// Seconds waited before the brew is committed; AnimOFF reloads it to 2.
    /// </summary>
    public float timeBlue;
    /// <summary>
    /// Sub-stage of the last brew stage: 0 commits, 1 fades the flash.
    /// </summary>
    public int etapLocal;
	public List<Czasteczka> ListaCzasteczek;
    public float timeNaxtCzasteczka;
    /// <summary>
    /// Time.time of the last particle update, so only the first call in a frame moves the
    /// particles.
    /// </summary>
    private float czasCzasteczek;

    public Powiadomienia powiadomienia;
    public GUIVideo guiVideo;
    public GUIGra guiGra;

    void Start()
    {
		// GameObject.Find returns null when no object has this name, and the next line would then
		// throw, so a Languages object must be in the scene.
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();

		// Example: with Screen.h 720, 435 * 720 / 480 gives 652.5.
		Liczba_435_H = 435f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_850_W = 850f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_400_H = 400f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_M_335_H = -335f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_390_H = 390f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_70_H = 70f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_85_H = 85f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_550_W = 550f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_85_W = 85f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_100__H = 100f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_360_H = 360f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_1000_W = 1000f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_300__H = 300f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_830__H = 830f * PlayerPrefs.GetFloat("Screen.h") / 480f;
		Liczba_M_40_W = -40f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_50___W = 50f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_0i08_W = 0.08f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_0i05_W = 0.05f * PlayerPrefs.GetFloat("Screen.w") / 854f;
		Liczba_300_H = 300f * PlayerPrefs.GetFloat("Screen.h") / 480f;

        // Zdolnosci needs LG_Script from above; it fills ZdolnosciBractwa, which SGUI and the brew
        // read.
        Zdolnosci();
        
        
        // Sizes and offsets are saved before anything is changed, because the later loops scale
        // from these originals.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        // Diagonal of the stored screen; 979.6509 below is the diagonal of 854x480, so fonts scale
        // by the ratio of the two diagonals.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") +
                               PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

        for (int i = 0; i < GUI_R.Count; i++)
        {
			// The two divisions give screen * design / reference. Example: x 427 on Screen.w 1708
			// gives wynik.x 2 and wartosc.x 854. A zero design value gives infinity here and 0
			// after the second division, so zeros stay zero.
			wynik.x = 854f / GUI_R[i].x;
			wynik.y = 480f / GUI_R[i].y;
			wynik.width = 854f / GUI_R[i].width;
			wynik.height = 480f / GUI_R[i].height;
			
            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[i] = wartosc;

            // Elements 8..10, 12 and 15..17 are drawn inside groups 11 and 14 and keep their
            // scaled position without the stored screen offset.
            if (i == 8 || i == 9 || i == 10 || i == 12 || i == 15 || i == 16 || i == 17)
            {
                GUI_R[i] = new Rect(GUI_R[i].x, GUI_R[i].y, GUI_R[i].width, GUI_R[i].height);
            }
            else
            if (i == 20)
            {
                // Rect 20, the particle group, gets only the vertical offset.
                GUI_R[i] = new Rect(GUI_R[i].x, GUI_R[i].y, GUI_R[i].width, GUI_R[i].height + PlayerPrefs.GetFloat("przesunPosition.y"));
            }
            else
            {
                // Every other element gets the stored screen offset added to x and y.
                GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"),
                                    GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"),
                                    GUI_R[i].width, GUI_R[i].height);
            }
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Example: design size 20 on a 1708x960 screen (diagonal about 1959.3) gives 40; the
            // cast truncates any fraction.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }

        // The snapshot is taken after scaling and offsets, so rest positions are in screen pixels.
        for (int i = 0; i < GUI_R.Count; i++)
        {
            GUI_RS.Add(GUI_R[i]);
        }

        for (int i = 0; i < GUI_S.Count; i++)
        {
			// Offsets are scaled per axis from the saved originals.
			Vector2 contentOffsetX = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854f,
                                                 GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
            GUI_S[i].contentOffset = contentOffsetX;
        }


		// Each set's two potion names come from language strings; Potki needs at least three
		// entries with two-slot name arrays.
		Potki[0].name[0] = LG_Script.TextString[389];
		Potki[0].name[1] = LG_Script.TextString[390];

		Potki[1].name[0] = LG_Script.TextString[391];
		Potki[1].name[1] = LG_Script.TextString[392];

		Potki[2].name[0] = LG_Script.TextString[393];
		Potki[2].name[1] = LG_Script.TextString[394];
    }

    /// <summary>
    /// Runs the stage machine of each raised flag once per frame; several can run together, in this
    /// order. AnimacjaPrzesunieciaPotion runs before AnimONPotionX, so a row slide it starts gets
    /// its first stage in the same frame.
    /// </summary>
    void Update()
    {
        if (AnimOn)
        {
            AnimON();
        }


        if (AnimOff)
        {
            AnimOFF();
        }


        //6
        if (AnimOnPotion)
        {
            AnimONPotion();
        }


        //12
        if (AnimOnPrzesunieciaPotion)
        {
            AnimacjaPrzesunieciaPotion();
        }


        //17
        if (AnimOnPotionX)
        {
            AnimONPotionX();
        }
        if (AnimPotion)
        {
            AnimPotions();
        }
    }

    /// <summary>
    /// Calls GUI.Box and GUI.Button, so it must run during a GUI event. Each section is drawn only
    /// while its lead rect is in a given range, so sliding that rect out of range also removes its
    /// buttons; GUI.backgroundColor is set from GUI_C before each element.
    /// </summary>
    public void SGUI()
    {
        
        //--1
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);

        //--2
        GUI.backgroundColor = GUI_C[1];
        GUI.Box(GUI_R[1], string.Empty, GUI_S[1]);

        //--3+4
        if (GUI_R[2].y > Liczba_M_335_H + PlayerPrefs.GetFloat("przesunPosition.y"))
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(GUI_R[2], LG_Script.TextString[307], GUI_S[2]);

            GUI.backgroundColor = GUI_C[3];
            GUI.Box(GUI_R[3], Opis, GUI_S[3]);

            if (IleRazKupiono < 18)
            {
                // Przycisk + jeżeli IleRazKupiono < 18 to kupno zakonu -------------------------------------
                GUI.backgroundColor = GUI_C[4];
                // The label is the price; a click acts only if AnimON left the active background
                // on this style, which needs the mask element opaque, under 18 purchases, no brew
                // today and enough coins.
                if (GUI.Button(GUI_R[4], "" + CenaBarctwa, GUI_S[4]))
                {
                    if (GUI_S[4].normal.background == GUI_S[4].onActive.background)
                    {
                        // Coins come off here with no check of their own. The only guard is the
                        // background set when the panel opened (and turned off below once paid), so
                        // the coin balance must not fall between opening and clicking.
                        guiBack.monety = guiBack.monety - CenaBarctwa;

                        // Odejmuje z Odpoczynek.cs
                        odpoczynek.bractwo = odpoczynek.bractwo - CenaBarctwa;

                        // The inactive background blocks a second charge; AnimOnPotion then slides
                        // the top section up and the set section into view.
                        GUI_S[4].normal.background = GUI_S[4].onFocused.background;
                        AnimOnPotion = true;
                    }
                }
            } else
            {
                GUI.backgroundColor = GUI_C[4];
                GUI.Box(GUI_R[4], "*-*", GUI_S[4]);
            }
        }

        //--5+6+12
        if (GUI_R[5].y < Liczba_435_H + PlayerPrefs.GetFloat("przesunPosition.y"))
        {
			GUI.backgroundColor = GUI_C[5];
			GUI.Box(GUI_R[5], LG_Script.TextString[308], GUI_S[5]);

			GUI.backgroundColor = GUI_C[6];
			GUI.Box(GUI_R[6], LG_Script.TextString[309], GUI_S[6]);

			//GUI_C[7]
			GUI.backgroundColor = GUI_C[7];
			GUI.Box(GUI_R[7], string.Empty, GUI_S[7]);

			// Buttons 8..10 and marker 12 are positioned relative to group 11.
			GUI.BeginGroup(GUI_R[11]);

			GUI.backgroundColor = GUI_C[8];
			if (GUI.Button(GUI_R[8], string.Empty, GUI_S[8]))
			{
                // Clicks are ignored while a dip runs, so ID_Pakietu and ID_Rect stay fixed for
                // it.
                if (!AnimOnPrzesunieciaPotion)
                {
                    ID_Pakietu = 1;
                    pakiet_Gorny = 1;
                    ID_Rect = 8;
					Nazwa = LG_Script.TextString[327] + "\n" + LG_Script.TextString[328];
                    // Marker 12 takes the clicked button's x; its y and size stay.
                    GUI_R[12] = new Rect(GUI_R[ID_Rect].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height);
                    AnimOnPrzesunieciaPotion = true;
                }
			}
			// END ------------------------------------------------------------------------
			GUI.backgroundColor = GUI_C[9];
			if (GUI.Button(GUI_R[9], string.Empty, GUI_S[9]))
			{
                if (!AnimOnPrzesunieciaPotion)
                {
                    ID_Pakietu = 2;
                    pakiet_Gorny = 2;
                    ID_Rect = 9;
					Nazwa = LG_Script.TextString[327] + "\n" + LG_Script.TextString[329];
                    GUI_R[12] = new Rect(GUI_R[ID_Rect].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height);
                    AnimOnPrzesunieciaPotion = true;
                }
			}
			// END -------------------------------------- --------------------------------
			GUI.backgroundColor = GUI_C[10];
			if (GUI.Button(GUI_R[10], string.Empty, GUI_S[10]))
			{
                if (!AnimOnPrzesunieciaPotion)
                {
                    ID_Pakietu = 3;
                    pakiet_Gorny = 3;
                    ID_Rect = 10;
					Nazwa = LG_Script.TextString[327] + "\n" + LG_Script.TextString[330];
                    GUI_R[12] = new Rect(GUI_R[ID_Rect].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height);
                    AnimOnPrzesunieciaPotion = true;
                }
			}
			// END ------------------------------------------------------------------------
			if (ID_Pakietu <= 3)
			{
				GUI.backgroundColor = GUI_C[11];
				GUI.Box(GUI_RS[ID_Rect], Nazwa, GUI_S[11]);
			}

			GUI.backgroundColor = GUI_C[12];
			GUI.Box(GUI_R[12], string.Empty, GUI_S[12]);

			GUI.EndGroup();
		}
        
        //--13+14+19+17+18
        if (GUI_R[13].x < Liczba_850_W + PlayerPrefs.GetFloat("przesunPosition.x"))
        {
            GUI.backgroundColor = GUI_C[13];
            GUI.Box(GUI_R[13], string.Empty, GUI_S[13]);

            GUI.BeginGroup(GUI_R[14]);

            GUI.backgroundColor = GUI_C[15];
            if (GUI.Button(GUI_R[15], string.Empty, GUI_S[15]))
            {
                if (!AnimOnPrzesunieciaPotion)
                {
                    // Example: set 2 gives 6 for the left potion and 7 for the right; set 1 gives
                    // 4 and 5, and set 3 gives 8 and 9.
                    ID_Pakietu = (Pakiet_Tymczasowo * 2) + 2;
                    pakiet_Dolny = 1;
                    ID_Rect = 15;
					Nazwa = LG_Script.TextString[331] + "\n" + Potki[Pakiet_Tymczasowo - 1].name[0];
                    GUI_R[17] = new Rect(GUI_R[ID_Rect].x, GUI_R[17].y, GUI_R[17].width, GUI_R[17].height);
                    AnimOnPrzesunieciaPotion = true;
                }

            }
            // END -------------------------------------------------------------------
            GUI.backgroundColor = GUI_C[16];
            if (GUI.Button(GUI_R[16], string.Empty, GUI_S[16]))
            {
                if (!AnimOnPrzesunieciaPotion)
                {
                    ID_Pakietu = (Pakiet_Tymczasowo * 2) + 3;
                    pakiet_Dolny = 2;
                    ID_Rect = 16;
					Nazwa = LG_Script.TextString[331] + "\n" + Potki[Pakiet_Tymczasowo - 1].name[1];
                    GUI_R[17] = new Rect(GUI_R[ID_Rect].x, GUI_R[17].y, GUI_R[17].width, GUI_R[17].height);
                    AnimOnPrzesunieciaPotion = true;
                }

            }
            // END -------------------------------------------------------------------
            if (ID_Pakietu > 3)
            {
                GUI.backgroundColor = GUI_C[11];
                GUI.Box(GUI_RS[ID_Rect], Nazwa, GUI_S[11]);
            }

            // Box Potion
            GUI.backgroundColor = GUI_C[17];
            GUI.Box(GUI_R[17], string.Empty, GUI_S[17]);


            GUI.EndGroup();

            // The brew button is live only while markers 12 and 17 both have a non-negative x,
            // which clicks give them by copying the clicked button's x.
            if ((GUI_R[12].x >= 0) && (GUI_R[17].x >= 0))
            {
                // Equal to (pakiet_Gorny - 1) * 2 + pakiet_Dolny, so set 3 with the right potion
                // gives 6. If no pair matches, the previous value stays.
                if ((pakiet_Gorny == 1) && (pakiet_Dolny == 1))
                {
                    IdPakietGD = 1;
                }
                else
                if ((pakiet_Gorny == 1) && (pakiet_Dolny == 2))
                {
                    IdPakietGD = 2;
                }
                else
                if ((pakiet_Gorny == 2) && (pakiet_Dolny == 1))
                {
                    IdPakietGD = 3;
                }
                else
                if ((pakiet_Gorny == 2) && (pakiet_Dolny == 2))
                {
                    IdPakietGD = 4;
                }
                else
                if ((pakiet_Gorny == 3) && (pakiet_Dolny == 1))
                {
                    IdPakietGD = 5;
                }
                else
                if ((pakiet_Gorny == 3) && (pakiet_Dolny == 2))
                {
                    IdPakietGD = 6;
                }

                // A skill can be brewed while its count is below 3; after that the button shows
                // text 333 with its text dimmed to alpha 100/255.
                if (ZdolnosciBractwa[IdPakietGD - 1].KtoryRaz < 3)
                {
                    if (GUI_S[18].normal.textColor.a <= 1)
                    GUI_S[18].normal.textColor = new Color32(0, 0, 0, 255);
                    GUI.backgroundColor = GUI_C[18];
                    if (GUI.Button(GUI_R[18], LG_Script.TextString[332], GUI_S[18]))
                    {
                        // Ignored while a brew animation is already running.
                        if (AnimPotion == false)
                        {
                            // The skill checked above: set and potion chosen, 0..5.
                            IdZdolnosci = IdPakietGD - 1;
                            AnimPotion = true;
                        }
                    }
                }
                else
                {
                    if (GUI_S[18].normal.textColor.a >= 1)
                    GUI_S[18].normal.textColor = new Color32(0, 0, 0, 100);
                    GUI.backgroundColor = GUI_C[18];
                    if (GUI.Button(GUI_R[18], LG_Script.TextString[333], GUI_S[18]))
                    {
                        
                    }
                }
                    
            }
            else
            {
                // Without both choices the button is a plain, dimmed box.
                if (GUI_S[18].normal.textColor.a >= 1)
                GUI_S[18].normal.textColor = new Color32(0, 0, 0, 100);
                GUI.backgroundColor = GUI_C[18];
                GUI.Box(GUI_R[18], LG_Script.TextString[332], GUI_S[18]);
            }
        

            //--20+21+22
            GUI.BeginGroup(GUI_R[20]);
            GUI.backgroundColor = GUI_C[19];
            GUI.Box(GUI_R[19], string.Empty, GUI_S[19]);
            // Section 23 also calls Czasteczki; when both sections are visible, the frame check in
            // Czasteczki keeps the particles from moving twice.
            if (randomCz)
            {
                Czasteczki();
            }
            else
            {
                if (ListaCzasteczek.Count != 0)
                    ListaCzasteczek.Clear();
            }
            GUI.EndGroup();

        }



        //--23+24+25
        if (GUI_R[23].x < Liczba_830__H + PlayerPrefs.GetFloat("przesunPosition.x"))
        {

            GUI.backgroundColor = GUI_C[23];
            // All three texts share rect 23 and differ only in style, so their layout within it
            // comes from styles 23, 24 and 25.
            GUI.Box(GUI_R[23], "" + ZdolnosciBractwa[IdZdolnosci].Tytul, GUI_S[23]);
            // -----------------------------------------------------

            GUI.backgroundColor = GUI_C[24];
            GUI.Box(GUI_R[23], "" + ZdolnosciBractwa[IdZdolnosci].CoDodaje, GUI_S[24]);
            // -----------------------------------------------------            

            GUI.backgroundColor = GUI_C[25];
            GUI.Box(GUI_R[23], "" + ZdolnosciBractwa[IdZdolnosci].Opis, GUI_S[25]);
            // -----------------------------------------------------

            GUI.BeginGroup(GUI_R[20]);
            if (randomCz)
            {
                Czasteczki();
            }
            else
            {
                if (ListaCzasteczek.Count != 0)
                    ListaCzasteczek.Clear();
            }
            GUI.EndGroup();

        }

        //--26--
        if (guiUpBelka.GUI_C[10].a >= 1)
        {
            GUI.backgroundColor = GUI_C[26];
            if (GUI.Button(GUI_R[26], string.Empty, GUI_S[26]))
            {
                // A close is accepted when not opening and the top section is still in place, or
                // when the skill description is opaque.
                if (((AnimOn == false) && (GUI_R[2].y > Liczba_M_335_H + PlayerPrefs.GetFloat("przesunPosition.y"))) || (GUI_C[23].a >= 1))
                {
                    AnimOff = true;
                }
            }
        }


        // Box 22 is the flash overlay; AnimPotions' last stage sets its alpha and fades it out.
        GUI.backgroundColor = GUI_C[22];
        GUI.Box(GUI_R[22], string.Empty, GUI_S[22]);
    }


    /////////////////////////---Animacja---//////////////////////////////

    private void AnimON()
    {
        // Opens the panel. Stage 0 prices the purchase and picks the buy button state and text;
        // stage 1 eases the background up and fades elements in. Example: 3 earlier purchases give
        // 250 + 300 = 550.
        if (etapOn == 0)
        {
            przesunTlo = Liczba_400_H;
            CenaBarctwa = 250 + (IleRazKupiono * 100);

            
            if (guiMask.IndexExp_Inne[1].IndexColor.a >= 1)
            {
                if (IleRazKupiono < 18)
                {
                    if (!DzisiajByl)
                    {
                        if (guiBack.monety >= CenaBarctwa)
                        {
                            // Only this path leaves the active background; every other path sets
                            // the inactive one, which SGUI's click check compares against.
                            GUI_S[4].normal.background = GUI_S[4].onActive.background;
						Opis = LG_Script.TextString[298] + "\n" + LG_Script.TextString[299] + "\n" + LG_Script.TextString[300] + "\n" + LG_Script.TextString[301] + "\n" + LG_Script.TextString[302] + "\n" + LG_Script.TextString[303] + "\n" + LG_Script.TextString[304] + "\n" + LG_Script.TextString[305];
						
                        }
                        else
                        {
                            // Not enough coins: same text as the affordable case, but the button
                            // is inactive.
                            GUI_S[4].normal.background = GUI_S[4].onFocused.background;
						Opis = LG_Script.TextString[298] + "\n" + LG_Script.TextString[299] + "\n" + LG_Script.TextString[300] + "\n" + LG_Script.TextString[301] + "\n" + LG_Script.TextString[302] + "\n" + LG_Script.TextString[303] + "\n" + LG_Script.TextString[304] + "\n" + LG_Script.TextString[305];
						
                        }
                    }
                    else
                    {
                        // A brew already done today: texts 317 to 324.
                        GUI_S[4].normal.background = GUI_S[4].onFocused.background;
					Opis = LG_Script.TextString[317] + "\n" + LG_Script.TextString[318] + "\n" + LG_Script.TextString[319] + "\n" + LG_Script.TextString[320] + "\n" + LG_Script.TextString[321] + "\n" + LG_Script.TextString[322] + "\n" + LG_Script.TextString[323] + "\n" + LG_Script.TextString[324];
					
                    }
                }
                else
                {
                    // All 18 purchases used: same texts as after a brew today.
                    GUI_S[4].normal.background = GUI_S[4].onFocused.background;
					Opis = LG_Script.TextString[317] + "\n" + LG_Script.TextString[318] + "\n" + LG_Script.TextString[319] + "\n" + LG_Script.TextString[320] + "\n" + LG_Script.TextString[321] + "\n" + LG_Script.TextString[322] + "\n" + LG_Script.TextString[323] + "\n" + LG_Script.TextString[324];
					
                }
            }
            else
            {
                // Mask element not opaque: texts 310 to 317.
                GUI_S[4].normal.background = GUI_S[4].onFocused.background;
				Opis = LG_Script.TextString[310] + "\n" + LG_Script.TextString[311] + "\n" + LG_Script.TextString[312] + "\n" + LG_Script.TextString[313] + "\n" + LG_Script.TextString[314] + "\n" + LG_Script.TextString[315] + "\n" + LG_Script.TextString[316] + "\n" + LG_Script.TextString[317];
				
            }
            

            etapOn = 1;
        }
        else
        if (etapOn == 1)
        {
            // Each frame keeps (1 - 8 * dt) of the remaining distance: about 0.867 at 60 fps, so
            // 400 (Screen.h 480) drops to 1 in about 42 frames, roughly 0.7 s.
            przesunTlo = przesunTlo - (8 * przesunTlo * Time.deltaTime);

            /* 5 BRATERSTWO
             * 7 BOX_Statystyka
             * 
             * 11 Box_NCZGPD
             * 13 Button_Cannot Brother
             * 
             * 14 Buttons_GoDown
             * 17 Buttons_Pocion_Down
             * 
             * 18 ButtonDown_Perk
             * 20 ButtonDown_Perk_Anima
             * 23 ButtonPerkDown_OPIS
             * 26 ButtonUp_Cannot ButtonUp_Blue
             * 
             * 10 BelkaSzara
             * 
             * 14 T_46
             */

            int l = 0;
            //2
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);
            //3
            l = 1;
            // Rects 0 and 1 rise by the distance covered so far, the full scaled 400 when done.
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);

            l = 2;
            // Alphas grow by 3 per second, full in about a third of a second, before the slide
            // ends; the finish step pins them to 1.
            GUI_C[l] = GUI_C[l] + new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 4;
            GUI_C[l] = GUI_C[l] + new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 10;
            guiUpBelka.GUI_C[l] = guiUpBelka.GUI_C[l] + new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 14;
            guiUpBelka.GUI_S[l].normal.textColor = guiUpBelka.GUI_S[l].normal.textColor + new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 2;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor + new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 3;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor + new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 4;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor + new Color(0, 0, 0, 3 * Time.deltaTime);

            if (przesunTlo <= 1)
            {
                if (GUI_S[4].normal.textColor.a >= 0)
                {
                    przesunTlo = 0;
                    miasto.IDWybor = "0";

                    l = 0;
                    //2
                    GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);
                    //3
                    l = 1;
                    GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);

                    // The opened positions become rest positions; AnimOFF offsets down from them
                    // by the same amount and commits again, so the two cancel.
                    GUI_RS[0] = GUI_R[0];
                    GUI_RS[1] = GUI_R[1];

                    l = 2;
                    GUI_C[l] = new Color(GUI_C[l].r, GUI_C[l].g, GUI_C[l].b, 1);

                    l = 4;
                    GUI_C[l] = new Color(GUI_C[l].r, GUI_C[l].g, GUI_C[l].b, 1);

                    l = 10;
                    guiUpBelka.GUI_C[l] = new Color(guiUpBelka.GUI_C[l].r, guiUpBelka.GUI_C[l].g, guiUpBelka.GUI_C[l].b, 1);

                    l = 14;
                    guiUpBelka.GUI_S[l].normal.textColor = new Color(guiUpBelka.GUI_S[l].normal.textColor.r, guiUpBelka.GUI_S[l].normal.textColor.g, guiUpBelka.GUI_S[l].normal.textColor.b, 1);

                    l = 2;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 1);

                    l = 3;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 1);

                    l = 4;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 1);

                    // Reset for the next AnimON or AnimOFF, which share this counter.
                    etapOn = 0;
                    AnimOn = false;
                }
            }
        }
    }
    private void AnimOFF()
    {
        // Closes the panel with the same easing as AnimON, but rects 0 and 1 move down. More
        // elements fade out, including the skill texts 23 to 25 and particle color 21 at 8 per
        // second.
        if (etapOn == 0)
        {
            przesunTlo = Liczba_400_H;

            etapOn = 1;
        }
        else
        if (etapOn == 1)
        {
            przesunTlo = przesunTlo - (8 * przesunTlo * Time.deltaTime);

            /* 5 BRATERSTWO
             * 7 BOX_Statystyka
             * 
             * 11 Box_NCZGPD
             * 13 Button_Cannot Brother
             * 
             * 14 Buttons_GoDown
             * 17 Buttons_Pocion_Down
             * 
             * 18 ButtonDown_Perk
             * 20 ButtonDown_Perk_Anima
             * 23 ButtonPerkDown_OPIS
             * 26 ButtonUp_Cannot ButtonUp_Blue
             * 
             * 10 BelkaSzara
             * 
             * 14 T_46
             */

            int l = 0;
            //2
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y + (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);
            //3
            l = 1;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y + (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);

            l = 2;
            GUI_C[l] = GUI_C[l] - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 4;
            GUI_C[l] = GUI_C[l] - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 23;
            GUI_C[l] = GUI_C[l] - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 21;
            GUI_C[l] = GUI_C[l] - new Color(0, 0, 0, 8 * Time.deltaTime);

            l = 10;
            guiUpBelka.GUI_C[l] = guiUpBelka.GUI_C[l] - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 14;
            guiUpBelka.GUI_S[l].normal.textColor = guiUpBelka.GUI_S[l].normal.textColor - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 2;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 3;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 4;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 23;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 24;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor - new Color(0, 0, 0, 3 * Time.deltaTime);

            l = 25;
            GUI_S[l].normal.textColor = GUI_S[l].normal.textColor - new Color(0, 0, 0, 3 * Time.deltaTime);

            if (przesunTlo <= 1)
            {
                // Finishes only when both the slide and the buy button's text fade have reached
                // zero.
                if (GUI_S[4].normal.textColor.a <= 0)
                {
                    // --- Zeruje wszyskie zmienne ---
                    for (int i = 0; i < GUI_R.Count; i++)
                    {
                        GUI_R[i] = GUI_RS[i];
                    }

                    przesunTlo = Liczba_400_H;

                    // These are the starting values the other animations ease from. They don't
                    // reload them themselves, so each new open depends on this reset.
                    przesunY = Liczba_390_H;
                    przesunPrzesunieciaPotionY = Liczba_70_H;
                    przesunBrother = Liczba_85_H;
                    timePrzesunieciaPotion = 0.25f;
                    timeBlue = 2;

                    Nazwa = string.Empty;
                    NazwaDown = string.Empty;

                    // 0 means no set is shown, so the next set click always differs and starts the
                    // potion-row slide.
                    Pakiet_Tymczasowo = 0;

                    IdZdolnosci = 0;
                    ID_Pakietu = 0;

                    randomCz = false;

                    // With 0, the first particle spawns as soon as particles restart.
                    timeNaxtCzasteczka = 0;


                    // Background style 0 gets its first texture back; AnimPotions switches it
                    // after a brew.
                    GUI_S[0].normal.background = GUI_S[0].onActive.background;

                    // --- END ---
                    przesunTlo = 0;

                    l = 0;
                    //2
                    GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y + (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);
                    //3
                    l = 1;
                    GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y + (Liczba_400_H - przesunTlo), GUI_RS[l].width, GUI_RS[l].height);




                    // The closed position becomes the rest position, mirroring AnimON.
                    GUI_RS[0] = GUI_R[0];
                    GUI_RS[1] = GUI_R[1];

                    l = 2;
                    GUI_C[l] = new Color(GUI_C[l].r, GUI_C[l].g, GUI_C[l].b, 0);

                    l = 4;
                    GUI_C[l] = new Color(GUI_C[l].r, GUI_C[l].g, GUI_C[l].b, 0);

                    l = 23;
                    GUI_C[l] = new Color(GUI_C[l].r, GUI_C[l].g, GUI_C[l].b, 0);

                    l = 21;
                    // The particle tint goes back to full for the next brew, while the other
                    // alphas stay at 0 until AnimON or AnimPotions raises them.
                    GUI_C[l] = new Color(GUI_C[l].r, GUI_C[l].g, GUI_C[l].b, 1);

                    l = 10;
                    guiUpBelka.GUI_C[l] = new Color(guiUpBelka.GUI_C[l].r, guiUpBelka.GUI_C[l].g, guiUpBelka.GUI_C[l].b, 0);

                    l = 14;
                    guiUpBelka.GUI_S[l].normal.textColor = new Color(guiUpBelka.GUI_S[l].normal.textColor.r, guiUpBelka.GUI_S[l].normal.textColor.g, guiUpBelka.GUI_S[l].normal.textColor.b, 0);

                    l = 2;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 0);

                    l = 3;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 0);

                    l = 4;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 0);

                    l = 23;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 0);

                    l = 24;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 0);

                    l = 25;
                    GUI_S[l].normal.textColor = new Color(GUI_S[l].normal.textColor.r, GUI_S[l].normal.textColor.g, GUI_S[l].normal.textColor.b, 0);

                    etapOn = 0;
                    AnimOff = false;
                }
            }
        }
    }

    private void AnimONPotion()
    {
        // Slides the top section (rects 2..4) up out of its range and the set section (5..7, 11)
        // up into its range. przesunY eases toward 1 at (1 - 8 * dt) per frame, and the offset is
        // the scaled 390 minus przesunY.
        if (etapOnPotion == 0)
        {
            przesunY = przesunY - (8 * przesunY * Time.deltaTime);

            int l = 2;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
            l = 3;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
            l = 4;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
            l = 5;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
            l = 6;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
            l = 7;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
            l = 11;
            GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);

            if (przesunY <= 1)
            {
                // Stops at 1, not 0, so the final shift is 389 design units (389 px at Screen.h
                // 480).
                przesunY = 1;

                l = 2;
                GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
                l = 3;
                GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
                l = 4;
                GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
                l = 5;
                GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
                l = 6;
                GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
                l = 7;
                GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);
                l = 11;
                GUI_R[l] = new Rect(GUI_RS[l].x, GUI_RS[l].y - (Liczba_390_H - przesunY), GUI_RS[l].width, GUI_RS[l].height);

                etapOnPotion = 1;
            }
        }
        else
        if (etapOnPotion == 1)
        {
            // This extra stage only clears the flag one frame later.
            etapOnPotion = 0;
            AnimOnPotion = false;
        }
    }
    
    private void AnimacjaPrzesunieciaPotion()
    {
        // Dips the clicked button down and back while fading label style 11 in and then out. Stage
        // 0 does the set bookkeeping, 1 dips, 2 holds and 3 returns.
        if (etapOnPrzesunieciaPotion == 0)
        {
            // Potion clicks (4..9) skip this; only a set other than the one shown starts the
            // potion-row slide.
            if (ID_Pakietu <= 3)
            {
                if (ID_Pakietu != Pakiet_Tymczasowo)
                {
                    AnimOnPotionX = true;
                }

                Pakiet_Tymczasowo = ID_Pakietu;
            }
            etapOnPrzesunieciaPotion = 1;
        } else
        if (etapOnPrzesunieciaPotion == 1)
        {
            // Eases toward 1 at (1 - 8 * dt) per frame, so the button moves down by up to 69
            // scaled units below rest.
            przesunPrzesunieciaPotionY = przesunPrzesunieciaPotionY - (8 * przesunPrzesunieciaPotionY * Time.deltaTime);
            int i = ID_Rect;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + (Liczba_70_H - przesunPrzesunieciaPotionY), GUI_RS[i].width, GUI_RS[i].height);
			
			i = 11;
			GUI_S[i].normal.textColor = GUI_S[i].normal.textColor + new Color(0, 0,0,6 * Time.deltaTime);

            if (przesunPrzesunieciaPotionY <= 1)
            {
                // The stage advances only once the label is also fully visible, which at 6 per
                // second takes about 0.17 s.
                if (GUI_S[i].normal.textColor.a >= 1)
                {
					i = 11;
					GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1);

					przesunPrzesunieciaPotionY = 1;
                    i = ID_Rect;
                    GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + (Liczba_70_H - przesunPrzesunieciaPotionY), GUI_RS[i].width, GUI_RS[i].height);

                    etapOnPrzesunieciaPotion = 2;
                }
            }
        }
        else
        if (etapOnPrzesunieciaPotion == 2)
        {
            // The hold lasts 0.5 s after an earlier dip, or 0.25 s right after AnimOFF.
            timePrzesunieciaPotion = timePrzesunieciaPotion - 1 * Time.deltaTime;
            if (timePrzesunieciaPotion <= 0)
            {
                timePrzesunieciaPotion = 0;

                etapOnPrzesunieciaPotion = 3;
            }
        }
        else
        if (etapOnPrzesunieciaPotion == 3)
        {
            // Grows by (1 + 22 * dt) per frame; from 1 to 70 (Screen.h 480) takes about 14 frames
            // at 60 fps. The offset RS.y - (p - 70) goes from 69 below rest back to 0.
            przesunPrzesunieciaPotionY = przesunPrzesunieciaPotionY + (22 * przesunPrzesunieciaPotionY * Time.deltaTime);
            int i = ID_Rect;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y - (przesunPrzesunieciaPotionY - Liczba_70_H), GUI_RS[i].width, GUI_RS[i].height);
			
			i = 11;
			GUI_S[i].normal.textColor = GUI_S[i].normal.textColor - new Color(0, 0,0,6 * Time.deltaTime);

            // Both the return and the label fade-out must finish before the flag clears; only then
            // is another click accepted.
            if (przesunPrzesunieciaPotionY >= Liczba_70_H)
            {
                if (GUI_S[i].normal.textColor.a <= 0)
                {
					i = 11;
					GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);

					przesunPrzesunieciaPotionY = Liczba_70_H;
                    timePrzesunieciaPotion = 0.5f;
                    i = ID_Rect;
                    GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y - (przesunPrzesunieciaPotionY - Liczba_70_H), GUI_RS[i].width, GUI_RS[i].height);

					etapOnPrzesunieciaPotion = 0;
                    AnimOnPrzesunieciaPotion = false;
                }
            }
        }
    }

    private void AnimONPotionX()
    {
		int i;

        // Slides the potion row (13, 14, 17, 18) left by the scaled 550. Stage 0 puts the rects at
        // rest and loads the chosen set's textures; ID_Pakietu is 1..3 here because only a set
        // click starts this slide, and it does so in the same frame.
        if (etapOnPotionX == 0)
        {
            przesunX = Liczba_550_W;

            //13+14+17+18



			i = 13;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
			i = 14;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
			i = 17;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
			i = 18;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);



            GUI_S[15].normal.background = Potki[ID_Pakietu - 1].texture[0];
            GUI_S[16].normal.background = Potki[ID_Pakietu - 1].texture[1];
            etapOnPotionX = 1;
        } 
        else
        if (etapOnPotionX == 1)
        {
            // Keeps (1 - 10 * dt) per frame: about 0.84 at 60 fps, so 550 falls below 1 in about
            // 37 frames.
            przesunX = przesunX - (10 * przesunX * Time.deltaTime);


			i = 13;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
			i = 14;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
			i = 17;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
			i = 18;
			GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);



            if (przesunX <= 1)
            {
                // Snaps to 0, so the row ends exactly 550 scaled units left of rest.
                przesunX = 0;

				i = 13;
				GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
				i = 14;
				GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
				i = 17;
				GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
				i = 18;
				GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_550_W - przesunX), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);

                etapOnPotionX = 0;
                AnimOnPotionX = false;
            }
        }
    }

	private void AnimPotions()
    {
        // The brewing sequence. Stage 0 slides rect 1 left, 1 drops the shown set's button, 2
        // drops box 19 with that button's image and starts the particles, 3 drops the chosen
        // potion button, 4 drops box 19 with the potion image, and 5 waits, commits the skill and
        // flashes.
        if (etapPotion == 0)
        {
            // Eases at (1 - 10 * dt) per frame down to 1, moving rect 1 left by up to 84 design
            // units.
            przesunBrother = przesunBrother - (10 * przesunBrother * Time.deltaTime);

            int i = 1;
            GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_85_W - przesunBrother), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);

            if (przesunBrother <= 1)
            {
                przesunBrother = 1;

                i = 1;
                GUI_R[i] = new Rect(GUI_RS[i].x - (Liczba_85_W - przesunBrother), GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);

                przesunPotion_1 = 1;

                etapPotion = 1;
            }
        }
        else
        if (etapPotion == 1)
        {
            // The drop grows by (1 + 15 * dt) per frame and speeds up: about x1.25 at 60 fps, so 1
            // reaches 100 in about 21 frames and 360 in about 27.
            przesunPotion_1 = przesunPotion_1 + (15 * przesunPotion_1 * Time.deltaTime);
            // Button of the shown set: 1 gives 8, 2 gives 9, 3 gives 10. It stays dropped until
            // AnimOFF restores rest rects.
            int i = Pakiet_Tymczasowo + 7;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesunPotion_1, GUI_RS[i].width, GUI_RS[i].height);

            if (przesunPotion_1 >= Liczba_100__H)
            {
                przesunPotion_1 = 1;

                i = Pakiet_Tymczasowo + 7;
                // Box 19 takes the dropped button's image and falls in the next stage.
                GUI_S[19].normal.background = GUI_S[i].normal.background;

                etapPotion = 2;
            }
        } else
        if (etapPotion == 2)
        {
            if (!randomCz)
            {
                // The particle style switches to its active image as particles start.
                GUI_S[21].normal.background = GUI_S[21].onActive.background;

                randomCz = true;
            }

            przesunPotion_1 = przesunPotion_1 + (15 * przesunPotion_1 * Time.deltaTime);
            int i = 19;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesunPotion_1, GUI_RS[i].width, GUI_RS[i].height);

            if (przesunPotion_1 >= Liczba_360_H)
            {
                przesunPotion_1 = Liczba_360_H;

                i = 19;
                GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesunPotion_1, GUI_RS[i].width, GUI_RS[i].height);

                przesunPotion_1 = 1;

                etapPotion = 3;
            }
        }
        else
        if (etapPotion == 3)
        {
            przesunPotion_1 = przesunPotion_1 + (15 * przesunPotion_1 * Time.deltaTime);

            int i = 15;
            // Even skills are the left potion (slot 15), odd ones the right (slot 16). ID_Pakietu
            // can't tell: choosing the set again after the potion leaves it 1..3.
            if ((IdZdolnosci % 2) == 0)
            {
                i = 15;
            }
            else
            {
                i = 16;
            }
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesunPotion_1, GUI_RS[i].width, GUI_RS[i].height);

            if (przesunPotion_1 >= Liczba_100__H)
            {
                przesunPotion_1 = 1;
                // PotionTexture is indexed by potion ID 4..9 (skill + 4) minus 1, so it needs at
                // least 9 entries.
                GUI_S[19].normal.background = PotionTexture[IdZdolnosci + 3];
                // Box 19 goes back to rest so it can fall again with the new image.
                GUI_R[19] = GUI_RS[19];
                etapPotion = 4;
            }
        }
        else
        if (etapPotion == 4)
        {
            przesunPotion_1 = przesunPotion_1 + (15 * przesunPotion_1 * Time.deltaTime);
            int i = 19;
            GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesunPotion_1, GUI_RS[i].width, GUI_RS[i].height);

            if (przesunPotion_1 >= Liczba_360_H)
            {
                przesunPotion_1 = Liczba_360_H;

                i = 19;
                GUI_R[i] = new Rect(GUI_RS[i].x, GUI_RS[i].y + przesunPotion_1, GUI_RS[i].width, GUI_RS[i].height);

                przesunPotion_1 = 1;

                etapPotion = 5;
            }
        }
        else
        if (etapPotion == 5)
        {
            // Waits timeBlue seconds (2 after AnimOFF) before committing.
            timeBlue = timeBlue - 1 * Time.deltaTime;
            if (timeBlue <= 0)
            {
                if (etapLocal == 0)
                {
                    // Starting above 1 and fading at 4 per second keeps the flash at or above full
                    // for 0.075 s of a 0.325 s fade.
                    GUI_C[22] = new Color(1, 1, 1, 1.3f);
                    GUI_S[21].normal.background = GUI_S[21].onFocused.background;

                    // The commit blocks a second purchase today, raises the next price and levels
                    // the skill; ZdolnosciDodaj then recomputes every effect from the new counts.
                    DzisiajByl = true;
                    IleRazKupiono = IleRazKupiono + 1;
                    ZdolnosciBractwa[IdZdolnosci].Zdobyta = true;
                    ZdolnosciBractwa[IdZdolnosci].KtoryRaz = ZdolnosciBractwa[IdZdolnosci].KtoryRaz + 1;

                    ZdolnosciDodaj();


                    // Only x changes: rect 23 takes rect 24's x, the position section 23 is drawn
                    // at.
                    GUI_R[23] = new Rect(GUI_R[24].x, GUI_R[23].y, GUI_R[23].width, GUI_R[23].height);

                    int i = 23;
                    GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1); ;

                    i = 24;
                    GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1); ;

                    i = 25;
                    GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1); ;

                    i = 23;
                    GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 1);



                    // Set section, potion row and brew button are pushed 1000 scaled units to the
                    // right.
                    i = 5;
                    GUI_R[i] = new Rect(GUI_RS[i].x + Liczba_1000_W, GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
                    i = 6;
                    GUI_R[i] = new Rect(GUI_RS[i].x + Liczba_1000_W, GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
                    i = 7;
                    GUI_R[i] = new Rect(GUI_RS[i].x + Liczba_1000_W, GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
                    i = 11;
                    GUI_R[i] = new Rect(GUI_RS[i].x + Liczba_1000_W, GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
                    i = 13;
                    GUI_R[i] = new Rect(GUI_RS[i].x + Liczba_1000_W, GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
                    i = 14;
                    GUI_R[i] = new Rect(GUI_RS[i].x + Liczba_1000_W, GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);
                    i = 18;
                    GUI_R[i] = new Rect(GUI_RS[i].x + Liczba_1000_W, GUI_RS[i].y, GUI_RS[i].width, GUI_RS[i].height);

                    // Background style 0 switches image; AnimOFF switches it back.
                    GUI_S[0].normal.background = GUI_S[0].onFocused.background;

                    etapLocal = 1;
                }
                else
                if (etapLocal == 1)
                {
                    GUI_C[22] = GUI_C[22] - new Color(0, 0, 0, 4 * Time.deltaTime);
                    if (GUI_C[22].a <= 0)
                    {
                        // Clears for a later brew; the other counters, such as timeBlue, are reset
                        // only by AnimOFF.
                        etapLocal = 0;

                        etapPotion = 0;
                        AnimPotion = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spawns and moves the rising particles of group 20 and draws each one as a box relative to
    /// rect 21; called from SGUI.
    /// </summary>
    private void Czasteczki()
    {
        // SGUI runs for every GUI event, several a frame; only the frame's first call moves them.
        float dt = (Time.time != czasCzasteczek) ? Time.deltaTime : 0;
        czasCzasteczek = Time.time;
        timeNaxtCzasteczka = timeNaxtCzasteczka - 1 * dt;
        if (timeNaxtCzasteczka <= 0)
        {
            // The next particle spawns in 0.1 to 0.3 s.
            timeNaxtCzasteczka = Random.Range(0.1f, 0.3f);
            int z;
            Czasteczka czasteczkaLocal = new Czasteczka();
            czasteczkaLocal.przesunY = 1;
            czasteczkaLocal.wielkosc = 1;

            // The integer Range excludes its max, so z is 1..4; two of those values send the
            // particle left and two send it right.
            z = Random.Range(1, 5);
            if ((z == 1) || (z == 3))
            {
				// Left side: start offset between -40 scaled and 0, with a negative drift factor.
				czasteczkaLocal.odchylenieX = Random.Range(Liczba_M_40_W, 0);
				czasteczkaLocal.KierunekX = Random.Range(Liczba_0i08_W * -1f, Liczba_0i05_W * -1f);

            }
            else
            {
                czasteczkaLocal.odchylenieX = Random.Range(0, Liczba_50___W);
				czasteczkaLocal.KierunekX = Random.Range(Liczba_0i05_W, Liczba_0i08_W);
            }


            ListaCzasteczek.Add(czasteczkaLocal);
        }

        for (int i = 0; i < ListaCzasteczek.Count; i++)
        {
            // The rise grows by (1 + 1.7 * dt) per frame, roughly e^(1.7 t); from 1 to 300
            // (Screen.h 480) takes about 3.4 s.
            ListaCzasteczek[i].przesunY = ListaCzasteczek[i].przesunY + (ListaCzasteczek[i].przesunY * 1.7f * dt);

            // Both branches push the offset away from 0: a positive offset with a positive factor
            // grows, and a negative offset with a negative factor gets more negative. An offset of
            // exactly 0 stays 0.
            if (ListaCzasteczek[i].odchylenieX > 0)
            {
                ListaCzasteczek[i].odchylenieX = ListaCzasteczek[i].odchylenieX + (ListaCzasteczek[i].odchylenieX * ListaCzasteczek[i].KierunekX * 2 * dt);
            }
            else
            {
                ListaCzasteczek[i].odchylenieX = ListaCzasteczek[i].odchylenieX - (ListaCzasteczek[i].odchylenieX * ListaCzasteczek[i].KierunekX * 2 * dt);
            }
            // Size grows at 0.8 per second relative to itself; by removal at about 3.4 s it adds
            // about 15 units.
            ListaCzasteczek[i].wielkosc = ListaCzasteczek[i].wielkosc + (ListaCzasteczek[i].wielkosc * 0.8f * dt);

            // Removed before drawing; i-- keeps the next particle from being skipped.
            if (ListaCzasteczek[i].przesunY >= Liczba_300__H)
            {
                ListaCzasteczek.RemoveAt(i);
                i--;
                continue;
            }
            GUI.backgroundColor = GUI_C[21];
            // Each box is centred on its offset point and drawn above rect 21, since the rise is
            // subtracted from y.
            GUI.Box(new Rect(GUI_R[21].x +
                             ListaCzasteczek[i].odchylenieX - (ListaCzasteczek[i].wielkosc / 2),
                             GUI_R[21].y -
                             ListaCzasteczek[i].przesunY - (ListaCzasteczek[i].wielkosc / 2),
                             GUI_R[21].width + ListaCzasteczek[i].wielkosc,
                             GUI_R[21].height + ListaCzasteczek[i].wielkosc), string.Empty, GUI_S[21]);

        }
    }

    /// <summary>
    /// Builds the six skills from language strings and saved progress, then applies their effects.
    /// Skill i uses seven consecutive strings from 335 + 7i: title, effect and five description
    /// lines, so skill 2 uses 349 to 355.
    /// </summary>
    private void Zdolnosci()
    {
        for (int i = 0; i < 6; i++)
        {
            BractwoZdolnosci ZdolnosciBractwaLocal = new BractwoZdolnosci();
            ZdolnosciBractwaLocal.Tytul = LG_Script.TextString[335 + (i * 7)];
            ZdolnosciBractwaLocal.CoDodaje = LG_Script.TextString[336 + (i * 7)];
            ZdolnosciBractwaLocal.Opis = LG_Script.TextString[337 + (i * 7)] +
									     "\n" +
							             LG_Script.TextString[338 + (i * 7)] +
							             "\n" +
							             LG_Script.TextString[339 + (i * 7)] +
							             "\n" +  
							             LG_Script.TextString[340 + (i * 7)] +
							             "\n" +
							             LG_Script.TextString[341 + (i * 7)];


			// Saved progress is read only while this key is 0, which includes when it was never
			// set.
			if (PlayerPrefs.GetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu") == 0)
			{
				// Missing keys read as 0, so an unsaved skill starts not acquired with count 0;
				// any non-zero stored int counts as acquired.
				ZdolnosciBractwaLocal.Zdobyta = System.Convert.ToBoolean(PlayerPrefs.GetInt("Zdolnosc_Braztwa_" + i + "_Zdobyta"));
				ZdolnosciBractwaLocal.KtoryRaz = PlayerPrefs.GetInt("Zdolnosc_Braztwa_" + i + "_KtoryRaz");
            }

            ZdolnosciBractwa.Add(ZdolnosciBractwaLocal);
        }

        ZdolnosciDodaj();
    }


    /// <summary>
    /// Recomputes each skill's effect from its count, writing absolute values rather than adding,
    /// so it can run after loading and after each brew. A skill not acquired gets the base value.
    /// </summary>
    private void ZdolnosciDodaj()
    {
        if (ZdolnosciBractwa[0].Zdobyta == true)
        {
			// 12 minus 2 per level: levels 1, 2 and 3 give 10, 8 and 6.
			guiBack.guiFilm.Public = (12 - (ZdolnosciBractwa[0].KtoryRaz * 2));
		}
		else
		{
			guiBack.guiFilm.Public = 12;
        }
		//-----------------

		if (ZdolnosciBractwa[1].Zdobyta == true)
		{
            guiGra.TubeSteam.Public = 12 - (ZdolnosciBractwa[1].KtoryRaz * 2);
		}
		else
		{
            guiGra.TubeSteam.Public = 12;
        }
		//------------------

        if (ZdolnosciBractwa[2].Zdobyta == true)
        {
            // licz_exp goes up by one whenever this changes max_exp, including at load if max_exp
            // differs from the computed value.
            if (guiBack.max_exp != (8 + (ZdolnosciBractwa[2].KtoryRaz * 2)))
            {
                guiBack.licz_exp = guiBack.licz_exp + 1;
            }
            // 8 plus 2 per level: 14 at level 3.
            guiBack.max_exp = 8 + (ZdolnosciBractwa[2].KtoryRaz * 2);
        }
        else
        {
            guiBack.max_exp = 8;
        }

        if (ZdolnosciBractwa[3].Zdobyta == true)
        {
            // 15% more per level: 1.45 at level 3.
            guiVideo.wiecejDoswiadczenia_BractwoW = 1 + (ZdolnosciBractwa[3].KtoryRaz * 0.15f);
        }
        else
        {
            guiVideo.wiecejDoswiadczenia_BractwoW = 1;
        }

        if (ZdolnosciBractwa[4].Zdobyta == true)
        {
            // 6 per level: 18 at level 3.
            powiadomienia.wiekszaSzansa_BractwoW = (ZdolnosciBractwa[4].KtoryRaz * 6);
        }
        else
        {
            powiadomienia.wiekszaSzansa_BractwoW = 0;
        }

        if (ZdolnosciBractwa[5].Zdobyta == true)
        {
            // 20% more per level: 1.6 at level 3.
            powiadomienia.wiecejWidzow_BractwoW = 1 + (ZdolnosciBractwa[5].KtoryRaz * 0.2f);
        }
        else
        {
            powiadomienia.wiecejWidzow_BractwoW = 1;
        }
    }
}
