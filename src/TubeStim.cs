/*
 * Runs a scrollable list of game entries grouped by category, plus a details pane and three slot
 * buttons drawn with Unity's immediate-mode GUI. Start scales layout rects, font sizes and content
 * offsets from an 854x480 reference to the stored screen size, then flattens TubeStimData into
 * ListaRenderingu: each category header row is followed by its game rows. When a free slot is
 * picked, SGUI charges the row's price once, writes the slot and game into guiGra and raises exiT.
 * Update then drives exit() over several frames; its middle frame runs the animBuy,
 * NagrajOstatniRaz or NagrajJeszczeRaz variant chosen by PlayerPrefs "Poziom", which fills
 * guiVideo with a new entry's numbers and lowers or resets that slot's interest before the other
 * panels are restored. AnimOn, AnimWyborSlotu and Poruszanie are per-frame slides, fades and drag
 * scrolling, gated by alpha values in GUI_C, and Save and Load are one-shot flags that copy row
 * and slot state to and from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
/// <summary>
/// Nearly all state lives in public fields that guiGra, guiVideo, guiBack, guiUpBelka and
/// guiAnimDrzewko also read or write. Indices into GUI_R, GUI_RS, GUI_S and GUI_C are fixed element
/// slots shared by Start, SGUI, GamesScreen and every animation, so reordering those inspector
/// lists changes which element each method moves, colours or fades.
/// </summary>
public class TubeStim : MonoBehaviour
{
    /// <summary>
    /// Poruszanie rebuilds this from przesunListInput on every gated Update. The value
    /// BeginScrollView returns in SGUI therefore lasts only until the next such frame, and
    /// przesunListInput is the scroll state that persists.
    /// </summary>
    public Vector2 scrollPosition = Vector2.zero;

    /// <summary>
    /// Live element rects, authored in 854x480 units and turned into pixels in Start. Slides
    /// rebuild entries from the matching GUI_RS entry on every frame instead of adding to the
    /// current value, so offsets never accumulate.
    /// </summary>
    public List<Rect> GUI_R = new List<Rect>();
    /// <summary>
    /// Rest-position copy of GUI_R, taken after scaling and offsets. Every slide adds its offset to
    /// these values, and exit() snaps GUI_R back to them.
    /// </summary>
    public List<Rect> GUI_RS = new List<Rect>();
    /// <summary>
    /// Element styles. Start rescales their fontSize and contentOffset, AnimOn and exit() fade
    /// their text alpha, and GamesScreen repoints style 10's normal background to signal the
    /// selected row's state.
    /// </summary>
    public List<GUIStyle> GUI_S = new List<GUIStyle>();
    /// <summary>
    /// Authored font sizes, one per GUI_S index, captured before Start overwrites fontSize. Without
    /// this copy the rescale could not work from the original size.
    /// </summary>
    public List<int> GUI_S_Size = new List<int>();
    /// <summary>
    /// Authored content offsets per GUI_S index, kept for the same reason as GUI_S_Size.
    /// </summary>
    public List<Vector2> GUI_SA = new List<Vector2>();
    /// <summary>
    /// Background colour per element. The alpha also acts as state: Update reads GUI_C[0] and
    /// GUI_C[22] to decide whether scrolling, slot-choice animation and the scroll indicator run.
    /// </summary>
    public List<Color> GUI_C = new List<Color>();

    /// <summary>
    /// Category source data. Each entry yields one header row, and each game in its Gry list yields
    /// one game row.
    /// </summary>
    public List<TubeStimKategorie> TubeStimData = new List<TubeStimKategorie>();
    /// <summary>
    /// Flat draw list built in Start. When TubeStimData is non-empty, row 0 is always the first
    /// category header and game rows start at index 1. This lets 0 in guiGra.ID1_Nagrywane,
    /// ID2_Nagrywane and ID3_Nagrywane mean that the slot holds no game, and Sprawdzanie treats it
    /// that way.
    /// </summary>
    public List<ListRenderer> ListaRenderingu = new List<ListRenderer>();
    /// <summary>
    /// One value per slot, indexed guiGra.Slot - 1, so Slot must be 1 to 3 wherever it is used. A
    /// slot is set to 100 when its game finishes, and ZmniejszanieZainteresowaniaGra lowers it and
    /// clamps it at 0. The formulas turn it into a factor interest*0.01+0.5, which runs from 0.5 at
    /// 0 to 1.5 at 100.
    /// </summary>
    public List<float> recordSlotInterest = new List<float>();

    /// <summary>
    /// When false, every result formula sets guiVideo.monety to 0.
    /// </summary>
    public bool partnershipON;
    public GUIUpBelka guiUpBelka;
    public ElemetyMask GUIMask;
    public GUIGra guiGra;
    public GUIVideo guiVideo;
    public Odpoczynek odpoczynek;
    /// <summary>
    /// Remaining slide distance for the slot-choice panel in AnimWyborSlotu. It decays each frame
    /// and is reset to Liczba_219_H when a slide completes, so the next slide starts from the full
    /// distance.
    /// </summary>
    public float przesunTubeSteam;
    /// <summary>
    /// Grows by multiplying itself in AnimOn, so it must start non-zero. From 0 it would never
    /// move, and exit() resets it to 1 for that reason.
    /// </summary>
    public float przesunSlot = 1;
    public bool AnimOnWyborSlotu;
    public bool AnimOffWyborSlotu;
    public bool OnOFF_WyborSlotu;
    /// <summary>
    /// Stage of AnimOn: 0 prepares slot texts and access, 1 slides and fades the panel in, 2 fades
    /// in the content and ends the animation.
    /// </summary>
    public int animEtap;
    public float przesunList;
    /// <summary>
    /// Index into ListaRenderingu of the row shown in the details pane. It starts at whatever the
    /// inspector holds and changes only when a game row is clicked.
    /// </summary>
    public int ID_SelectGame;
    /// <summary>
    /// Like przesunSlot, przesun2 grows multiplicatively in AnimOn and needs a non-zero start.
    /// exit() sets it to 1.
    /// </summary>
    public float przesun;
    public float przesun2;
    public float przesunPrzycisk;
    /// <summary>
    /// Label and action key for the slot 1 button. Sprawdzanie sets it to one of three TextString
    /// entries, and GamesScreen and Komunikat compare against those entries to decide what a press
    /// does.
    /// </summary>
    public string Slot1_czynnosc;
    public string Slot2_czynnosc;
    public string Slot3_czynnosc;
    float position;
    public int Rec;
    public int Edit;
    public int Public;
    /// <summary>
    /// Scratch rects for the per-element conversion in Start: wynik holds reference-size ratios and
    /// wartosc the resulting pixel rect.
    /// </summary>
    public Rect wartosc;
    public Rect wynik;
    /// <summary>
    /// Diagonal of the stored screen size in pixels. Font sizes scale by this value over the
    /// reference diagonal.
    /// </summary>
    public float Pitagoras;
    public float textScale;
    /// <summary>
    /// One-shot request flags. Update services each on the next frame, and the save or load method
    /// clears it.
    /// </summary>
    public bool Save;
    public bool Load;
    GameObject LG;
    Languages LG_Script;
    /// <summary>
    /// Category name and ID from the most recent TlumaczenieKategorii match. Start copies them into
    /// each game row that follows that header.
    /// </summary>
    string KategoiaStart;
    int IDKategorii;

    /// <summary>
    /// Reference-layout lengths converted once to pixels: the number in each name times stored
    /// height over 480, or width over 854 for the _W field. For example, at a stored height of 960,
    /// Liczba_30__H is 60 and Liczba_219_H is 438.
    /// </summary>
    public float Liczba_2___H;
    public float Liczba_30__H;
    public float Liczba_1410_H;
    public float Liczba_219_H;
    public float Liczba_400_H;
    public float Liczba_100_H;
    public float Liczba_350_H;
    public float Liczba_4___W;
    /// <summary>
    /// While true, Update calls exit() every frame until exit() completes its last stage and clears
    /// it.
    /// </summary>
    public bool exiT;
    /// <summary>
    /// Set by a slot press, and read by exit() stage 1 to run the animBuy variant for the current
    /// level.
    /// </summary>
    public bool AnimBuy;
    /// <summary>
    /// Slot (1 to 3) and row index chosen by the last slot press. animBuy1 reads ID_Gry, while
    /// animBuy2 and animBuy3 read guiGra.IDGry, which the same press sets to the same row.
    /// </summary>
    public int ID_Slotu;
    public int ID_Gry;
    /// <summary>
    /// Drag-scroll state for Poruszanie. InputListPrzewin stays true from a press inside the list
    /// until momentum dies out. przesunListInput is the persisted scroll offset, roznica the
    /// per-frame scroll velocity, and mousePositionUp and mousePositionDown are this frame's and
    /// last frame's cursor y in GUI coordinates.
    /// </summary>
    public bool InputListPrzewin;
    public Vector2 PositionMouse;
    public float przesunListInput;
    public float mousePositionUp;
    public float mousePositionDown;
    public float roznica;
    public float roznicaToBack;

    void Start()
    {
        // LG_Script supplies every TextString entry this class compares or displays. If no object
        // named "Languages" exists, GameObject.Find returns null and the GetComponent call throws,
        // so the scene must contain one before Start runs.
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();

        // Each value is its reference length times stored height over 480. For example, with
        // "Screen.h" at 720, Liczba_2___H is 3 and Liczba_1410_H is 2115.
        Liczba_2___H = 2 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_30__H = 30 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_1410_H = 1410 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_219_H = 219 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_400_H = 400 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_100_H = 100 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_350_H = 350 * PlayerPrefs.GetFloat("Screen.h") / 480;
        Liczba_4___W = 4 * PlayerPrefs.GetFloat("Screen.w") / 854;

        // Authored font sizes and content offsets are captured before any rewrite, so the rescale
        // steps work from the inspector values rather than from already-scaled ones.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        // With a stored size of 854x480 this is about 979.65, the same constant the font loop
        // divides by, so fonts keep their authored size at the reference resolution.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

        // Each component is converted by two divisions, which amount to component times screen
        // size over reference size. For example, x=427 with "Screen.w" 1708 gives wynik.x =
        // 854/427 = 2 and wartosc.x = 1708/2 = 854. A zero component gives 854/0 = +Infinity as a
        // float, then screen/Infinity = 0, so zeros stay zero rather than throwing.
        for (int i = 0; i < GUI_R.Count; i++)
        {
            wynik.x = 854f / GUI_R[i].x;
            wynik.y = 480f / GUI_R[i].y;
            wynik.width = 854f / GUI_R[i].width;
            wynik.height = 480f / GUI_R[i].height;
            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
            GUI_R[i] = wartosc;
            // Every rect except element 1 is shifted by the stored przesunPosition offset.
            if (i != 1)
            {
                GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
            }
            // Elements 11 to 14 and 16 to 18 have the shift removed again, for a net offset of
            // zero. They are drawn inside the group at GUI_R[15], which keeps the shift, and
            // GUI.BeginGroup makes child rects relative to the group, so shifting them too would
            // apply it twice.
            if (i >= 11 && i <= 18 && i != 15)
            {
                GUI_R[i] = new Rect(GUI_R[i].x - PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y - PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
            }
        }

        // Font sizes scale with the diagonal ratio and are truncated to int. At a stored 1708x960
        // the diagonal is about 1959.3, a ratio of 2, so an authored size of 14 becomes 28.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }

        // GUI_RS is snapped only now, after scaling and offsets, so rest positions already include
        // both. The element 8 change right after this is made to GUI_R alone.
        for (int i = 0; i < GUI_R.Count; i++)
        {
            GUI_RS.Add(GUI_R[i]);
        }

        // Element 8 is stretched to start at x = 0 while keeping its rest right edge, since its
        // new width is the rest x plus the rest width. It serves as the clipping group for the box
        // at element 7.
        GUI_R[8] = new Rect(0, GUI_R[8].y, GUI_RS[8].x + GUI_RS[8].width, GUI_R[8].height);

        // Content offsets scale per axis against the reference size, not by the diagonal as fonts
        // do.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            Vector2 Powiekszenie = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
            GUI_S[i].contentOffset = Powiekszenie;
        }

        // Rows are laid out at one row height each in the order they are appended. With a 480-high
        // screen and a first category of 3 games, the header sits at 0, its games at 30, 60 and
        // 90, and the next header at 120.
        for (int i = 0; i < TubeStimData.Count; i++)
        {
            ListRenderer Lista = new ListRenderer();
            Lista.Pozycja += ListaRenderingu.Count * Liczba_30__H;
            position += ListaRenderingu.Count * Liczba_30__H;
            Lista.Nazwa = TubeStimData[i].NazwaKategorii;
            Lista.Kategoria = true;
            Lista.Gra = false;
            // The header's sticky range runs from its own y to the end of its block: x is the
            // header position, y is the header position plus (games + 1) rows. For the example
            // above that is (0, 120), so SGUI pins this header to the viewport top while the
            // scroll offset is strictly inside that range.
            Lista.wielkoscKategorii = new Vector2(ListaRenderingu.Count * Liczba_30__H, ListaRenderingu.Count * Liczba_30__H + (TubeStimData[i].Gry.Count + 1) * Liczba_30__H);
            // This call must precede the game loop. Besides translating the header, it sets
            // KategoiaStart and IDKategorii, which the game rows below copy. If a name matches
            // none of the known category names, the header keeps its raw name and its games
            // inherit the previous category's values.
            TlumaczenieKategorii(Lista.Nazwa, Lista);
            ListaRenderingu.Add(Lista);
            Lista = null;

            for (int g = 0; g < TubeStimData[i].Gry.Count; g++)
            {
                ListRenderer Lista2 = new ListRenderer();
                Lista2.Pozycja += ListaRenderingu.Count * Liczba_30__H;
                // For the category at index 5 only, the first game's name gets the stored
                // "PlayerName" as a prefix and the second game's name gets it as a suffix.
                // SaveTubeStim keys rows by Nazwa, so these two rows' keys change with that name.
                if ((i == 5) && (g == 0))
                {
                    Lista2.Nazwa = PlayerPrefs.GetString("PlayerName") + TubeStimData[i].Gry[g].NazwaGry;
                }
                else if ((i == 5) && (g == 1))
                {
                    Lista2.Nazwa = TubeStimData[i].Gry[g].NazwaGry + PlayerPrefs.GetString("PlayerName");
                }
                else
                {
                    Lista2.Nazwa = TubeStimData[i].Gry[g].NazwaGry;
                }
                Lista2.Kategoria = false;
                Lista2.Gra = true;
                // The shown and charged price is three times the authored cena.
                Lista2.cena = TubeStimData[i].Gry[g].cena * 3;
                Lista2.Dostep = TubeStimData[i].Gry[g].Dostep;
                // Game rows take their category from the header translated just before them, not
                // from TubeStimData.
                Lista2.NazwaKategorii = KategoiaStart;
                Lista2.IDKategorii = IDKategorii;
                Lista2.MaxNagranoRazy = TubeStimData[i].Gry[g].MaxNagranoRazy;
                ListaRenderingu.Add(Lista2);
                Lista2 = null;
            }
        }
    }

    void Update()
    {
        // Save and Load run before the frame's animations, so a load in the same frame is visible
        // to exit() and the drawing that follow.
        if (Save == true)
        {
            SaveTubeStim();
        }
        if (Load == true)
        {
            LoadTubeStim();
        }

        // exit() runs every frame while exiT is true, and each call advances its stage machine by
        // at most one step.
        if (exiT == true)
        {
            exit();
        }

        // Drag scrolling and the scroll indicator run only while the slot-choice overlay
        // (GUI_C[22]) is fully transparent and the main panel (GUI_C[0]) is visible, so an open
        // slot panel freezes the list.
        if (GUI_C[22].a <= 0)
        {
            if (GUI_C[0].a > 0)
            {
                Poruszanie();
                // Box 7 slides inside group 8 in proportion to the scroll offset, reaching its
                // lowest point (group height minus box height) at a scroll of Liczba_1410_H. For
                // example, at a stored height of 960 (Liczba_1410_H = 2820), with heights 400 and
                // 100 and a scroll of 1410, y = 300*1410/2820 = 150.
                float Upgrade7 = (GUI_R[8].height - GUI_R[7].height) * scrollPosition.y / Liczba_1410_H;
                GUI_R[7] = new Rect(GUI_RS[7].x, Upgrade7, GUI_RS[7].width, GUI_RS[7].height);
            }
        }

        if (GUI_C[0].a > 0)
        {
            AnimWyborSlotu();
        }

        // guiGra raises TubeStim to start the open animation. AnimOn clears it when the fade-in
        // ends.
        if (guiGra.TubeStim == true)
        {
            AnimOn();
        }
    }

    /// <summary>
    /// Draws the whole panel for one GUI event. Immediate-mode GUI paints in call order, so later
    /// boxes sit on top of earlier ones. The panel background is drawn first, then the indicator
    /// group, the list, the title, the slot overlay (element 22), the details pane, and the buttons
    /// last so they stay above the overlay.
    /// </summary>
    public void SGUI()
    {
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);

        // Group 8 clips box 7, whose y Update keeps in step with the scroll offset.
        GUI.BeginGroup(GUI_R[8]);

        GUI.backgroundColor = GUI_C[7];
        GUI.Box(GUI_R[7], string.Empty, GUI_S[7]);

        GUI.EndGroup();

        GUI.backgroundColor = GUI_C[6];
        GUI.Box(GUI_R[6], string.Empty, GUI_S[6]);

        // The list viewport (rect 1) and content area (rect 2) sit inside group 5, so row rects
        // below are relative to the scrolled content rather than the screen.
        GUI.BeginGroup(GUI_R[5]);
        scrollPosition = GUI.BeginScrollView(GUI_R[1], scrollPosition, GUI_R[2]);

        GUI.backgroundColor = GUI_C[2];
        GUI.Box(GUI_R[2], string.Empty, GUI_S[2]);
        // Game rows are drawn in a first pass and headers in a second, so a header pinned to the
        // viewport top paints over whatever game row it covers.
        for (int i = 0; i < ListaRenderingu.Count; i++)
        {
            if (ListaRenderingu[i].Gra == true)
            {
                // Game rows never stick, so their render y is always their layout y.
                ListaRenderingu[i].PozycjaRenderer = ListaRenderingu[i].Pozycja;
                if (i == ID_SelectGame)
                {
                    GUI.backgroundColor = GUI_C[5];
                }
                else
                {
                    GUI.backgroundColor = GUI_C[4];
                }
                // Clicking a game row only selects it. Header rows have no button, so
                // ID_SelectGame moves only to game rows after the first click.
                if (GUI.Button(new Rect(GUI_R[4].x, GUI_R[4].y + ListaRenderingu[i].PozycjaRenderer, GUI_R[4].width, GUI_R[4].height), string.Empty + ListaRenderingu[i].Nazwa, GUI_S[4]))
                {
                    ID_SelectGame = i;
                }
                // Status stripe colour, checked in the same order as GamesScreen's status text.
                // Without Dostep the stripe is grey. With Dostep and Koniec unset, a row recording
                // in any slot comes first, then a row that is affordable from guiBack.monety or
                // free, then an unaffordable row. With Koniec set, a recording row comes first,
                // then a row in the "Proste gry" category (TextString[137]), then any other. Alpha
                // copies GUI_C[5] so stripes fade with the list.
                if (ListaRenderingu[i].Dostep == true)
                {
                    if (ListaRenderingu[i].Koniec == false)
                    {
                        if ((guiGra.ID1_Nagrywane == i) || (guiGra.ID2_Nagrywane == i) || (guiGra.ID3_Nagrywane == i))
                        {
                            GUI.backgroundColor = new Color32(255, 193, 7, (byte)(GUI_C[5].a * 255));
                        }
                        else if ((guiBack.monety >= ListaRenderingu[i].cena) || (ListaRenderingu[i].cena == 0))
                        {
                            GUI.backgroundColor = new Color32(76, 174, 80, (byte)(GUI_C[5].a * 255));
                        }
                        else
                        {
                            GUI.backgroundColor = new Color32(244, 67, 54, (byte)(GUI_C[5].a * 255));
                        }
                    }
                    else if ((guiGra.ID1_Nagrywane == i) || (guiGra.ID2_Nagrywane == i) || (guiGra.ID3_Nagrywane == i))
                    {
                        GUI.backgroundColor = new Color32(255, 193, 7, (byte)(GUI_C[5].a * 255));
                    }
                    else if (ListaRenderingu[i].NazwaKategorii == LG_Script.TextString[137])
                    {
                        GUI.backgroundColor = new Color32(103, 58, 183, (byte)(GUI_C[5].a * 255));
                    }
                    else
                    {
                        GUI.backgroundColor = new Color32(0, 188, 212, (byte)(GUI_C[5].a * 255));
                    }
                }
                else
                {
                    GUI.backgroundColor = new Color32(180, 180, 180, (byte)(GUI_C[5].a * 255));
                }
                // The stripe is Liczba_4___W wide at the row's right edge and is inset by half of
                // Liczba_2___H at the top and the bottom, so its total height is the row height
                // minus Liczba_2___H.
                GUI.Box(new Rect(GUI_R[4].x + GUI_R[4].width - Liczba_4___W, GUI_R[4].y + ListaRenderingu[i].PozycjaRenderer + Liczba_2___H / 2, Liczba_4___W, GUI_R[4].height - Liczba_2___H), string.Empty, GUI_S[4]);
            }
        }
        for (int i = 0; i < ListaRenderingu.Count; i++)
        {
            if (ListaRenderingu[i].Kategoria == true)
            {
                // Strict comparisons: at a scroll offset of exactly a header's start or end, the
                // header is drawn at its layout y. For the (0, 120) example from Start, a scroll
                // of 50 draws the header at y 50, the top of the viewport, and a scroll of 130
                // leaves it at 0, above the viewport.
                if ((scrollPosition.y > ListaRenderingu[i].wielkoscKategorii.x) && (scrollPosition.y < ListaRenderingu[i].wielkoscKategorii.y))
                {
                    ListaRenderingu[i].PozycjaRenderer = scrollPosition.y;
                }
                else
                {
                    ListaRenderingu[i].PozycjaRenderer = ListaRenderingu[i].Pozycja;
                }
                GUI.backgroundColor = GUI_C[3];
                GUI.Box(new Rect(GUI_R[3].x, GUI_R[3].y + ListaRenderingu[i].PozycjaRenderer, GUI_R[3].width, GUI_R[3].height), string.Empty + ListaRenderingu[i].Nazwa, GUI_S[3]);
            }
        }
        GUI.EndScrollView();
        GUI.EndGroup();


        // The title and the bottom button pair appear only once GUI_C[7] has faded in to at least
        // 0.3 alpha during AnimOn.
        if (GUI_C[7].a >= 0.3f)
        {
            GUI.backgroundColor = GUI_C[19];
            GUI.Box(GUI_R[19], "TubeStim", GUI_S[19]);
        }

        GUI.backgroundColor = GUI_C[22];
        GUI.Box(GUI_R[22], string.Empty, GUI_S[22]);

        GUI.backgroundColor = GUI_C[9];
        // Shows the selected row's name. Before any game is clicked, ID_SelectGame may still point
        // at a header row, in which case the header's name appears.
        GUI.Box(GUI_R[9], string.Empty + ListaRenderingu[ID_SelectGame].Nazwa, GUI_S[9]);

        // GamesScreen must run before button 10 is handled, because it sets style 10's normal
        // background from the selected row's state in this same pass, and the press check reads
        // that background.
        GamesScreen();

        GUI.backgroundColor = GUI_C[10];
        if (GUI.Button(GUI_R[10], string.Empty, GUI_S[10]))
        {
            // Button 10 opens the slot panel only when GamesScreen gave it the onFocused
            // background (the row is available, not finished, not recording and affordable) or the
            // onHover one (a finished "Proste gry" row). The onActive and onNormal backgrounds
            // leave the press without effect. It also does nothing while the panel is already
            // open.
            if ((GUI_S[10].normal.background == GUI_S[10].onFocused.background) || (GUI_S[10].normal.background == GUI_S[10].onHover.background))
            {
                if (!OnOFF_WyborSlotu)
                {
                    AnimOnWyborSlotu = true;
                    AnimOffWyborSlotu = false;
                }
            }
        }

        if (GUI_C[7].a >= 0.3f)
        {
            if (!OnOFF_WyborSlotu)
            {
                GUI.backgroundColor = GUI_C[20];
                // The label of the bottom button switches with the slot panel state:
                // TextString[10] while it is closed, TextString[12] while it is open.
                GUI.Box(GUI_R[20], string.Empty + LG_Script.TextString[10], GUI_S[20]);
            }
            else
            {
                GUI.backgroundColor = GUI_C[20];
                GUI.Box(GUI_R[20], string.Empty + LG_Script.TextString[12], GUI_S[20]);
            }
            GUI.backgroundColor = GUI_C[21];
            // The same button closes the slot panel if it is open, otherwise it raises exiT and
            // exit() takes over on the following Updates.
            if (GUI.Button(GUI_R[21], string.Empty, GUI_S[21]))
            {
                if (OnOFF_WyborSlotu)
                {
                    AnimOnWyborSlotu = false;
                    AnimOffWyborSlotu = true;
                }
                else
                {
                    exiT = true;
                }
            }
        }
    }

    /// <summary>
    /// Draws the selected row's details inside group 15. It shows a status line, the price, the
    /// total time from GranaPrzez and the three slot buttons. It also repoints style 10's normal
    /// background, which SGUI reads right after this call to decide whether button 10 responds.
    /// </summary>
    void GamesScreen()
    {
        GUI.BeginGroup(GUI_R[15]);

        // The branches mirror the stripe colours in SGUI. Each one sets the status text colour,
        // the status text and style 10's background, and keeps the text's current alpha so
        // AnimOn's fade still applies.
        if (ListaRenderingu[ID_SelectGame].Dostep == true)
        {
            if (ListaRenderingu[ID_SelectGame].Koniec == false)
            {
                if ((guiGra.ID1_Nagrywane == ID_SelectGame) || (guiGra.ID2_Nagrywane == ID_SelectGame) || (guiGra.ID3_Nagrywane == ID_SelectGame))
                {
                    GUI.backgroundColor = GUI_C[11];
                    GUI_S[11].normal.textColor = new Color32(255, 193, 7, (byte)(GUI_S[11].normal.textColor.a * 255));
                    GUI_S[10].normal.background = GUI_S[10].onActive.background;
                    GUI.Box(GUI_R[11], string.Empty + LG_Script.TextString[122], GUI_S[11]);
                }
                else if ((guiBack.monety >= ListaRenderingu[ID_SelectGame].cena) || (ListaRenderingu[ID_SelectGame].cena == 0))
                {
                    GUI.backgroundColor = GUI_C[11];
                    GUI_S[11].normal.textColor = new Color32(64, 167, 60, (byte)(GUI_S[11].normal.textColor.a * 255));
                    GUI_S[10].normal.background = GUI_S[10].onFocused.background;
                    GUI.Box(GUI_R[11], string.Empty + LG_Script.TextString[123], GUI_S[11]);
                }
                else
                {
                    GUI.backgroundColor = GUI_C[11];
                    GUI_S[11].normal.textColor = new Color32(244, 67, 54, (byte)(GUI_S[11].normal.textColor.a * 255));
                    GUI_S[10].normal.background = GUI_S[10].onNormal.background;
                    GUI.Box(GUI_R[11], string.Empty + LG_Script.TextString[135], GUI_S[11]);
                }
            }
            else if ((guiGra.ID1_Nagrywane == ID_SelectGame) || (guiGra.ID2_Nagrywane == ID_SelectGame) || (guiGra.ID3_Nagrywane == ID_SelectGame))
            {
                GUI.backgroundColor = GUI_C[11];
                GUI_S[11].normal.textColor = new Color32(255, 193, 7, (byte)(GUI_S[11].normal.textColor.a * 255));
                GUI_S[10].normal.background = GUI_S[10].onActive.background;
                GUI.Box(GUI_R[11], string.Empty + LG_Script.TextString[122], GUI_S[11]);
            }
            else if (ListaRenderingu[ID_SelectGame].NazwaKategorii == LG_Script.TextString[137])
            {
                GUI.backgroundColor = GUI_C[11];
                GUI_S[11].normal.textColor = new Color32(103, 58, 183, (byte)(GUI_S[11].normal.textColor.a * 255));
                GUI_S[10].normal.background = GUI_S[10].onHover.background;
                GUI.Box(GUI_R[11], string.Empty + LG_Script.TextString[150], GUI_S[11]);
            }
            else
            {
                GUI.backgroundColor = GUI_C[11];
                GUI_S[11].normal.textColor = new Color32(0, 188, 212, (byte)(GUI_S[11].normal.textColor.a * 255));
                GUI_S[10].normal.background = GUI_S[10].onActive.background;
                GUI.Box(GUI_R[11], string.Empty + LG_Script.TextString[124], GUI_S[11]);
            }
        }
        else
        {
            GUI.backgroundColor = GUI_C[12];
            GUI_S[10].normal.background = GUI_S[10].onNormal.background;
            GUI.Box(GUI_R[12], string.Empty + LG_Script.TextString[125], GUI_S[12]);
        }

        GUI.backgroundColor = GUI_C[13];
        GUI.Box(GUI_R[13], string.Empty + LG_Script.TextString[126] + ": " + ListaRenderingu[ID_SelectGame].cena + "$", GUI_S[13]);

        GUI.backgroundColor = GUI_C[14];
        // GranaPrzez is in whole seconds and is split into hours, minutes and seconds by integer
        // truncation. For example, 3725 gives h = 1, min = 2, sec = 5, shown as "1:02:05". With no
        // full hour the hour is left out and minutes are not padded, so 125 shows as "2:05".
        int h = (int)(ListaRenderingu[ID_SelectGame].GranaPrzez / 3600.0f);
        int min = (int)((ListaRenderingu[ID_SelectGame].GranaPrzez - (h * 3600)) / 60.0f);
        int sec = ListaRenderingu[ID_SelectGame].GranaPrzez - ((h * 3600) + (min * 60));
        string second;
        if (sec < 10)
        {
            second = "0" + sec;
        }
        else
        {
            second = string.Empty + sec;
        }
        string minut;
        if (h == 0)
        {
            minut = string.Empty + min;
            GUI.Box(GUI_R[14], string.Empty + LG_Script.TextString[127] + ": " + minut + ":" + second, GUI_S[14]);
        }
        else
        {
            if (min < 10)
            {
                minut = "0" + min;
            }
            else
            {
                minut = string.Empty + min;
            }
            GUI.Box(GUI_R[14], string.Empty + LG_Script.TextString[127] + ": " + h + ":" + minut + ":" + second, GUI_S[14]);
        }

        GUI.backgroundColor = GUI_C[16];
        // A slot button acts only when its label is TextString[38], the free-slot text from
        // Sprawdzanie, and only if guiBack.real_exp is at least 2 and guiVideo.NagrywaFilmow is
        // below 3. Any other press, or a failed check, goes to Komunikat with the label so the
        // reason is shown. The slot 2 and 3 blocks follow the same rules with their own numbers,
        // so edits must be mirrored in all three.
        if (GUI.Button(GUI_R[16], string.Empty + Slot1_czynnosc, GUI_S[16]))
        {
            if (Slot1_czynnosc == LG_Script.TextString[38])
            {
                if ((guiBack.real_exp >= 2) && (guiVideo.NagrywaFilmow < 3))
                {
                    ID_Slotu = 1;
                    guiGra.Slot = 1;
                    guiGra.IDGry = ID_SelectGame;
                    ID_Gry = ID_SelectGame;
                    // The Buy flag makes a row charge its price only the first time it is taken
                    // into a slot. Later picks of the same row cost nothing. The same amount is
                    // also taken from odpoczynek.tubeStim.
                    if (ListaRenderingu[ID_SelectGame].Buy != true)
                    {
                        guiBack.monety -= ListaRenderingu[ID_SelectGame].cena;
                        odpoczynek.tubeStim -= ListaRenderingu[ID_SelectGame].cena;
                        ListaRenderingu[ID_SelectGame].Buy = true;
                    }
                    // Nothing is computed yet. exiT starts the exit sequence, and on its middle
                    // frame exit() sees AnimBuy and runs the animBuy variant for the current
                    // level.
                    AnimBuy = true;
                    exiT = true;
                }
                else
                {
                    Komunikat(Slot1_czynnosc);
                }
            }
            else
            {
                Komunikat(Slot1_czynnosc);
            }
        }
        GUI.backgroundColor = GUI_C[17];
        if (GUI.Button(GUI_R[17], string.Empty + Slot2_czynnosc, GUI_S[17]))
        {
            if (Slot2_czynnosc == LG_Script.TextString[38])
            {
                if ((guiBack.real_exp >= 2) && (guiVideo.NagrywaFilmow < 3))
                {
                    ID_Slotu = 2;
                    guiGra.Slot = 2;
                    guiGra.IDGry = ID_SelectGame;
                    ID_Gry = ID_SelectGame;
                    if (ListaRenderingu[ID_SelectGame].Buy != true)
                    {
                        guiBack.monety -= ListaRenderingu[ID_SelectGame].cena;
                        odpoczynek.tubeStim -= ListaRenderingu[ID_SelectGame].cena;
                        ListaRenderingu[ID_SelectGame].Buy = true;
                    }
                    AnimBuy = true;
                    exiT = true;
                }
                else
                {
                    Komunikat(Slot2_czynnosc);
                }
            }
            else
            {
                Komunikat(Slot2_czynnosc);
            }
        }
        GUI.backgroundColor = GUI_C[18];
        if (GUI.Button(GUI_R[18], string.Empty + Slot3_czynnosc, GUI_S[18]))
        {
            if (Slot3_czynnosc == LG_Script.TextString[38])
            {
                if ((guiBack.real_exp >= 2) && (guiVideo.NagrywaFilmow < 3))
                {
                    ID_Slotu = 3;
                    guiGra.Slot = 3;
                    guiGra.IDGry = ID_SelectGame;
                    ID_Gry = ID_SelectGame;
                    if (ListaRenderingu[ID_SelectGame].Buy != true)
                    {
                        guiBack.monety -= ListaRenderingu[ID_SelectGame].cena;
                        odpoczynek.tubeStim -= ListaRenderingu[ID_SelectGame].cena;
                        ListaRenderingu[ID_SelectGame].Buy = true;
                    }
                    AnimBuy = true;
                    exiT = true;
                }
                else
                {
                    Komunikat(Slot3_czynnosc);
                }
            }
            else
            {
                Komunikat(Slot3_czynnosc);
            }
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// Level 0 result for a newly picked game. It rolls guiVideo.suby, exp and monety, plus Rec and
    /// Edit, adds play time, names the entry, marks the slot as busy with this row and lowers the
    /// slot's interest. It reads ID_Gry for the row and guiGra.Slot for the interest index, both
    /// set by the slot press.
    /// </summary>
    void animBuy1()
    {
        // Random.Range with ints excludes the maximum, so the roll is 0 to 4. It picks the 0.006
        // branch 1 time in 5, the 0.002 branch 1 in 5 and the 0.004 branch 3 in 5. The second
        // factor grows with guiVideo.NagraneGry.
        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.8f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.6f) + 1);
        }
        int los1;
        // A flat bonus chosen by the tier of guiBack.suby, each tier a random span above a fixed
        // floor. For example, guiBack.suby 1000 falls below 1500 and adds 280 to 379.
        if (guiBack.suby < 500)
        {
            los1 = Random.Range(0, 80);
        }
        else if (guiBack.suby < 1500)
        {
            los1 = Random.Range(0, 100) + 280;
        }
        else if (guiBack.suby < 6500)
        {
            los1 = Random.Range(0, 210) + 1170;
        }
        else if (guiBack.suby < 16000)
        {
            los1 = Random.Range(0, 300) + 3040;
        }
        else if (guiBack.suby < 32000)
        {
            los1 = Random.Range(0, 400) + 9440;
        }
        else if (guiBack.suby < 64000)
        {
            los1 = Random.Range(0, 300) + 23740;
        }
        else if (guiBack.suby < 128000)
        {
            los1 = Random.Range(0, 800) + 40000;
        }
        else if (guiBack.suby < 256000)
        {
            los1 = Random.Range(0, 2000) + 80000;
        }
        else if (guiBack.suby < 512000)
        {
            los1 = Random.Range(0, 3000) + 190000;
        }
        else
        {
            los1 = Random.Range(0, 1000) + 260000;
        }
        guiVideo.suby += los1;
        // The interest factor runs from 0.5 at interest 0 to 1.5 at interest 100. Example: base 12
        // plus bonus 300 is 312, and at interest 100 that becomes 468.
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);

        // 8 to 16, raised by 7% per value of guiVideo.NagraneGry.
        guiVideo.exp = (Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1);
        if (partnershipON)
        {
            // 5 to 9 plus (NagraneGry*0.5 + 1), halved below 450 guiBack.suby. With NagraneGry 0
            // and a roll of 0 that gives 6, or 3 on a small channel. This level leaves the value
            // fractional, while levels 1 and 2 truncate it.
            guiVideo.monety = Random.Range(0, 5) + 5 + ((guiVideo.NagraneGry * 0.5f) + 1);
            if (guiBack.suby < 450f)
            {
                guiVideo.monety = guiVideo.monety / 2;
            }
        }
        else
        {
            guiVideo.monety = 0;
        }

        // Rec is 3 to 6 and Edit is 3 to 7, since the upper bounds are exclusive. GranaPrzez gains
        // 15 to 30 seconds.
        Rec = Random.Range(0, 4) + 3;
        Edit = Random.Range(0, 5) + 3;
        ListaRenderingu[ID_Gry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        // The title uses NagranoRazy + 1 before the increment below, so the "#" number in the name
        // and IdOdcinka agree. For example, a row recorded twice before gets "#3" and IdOdcinka 3.
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[ID_Gry].Nazwa + " #" + (ListaRenderingu[ID_Gry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[ID_Gry].NazwaKategorii;
        guiVideo.NewVideo = true;
        // Storing the row in the slot's ID field is what makes Sprawdzanie show this slot as busy
        // the next time the panel opens.
        if (ID_Slotu == 1)
        {
            guiGra.ID1_Nagrywane = ID_Gry;
        }
        else if (ID_Slotu == 2)
        {
            guiGra.ID2_Nagrywane = ID_Gry;
        }
        else if (ID_Slotu == 3)
        {
            guiGra.ID3_Nagrywane = ID_Gry;
        }
        ListaRenderingu[ID_Gry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[ID_Gry].NagranoRazy;

        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;

        // The interest drop runs after NagranoRazy was incremented, so the MaxNagranoRazy check
        // counts this recording. It uses guiGra.IDGry and guiGra.Slot, which must still hold the
        // picked row and slot here.
        AnimBuy = false;
        ZmniejszanieZainteresowaniaGra();
    }

    /// <summary>
    /// Level 1 result for a newly picked game. The base is smaller (6 to 9 plus a share of
    /// guiBack.suby), there is no tier bonus, and interest is applied through obliczWys. exp and
    /// monety are divided by a divisor chosen by the tier of guiBack.suby, and monety is truncated
    /// to a whole number. Rec is 6 to 9 and Edit is 6 to 10.
    /// </summary>
    void animBuy2()
    {
        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.8f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.7f) + 1);
        }
        // obliczWys adds another 0.5 to this argument before multiplying. On this level the factor
        // is therefore (interest*0.01 + 1) divided by a tier divisor, for example (1.0 + 1)/1.9 ≈
        // 1.05 at interest 100 on a channel of 300.
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);


        // Tier bounds are inclusive at the top, so guiBack.suby of exactly 400 uses 1.2. Example:
        // a roll of 4 gives 12, and NagraneGry 10 multiplies by 1.7 to give 20.4, which is 17 at
        // guiBack.suby 300. A negative guiBack.suby matches no earlier test and falls into the
        // last branch.
        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.4f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.6f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.8f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.1f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.3f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.6f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.9f;
        }


        if (partnershipON)
        {
            // 3 to 7 plus (NagraneGry*0.35 + 1) before the tier divisor. For example, a roll of 2
            // with NagraneGry 4 gives 7.4, divided by 1.6 at guiBack.suby 2000 gives 4.625, and
            // the cast below makes it 4.
            guiVideo.monety = Random.Range(0, 5) + 3 + ((guiVideo.NagraneGry * 0.35f) + 1);

            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety = guiVideo.monety / 1.2f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety = guiVideo.monety / 1.4f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                guiVideo.monety = guiVideo.monety / 1.6f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                guiVideo.monety = guiVideo.monety / 1.8f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                guiVideo.monety = guiVideo.monety / 2.2f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                guiVideo.monety = guiVideo.monety / 2.4f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety = guiVideo.monety / 2.7f;
            }
            else
            {
                guiVideo.monety = guiVideo.monety / 3f;
            }

            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }


        Rec = Random.Range(0, 4) + 6;
        Edit = Random.Range(0, 5) + 6;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;
        guiVideo.NewVideo = true;
        // As in animBuy1, the slot's ID field takes the row so the slot shows as busy. ID_Slotu
        // and guiGra.Slot were set to the same number by the press.
        if (ID_Slotu == 1)
        {
            guiGra.ID1_Nagrywane = guiGra.IDGry;
        }
        else if (ID_Slotu == 2)
        {
            guiGra.ID2_Nagrywane = guiGra.IDGry;
        }
        else if (ID_Slotu == 3)
        {
            guiGra.ID3_Nagrywane = guiGra.IDGry;
        }
        ListaRenderingu[guiGra.IDGry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;

        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;


        AnimBuy = false;
        ZmniejszanieZainteresowaniaGra();
    }

    /// <summary>
    /// Level 2 result for a newly picked game. It has the same steps as animBuy2, but the base is 3
    /// to 5 plus a share of guiBack.suby, the exp divisors are steeper (1.2 up to 4.5), and monety
    /// starts at 2 to 4 plus (NagraneGry*0.15 + 1) before its own divisor table and truncation.
    /// </summary>
    void animBuy3()
    {
        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.8f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.6f) + 1);
        }
        // On this level obliczWys takes its second table, since it branches on the same "Poziom"
        // value that chose this method.
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);

        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.6f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.9f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.2f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.6f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.9f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 3.5f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 4.5f;
        }

        if (partnershipON)
        {
            guiVideo.monety = Random.Range(0, 3) + 2 + ((guiVideo.NagraneGry * 0.15f) + 1);

            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety /= 1.9f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety /= 2.2f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                guiVideo.monety /= 1.6f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                guiVideo.monety /= 1.8f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                guiVideo.monety /= 2.2f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                guiVideo.monety /= 2.8f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety /= 3.4f;
            }
            else
            {
                guiVideo.monety /= 4.6f;
            }

            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }

        Rec = Random.Range(0, 4) + 6;
        Edit = Random.Range(0, 5) + 6;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;
        guiVideo.NewVideo = true;
        if (ID_Slotu == 1)
        {
            guiGra.ID1_Nagrywane = guiGra.IDGry;
        }
        else if (ID_Slotu == 2)
        {
            guiGra.ID2_Nagrywane = guiGra.IDGry;
        }
        else if (ID_Slotu == 3)
        {
            guiGra.ID3_Nagrywane = guiGra.IDGry;
        }
        ListaRenderingu[guiGra.IDGry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;


        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;

        AnimBuy = false;
        ZmniejszanieZainteresowaniaGra();
    }

    /// <summary>
    /// Level 0 result when guiGra.Nagraj is set. It computes the entry like animBuy1, then marks
    /// the slot's row as Koniec, frees the slot and sets its interest back to 100 instead of
    /// lowering it. It also resets the message window on guiGra.oknoKomunikatu and clears guiGra's
    /// selection and flag.
    /// </summary>
    void NagrajOstatniRaz1()
    {
        Debug.Log("2");
        // NagraneGry is incremented before the formulas, so this entry's multipliers already count
        // it. The growth factors here are 0.6, 0.4 and 0.48, where animBuy1 uses 0.8, 0.4 and 0.6.
        guiVideo.NagraneGry++;
        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.6f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.48f) + 1);
        }
        int los1;
        if (guiBack.suby < 500)
        {
            los1 = Random.Range(0, 80);
        }
        else if (guiBack.suby < 1500)
        {
            los1 = Random.Range(0, 100) + 280;
        }
        else if (guiBack.suby < 6500)
        {
            los1 = Random.Range(0, 210) + 1170;
        }
        else if (guiBack.suby < 16000)
        {
            los1 = Random.Range(0, 300) + 3040;
        }
        else if (guiBack.suby < 32000)
        {
            los1 = Random.Range(0, 400) + 9440;
        }
        else if (guiBack.suby < 64000)
        {
            los1 = Random.Range(0, 300) + 23740;
        }
        else if (guiBack.suby < 128000)
        {
            los1 = Random.Range(0, 800) + 40000;
        }
        else if (guiBack.suby < 256000)
        {
            los1 = Random.Range(0, 2000) + 80000;
        }
        else if (guiBack.suby < 512000)
        {
            los1 = Random.Range(0, 3000) + 190000;
        }
        else
        {
            los1 = Random.Range(0, 1000) + 260000;
        }
        guiVideo.suby += los1;
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);

        guiVideo.exp = (Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1);
        if (partnershipON)
        {
            guiVideo.monety = Random.Range(0, 5) + 5 + ((guiVideo.NagraneGry * 0.5f) + 1);
            if (guiBack.suby < 450f)
            {
                guiVideo.monety = guiVideo.monety / 2;
            }
        }
        else
        {
            guiVideo.monety = 0;
        }

        Rec = Random.Range(0, 4) + 3;
        Edit = Random.Range(0, 5) + 3;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.NewVideo = true;

        // NagranoRazy is incremented after the title is built, so the "#" number and IdOdcinka
        // match.
        ListaRenderingu[guiGra.IDGry].NagranoRazy++;

        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;

        // The row is looked up through the slot's ID field before that field is cleared. Reversing
        // these steps would mark row 0, the first header, as Koniec. Clearing to 0 frees the slot
        // for Sprawdzanie.
        if (guiGra.Slot == 1)
        {
            ListaRenderingu[guiGra.ID1_Nagrywane].Koniec = true;
            guiGra.ID1_Nagrywane = 0;
            recordSlotInterest[0] = 100;
        }
        else if (guiGra.Slot == 2)
        {
            ListaRenderingu[guiGra.ID2_Nagrywane].Koniec = true;
            guiGra.ID2_Nagrywane = 0;
            recordSlotInterest[1] = 100;
        }
        else if (guiGra.Slot == 3)
        {
            ListaRenderingu[guiGra.ID3_Nagrywane].Koniec = true;
            guiGra.ID3_Nagrywane = 0;
            recordSlotInterest[2] = 100;
        }

        // Snaps the message window back to its rest y and zeroes the alpha of its text styles 1 to
        // 4 and colour 6, so it starts hidden.
        guiGra.oknoKomunikatu.Speed = guiGra.oknoKomunikatu.GUI_RS[0].y;
        guiGra.oknoKomunikatu.GUI_R[0] = new Rect(guiGra.oknoKomunikatu.GUI_RS[0].x, guiGra.oknoKomunikatu.Speed, guiGra.oknoKomunikatu.GUI_RS[0].width, guiGra.oknoKomunikatu.GUI_RS[0].height);

        int Nr = 1;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 2;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 3;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 4;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 6;
        guiGra.oknoKomunikatu.GUI_C[Nr] = new Color(guiGra.oknoKomunikatu.GUI_C[Nr].r, guiGra.oknoKomunikatu.GUI_C[Nr].g, guiGra.oknoKomunikatu.GUI_C[Nr].b, 0);

        // Clearing Slot to 0 means any later recordSlotInterest[Slot - 1] lookup needs a new slot
        // number first.
        guiGra.IDGry = 0;
        guiGra.Slot = 0;
        guiGra.Nagraj = false;
    }
    /// <summary>
    /// Level 1 variant of NagrajOstatniRaz1. The entry formulas match animBuy2 except the 0.75
    /// growth factor in the last branch and slightly different exp divisors, and it does not
    /// increment NagraneGry. The slot finish, interest reset, message-window reset and clearing
    /// steps are the same.
    /// </summary>
    void NagrajOstatniRaz2()
    {

        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.8f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.75f) + 1);
        }
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);


        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.3f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.6f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.8f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.2f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.5f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.8f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 3f;
        }


        if (partnershipON)
        {
            guiVideo.monety = Random.Range(0, 5) + 3 + ((guiVideo.NagraneGry * 0.35f) + 1);

            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety = guiVideo.monety / 1.2f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety = guiVideo.monety / 1.4f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                guiVideo.monety = guiVideo.monety / 1.6f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                guiVideo.monety = guiVideo.monety / 1.8f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                guiVideo.monety = guiVideo.monety / 2.2f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                guiVideo.monety = guiVideo.monety / 2.4f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety = guiVideo.monety / 2.7f;
            }
            else
            {
                guiVideo.monety = guiVideo.monety / 3f;
            }

            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }

        Rec = Random.Range(0, 4) + 6;
        Edit = Random.Range(0, 5) + 6;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;
        guiVideo.NewVideo = true;

        ListaRenderingu[guiGra.IDGry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;

        if (guiGra.Slot == 1)
        {
            ListaRenderingu[guiGra.ID1_Nagrywane].Koniec = true;
            guiGra.ID1_Nagrywane = 0;
            recordSlotInterest[0] = 100;
        }
        else if (guiGra.Slot == 2)
        {
            ListaRenderingu[guiGra.ID2_Nagrywane].Koniec = true;
            guiGra.ID2_Nagrywane = 0;
            recordSlotInterest[1] = 100;
        }
        else if (guiGra.Slot == 3)
        {
            ListaRenderingu[guiGra.ID3_Nagrywane].Koniec = true;
            guiGra.ID3_Nagrywane = 0;
            recordSlotInterest[2] = 100;
        }

        guiGra.oknoKomunikatu.Speed = guiGra.oknoKomunikatu.GUI_RS[0].y;
        guiGra.oknoKomunikatu.GUI_R[0] = new Rect(guiGra.oknoKomunikatu.GUI_RS[0].x, guiGra.oknoKomunikatu.Speed, guiGra.oknoKomunikatu.GUI_RS[0].width, guiGra.oknoKomunikatu.GUI_RS[0].height);

        int Nr = 1;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 2;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 3;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 4;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 6;
        guiGra.oknoKomunikatu.GUI_C[Nr] = new Color(guiGra.oknoKomunikatu.GUI_C[Nr].r, guiGra.oknoKomunikatu.GUI_C[Nr].g, guiGra.oknoKomunikatu.GUI_C[Nr].b, 0);

        guiGra.IDGry = 0;
        guiGra.Slot = 0;
        guiGra.Nagraj = false;
    }
    /// <summary>
    /// Level 2 variant of NagrajOstatniRaz1, using animBuy3's formulas and divisor tables. Like the
    /// level 1 variant it leaves NagraneGry unchanged, then finishes and frees the slot the same
    /// way.
    /// </summary>
    void NagrajOstatniRaz3()
    {
        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.8f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.6f) + 1);
        }
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);

        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.6f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.9f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.2f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.6f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.9f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 3.5f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 4.5f;
        }

        if (partnershipON)
        {
            guiVideo.monety = Random.Range(0, 3) + 2 + ((guiVideo.NagraneGry * 0.15f) + 1);

            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety /= 1.9f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety /= 2.2f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                guiVideo.monety /= 1.6f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                guiVideo.monety /= 1.8f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                guiVideo.monety /= 2.2f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                guiVideo.monety /= 2.8f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety /= 3.4f;
            }
            else
            {
                guiVideo.monety /= 4.6f;
            }

            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }

        Rec = Random.Range(0, 4) + 6;
        Edit = Random.Range(0, 5) + 6;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;
        guiVideo.NewVideo = true;

        ListaRenderingu[guiGra.IDGry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;

        if (guiGra.Slot == 1)
        {
            ListaRenderingu[guiGra.ID1_Nagrywane].Koniec = true;
            guiGra.ID1_Nagrywane = 0;
            recordSlotInterest[0] = 100;
        }
        else if (guiGra.Slot == 2)
        {
            ListaRenderingu[guiGra.ID2_Nagrywane].Koniec = true;
            guiGra.ID2_Nagrywane = 0;
            recordSlotInterest[1] = 100;
        }
        else if (guiGra.Slot == 3)
        {
            ListaRenderingu[guiGra.ID3_Nagrywane].Koniec = true;
            guiGra.ID3_Nagrywane = 0;
            recordSlotInterest[2] = 100;
        }

        guiGra.oknoKomunikatu.Speed = guiGra.oknoKomunikatu.GUI_RS[0].y;
        guiGra.oknoKomunikatu.GUI_R[0] = new Rect(guiGra.oknoKomunikatu.GUI_RS[0].x, guiGra.oknoKomunikatu.Speed, guiGra.oknoKomunikatu.GUI_RS[0].width, guiGra.oknoKomunikatu.GUI_RS[0].height);

        int Nr = 1;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 2;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 3;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 4;
        guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor = new Color(guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.r, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.g, guiGra.oknoKomunikatu.GUI_S[Nr].normal.textColor.b, 0);
        Nr = 6;
        guiGra.oknoKomunikatu.GUI_C[Nr] = new Color(guiGra.oknoKomunikatu.GUI_C[Nr].r, guiGra.oknoKomunikatu.GUI_C[Nr].g, guiGra.oknoKomunikatu.GUI_C[Nr].b, 0);

        guiGra.IDGry = 0;
        guiGra.Slot = 0;
        guiGra.Nagraj = false;
    }

    /// <summary>
    /// Level 0 result when guiGra.NagrajJeszczeRaz is set. It computes the entry like
    /// NagrajOstatniRaz1, including the NagraneGry increment, but leaves the slot's row in place
    /// and lowers the slot's interest instead of resetting it, so the same game can be continued
    /// later.
    /// </summary>
    void NagrajJeszczeRaz1()
    {
        Debug.Log("3");
        guiVideo.NagraneGry++;
        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.6f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 12) + 3 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.48f) + 1);
        }
        int los1;
        if (guiBack.suby < 500)
        {
            los1 = Random.Range(0, 80);
        }
        else if (guiBack.suby < 1500)
        {
            los1 = Random.Range(0, 100) + 280;
        }
        else if (guiBack.suby < 6500)
        {
            los1 = Random.Range(0, 210) + 1170;
        }
        else if (guiBack.suby < 16000)
        {
            los1 = Random.Range(0, 300) + 3040;
        }
        else if (guiBack.suby < 32000)
        {
            los1 = Random.Range(0, 400) + 9440;
        }
        else if (guiBack.suby < 64000)
        {
            los1 = Random.Range(0, 300) + 23740;
        }
        else if (guiBack.suby < 128000)
        {
            los1 = Random.Range(0, 800) + 40000;
        }
        else if (guiBack.suby < 256000)
        {
            los1 = Random.Range(0, 2000) + 80000;
        }
        else if (guiBack.suby < 512000)
        {
            los1 = Random.Range(0, 3000) + 190000;
        }
        else
        {
            los1 = Random.Range(0, 1000) + 260000;
        }
        guiVideo.suby += los1;
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);

        guiVideo.exp = (Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1);
        if (partnershipON)
        {
            guiVideo.monety = Random.Range(0, 5) + 5 + ((guiVideo.NagraneGry * 0.5f) + 1);
            if (guiBack.suby < 450f)
            {
                guiVideo.monety = guiVideo.monety / 2;
            }
        }
        else
        {
            guiVideo.monety = 0;
        }

        Rec = Random.Range(0, 4) + 3;
        Edit = Random.Range(0, 5) + 3;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.NewVideo = true;

        ListaRenderingu[guiGra.IDGry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;

        // The interest drop must come before IDGry and Slot are cleared, because it indexes with
        // both. guiGra.przesun1 to przesun3 are reset to 1, the start value for guiGra's own
        // multiplicative slides.
        ZmniejszanieZainteresowaniaGra();
        guiGra.przesun1 = 1;
        guiGra.przesun2 = 1;
        guiGra.przesun3 = 1;
        guiGra.IDGry = 0;
        guiGra.Slot = 0;
        guiGra.NagrajJeszczeRaz = false;
    }

    /// <summary>
    /// Level 1 variant of NagrajJeszczeRaz1, with animBuy2-style formulas (growth 0.7 in the last
    /// branch, top exp divisor 3.2). It does not increment NagraneGry and leaves the slot occupied.
    /// </summary>
    void NagrajJeszczeRaz2()
    {

        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.8f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 4) + 6 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.7f) + 1);
        }
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);


        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.3f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.6f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.9f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.2f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.5f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.8f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 3.2f;
        }


        if (partnershipON)
        {
            guiVideo.monety = Random.Range(0, 5) + 3 + ((guiVideo.NagraneGry * 0.35f) + 1);

            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety = guiVideo.monety / 1.2f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety = guiVideo.monety / 1.4f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                guiVideo.monety = guiVideo.monety / 1.6f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                guiVideo.monety = guiVideo.monety / 1.8f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                guiVideo.monety = guiVideo.monety / 2.2f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                guiVideo.monety = guiVideo.monety / 2.4f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety = guiVideo.monety / 2.7f;
            }
            else
            {
                guiVideo.monety = guiVideo.monety / 3f;
            }

            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }

        Rec = Random.Range(0, 4) + 6;
        Edit = Random.Range(0, 5) + 6;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;
        guiVideo.NewVideo = true;

        ListaRenderingu[guiGra.IDGry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;

        ZmniejszanieZainteresowaniaGra();

        guiGra.przesun1 = 1;
        guiGra.przesun2 = 1;
        guiGra.przesun3 = 1;
        guiGra.IDGry = 0;
        guiGra.Slot = 0;
        guiGra.NagrajJeszczeRaz = false;
    }

    /// <summary>
    /// Level 2 variant of NagrajJeszczeRaz1, using animBuy3's formulas and tables. The slot stays
    /// occupied and the interest drops.
    /// </summary>
    void NagrajJeszczeRaz3()
    {
        int losuj1 = Random.Range(0, 5);
        if (losuj1 == 0)
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.006f) * ((guiVideo.NagraneGry * 0.8f) + 1);
        }
        else if (losuj1 == 1)
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.002f) * ((guiVideo.NagraneGry * 0.4f) + 1);
        }
        else
        {
            guiVideo.suby = (Random.Range(0, 3) + 3 + guiBack.suby * 0.004f) * ((guiVideo.NagraneGry * 0.6f) + 1);
        }
        float tempFloat = recordSlotInterest[guiGra.Slot - 1] * 0.01f;
        guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);

        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.6f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 1.9f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.2f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.6f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 2.9f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 3.5f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((guiVideo.NagraneGry * 0.07f) + 1)) / 4.5f;
        }

        if (partnershipON)
        {
            guiVideo.monety = Random.Range(0, 3) + 2 + ((guiVideo.NagraneGry * 0.15f) + 1);

            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety /= 1.9f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety /= 2.2f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                guiVideo.monety /= 1.6f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                guiVideo.monety /= 1.8f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                guiVideo.monety /= 2.2f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                guiVideo.monety /= 2.8f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety /= 3.4f;
            }
            else
            {
                guiVideo.monety /= 4.6f;
            }

            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }

        Rec = Random.Range(0, 4) + 6;
        Edit = Random.Range(0, 5) + 6;
        ListaRenderingu[guiGra.IDGry].GranaPrzez += Random.Range(15, 31);

        guiVideo.Rec = Rec;
        guiVideo.Edit = Edit;
        guiVideo.Public = Public;
        guiVideo.Vlog = false;
        guiVideo.Game = true;
        guiVideo.Nazwa = string.Empty + LG_Script.TextString[128] + " " + ListaRenderingu[guiGra.IDGry].Nazwa + " #" + (ListaRenderingu[guiGra.IDGry].NagranoRazy + 1);
        guiVideo.Kategoria = ListaRenderingu[guiGra.IDGry].NazwaKategorii;
        guiVideo.IdTextKategoria = ListaRenderingu[guiGra.IDGry].IDKategorii;
        guiVideo.NewVideo = true;

        ListaRenderingu[guiGra.IDGry].NagranoRazy++;
        guiVideo.IdOdcinka = ListaRenderingu[guiGra.IDGry].NagranoRazy;

        ZmniejszanieZainteresowaniaGra();

        guiGra.przesun1 = 1;
        guiGra.przesun2 = 1;
        guiGra.przesun3 = 1;
        guiGra.IDGry = 0;
        guiGra.Slot = 0;
        guiGra.NagrajJeszczeRaz = false;
    }

    /// <summary>
    /// Scales a subscriber value by (tempFloat + 0.5) divided by a divisor chosen by the tier of
    /// guiBack.suby. The table depends on "Poziom": level 1 uses 1.9 up to 8.7 and level 2 uses 1.2
    /// up to 3.2. Any other level returns suby unchanged. Example: on level 1 with interest 60 the
    /// caller passes 1.1, and at guiBack.suby 5000 a base of 10 becomes 10 * 1.6/2.8 ≈ 5.71.
    /// </summary>
    float obliczWys(float tempFloat, float suby)
    {
        if (PlayerPrefs.GetInt("Poziom") == 1)
        {
            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                suby *= (tempFloat + 0.5f) / 1.9f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                suby *= (tempFloat + 0.5f) / 2.2f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                suby *= (tempFloat + 0.5f) / 2.8f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                suby *= (tempFloat + 0.5f) / 3.2f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                suby *= (tempFloat + 0.5f) / 3.8f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                suby *= (tempFloat + 0.5f) / 4.5f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                suby *= (tempFloat + 0.5f) / 5.8f;
            }
            else
            {
                suby *= (tempFloat + 0.5f) / 8.7f;
            }

        }
        else if (PlayerPrefs.GetInt("Poziom") == 2)
        {
            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                suby *= (tempFloat + 0.5f) / 1.2f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                suby *= (tempFloat + 0.5f) / 1.4f;
            }
            else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
            {
                suby *= (tempFloat + 0.5f) / 1.8f;
            }
            else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
            {
                suby *= (tempFloat + 0.5f) / 2.3f;
            }
            else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
            {
                suby *= (tempFloat + 0.5f) / 2.5f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                suby *= (tempFloat + 0.5f) / 2.8f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                suby *= (tempFloat + 0.5f) / 3f;
            }
            else
            {
                suby *= (tempFloat + 0.5f) / 3.2f;
            }
        }

        return suby;
    }

    /// <summary>
    /// Lowers the current slot's interest after a recording: by 10 to 17 for "Proste gry" rows, by
    /// 12 to 21 while NagranoRazy has not passed MaxNagranoRazy, and by 45 to 64 after that. It
    /// then clamps at 0. For example, interest 30 on a row past its limit drops to 0. It expects
    /// guiGra.IDGry and guiGra.Slot (1 to 3) to be set.
    /// </summary>
    void ZmniejszanieZainteresowaniaGra()
    {
        if (ListaRenderingu[guiGra.IDGry].NazwaKategorii == LG_Script.TextString[137])
        {
            recordSlotInterest[guiGra.Slot - 1] -= Random.Range(10, 18);
        }
        else if (ListaRenderingu[guiGra.IDGry].NagranoRazy <= ListaRenderingu[guiGra.IDGry].MaxNagranoRazy)
        {
            recordSlotInterest[guiGra.Slot - 1] -= Random.Range(12, 22);
        }
        else
        {
            recordSlotInterest[guiGra.Slot - 1] -= Random.Range(45, 65);
        }
        if (recordSlotInterest[guiGra.Slot - 1] < 0)
        {
            recordSlotInterest[guiGra.Slot - 1] = 0;
        }
    }

    /// <summary>
    /// Shows the message for a slot press that did nothing, chosen by the button's label: [38] maps
    /// to [39] when real_exp is below 2 or [40] when NagrywaFilmow is at least 3, [55] maps to
    /// [57], and [41] maps to [24]. If both [38] conditions hold, [40] is written last and wins. If
    /// no message is animating it starts one; otherwise it swaps the text and restarts guiBack's
    /// message animation by resetting its time, text alpha and slide offset.
    /// </summary>
    void Komunikat(string czynnosc)
    {
        if (!guiBack.AnimKomunikat)
        {
            if (czynnosc == LG_Script.TextString[38])
            {
                if (guiBack.real_exp < 2)
                {
                    guiBack.KomunikatText = LG_Script.TextString[39];
                    guiBack.AnimKomunikat = true;
                }
                if (guiVideo.NagrywaFilmow >= 3)
                {
                    guiBack.KomunikatText = LG_Script.TextString[40];
                    guiBack.AnimKomunikat = true;
                }
            }
            else if (czynnosc == LG_Script.TextString[55])
            {
                guiBack.KomunikatText = LG_Script.TextString[57];
                guiBack.AnimKomunikat = true;
            }
            else if (czynnosc == LG_Script.TextString[41])
            {
                guiBack.KomunikatText = LG_Script.TextString[24];
                guiBack.AnimKomunikat = true;
            }
        }
        else
        {
            if (czynnosc == LG_Script.TextString[38])
            {
                if (guiBack.real_exp < 2)
                {
                    guiBack.KomunikatText = LG_Script.TextString[39];
                    guiBack.time = 0.01f;
                    guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                    guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
                }
                if (guiVideo.NagrywaFilmow >= 3)
                {
                    guiBack.KomunikatText = LG_Script.TextString[40];
                    guiBack.time = 0.01f;
                    guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                    guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
                }
            }
            else if (czynnosc == LG_Script.TextString[55])
            {
                guiBack.KomunikatText = LG_Script.TextString[57];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
            }
            else if (czynnosc == LG_Script.TextString[41])
            {
                guiBack.KomunikatText = LG_Script.TextString[24];
                guiBack.time = 0.01f;
                guiBack.GUI_S[13].normal.textColor = new Color(guiBack.GUI_S[13].normal.textColor.r, guiBack.GUI_S[13].normal.textColor.g, guiBack.GUI_S[13].normal.textColor.b, 0);
                guiBack.PrzesunNapis = -20 * PlayerPrefs.GetFloat("Screen.w") / 854;
            }
        }
    }

    /// <summary>
    /// Slides details elements 11 to 14 and 16 to 18, the ones drawn inside group 15, and fades the
    /// overlay at element 22. The offset decays by 10 times the frame time per frame. At 60 fps it
    /// shrinks by about 17% each frame, so from 438 it falls below 1 in about 33 frames.
    /// </summary>
    void AnimWyborSlotu()
    {
        if (AnimOnWyborSlotu)
        {
            przesunTubeSteam -= przesunTubeSteam * 10 * Time.deltaTime;
            if (przesunTubeSteam < 1)
            {
                przesunTubeSteam = 1;
                AnimOnWyborSlotu = false;
            }

            int Nr = 11;
            // Opening: the offset is Liczba_219_H minus the remaining distance, so the elements
            // move from rest down to nearly Liczba_219_H below it.
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (Liczba_219_H - przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 12;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (Liczba_219_H - przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 13;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (Liczba_219_H - przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 14;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (Liczba_219_H - przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 16;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (Liczba_219_H - przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 17;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (Liczba_219_H - przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 18;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (Liczba_219_H - przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            // The overlay alpha rises by 3 per second and is capped at 0.5098. OnOFF_WyborSlotu
            // turns true only once the slide has ended and the cap is reached, and only then does
            // button 21 switch to closing.
            if (GUI_C[22].a < 0.5098f)
            {
                Nr = 22;
                GUI_C[Nr] += new Color(0, 0, 0, 3 * Time.deltaTime);
            }
            else
            {
                Nr = 22;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0.5098f);
            }

            if (!AnimOnWyborSlotu)
            {
                if (GUI_C[22].a >= 0.5098f)
                {
                    Nr = 22;
                    GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0.5098f);

                    przesunTubeSteam = Liczba_219_H;
                    OnOFF_WyborSlotu = true;
                }
            }
        }

        // Closing starts where opening ended: the remaining distance is back at Liczba_219_H, used
        // directly as the offset, and decays toward 1, while the overlay fades out at 3 per
        // second.
        if (AnimOffWyborSlotu)
        {
            przesunTubeSteam -= przesunTubeSteam * 10 * Time.deltaTime;
            if (przesunTubeSteam < 1)
            {
                przesunTubeSteam = 1;
                AnimOffWyborSlotu = false;
            }

            int Nr = 11;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 12;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 13;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 14;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 16;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 17;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 18;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y + (przesunTubeSteam), GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 22;
            GUI_C[Nr] -= new Color(0, 0, 0, 3 * Time.deltaTime);

            // The slide can finish before the overlay reaches 0. In that case neither flag stays
            // set, OnOFF_WyborSlotu keeps its open value and przesunTubeSteam stays at 1.
            if (!AnimOffWyborSlotu)
            {
                if (GUI_C[22].a <= 0)
                {
                    Nr = 22;
                    GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);

                    przesunTubeSteam = Liczba_219_H;
                    OnOFF_WyborSlotu = false;
                }
            }
        }
    }

    /// <summary>
    /// Drag scrolling with momentum for the list. It writes scrollPosition from the persisted
    /// offset, starts a drag on a press inside rect 5 while the offset is in range, moves the
    /// offset by a velocity that drag deltas raise and friction lowers, and clamps the result to
    /// the content range.
    /// </summary>
    void Poruszanie()
    {
        scrollPosition = new Vector2(0, przesunListInput);

        // Input.mousePosition counts y up from the bottom of the screen, while GUI rects count
        // down from the top, so y is flipped before comparing it with rect 5.
        PositionMouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        if (PositionMouse.x >= GUI_R[5].x)
        {
            if (PositionMouse.x <= GUI_R[5].x + GUI_R[5].width)
            {
                if (PositionMouse.y >= GUI_R[5].y)
                {
                    if (PositionMouse.y <= GUI_R[5].y + GUI_R[5].height)
                    {
                        if (przesunListInput >= 0)
                        {
                            if (przesunListInput <= GUI_R[2].height - GUI_R[1].height)
                            {
                                if (Input.GetKeyDown(KeyCode.Mouse0))
                                {
                                    InputListPrzewin = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        if (InputListPrzewin)
        {
            // mousePositionDown holds last frame's y, from the assignment after this block, or the
            // press y on the press frame. When the button is up, both are equal, so drags add
            // nothing and only momentum continues.
            mousePositionUp = Screen.height - Input.mousePosition.y;
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                mousePositionDown = Screen.height - Input.mousePosition.y;
            }
            if (!Input.GetKey(KeyCode.Mouse0))
            {
                mousePositionDown = mousePositionUp;
            }

            // Friction of 4 per second applies only inside the valid range. Outside it the
            // velocity is zeroed so momentum cannot push further past an edge.
            if (przesunListInput >= 0)
            {
                if (przesunListInput <= GUI_R[2].height - GUI_R[1].height)
                {
                    roznica -= roznica * 4 * Time.deltaTime;
                }
                else
                {
                    roznica = 0;
                }
            }
            else
            {
                roznica = 0;
            }
            // Dragging down (y growing) gives a positive velocity that lowers the offset, so the
            // content follows the cursor. For example, a 10 px move in a 0.02 s frame adds
            // 10*5*0.02 = 1 pixel to the velocity.
            roznica += (mousePositionUp - mousePositionDown) * 5 * Time.deltaTime;
            przesunListInput -= roznica;
            // A drag ends only when the button is up and the velocity is within ±0.01, so a flick
            // keeps scrolling after release.
            if (roznica < 0.01f && roznica > -0.01f)
            {
                if (!Input.GetKey(KeyCode.Mouse0))
                {
                    roznica = 0;
                    InputListPrzewin = false;
                }
            }
        }
        mousePositionDown = mousePositionUp;

        // The clamp uses content height minus viewport height truncated to int. If the content is
        // shorter than the viewport, the maximum is negative and clamping leaves the offset at
        // that value.
        if (przesunListInput < 0 || przesunListInput > (int)((GUI_R[2].height - GUI_R[1].height)))
        {
            if (przesunListInput < 0)
            {
                przesunListInput = 0;
            }
            if (przesunListInput > (int)((GUI_R[2].height - GUI_R[1].height)))
            {
                przesunListInput = (int)((GUI_R[2].height - GUI_R[1].height));
            }
        }
    }

    /// <summary>
    /// Opening sequence, one stage step per call while guiGra.TubeStim is set. Stage 0 runs once to
    /// set the header texts, slot labels and row access. Stage 1 slides guiGra's elements up, fades
    /// the panel in and moves rect 0. Stage 2 fades in texts and colours, then hands control back
    /// by clearing guiGra.TubeStim.
    /// </summary>
    void AnimOn()
    {
        if (animEtap == 0)
        {
            guiUpBelka.CenterName = guiUpBelka.LG_Script.TextString[4];
            guiUpBelka.ToName = guiUpBelka.LG_Script.TextString[6];
            guiUpBelka.LastName = guiUpBelka.LG_Script.TextString[11];
            guiUpBelka.AnimUpText = true;
            // Slot labels and row access are refreshed on every opening, so changes made elsewhere
            // to slots or unlock masks show up the next time the panel opens.
            Sprawdzanie();
            OdblokowanieKategorii();
            animEtap = 1;
        }
        else if (animEtap == 1)
        {
            if (przesunSlot < Liczba_400_H)
            {
                // Multiplicative growth from 1 (reset by exit()) by 12 times the frame time per
                // frame. The guiGra elements move up by that amount until it reaches Liczba_400_H.
                przesunSlot += przesunSlot * 12 * Time.deltaTime;

                int Nr = 0;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 1;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 2;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 3;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 5;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 6;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 7;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 8;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 9;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 10;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
                Nr = 11;
                guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            }

            // The panel starts fading in once the slide passes Liczba_100_H, and the panel's own
            // slide waits until its alpha reaches 0.75, so the three motions overlap in stages.
            if (przesunSlot >= Liczba_100_H)
            {
                GUI_C[0] += new Color(0, 0, 0, 3 * Time.deltaTime);
            }

            if (GUI_C[0].a >= 0.75f)
            {
                przesun2 += przesun2 * 8 * Time.deltaTime;
                GUI_R[0] = new Rect(GUI_RS[0].x, GUI_RS[0].y + przesun2, GUI_RS[0].width, GUI_RS[0].height);

                // Rect 0 is offset down from its rest y by przesun2. Stage 2 begins once the
                // offset reaches Liczba_350_H; at a stored height of 480 that takes about 50
                // frames at 60 fps from a start of 1.
                if (przesun2 >= Liczba_350_H)
                {
                    animEtap = 2;
                }
            }
        }
        else if (animEtap == 2)
        {
            int Nr = 3;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 4;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 5;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 6;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 7;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 8;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 9;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 10;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 11;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 12;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 13;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 14;
            GUI_S[Nr].normal.textColor += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 1;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 2;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 3;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 4;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 5;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 6;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 7;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 8;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 9;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 10;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 11;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            Nr = 12;
            GUI_C[Nr] += new Color(0, 0, 0, 6 * Time.deltaTime);
            // Only colour 12 is tested. exit() zeroes texts 3 to 14 and colours 1 to 12 together
            // and they all rise at the same rate, so they reach 1 in the same frame and are all
            // clamped to exactly 1 here.
            if (GUI_C[Nr].a >= 1f)
            {
                Nr = 3;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 4;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 5;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 6;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 7;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 8;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 9;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 10;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 11;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 12;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 13;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 14;
                GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 1f);
                Nr = 1;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 2;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 3;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 4;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 5;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 6;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 7;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 8;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 9;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 10;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 11;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);
                Nr = 12;
                GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 1f);

                animEtap = 0;
                guiGra.TubeStim = false;
            }
        }
    }

    /// <summary>
    /// Sets each slot button's label and style from guiGra. A locked slot gets the focused style
    /// and TextString[41]. An unlocked slot whose ID field is 0 gets onFocused and TextString[38],
    /// and only that label lets a press record. An unlocked busy slot gets onActive and
    /// TextString[55]. The three blocks differ only in slot number.
    /// </summary>
    void Sprawdzanie()
    {
        if (guiGra.Slot_1_On)
        {
            if (guiGra.ID1_Nagrywane == 0)
            {
                GUI_S[16].normal = GUI_S[16].onFocused;
                Slot1_czynnosc = LG_Script.TextString[38];
            }
            else
            {
                GUI_S[16].normal = GUI_S[16].onActive;
                Slot1_czynnosc = LG_Script.TextString[55];
            }
        }
        else
        {
            GUI_S[16].normal = GUI_S[16].focused;
            Slot1_czynnosc = LG_Script.TextString[41];
        }
        if (guiGra.Slot_2_On)
        {
            if (guiGra.ID2_Nagrywane == 0)
            {
                GUI_S[17].normal = GUI_S[17].onFocused;
                Slot2_czynnosc = LG_Script.TextString[38];
            }
            else
            {
                GUI_S[17].normal = GUI_S[17].onActive;
                Slot2_czynnosc = LG_Script.TextString[55];
            }
        }
        else
        {
            GUI_S[17].normal = GUI_S[17].focused;
            Slot2_czynnosc = LG_Script.TextString[41];
        }
        if (guiGra.Slot_3_On)
        {
            if (guiGra.ID3_Nagrywane == 0)
            {
                GUI_S[18].normal = GUI_S[18].onFocused;
                Slot3_czynnosc = LG_Script.TextString[38];
            }
            else
            {
                GUI_S[18].normal = GUI_S[18].onActive;
                Slot3_czynnosc = LG_Script.TextString[55];
            }
        }
        else
        {
            GUI_S[18].normal = GUI_S[18].focused;
            Slot3_czynnosc = LG_Script.TextString[41];
        }
    }

    int etap;
    /// <summary>
    /// Stage of exit(): 0 fades a cover in, 1 applies results and resets every panel in a single
    /// frame, 2 fades the cover out and clears exiT.
    /// </summary>
    public int etapExit;
    /// <summary>
    /// Source of monety, suby, real_exp and the message fields used by the slot checks, result
    /// formulas and Komunikat.
    /// </summary>
    public GUIBack guiBack;
    public AnimDrzewko guiAnimDrzewko;
    /// <summary>
    /// Closing sequence, advanced one step per Update while exiT is set. The cover fade hides the
    /// frame where results are applied and all panels jump back to their rest state. Because stage
    /// 1 moves straight to stage 2, results are computed exactly once per exit.
    /// </summary>
    void exit()
    {
        if (etapExit == 0)
        {
            guiBack.GUI_C[7] += new Color(0, 0, 0, 5 * Time.deltaTime);
            GUI_C[3] += new Color(0, 0, 0, 5 * Time.deltaTime);
            // Both the guiBack colour 7 and this class's colour 3 must pass alpha 1 before the
            // stage changes. They rise together at 5 per second, about 0.2 s from 0.
            if (guiBack.GUI_C[7].a > 1)
            {
                if (GUI_C[3].a > 1)
                {
                    guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 1);
                    GUI_C[3] = new Color(GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, 1);
                    etapExit = 1;
                }
            }
        }
        else if (etapExit == 1)
        {
            // The "Poziom" value picks the level-specific variants. Each flag is checked in order:
            // a new pick, a finish and a continue. A level other than 0, 1 or 2 runs none of them
            // but still resets the panels.
            if (PlayerPrefs.GetInt("Poziom") == 0)
            {
                if (AnimBuy)
                {
                    animBuy1();
                }
                if (guiGra.Nagraj)
                {
                    NagrajOstatniRaz1();
                }
                if (guiGra.NagrajJeszczeRaz)
                {
                    NagrajJeszczeRaz1();
                }
            }
            else if (PlayerPrefs.GetInt("Poziom") == 1)
            {
                if (AnimBuy)
                {
                    animBuy2();
                }
                if (guiGra.Nagraj)
                {
                    NagrajOstatniRaz2();
                }
                if (guiGra.NagrajJeszczeRaz)
                {
                    NagrajJeszczeRaz2();
                }
            }
            else if (PlayerPrefs.GetInt("Poziom") == 2)
            {
                if (AnimBuy)
                {
                    animBuy3();
                }
                if (guiGra.Nagraj)
                {
                    NagrajOstatniRaz3();
                }
                if (guiGra.NagrajJeszczeRaz)
                {
                    NagrajJeszczeRaz3();
                }
            }

            // przesunSlot and przesun2 go back to 1 before guiGra's rects are placed with it, so
            // those elements sit one pixel above rest, matching the first frame of the next
            // opening slide.
            przesunSlot = 1;
            przesun2 = 1;
            int Nr = 0;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 3;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 4;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 5;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 6;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 7;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 8;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 9;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 10;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 11;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 12;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 13;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            Nr = 14;
            GUI_S[Nr].normal.textColor = new Color(GUI_S[Nr].normal.textColor.r, GUI_S[Nr].normal.textColor.g, GUI_S[Nr].normal.textColor.b, 0);
            // Alpha 0 on GUI_C[0] and GUI_C[22] stops Update from running scrolling and the
            // slot-panel animation until AnimOn fades the panel in again.
            Nr = 0;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 1;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 2;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 3;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 4;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 5;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 6;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 7;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 8;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 9;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 10;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 11;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 12;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);
            Nr = 22;
            GUI_C[Nr] = new Color(GUI_C[Nr].r, GUI_C[Nr].g, GUI_C[Nr].b, 0);

            Nr = 0;
            guiGra.GUI_S[Nr].normal.textColor = new Color(guiGra.GUI_S[Nr].normal.textColor.r, guiGra.GUI_S[Nr].normal.textColor.g, guiGra.GUI_S[Nr].normal.textColor.b, 0);
            Nr = 1;
            guiGra.GUI_S[Nr].normal.textColor = new Color(guiGra.GUI_S[Nr].normal.textColor.r, guiGra.GUI_S[Nr].normal.textColor.g, guiGra.GUI_S[Nr].normal.textColor.b, 0);
            Nr = 2;
            guiGra.GUI_S[Nr].normal.textColor = new Color(guiGra.GUI_S[Nr].normal.textColor.r, guiGra.GUI_S[Nr].normal.textColor.g, guiGra.GUI_S[Nr].normal.textColor.b, 0);
            Nr = 3;
            guiGra.GUI_S[Nr].normal.textColor = new Color(guiGra.GUI_S[Nr].normal.textColor.r, guiGra.GUI_S[Nr].normal.textColor.g, guiGra.GUI_S[Nr].normal.textColor.b, 0);
            Nr = 5;
            guiGra.GUI_S[Nr].normal.textColor = new Color(guiGra.GUI_S[Nr].normal.textColor.r, guiGra.GUI_S[Nr].normal.textColor.g, guiGra.GUI_S[Nr].normal.textColor.b, 0);
            Nr = 9;
            guiGra.GUI_S[Nr].normal.textColor = new Color(guiGra.GUI_S[Nr].normal.textColor.r, guiGra.GUI_S[Nr].normal.textColor.g, guiGra.GUI_S[Nr].normal.textColor.b, 0);
            Nr = 0;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 1;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 2;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 3;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 6;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 7;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 8;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 10;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 11;
            guiGra.GUI_C[Nr] = new Color(guiGra.GUI_C[Nr].r, guiGra.GUI_C[Nr].g, guiGra.GUI_C[Nr].b, 0);
            Nr = 0;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 1;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 2;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 3;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 5;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 6;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 7;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 8;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 9;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 10;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);
            Nr = 11;
            guiGra.GUI_R[Nr] = new Rect(guiGra.GUI_RS[Nr].x, guiGra.GUI_RS[Nr].y - przesunSlot, guiGra.GUI_RS[Nr].width, guiGra.GUI_RS[Nr].height);

            guiUpBelka.GUI_S[11].normal.textColor = new Color(guiUpBelka.GUI_S[11].normal.textColor.r, guiUpBelka.GUI_S[11].normal.textColor.g, guiUpBelka.GUI_S[11].normal.textColor.b, 0);
            guiUpBelka.GUI_S[1].normal.textColor = new Color(guiUpBelka.GUI_S[1].normal.textColor.r, guiUpBelka.GUI_S[1].normal.textColor.g, guiUpBelka.GUI_S[1].normal.textColor.b, 1);
            guiUpBelka.GUI_R[1] = guiUpBelka.GUI_RS[1];
            guiUpBelka.GUI_R[10] = guiUpBelka.GUI_RS[10];
            guiUpBelka.GUI_R[11] = guiUpBelka.GUI_RS[11];

            Nr = 11;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 12;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 13;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 14;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 16;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 17;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            Nr = 18;
            GUI_R[Nr] = new Rect(GUI_RS[Nr].x, GUI_RS[Nr].y, GUI_RS[Nr].width, GUI_RS[Nr].height);
            // Slot panel elements return to rest and the open flag is cleared, so the next opening
            // starts with the panel closed even if it was open at exit.
            OnOFF_WyborSlotu = false;

            // Hands control back to guiVideo and guiUpBelka and makes guiBack's colour 6 and text
            // 11 fully visible.
            guiVideo.Off = false;
            guiVideo.On = true;
            guiVideo.offAll = false;
            guiUpBelka.On = true;
            guiBack.GUI_C[6] = new Color(guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
            guiBack.GUI_S[11].normal.textColor = new Color(guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1);

            // The Games button (rect 4, slid by AnimDrzewko) goes back to its own rest position.
            guiUpBelka.GUI_R[3 + 1] = guiUpBelka.GUI_RS[3 + 1];
            guiUpBelka.GUI_S[2].normal.textColor = new Color(guiUpBelka.GUI_S[2].normal.textColor.r, guiUpBelka.GUI_S[2].normal.textColor.g, guiUpBelka.GUI_S[2].normal.textColor.b, 1);
            guiUpBelka.GUI_S[3].normal.textColor = new Color(guiUpBelka.GUI_S[3].normal.textColor.r, guiUpBelka.GUI_S[3].normal.textColor.g, guiUpBelka.GUI_S[3].normal.textColor.b, 1);
            guiUpBelka.GUI_S[4].normal.textColor = new Color(guiUpBelka.GUI_S[4].normal.textColor.r, guiUpBelka.GUI_S[4].normal.textColor.g, guiUpBelka.GUI_S[4].normal.textColor.b, 1);
            guiUpBelka.GUI_C[2] = new Color(guiUpBelka.GUI_C[2].r, guiUpBelka.GUI_C[2].g, guiUpBelka.GUI_C[2].b, 1);
            guiUpBelka.GUI_C[3] = new Color(guiUpBelka.GUI_C[3].r, guiUpBelka.GUI_C[3].g, guiUpBelka.GUI_C[3].b, 1);
            guiUpBelka.GUI_C[4] = new Color(guiUpBelka.GUI_C[4].r, guiUpBelka.GUI_C[4].g, guiUpBelka.GUI_C[4].b, 1);
            guiUpBelka.GUI_C[9] = new Color(guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b, 0);
            guiUpBelka.GUI_S[10].normal.textColor = new Color(1, 1, 1, 1);
            guiUpBelka.GUI_S[11].normal.textColor = new Color(1, 1, 1, 1);
            guiUpBelka.GUI_S[11].normal.textColor = new Color(guiUpBelka.GUI_S[11].normal.textColor.r, guiUpBelka.GUI_S[11].normal.textColor.g, guiUpBelka.GUI_S[11].normal.textColor.b, 0);
            guiUpBelka.GUI_S[12].normal.textColor = new Color(guiUpBelka.GUI_S[12].normal.textColor.r, guiUpBelka.GUI_S[12].normal.textColor.g, guiUpBelka.GUI_S[12].normal.textColor.b, 0);

            guiUpBelka.CenterName = LG_Script.TextString[4];
            guiUpBelka.ToName = LG_Script.TextString[8];
            guiUpBelka.LastName = string.Empty;

            // guiAnimDrzewko is reset to a slide of 370 reference units scaled to the stored
            // width, with its button offset at 1 and its own stage at 0.
            guiAnimDrzewko.przesun = 370 * PlayerPrefs.GetFloat("Screen.w") / 854;
            guiAnimDrzewko.przesunPrzycisk = 1;
            guiAnimDrzewko.gry = false;
            guiAnimDrzewko.etapGry = 0;

            etapExit = 2;
        }
        else if (etapExit == 2)
        {
            // Stage 1 already zeroed GUI_C[3], so its check passes at once and the wait depends
            // only on guiBack's colour 7 fading out.
            guiBack.GUI_C[7] -= new Color(0, 0, 0, 5 * Time.deltaTime);
            GUI_C[3] -= new Color(0, 0, 0, 5 * Time.deltaTime);
            if (guiBack.GUI_C[7].a < 0)
            {
                if (GUI_C[3].a < 0)
                {
                    guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r, guiBack.GUI_C[7].g, guiBack.GUI_C[7].b, 0);
                    GUI_C[3] = new Color(GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, 0);
                    etapExit = 0;
                    exiT = false;
                }
            }
        }
    }

    /// <summary>
    /// Sets Dostep for fixed row index ranges from unlock masks in GUIMask. A range is open only
    /// when its mask colour's alpha is exactly 1. The indices are hard-coded positions in
    /// ListaRenderingu, so they depend on the category and game counts in TubeStimData; rows
    /// outside these ranges keep the Dostep copied from TubeStimData in Start.
    /// </summary>
    void OdblokowanieKategorii()
    {
        for (int i = 10; i < 24; i++)
        {
            if (GUIMask.IndexExp_Gry[1].IndexColor.a == 1)
            {
                ListaRenderingu[i].Dostep = true;
            }
            else
            {
                ListaRenderingu[i].Dostep = false;
            }
        }
        for (int i = 25; i < 31; i++)
        {
            if (GUIMask.IndexExp_Gry[6].IndexColor.a == 1)
            {
                ListaRenderingu[i].Dostep = true;
            }
            else
            {
                ListaRenderingu[i].Dostep = false;
            }
        }
        for (int i = 32; i < 39; i++)
        {
            if (GUIMask.IndexExp_Gry[7].IndexColor.a == 1)
            {
                ListaRenderingu[i].Dostep = true;
            }
            else
            {
                ListaRenderingu[i].Dostep = false;
            }
        }
        for (int i = 40; i < 48; i++)
        {
            if (GUIMask.IndexExp_Gry[8].IndexColor.a == 1)
            {
                ListaRenderingu[i].Dostep = true;
            }
            else
            {
                ListaRenderingu[i].Dostep = false;
            }
        }
        for (int i = 49; i < 53; i++)
        {
            if (GUIMask.IndexExp_Gry[9].IndexColor.a == 1)
            {
                ListaRenderingu[i].Dostep = true;
            }
            else
            {
                ListaRenderingu[i].Dostep = false;
            }
        }
        for (int i = 54; i < 57; i++)
        {
            if (GUIMask.IndexExp_Gry[10].IndexColor.a == 1)
            {
                ListaRenderingu[i].Dostep = true;
            }
            else
            {
                ListaRenderingu[i].Dostep = false;
            }
        }
    }

    /// <summary>
    /// Maps the seven fixed category names to pairs of TextString entries. Entry a becomes the
    /// header text and entry a+1 the category name, with a+1 stored as the category ID. For
    /// example, "Gry co-op" gives a = 144, header TextString[144], category TextString[145] and ID
    /// 145. It also stores the pair in KategoiaStart and IDKategorii for the game rows Start
    /// appends next.
    /// </summary>
    void TlumaczenieKategorii(string Nazwa, ListRenderer Lista)
    {
        if (Nazwa == "Proste gry")
        {
            int a = 136;
            Lista.Nazwa = LG_Script.TextString[a];
            Lista.NazwaKategorii = LG_Script.TextString[a + 1];
            Lista.IDKategorii = a + 1;
            KategoiaStart = Lista.NazwaKategorii;
            IDKategorii = Lista.IDKategorii;
        }
        else if (Nazwa == "Gry jednoosobowe")
        {
            int a = 138;
            Lista.Nazwa = LG_Script.TextString[a];
            Lista.NazwaKategorii = LG_Script.TextString[a + 1];
            Lista.IDKategorii = a + 1;
            KategoiaStart = Lista.NazwaKategorii;
            IDKategorii = Lista.IDKategorii;
        }
        else if (Nazwa == "Gry wieloosobowe")
        {
            int a = 140;
            Lista.Nazwa = LG_Script.TextString[a];
            Lista.NazwaKategorii = LG_Script.TextString[a + 1];
            Lista.IDKategorii = a + 1;
            KategoiaStart = Lista.NazwaKategorii;
            IDKategorii = Lista.IDKategorii;
        }
        else if (Nazwa == "Gry internetowe")
        {
            int a = 142;
            Lista.Nazwa = LG_Script.TextString[a];
            Lista.NazwaKategorii = LG_Script.TextString[a + 1];
            Lista.IDKategorii = a + 1;
            KategoiaStart = Lista.NazwaKategorii;
            IDKategorii = Lista.IDKategorii;
        }
        else if (Nazwa == "Gry co-op")
        {
            int a = 144;
            Lista.Nazwa = LG_Script.TextString[a];
            Lista.NazwaKategorii = LG_Script.TextString[a + 1];
            Lista.IDKategorii = a + 1;
            KategoiaStart = Lista.NazwaKategorii;
            IDKategorii = Lista.IDKategorii;
        }
        else if (Nazwa == "Gry od fanów")
        {
            int a = 146;
            Lista.Nazwa = LG_Script.TextString[a];
            Lista.NazwaKategorii = LG_Script.TextString[a + 1];
            Lista.IDKategorii = a + 1;
            KategoiaStart = Lista.NazwaKategorii;
            IDKategorii = Lista.IDKategorii;
        }
        else if (Nazwa == "Prapremiery gier")
        {
            int a = 148;
            Lista.Nazwa = LG_Script.TextString[a];
            Lista.NazwaKategorii = LG_Script.TextString[a + 1];
            Lista.IDKategorii = a + 1;
            KategoiaStart = Lista.NazwaKategorii;
            IDKategorii = Lista.IDKategorii;
        }
    }

    /// <summary>
    /// Writes each row's counters and flags under keys built from "#TubeStim_" plus the row's
    /// Nazwa, so rows with equal names share one key, and header keys follow the current language's
    /// text. Booleans are stored as 0 or 1. Slot IDs, slot 2 and 3 availability and the three
    /// interest values are stored under fixed keys.
    /// </summary>
    void SaveTubeStim()
    {
        for (int i = 0; i < ListaRenderingu.Count; i++)
        {
            PlayerPrefs.SetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_NagranoRazy", ListaRenderingu[i].NagranoRazy);
            PlayerPrefs.SetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_GranaPrzez", ListaRenderingu[i].GranaPrzez);
            PlayerPrefs.SetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_Koniec", System.Convert.ToInt32(ListaRenderingu[i].Koniec));
            PlayerPrefs.SetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_Buy", System.Convert.ToInt32(ListaRenderingu[i].Buy));
        }
        PlayerPrefs.SetInt("#TubeStimGUIgame_ID1_Nagrywanie", System.Convert.ToInt32(guiGra.ID1_Nagrywane));
        PlayerPrefs.SetInt("#TubeStimGUIgame_Slot_2_On", System.Convert.ToInt32(guiGra.Slot_2_On));
        PlayerPrefs.SetInt("#TubeStimGUIgame_ID2_Nagrywanie", System.Convert.ToInt32(guiGra.ID2_Nagrywane));
        PlayerPrefs.SetInt("#TubeStimGUIgame_Slot_3_On", System.Convert.ToInt32(guiGra.Slot_3_On));
        PlayerPrefs.SetInt("#TubeStimGUIgame_ID3_Nagrywanie", System.Convert.ToInt32(guiGra.ID3_Nagrywane));
        PlayerPrefs.SetFloat("#TubeStim_Slot_1_Zainteresowanie", recordSlotInterest[0]);
        PlayerPrefs.SetFloat("#TubeStim_Slot_2_Zainteresowanie", recordSlotInterest[1]);
        PlayerPrefs.SetFloat("#TubeStim_Slot_3_Zainteresowanie", recordSlotInterest[2]);

        Save = false;
    }

    /// <summary>
    /// Reads back the keys SaveTubeStim writes. Missing keys come back as 0 from PlayerPrefs, so a
    /// row that was never saved loads as unbought and unfinished with no play time, and a slot
    /// whose interest was never saved loads at 0. It must run after Start has built
    /// ListaRenderingu, since the keys depend on each row's Nazwa.
    /// </summary>
    void LoadTubeStim()
    {
        for (int i = 0; i < ListaRenderingu.Count; i++)
        {
            ListaRenderingu[i].NagranoRazy = PlayerPrefs.GetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_NagranoRazy");
            ListaRenderingu[i].GranaPrzez = PlayerPrefs.GetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_GranaPrzez");
            ListaRenderingu[i].Koniec = System.Convert.ToBoolean(PlayerPrefs.GetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_Koniec"));
            ListaRenderingu[i].Buy = System.Convert.ToBoolean(PlayerPrefs.GetInt("#TubeStim_" + ListaRenderingu[i].Nazwa + "_Buy"));
        }
        guiGra.ID1_Nagrywane = PlayerPrefs.GetInt("#TubeStimGUIgame_ID1_Nagrywanie");
        guiGra.Slot_2_On = System.Convert.ToBoolean(PlayerPrefs.GetInt("#TubeStimGUIgame_Slot_2_On"));
        guiGra.ID2_Nagrywane = PlayerPrefs.GetInt("#TubeStimGUIgame_ID2_Nagrywanie");
        guiGra.Slot_3_On = System.Convert.ToBoolean(PlayerPrefs.GetInt("#TubeStimGUIgame_Slot_3_On"));
        guiGra.ID3_Nagrywane = PlayerPrefs.GetInt("#TubeStimGUIgame_ID3_Nagrywanie");
        recordSlotInterest[0] = PlayerPrefs.GetFloat("#TubeStim_Slot_1_Zainteresowanie");
        recordSlotInterest[1] = PlayerPrefs.GetFloat("#TubeStim_Slot_2_Zainteresowanie");
        recordSlotInterest[2] = PlayerPrefs.GetFloat("#TubeStim_Slot_3_Zainteresowanie");

        Load = false;
    }
}
