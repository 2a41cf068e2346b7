/*
 * Drives a four-tab film screen drawn with Unity's immediate-mode GUI. Start rescales rects, font
 * sizes and content offsets from an 854x480 design to the screen size stored in PlayerPrefs. SGUI
 * then draws the tab bar, a sliding red block, a horizontally scrolling strip of panels (the first
 * three delegate to vlogi, tagi and sport), an exit button and an optional three-part time bar.
 * Update runs per-frame state machines for the fade-in (AnimOn), the block-to-strip scroll (Anim),
 * swipe input (Poruszanie), an exit sequence that hides this screen and restores others (exiT),
 * and the time-bar growth (AnimPasek); menuID, the eased block offset and the rect lists are
 * shared by all of them. Obliczenia1, Obliczenia2 and Obliczenia3 compute randomized exp, monety
 * and suby results for one recorded category and write them into guiVideo.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GUIFilm : MonoBehaviour
{
    public BractwoW Bractwo;
    public Vlogi vlogi;
    public Tagi tagi;
    public Sport sport;
    /// <summary>
    /// Layout rects entered in 854x480 design units. Start overwrites each one in place with its
    /// screen-scaled, offset version, so every later read is in screen pixels; Proces also rewrites
    /// entries 12 to 14 and 16 to 18 at run time.
    /// </summary>
    public List<Rect> GUI_R;
    /// <summary>
    /// Filled by Start with a copy of each scaled rect, serving as rest positions (exit restores
    /// rect 5 from it) and, for entries 11 and 16 to 18, as working rects for the time bar. Start
    /// appends to it, so it must be empty beforehand for index g to line up with GUI_R[g].
    /// </summary>
    public List<Rect> GUI_RS;
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// Authored font sizes, appended by Start before they are overwritten and then read back by
    /// index, so the list must start empty.
    /// </summary>
    public List<int> GUI_S_Size;
    /// <summary>
    /// Authored content offsets, appended by Start and read back by index, so the list must start
    /// empty.
    /// </summary>
    public List<Vector2> GUI_SA;
    /// <summary>
    /// Colours whose alpha channels are animated: 0 to 2 fade in through GUIAnimOn, 3 is the
    /// overlay over the time bar that exit fades in and out, 5 to 7 tint the three bar segments, 4
    /// tints the exit button.
    /// </summary>
    public List<Color> GUI_C;
    /// <summary>
    /// Per-category factor read by index F; it becomes interest * 0.01 + 0.5, so 50 gives a
    /// multiplier of 1.0 and 0 gives 0.5. Must hold at least F + 1 entries.
    /// </summary>
    public List<float> recordVlogInterest;

    /// <summary>
    /// Scratch rects for Start: wynik holds the design-to-value ratios, wartosc the scaled result
    /// written back into GUI_R.
    /// </summary>
    public Rect wartosc;
    public Rect wynik;
    GameObject LG;
    Languages LG_Script;

    /// <summary>
    /// Diagonal of the stored screen size, used to scale fonts against the 854x480 design diagonal.
    /// </summary>
    public float Pitagoras;
    /// <summary>
    /// Design distances converted to pixels as value times stored width over 854, so Liczba_854_W
    /// equals the stored width itself. The _M_ fields hold negated distances that bound przesun in
    /// SGUI.
    /// </summary>
    public float Liczba_854_W;
    public float Liczba_M_854_W;
    public float Liczba_M_4___W;
    public float Liczba_M_1704_W;
    public float Liczba_M_858_W;
    public float Liczba_M_2558_W;
    public float Liczba_M_1712_W;
    public float Liczba_M_3424_W;
    public float Liczba_M_206_W;
    public float Liczba_839__W;
    public float Liczba_300_W;
    public float Liczba_15__W;

    /// <summary>
    /// True while a press that began inside GUI_R[6] is held; MousePositionStart is the GUI-space
    /// point where that press began.
    /// </summary>
    public bool input = false;
    public Vector2 MousePositionStart;

    /// <summary>
    /// przesunMouse is the raw horizontal drag in pixels, przesunRedBlock that drag converted to
    /// tab-width units (the block's target offset), and przsunRedBlockDeley the eased offset
    /// actually applied to GUI_R[5].
    /// </summary>
    public float przesunMouse;
    public float przesunRedBlock;
    public float przsunRedBlockDeley;
    /// <summary>
    /// Selected tab, 0 to 3; the tab buttons, the swipe code and exit keep it within that range.
    /// </summary>
    public int menuID = 0;
    /// <summary>
    /// Seconds the current press has been held; a release counts as a swipe only while this is
    /// under 1.
    /// </summary>
    public float timeInput = 0.0f;

    /// <summary>
    /// Flags polled by Update: AnimPasek shows and grows the time bar, AnimOn runs the fade-in
    /// until it clears itself, exiT runs the exit sequence until it clears itself.
    /// </summary>
    public bool AnimPasek = false;
    public bool AnimOn = false;
    public bool exiT = false;
    /// <summary>
    /// Durations in seconds for the three bar segments; each segment's width is its share of Rec +
    /// Edit + Public.
    /// </summary>
    public int Rec;
    public int Edit;
    public int Public;
    /// <summary>
    /// Zero until Proces has laid out labels 16 to 18 once; exit resets it so the next showing lays
    /// them out again.
    /// </summary>
    public int raz = 0;
    public float textScale;

    /// <summary>
    /// Horizontal offset of the panel strip, recomputed each frame by Anim from the red block's x.
    /// </summary>
    public float przesun = 0.0f;
    /// <summary>
    /// Remaining gap of the time bar's growth, starting at the scaled 839-unit length and decaying
    /// toward zero.
    /// </summary>
    public float skala;

    public int etapPasekAnim = 0;
    public float przesunx = 0.0f;

    /// <summary>
    /// Stage counters for the GUIAnimOn and exit state machines.
    /// </summary>
    public int etapAnimOn = 0;
    public int etapExit = 0;


    public GUIBack guiBack;
    public GUIUpBelka guiUpBelka;
    public AnimDrzewko guiAnimDrzewko;
    public GUIVideo guiVideo;
    /// <summary>
    /// Recorded counts per category, indexed by F. Entries 0, 1, 3, 4 and 5 are assigned by index
    /// on each Obliczenia call, so the list must already hold at least six elements.
    /// </summary>
    public List<int> recordFilm_NumberRecorded;

    public TubeStim tubeStim;

    void Start()
    {
        // Find returns null when no object named Languages exists, and GetComponent is called on
        // the result directly. LG_Script.TextString supplies every caption by index.
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();

        // Each constant is a design distance times the stored width over 854; on a 1708-wide
        // screen Liczba_M_206_W is -412 and Liczba_15__W is 30.
        Liczba_854_W = 854 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_854_W = -854 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_4___W = -4 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_1704_W = -1704 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_858_W = -858 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_2558_W = -2558 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_1712_W = -1712 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_3424_W = -3424 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_M_206_W = -206 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_839__W = 839 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_300_W = 300 * PlayerPrefs.GetFloat("Screen.w") / 854;
        Liczba_15__W = 15 * PlayerPrefs.GetFloat("Screen.w") / 854;

        // Starting gap equals the full scaled bar length of 839 units, so the bar starts at zero
        // width.
        skala = 839 * PlayerPrefs.GetFloat("Screen.w") / 854;

        // Authored sizes are captured before the later loop overwrites fontSize, so the scaling
        // starts from them rather than from an already scaled size.
        for (int g = 0; g < GUI_S.Count; g++)
        {
            GUI_S_Size.Add(GUI_S[g].fontSize);

        }


        for (int g = 0; g < GUI_S.Count; g++)
        {
            GUI_SA.Add(GUI_S[g].contentOffset);
        }

        // On a 1708x960 screen this is about 1959.3, twice the 854x480 diagonal.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

        // Scales in two steps: wynik holds 854 or 480 divided by the design value, and wartosc
        // divides the stored size by that ratio, giving value * size / 854 (or / 480). Example: x
        // = 427 on a 1708-wide screen gives wynik.x = 2 and wartosc.x = 854. A design value of 0
        // gives an infinite ratio and a result of 0, since float division does not throw.
        for (int g = 0; g < GUI_R.Count; g++)
        {
            wynik.x = 854 / GUI_R[g].x;
            wynik.y = 480 / GUI_R[g].y;
            wynik.width = 854 / GUI_R[g].width;
            wynik.height = 480 / GUI_R[g].height;


            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;


            GUI_R[g] = wartosc;
            // Rects 12 to 14 are drawn inside the GUI.Window opened in SGUI, where coordinates are
            // window-relative, so they skip the screen-position offset added to every other rect.
            if (g < 12 || g > 14)
                GUI_R[g] = new Rect(GUI_R[g].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[g].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[g].width, GUI_R[g].height);
        }

        for (int g = 0; g < GUI_S.Count; g++)
        {
            // 979.6509 is the diagonal of the 854x480 design, so fonts scale with the screen
            // diagonal: a size-20 font on a 1708x960 screen becomes 40. The cast truncates.
            textScale = GUI_S_Size[g] * Pitagoras / 979.6509f;
            GUI_S[g].fontSize = (int)textScale;
        }


        // Taken after scaling and offsetting, so GUI_RS holds screen-space rest positions.
        for (int g = 0; g < GUI_R.Count; g++)
        {
            GUI_RS.Add(GUI_R[g]);
        }


        for (int g = 0; g < GUI_S.Count; g++)
        {
            // Offsets are scaled per axis from the stored originals, x by width over 854 and y by
            // height over 480.
            Vector2 textScaleA = new Vector2(GUI_SA[g].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[g].y * PlayerPrefs.GetFloat("Screen.h") / 480);

            GUI_S[g].contentOffset = textScaleA;
        }

    }
    void Update()
    {
        if (AnimOn)
        {
            GUIAnimOn();
        }

        // Anim runs only while the red block colour is visible. Poruszanie additionally waits
        // until the three child panels' style 4 text alphas have reached 1 and none reports
        // przesun above 1, so swipes are ignored during their fade-in and their own transitions.
        if (GUI_C[1].a > 0.01f)
        {
            Anim();
            if (vlogi.GUI_S[4].normal.textColor.a >= 1)
            {
                if (tagi.GUI_S[4].normal.textColor.a >= 1)
                {
                    if (sport.GUI_S[4].normal.textColor.a >= 1)
                    {
                        if (vlogi.przesun <= 1 && tagi.przesun <= 1 && sport.przesun <= 1)
                        {
                            Poruszanie();
                        }
                    }
                }
            }
        }


        if (exiT)
        {
            exit();
        }

        if (AnimPasek)
        {
            AnimPasekProcenOn();
        }
    }

    /// <summary>
    /// Must run inside an OnGUI pass because it issues GUI calls. Draw order sets overlap: the
    /// panel strip first, then the tab bar, block, exit button and time bar over it.
    /// </summary>
    public void SGUI()
    {
        float _odjecie = 4;

        // Each panel is drawn only while przesun lies in its band. Bands overlap only between
        // neighbours, so at most two panels are drawn at once. On an 854-wide screen with przesun
        // = -500, panel 0 (-854 < p <= 854) and panel 1 (-1704 < p < -4) are drawn but panel 2 (p
        // < -858) is not.
        if (przesun <= Liczba_854_W && przesun > Liczba_M_854_W)
        {
            // Group height comes from GUI_R[8], width and position from GUI_R[7], whose x already
            // includes przesun from Anim.
            Rect windRect100 = new Rect(GUI_R[7].x, GUI_R[7].y, GUI_R[7].width, GUI_R[8].height); ;
            GUI.BeginGroup(windRect100);
            DoMyWindow(0);
            GUI.EndGroup();
        }
        if (przesun < Liczba_M_4___W && przesun > Liczba_M_1704_W)

        {
            // Panels sit side by side at a stride of rect 7's width minus 4 pixels, so neighbours
            // overlap by 4 pixels.
            Rect windRect100 = new Rect(GUI_R[7].x + (GUI_R[7].width - _odjecie) * 1.0f, GUI_R[7].y, GUI_R[7].width, GUI_R[8].height);


            GUI.BeginGroup(windRect100);
            DoMyWindow(1);
            GUI.EndGroup();
        }
        if (przesun < Liczba_M_858_W && przesun > Liczba_M_2558_W)


        {
            Rect windRect100 = new Rect(GUI_R[7].x + (GUI_R[7].width - _odjecie) * 2.0f, GUI_R[7].y, GUI_R[7].width, GUI_R[8].height);

            GUI.BeginGroup(windRect100);
            DoMyWindow(2);
            GUI.EndGroup();
        }
        if (przesun < Liczba_M_1712_W && przesun > Liczba_M_3424_W)
        {
            Rect windRect100 = new Rect(GUI_R[7].x + (GUI_R[7].width - _odjecie) * 3.0f, GUI_R[7].y, GUI_R[7].width, GUI_R[8].height);


            GUI.BeginGroup(windRect100);
            DoMyWindow(3);
            GUI.EndGroup();
        }


        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], "", GUI_S[0]);

        // Selecting another tab changes menuID and sets the eased offset to the old distance. When
        // the block was at rest, its drawn x (tab 1 x + menuID tab widths + offset) is unchanged
        // that frame, and Poruszanie then eases it to the new tab. Going from tab 0 to tab 2 sets
        // the offset to -2 tab widths.
        if (GUI.Button(GUI_R[1], LG_Script.TextString[49], GUI_S[1]))
        {
            if (menuID != 0)
            {

                przsunRedBlockDeley = menuID * GUI_R[1].width;
                menuID = 0;
            }
        }
        if (GUI.Button(GUI_R[2], LG_Script.TextString[50], GUI_S[2]))
        {
            if (menuID != 1)
            {

                przsunRedBlockDeley = (menuID - 1) * GUI_R[1].width;
                menuID = 1;
            }
        }
        if (GUI.Button(GUI_R[3], LG_Script.TextString[51], GUI_S[3]))
        {
            if (menuID != 2)
            {
                przsunRedBlockDeley = (menuID - 2) * GUI_R[1].width;
                menuID = 2;
            }
        }
        if (GUI.Button(GUI_R[4], LG_Script.TextString[52], GUI_S[4]))
        {
            if (menuID != 3)
            {
                przsunRedBlockDeley = (menuID - 3) * GUI_R[1].width;
                menuID = 3;
            }
        }

        // Red block, positioned by Poruszanie and read back by Anim to scroll the panel strip.
        GUI.backgroundColor = GUI_C[1];
        GUI.Box(GUI_R[5], "", GUI_S[5]);


        GUI.backgroundColor = GUI_C[4];
        // The exit button and Escape are ignored while any child panel shows its own exit button,
        // while an exit or fade-in is already running, or while any child's przesun is above 1.
        if (!vlogi.ButtonExitOn && !tagi.ButtonExitOn && !sport.ButtonExitOn)
        {
            if (GUI.Button(GUI_R[10], "", GUI_S[9]))
            {
                if (!exiT && !AnimOn)
                {
                    if (vlogi.przesun <= 1 && tagi.przesun <= 1 && sport.przesun <= 1)
                    {

                        exiT = true;
                    }
                }
            }
            // Escape is polled here in the GUI pass, behind the same gates as the button.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!exiT && !AnimOn)
                {
                    if (vlogi.przesun <= 1 && tagi.przesun <= 1 && sport.przesun <= 1)
                    {

                        exiT = true;
                    }
                }
            }
        }

        if (AnimPasek)
        {
            GUI.backgroundColor = new Color(0, 0, 0, 0);
            // GUI.Window returns the possibly moved rect, so it is stored back. Proces draws the
            // segments inside the window.
            GUI_R[11] = GUI.Window(5, GUI_R[11], Proces, "", GUI_S[11]);

            GUI.Box(GUI_R[15], LG_Script.TextString[47], GUI_S[15]);
            GUI.backgroundColor = GUI_C[5];

            // Each caption shows a segment's duration in seconds, tinted with that segment's
            // colour.
            GUI.Box(GUI_R[16], LG_Script.TextString[42] + " " + Rec + " sec", GUI_S[12]);

            GUI.backgroundColor = GUI_C[6];

            GUI.Box(GUI_R[17], LG_Script.TextString[53] + " " + Edit + " sec", GUI_S[13]);

            GUI.backgroundColor = GUI_C[7];

            GUI.Box(GUI_R[18], LG_Script.TextString[44] + " " + Public + " sec", GUI_S[14]);
        }
    }
    /// <summary>
    /// Draws the three coloured segments of the time bar inside window 5, each with a width
    /// proportional to its duration.
    /// </summary>
    void Proces(int windowID)
    {
        // Float total so the shares divide as floats: with Rec 10, Edit 20, Public 10 and a
        // current width of 400, the segments get 100, 200 and 100.
        float _LicznikDowolny = Rec + Edit + Public;

        // Segments are resized only while the growing width in GUI_RS[11] differs from the window
        // width, so they follow AnimPasekProcenOn's growth.
        if (GUI_RS[11].width != GUI_R[11].width)
        {
            GUI_R[12] = new Rect(GUI_RS[12].x, GUI_RS[12].y, Rec * GUI_RS[11].width / _LicznikDowolny, GUI_RS[12].height);
            GUI_R[13] = new Rect(GUI_RS[13].x, GUI_RS[13].y, Edit * GUI_RS[11].width / _LicznikDowolny, GUI_RS[13].height);
            GUI_R[14] = new Rect(GUI_RS[14].x, GUI_RS[14].y, Public * GUI_RS[11].width / _LicznikDowolny, GUI_RS[14].height);

            // Label rects 16 to 18 are laid out once per showing, from the window's full width
            // rather than the growing width.
            if (raz == 0)
            {
                GUI_RS[16] = new Rect(GUI_R[16].x, GUI_R[16].y, Rec * GUI_R[11].width / _LicznikDowolny, GUI_R[16].height);
                GUI_RS[17] = new Rect(GUI_R[17].x, GUI_R[17].y, Edit * GUI_R[11].width / _LicznikDowolny, GUI_R[17].height);
                GUI_RS[18] = new Rect(GUI_R[17].x, GUI_R[18].y, Public * GUI_R[11].width / _LicznikDowolny, GUI_R[18].height);

                GUI_R[16] = new Rect(GUI_RS[16].x, GUI_RS[16].y, Rec * GUI_R[11].width / _LicznikDowolny, GUI_RS[16].height);
                // Each label starts where the previous segment ends. Label 17 starts at label 16's
                // x plus label 16's width, and label 18 at label 16's x plus the first two widths.
                GUI_R[17] = new Rect(GUI_RS[16].x + GUI_RS[16].width, GUI_RS[17].y, Edit * GUI_R[11].width / _LicznikDowolny, GUI_RS[17].height);
                GUI_R[18] = new Rect(GUI_RS[16].x + GUI_RS[16].width + GUI_RS[17].width, GUI_RS[18].y, Public * GUI_R[11].width / _LicznikDowolny, GUI_RS[18].height);

                raz = 1;
            }
        }

        // Segments 13 and 14 are placed after the widths of the earlier segments rather than at
        // their own x, so the bar stays contiguous as the widths change.
        GUI.backgroundColor = GUI_C[5];
        GUI.Box(new Rect(GUI_R[12].x, GUI_R[12].y, GUI_R[12].width, GUI_R[12].height), "", GUI_S[12]);
        GUI.backgroundColor = GUI_C[6];
        GUI.Box(new Rect(GUI_R[13].x + GUI_R[12].width, GUI_R[13].y, GUI_R[13].width, GUI_R[13].height), "", GUI_S[13]);
        GUI.backgroundColor = GUI_C[7];
        GUI.Box(new Rect(GUI_R[13].x + GUI_R[12].width + GUI_R[13].width, GUI_R[14].y, GUI_R[14].width, GUI_R[14].height), "", GUI_S[14]);
        // This last box spans the whole bar in GUI_C[3], the overlay colour exit fades in and out,
        // so it covers the segments during exit.
        GUI.backgroundColor = GUI_C[3];
        GUI.Box(new Rect(GUI_R[12].x, GUI_R[14].y, GUI_R[12].width + GUI_R[13].width + GUI_R[14].width, GUI_R[14].height), "", GUI_S[12]);
    }
    /// <summary>
    /// Maps the red block's x to the strip offset. After removing the 15-unit margin and the screen
    /// offset, every 206 scaled design units of block travel move przesun by minus one full stored
    /// width. On an 854-wide screen with no offset, a block at x = 221 gives przesun = -854.
    /// </summary>
    void Anim()
    {

        przesun = ((GUI_R[5].x - Liczba_15__W - PlayerPrefs.GetFloat("przesunPosition.x")) * (Liczba_854_W) / Liczba_M_206_W);
        // Built from the rest x in GUI_RS[7], so the offset does not accumulate across frames.
        GUI_R[7] = new Rect(GUI_RS[7].x + przesun, GUI_R[7].y, GUI_R[7].width, GUI_R[7].height);
    }
    /// <summary>
    /// Grows the bar with an exponential ease: each frame skala loses 8 * deltaTime of itself,
    /// keeping about 87% per frame at 60 fps, and the drawn width is the full 839-unit length minus
    /// skala. Growth stops once skala drops below 0.1.
    /// </summary>
    void AnimPasekProcenOn()
    {
        if (skala >= 0.1f)
        {
            skala -= (skala * 8) * Time.deltaTime;

            GUI_RS[11] = new Rect(GUI_RS[11].x, GUI_RS[11].y, Liczba_839__W - skala, GUI_RS[11].height);
            // Once the remaining gap is under 300 scaled units, the segment and caption texts fade
            // in at 4 alpha per second.
            if (skala < Liczba_300_W)
            {
                GUI_S[12].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[13].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[14].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
                GUI_S[15].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            }
        }
    }

    /// <summary>
    /// Draws one panel inside the group opened by SGUI, so its background box starts at the group
    /// origin. Panels 0 to 2 then hand drawing to vlogi, tagi and sport; panel 3 draws only the
    /// background.
    /// </summary>
    void DoMyWindow(int windowID)
    {
        if (windowID == 0)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0, 0, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);
            vlogi.SGUI();
        }
        else if (windowID == 1)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0, 0, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);
            tagi.SGUI();

        }
        else if (windowID == 2)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0, 0, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);
            sport.SGUI();

        }
        else if (windowID == 3)
        {
            GUI.backgroundColor = GUI_C[2];
            GUI.Box(new Rect(0, 0, GUI_R[7].width, GUI_R[7].height), "", GUI_S[7]);

        }

    }

    /// <summary>
    /// The first call only moves from stage 0 to 1. Stage 1 raises the alpha of this screen's
    /// colours and tab texts and of the child panels' colours and texts by 4 per second, so a fade
    /// from 0 takes about 0.25 s.
    /// </summary>
    void GUIAnimOn()
    {
        if (etapAnimOn == 0)
        {
            etapAnimOn = 1;
        }
        else if (etapAnimOn == 1)
        {

            GUI_C[0] += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            GUI_C[1] += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            GUI_C[2] += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            GUI_S[1].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            GUI_S[2].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            GUI_S[3].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            GUI_S[4].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);

            vlogi.GUI_C[0] += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            vlogi.GUI_S[0].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            vlogi.GUI_S[1].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            vlogi.GUI_S[2].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            vlogi.GUI_S[3].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            vlogi.GUI_S[4].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            vlogi.GUI_S[5].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            vlogi.GUI_S[6].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);

            tagi.GUI_C[0] += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            tagi.GUI_S[0].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            tagi.GUI_S[1].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            tagi.GUI_S[2].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            tagi.GUI_S[3].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            tagi.GUI_S[4].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            tagi.GUI_S[5].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            tagi.GUI_S[6].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);

            sport.GUI_C[0] += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[0].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[1].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[2].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[3].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[4].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[5].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[6].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[7].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);
            sport.GUI_S[8].normal.textColor += new Color(0, 0, 0, 1 * (4) * Time.deltaTime);

            // Unity's Color addition does not clamp, so alphas pass 1 and the end test uses > 1.
            // The fade ends once both sport's style 8 text and panel colour 2 have passed it.
            if (sport.GUI_S[8].normal.textColor.a > 1)
            {
                if (GUI_C[2].a > 1)
                {
                    etapAnimOn = 0;
                    AnimOn = false;
                }
            }
        }
    }

    /// <summary>
    /// Three-stage exit, advanced once per frame while exiT is set: fade an overlay in, swap screen
    /// state while hidden, fade the overlay out.
    /// </summary>
    void exit()
    {
        int o;

        // Stage 0 raises both overlay alphas by 5 per second (about 0.2 s from 0) and clamps them
        // to exactly 1 once both pass it.
        if (etapExit == 0)
        {
            guiBack.GUI_C[7] += new Color(0, 0, 0, 5 * Time.deltaTime);
            GUI_C[3] += new Color(0, 0, 0, 5 * Time.deltaTime);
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

            // Stage 1 runs for a single frame while the overlay is opaque. Zeroing GUI_C[1] also
            // stops Update from calling Anim and Poruszanie from the next frame on.
            GUI_C[0] = new Color(GUI_C[0].r, GUI_C[0].g, GUI_C[0].b, 0);
            GUI_C[1] = new Color(GUI_C[1].r, GUI_C[1].g, GUI_C[1].b, 0);
            GUI_C[2] = new Color(GUI_C[2].r, GUI_C[2].g, GUI_C[2].b, 0);
            vlogi.GUI_C[0] = new Color(vlogi.GUI_C[0].r, vlogi.GUI_C[0].g, vlogi.GUI_C[0].b, 0);

            GUI_S[1].normal.textColor = new Color(GUI_S[1].normal.textColor.r, GUI_S[1].normal.textColor.g, GUI_S[1].normal.textColor.b, 0);
            GUI_S[2].normal.textColor = new Color(GUI_S[2].normal.textColor.r, GUI_S[2].normal.textColor.g, GUI_S[2].normal.textColor.b, 0);
            GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r, GUI_S[3].normal.textColor.g, GUI_S[3].normal.textColor.b, 0);
            GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r, GUI_S[4].normal.textColor.g, GUI_S[4].normal.textColor.b, 0);

            vlogi.GUI_S[0].normal.textColor = new Color(vlogi.GUI_S[0].normal.textColor.r, vlogi.GUI_S[0].normal.textColor.g, vlogi.GUI_S[0].normal.textColor.b, 0);
            vlogi.GUI_S[1].normal.textColor = new Color(vlogi.GUI_S[1].normal.textColor.r, vlogi.GUI_S[1].normal.textColor.g, vlogi.GUI_S[1].normal.textColor.b, 0);
            vlogi.GUI_S[2].normal.textColor = new Color(vlogi.GUI_S[2].normal.textColor.r, vlogi.GUI_S[2].normal.textColor.g, vlogi.GUI_S[2].normal.textColor.b, 0);
            vlogi.GUI_S[3].normal.textColor = new Color(vlogi.GUI_S[3].normal.textColor.r, vlogi.GUI_S[3].normal.textColor.g, vlogi.GUI_S[3].normal.textColor.b, 0);
            vlogi.GUI_S[4].normal.textColor = new Color(vlogi.GUI_S[4].normal.textColor.r, vlogi.GUI_S[4].normal.textColor.g, vlogi.GUI_S[4].normal.textColor.b, 0);
            vlogi.GUI_S[5].normal.textColor = new Color(vlogi.GUI_S[5].normal.textColor.r, vlogi.GUI_S[5].normal.textColor.g, vlogi.GUI_S[5].normal.textColor.b, 0);
            vlogi.GUI_S[6].normal.textColor = new Color(vlogi.GUI_S[6].normal.textColor.r, vlogi.GUI_S[6].normal.textColor.g, vlogi.GUI_S[6].normal.textColor.b, 0);
            // raz = 0 makes Proces lay out the labels again next time. GUI_R[5] returns to its
            // rest rect and the eased offset to 0, so the block sits at tab 0 matching menuID 0.
            raz = 0;
            menuID = 0;
            GUI_R[5] = GUI_RS[5];
            przsunRedBlockDeley = 0.0f;
            // Restores the other screens: upper-bar rects go back to their rest copies, their text
            // and colour alphas are set, and guiVideo is switched on.
            guiUpBelka.GUI_S[11].normal.textColor = new Color(guiUpBelka.GUI_S[11].normal.textColor.r, guiUpBelka.GUI_S[11].normal.textColor.g, guiUpBelka.GUI_S[11].normal.textColor.b, 0);
            guiUpBelka.GUI_S[1].normal.textColor = new Color(guiUpBelka.GUI_S[1].normal.textColor.r, guiUpBelka.GUI_S[1].normal.textColor.g, guiUpBelka.GUI_S[1].normal.textColor.b, 1);
            guiUpBelka.GUI_R[1] = guiUpBelka.GUI_RS[1];
            guiUpBelka.GUI_R[10] = guiUpBelka.GUI_RS[10];
            guiVideo.Off = false;
            guiVideo.On = true;
            guiVideo.offAll = false;
            guiUpBelka.On = true;
            guiBack.GUI_C[6] = new Color(guiBack.GUI_C[6].r, guiBack.GUI_C[6].g, guiBack.GUI_C[6].b, 1);
            guiBack.GUI_S[11].normal.textColor = new Color(guiBack.GUI_S[11].normal.textColor.r, guiBack.GUI_S[11].normal.textColor.g, guiBack.GUI_S[11].normal.textColor.b, 1);
            guiUpBelka.GUI_R[3] = guiUpBelka.GUI_RS[3];

            guiUpBelka.GUI_S[2].normal.textColor = new Color(guiUpBelka.GUI_S[2].normal.textColor.r, guiUpBelka.GUI_S[2].normal.textColor.g, guiUpBelka.GUI_S[2].normal.textColor.b, 1);
            guiUpBelka.GUI_S[3].normal.textColor = new Color(guiUpBelka.GUI_S[3].normal.textColor.r, guiUpBelka.GUI_S[3].normal.textColor.g, guiUpBelka.GUI_S[3].normal.textColor.b, 1);
            guiUpBelka.GUI_S[4].normal.textColor = new Color(guiUpBelka.GUI_S[4].normal.textColor.r, guiUpBelka.GUI_S[4].normal.textColor.g, guiUpBelka.GUI_S[4].normal.textColor.b, 1);
            guiUpBelka.GUI_C[2] = new Color(guiUpBelka.GUI_C[2].r, guiUpBelka.GUI_C[2].g, guiUpBelka.GUI_C[2].b, 1);
            guiUpBelka.GUI_C[3] = new Color(guiUpBelka.GUI_C[3].r, guiUpBelka.GUI_C[3].g, guiUpBelka.GUI_C[3].b, 1);
            guiUpBelka.GUI_C[4] = new Color(guiUpBelka.GUI_C[4].r, guiUpBelka.GUI_C[4].g, guiUpBelka.GUI_C[4].b, 1);
            guiUpBelka.GUI_C[9] = new Color(guiUpBelka.GUI_C[9].r, guiUpBelka.GUI_C[9].g, guiUpBelka.GUI_C[9].b, 0);
            // o selects the style index for the assignment that follows.
            o = 10;
            guiUpBelka.GUI_S[o].normal.textColor = new Color(1, 1, 1, 1);
            o = 11;
            guiUpBelka.GUI_S[o].normal.textColor = new Color(guiUpBelka.GUI_S[o].normal.textColor.r, guiUpBelka.GUI_S[o].normal.textColor.g, guiUpBelka.GUI_S[o].normal.textColor.b, 0);
            o = 12;
            guiUpBelka.GUI_S[o].normal.textColor = new Color(guiUpBelka.GUI_S[o].normal.textColor.r, guiUpBelka.GUI_S[o].normal.textColor.g, guiUpBelka.GUI_S[o].normal.textColor.b, 0);

            // Upper-bar captions come from the language table by index.
            guiUpBelka.CenterName = LG_Script.TextString[4];
            guiUpBelka.ToName = LG_Script.TextString[8];
            guiUpBelka.LastName = "";
            // Scaled 370 design units, the same width-over-854 scaling as the constants set in
            // Start.
            guiAnimDrzewko.przesun = 370 * PlayerPrefs.GetFloat("Screen.w") / 854;
            guiAnimDrzewko.przesunPrzycisk = 1;
            guiAnimDrzewko.kariera = false;
            guiAnimDrzewko.etapKariera = 0;
            etapExit = 2;
        }
        else if (etapExit == 2)
        {

            // Stage 2 fades the overlay out at the same rate. Once both alphas go below 0 they are
            // clamped to 0, the stage returns to 0 and exiT is cleared.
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
    /// Computes randomized results for one recorded film of category F (0, 1, 3, 4 or 5) and stores
    /// them in guiVideo. Any other F sets exp and monety but leaves guiVideo.suby unchanged.
    /// </summary>
    public void Obliczenia1(int F)
    {
        // Counts are copied from the panels first, so the multipliers use the current totals;
        // entry 2 is not refreshed here.
        recordFilm_NumberRecorded[0] = vlogi.ProsteVlogiLoncznie;
        recordFilm_NumberRecorded[1] = vlogi.CodzienneVlogiLoncznie;
        recordFilm_NumberRecorded[3] = tagi.Tag_InnyTagLocznie;
        recordFilm_NumberRecorded[4] = tagi.Tag_WlasnyTagLoncznie;
        recordFilm_NumberRecorded[5] = sport.FilmyKulinarneLoncznie;

        // Random.Range with ints excludes the maximum, so the base is 8 to 16, growing 7% per
        // recorded count. With 10 recorded the factor is 1.7, giving 13.6 to 27.2.
        guiVideo.exp = (Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1);

        if (tubeStim.partnershipON)
        {
            // Base 2 to 6, plus 1, plus 0.2 per recorded count, so 3 to 7 at a count of zero;
            // halved while guiBack.suby is below 450. No truncation is applied here.
            guiVideo.monety = Random.Range(0, 5) + 2 + ((recordFilm_NumberRecorded[F] * 0.2f) + 1);
            if (guiBack.suby < 450)
            {
                guiVideo.monety = guiVideo.monety / 2;
            }
        }
        else
        {
            // Without partnershipON no coins are given.
            guiVideo.monety = 0;
        }

        if (F == 0)
        {
            // randomSzansa is 0 to 4. Value 0 (1 in 5) uses the 0.06 weight on guiBack.suby, value
            // 1 (1 in 5) the 0.02 weight, and the other three values (3 in 5) the 0.04 weight. The
            // random part adds 3 to 14.
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                // Example: guiBack.suby 1000, count 2, random 5 gives (5 + 3 + 60) * (0.94 + 1) =
                // 131.92.
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.47f) + 1); ;
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.25f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.34f) + 1);
            }

            // Interest scales the result by interest * 0.01 + 0.5: 50 keeps it, 0 halves it, 100
            // multiplies it by 1.5.
            float tempFloat = (recordVlogInterest[F] * 0.01f);
            guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);
        }
        else if (F == 1)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.5f) + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.4f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.44f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);
            guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);
        }
        else if (F == 3)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                // In this branch the multiplier is the count plus 0.8 rather than a fraction of
                // the count plus 1, so it rises a whole unit per recorded film; a count of 0 gives
                // 0.8.
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * (recordFilm_NumberRecorded[F] + 0.8f);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.54f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.67f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);
            guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);
        }
        else if (F == 4)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                // Multiplier here is count + 1.67, so a count of 0 gives 1.67 and each recorded
                // film adds a whole unit.
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * (recordFilm_NumberRecorded[F] + 0.67f + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.35f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.44f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);
            guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);
        }
        else if (F == 5)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                // Multiplier here is count + 1.77, rising a whole unit per recorded film.
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.06f)) * (recordFilm_NumberRecorded[F] + 0.77f + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.02f)) * ((recordFilm_NumberRecorded[F] * 0.5f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 12) + 3 + (guiBack.suby * 0.04f)) * ((recordFilm_NumberRecorded[F] * 0.67f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);
            guiVideo.suby = guiVideo.suby * (tempFloat + 0.5f);
        }

        // Marks the pending result as a vlog rather than a game.
        guiVideo.Vlog = true;
        guiVideo.Game = false;
    }

    /// <summary>
    /// Follows Obliczenia1 but uses smaller random ranges, reduces exp and monety by tiers of
    /// guiBack.suby, and passes suby through obliczWys1.
    /// </summary>
    public void Obliczenia2(int F)
    {
        recordFilm_NumberRecorded[0] = vlogi.ProsteVlogiLoncznie;
        recordFilm_NumberRecorded[1] = vlogi.CodzienneVlogiLoncznie;
        recordFilm_NumberRecorded[3] = tagi.Tag_InnyTagLocznie;
        recordFilm_NumberRecorded[4] = tagi.Tag_WlasnyTagLoncznie;
        recordFilm_NumberRecorded[5] = sport.FilmyKulinarneLoncznie;

        // Tiers: 0 to 400, then above 400 up to 1000, 10000, 50000, 125000, 500000 and 1000000;
        // anything else, including negative values, takes the last branch. With count 0 and random
        // 0, the 0-400 tier gives 8 / 1.2 = 6.67.
        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 1.3f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 1.5f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.8f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.0f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.3f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.5f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.8f;
        }

        if (tubeStim.partnershipON)
        {
            // Random.Range(0, 3) gives 0 to 2, so the base is 3 to 5 plus 0.15 per count before
            // the tier divisor.
            guiVideo.monety = Random.Range(0, 3) + 2 + ((recordFilm_NumberRecorded[F] * 0.15f) + 1);
            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety = guiVideo.monety / 1.5f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety = guiVideo.monety / 2f;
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
                guiVideo.monety = guiVideo.monety / 2.1f;
            }
            else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
            {
                guiVideo.monety = guiVideo.monety / 2.3f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety = guiVideo.monety / 2.6f;
            }
            else
            {
                guiVideo.monety = guiVideo.monety / 3.2f;
            }

            // Truncates toward zero after dividing: a base of 3 in the 400-1000 tier gives 3 / 2 =
            // 1.5, stored as 1.
            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }
        if (F == 0)
        {
            // Same 1/5, 1/5, 3/5 split as Obliczenia1, but the random part adds only 3 to 5 and
            // the guiBack.suby weights are 0.12, 0.06 and 0.09.
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * ((recordFilm_NumberRecorded[F] * 0.37f) + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.15f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.24f) + 1);
            }
            float tempFloat = (recordVlogInterest[F] * 0.01f);

            // obliczWys1 adds another 0.5 to the passed factor, so the overall multiplier is
            // (interest * 0.01 + 1) / tier divisor; interest 50 in the 0-400 tier gives 1.5 / 1.2
            // = 1.25.
            guiVideo.suby = obliczWys1(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 1)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * ((recordFilm_NumberRecorded[F] * 0.5f) + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.4f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.44f) + 1);
            }


            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys1(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 3)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * (recordFilm_NumberRecorded[F] + 0.85f);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.6f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.77f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys1(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 4)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * (recordFilm_NumberRecorded[F] + 0.77f + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.45f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.54f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys1(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 5)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * (recordFilm_NumberRecorded[F] + 0.87f + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.6f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.77f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys1(tempFloat + 0.5f, guiVideo.suby);
        }
        guiVideo.Vlog = true;
        guiVideo.Game = false;
    }

    /// <summary>
    /// Same structure as Obliczenia2, with larger tier divisors for exp and monety and with suby
    /// passed through obliczWys instead of obliczWys1.
    /// </summary>
    public void Obliczenia3(int F)
    {
        recordFilm_NumberRecorded[0] = vlogi.ProsteVlogiLoncznie;
        recordFilm_NumberRecorded[1] = vlogi.CodzienneVlogiLoncznie;
        recordFilm_NumberRecorded[3] = tagi.Tag_InnyTagLocznie;
        recordFilm_NumberRecorded[4] = tagi.Tag_WlasnyTagLoncznie;
        recordFilm_NumberRecorded[5] = sport.FilmyKulinarneLoncznie;

        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 1.2f;
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 1.6f;
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 1.9f;
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.2f;
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.4f;
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 2.8f;
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 3.2f;
        }
        else
        {
            guiVideo.exp = ((Random.Range(0, 9) + 8) * ((recordFilm_NumberRecorded[F] * 0.07f) + 1)) / 3.7f;
        }

        if (tubeStim.partnershipON)
        {
            guiVideo.monety = Random.Range(0, 3) + 2 + ((recordFilm_NumberRecorded[F] * 0.15f) + 1);
            if (guiBack.suby >= 0 && guiBack.suby <= 400)
            {
                guiVideo.monety = guiVideo.monety / 1.9f;
            }
            else if (guiBack.suby > 400 && guiBack.suby <= 1000)
            {
                guiVideo.monety = guiVideo.monety / 2.2f;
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
                guiVideo.monety = guiVideo.monety / 2.6f;
            }
            else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
            {
                guiVideo.monety = guiVideo.monety / 3;
            }
            else
            {
                guiVideo.monety = guiVideo.monety / 3.6f;
            }

            guiVideo.monety = (int)guiVideo.monety;
        }
        else
        {
            guiVideo.monety = 0;
        }

        if (F == 0)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * ((recordFilm_NumberRecorded[F] * 0.37f) + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.15f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.24f) + 1);
            }
            float tempFloat = (recordVlogInterest[F] * 0.01f);

            // obliczWys uses divisors from 1.9 to 4.0; interest 50 in the 0-400 tier gives 1.5 /
            // 1.9, about 0.79.
            guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 1)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * ((recordFilm_NumberRecorded[F] * 0.5f) + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.4f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.44f) + 1);
            }


            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 3)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * (recordFilm_NumberRecorded[F] + 0.85f);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.6f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.77f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 4)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * (recordFilm_NumberRecorded[F] + 0.77f + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.45f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.54f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);
        }
        else if (F == 5)
        {
            int randomSzansa = Random.Range(0, 5);

            if (randomSzansa == 0)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.12f)) * (recordFilm_NumberRecorded[F] + 0.87f + 1);
            }
            else if (randomSzansa == 1)
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.06f)) * ((recordFilm_NumberRecorded[F] * 0.6f) + 1);
            }
            else
            {
                guiVideo.suby = (Random.Range(0, 3) + 3 + (guiBack.suby * 0.09f)) * ((recordFilm_NumberRecorded[F] * 0.77f) + 1);
            }

            float tempFloat = (recordVlogInterest[F] * 0.01f);

            guiVideo.suby = obliczWys(tempFloat + 0.5f, guiVideo.suby);
        }
        guiVideo.Vlog = true;
        guiVideo.Game = false;
    }

    /// <summary>
    /// Returns suby scaled by (tempFloat + 0.5) over a divisor chosen from guiBack.suby, not from
    /// the suby argument; the divisor rises from 1.9 to 4.0 across the tiers, and negative
    /// guiBack.suby takes the last branch.
    /// </summary>
    float obliczWys(float tempFloat, float suby)
    {
        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            suby = suby * ((tempFloat + 0.5f) / 1.9f);
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            suby = suby * ((tempFloat + 0.5f) / 2.2f);
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            suby = suby * ((tempFloat + 0.5f) / 2.4f);
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            suby = suby * ((tempFloat + 0.5f) / 2.5f);
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            suby = suby * ((tempFloat + 0.5f) / 2.8f);
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            suby = suby * ((tempFloat + 0.5f) / 3.2f);
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            suby = suby * ((tempFloat + 0.5f) / 3.6f);
        }
        else
        {
            suby = suby * ((tempFloat + 0.5f) / 4.0f);
        }

        return suby;
    }

    /// <summary>
    /// Same tiering as obliczWys, with gentler divisors from 1.2 to 3.2.
    /// </summary>
    float obliczWys1(float tempFloat, float suby)
    {
        if (guiBack.suby >= 0 && guiBack.suby <= 400)
        {
            suby = suby * ((tempFloat + 0.5f) / 1.2f);
        }
        else if (guiBack.suby > 400 && guiBack.suby <= 1000)
        {
            suby = suby * ((tempFloat + 0.5f) / 1.4f);
        }
        else if (guiBack.suby > 1000 && guiBack.suby <= 10000)
        {
            suby = suby * ((tempFloat + 0.5f) / 1.6f);
        }
        else if (guiBack.suby > 10000 && guiBack.suby <= 50000)
        {
            suby = suby * ((tempFloat + 0.5f) / 2.2f);
        }
        else if (guiBack.suby > 50000 && guiBack.suby <= 125000)
        {
            suby = suby * ((tempFloat + 0.5f) / 2.6f);
        }
        else if (guiBack.suby > 125000 && guiBack.suby <= 500000)
        {
            suby = suby * ((tempFloat + 0.5f) / 2.8f);
        }
        else if (guiBack.suby > 500000 && guiBack.suby <= 1000000)
        {
            suby = suby * ((tempFloat + 0.5f) / 3.0f);
        }
        else
        {
            suby = suby * ((tempFloat + 0.5f) / 3.2f);
        }

        return suby;
    }
    /// <summary>
    /// Turns a horizontal drag or swipe that starts over GUI_R[6] into tab changes, and eases the
    /// red block toward its target every frame.
    /// </summary>
    void Poruszanie()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // Input.mousePosition has its origin at the bottom-left and IMGUI rects at the
            // top-left, so y is flipped before the hit test.
            Vector2 pos = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

            if (pos.x > GUI_R[6].x && pos.x < GUI_R[6].x + GUI_R[6].width)
            {
                if (pos.y > GUI_R[6].y && pos.y < GUI_R[6].y + GUI_R[6].height)
                {
                    timeInput = 0.0f;
                    // The anchor is set only when no drag is already active.
                    if (!input)
                    {
                        MousePositionStart = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                    }
                    input = true;
                }
            }
        }
        // Releasing anywhere ends the drag, including outside GUI_R[6].
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            if (input)
            {

                MousePositionStart = new Vector2(0, 0);
            }
            input = false;
        }
        if (input)
        {
            timeInput += (1.0f) * Time.deltaTime;

            // Positive when the pointer moved left. Dividing by the stored width maps a drag
            // across the whole screen to one tab width: on an 854-wide screen with 200-pixel tabs,
            // a 427-pixel leftward drag gives a target of 100.
            przesunMouse = MousePositionStart.x - Input.mousePosition.x;
            przesunRedBlock = przesunMouse * GUI_R[1].width / PlayerPrefs.GetFloat("Screen.w");


            // At the last tab, leftward drags toward a next tab are zeroed, and at the first tab
            // rightward drags, so the block cannot be pulled past either end.
            if (menuID >= 3)
            {
                if (przesunRedBlock > 0)
                {


                    przesunRedBlock = 0;
                }

            }
            if (menuID <= 0)
            {
                if (przesunRedBlock < 0)
                {

                    przesunRedBlock = 0;
                }
            }
        }

        // Exponential ease: the eased offset closes 9 * deltaTime of the remaining gap per frame,
        // about 15% at 60 fps.
        if (przesunRedBlock > przsunRedBlockDeley)
        {
            przsunRedBlockDeley += (przesunRedBlock - przsunRedBlockDeley) * (9) * Time.deltaTime;

        }
        if (przesunRedBlock < przsunRedBlockDeley)
        {
            przsunRedBlockDeley -= (przsunRedBlockDeley - przesunRedBlock) * (9) * Time.deltaTime;

        }

        // Block x is tab 1 x plus menuID tab widths plus the eased offset; Anim reads this x next
        // frame to scroll the strip.
        GUI_R[5] = new Rect(GUI_R[1].x + (menuID * GUI_R[1].width) + przsunRedBlockDeley, GUI_R[5].y, GUI_R[5].width, GUI_R[5].height);


        // After release, a drag held under 1 second that exceeds one sixth of a tab width switches
        // tab; anything else resets the target to 0 and the block eases back.
        if (!input)
        {
            if (przesunRedBlock > 0)
            {

                if (menuID != 3)
                {
                    if (timeInput < 1)
                    {
                        if (przesunRedBlock > (GUI_R[1].width / 6))
                        {

                            menuID += 1;

                            // Rebases the eased offset by one tab width so the block's drawn x
                            // stays put as menuID grows: with 200-pixel tabs and an offset of 40
                            // it becomes -160, and the block then eases from there onto the new
                            // tab.
                            przsunRedBlockDeley = (GUI_R[1].width - przsunRedBlockDeley) * (-1);
                            przesunRedBlock = 0;
                        }
                        else
                        {
                            przesunRedBlock = 0;
                        }
                    }
                    else
                    {
                        przesunRedBlock = 0;
                    }
                }


            }
            if (przesunRedBlock < 0)
            {

                if (menuID != 0)
                {
                    if (timeInput < 1)
                    {
                        if (przesunRedBlock < (GUI_R[1].width / 6) * (-1))
                        {

                            menuID -= 1;

                            // Mirror of the forward case: with 200-pixel tabs an offset of -40
                            // becomes 160, keeping the block in place as menuID drops.
                            przsunRedBlockDeley = GUI_R[1].width + przsunRedBlockDeley;
                            przesunRedBlock = 0;
                        }
                        else
                        {
                            przesunRedBlock = 0;
                        }
                    }
                    else
                    {
                        przesunRedBlock = 0;
                    }
                }


            }

        }
    }
}
