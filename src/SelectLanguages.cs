/*
 * Runs a language-choice screen with immediate-mode GUI and PlayerPrefs. Start either skips the
 * screen by loading the next scene when a language was confirmed before and no return visit is
 * flagged, or restores the stored language and highlights its button. OnGUI draws a title, six
 * language buttons, a notice and a start button in that language, then a black overlay whose alpha
 * a Update animates. Skalowanie fits every rect, font size and content offset from an 854×480
 * layout to the screen and starts lowering the overlay; the start button raises it again, after
 * which the choice is saved and the next scene or Menu is loaded.
 */
using UnityEngine;
using System.Collections.Generic;
public class SelectLanguages : MonoBehaviour {

    public List<Rect> GUI_R;
    public List<Rect> GUI_RS;
    public List<GUIStyle> GUI_S;
    public List<int> GUI_S_Size;     
    public List<Vector2> GUI_SA;
    public List<Color> GUI_C;
    public Rect wartosc;
    public Rect wynik;
    public float Pitagoras;
    public float textScale;
    public float przesun;
    public Rect guir;
    public float proporcjeStart;
    public float proporcjeNew ;
    public float oprocentY;
   
    public float odj;
    public float odj2;
    public Vector2 procentScale;
    public Vector2 przesunPosition;
    public Vector2 procentPosition;

    public int ID_Languages;
    public bool WczytanoMenu;
    public float a=1;
    //sekunda 
    public int time;
    public int lastTime;
    public bool scale;

    public bool loadingStart;

    //проверки нажатий
    public int IdON;
    public bool On;
    public bool Off;
    void Start()
    {   //jeżeli wybran jezyk w MENU
        // JezykWybrany equal to 1 means a language was confirmed earlier. With WczytanoZ_Menu_data
        // 0 the screen is skipped at once; any other value keeps it open, records that in
        // WczytanoMenu and writes 0 back so the next start skips again.
        if (PlayerPrefs.GetInt("JezykWybrany") == 1)
        {
            //jeżeli wczytano z gry (data) to ekran nie wyswietli sie (menu glowna)
            if (PlayerPrefs.GetInt("WczytanoZ_Menu_data") == 0)
            {
                loadingStart = true;
                // Scaling still runs before the scene change, storing the fitted area and offset
                // in PlayerPrefs; loadingStart then stops Update from running any fade.
                Skalowanie();
                //wczytaj kolejny poziom
                Application.LoadLevel(Application.loadedLevel + 1);
            }
            else
            {
                WczytanoMenu = true;
                //zapisz dane wczytania = 0 to normalna grafika (w przypadku MENU GLOWNEGO - GRA)
                PlayerPrefs.SetInt("WczytanoZ_Menu_data", 0);
            }
        }


        //wybrany jezyk
        ID_Languages = PlayerPrefs.GetInt("LanguagesFile_##TT");
        // Each known id highlights its own button style and turns the other five black: 0 Polski
        // (style 2), 1 English (3), 4 Deutsch (6), 2 Español (7), 3 Nederlands (8), 5 Français
        // (9). Any other stored id changes no colours, and OnGUI then shows no title, notice or
        // start button.
        if (ID_Languages == 0)
        {
            GUI_S[2].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 0;
        }
        else if (ID_Languages == 1)
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 1;
        }
        else if (ID_Languages == 4)
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 4;
        }
        else if (ID_Languages == 2)
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 2;
        }
        else if (ID_Languages == 3)
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 3;
        }
        else if (ID_Languages == 5)
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(98, 184, 224, 255);
            ID_Languages = 5;
        }
    }
    void Update()
    {
        if (!loadingStart)
        {
            // Skalowanie runs once, on the first frame scale is set.
            if (scale)
            { Skalowanie(); scale = false; }
            // Off lowers the overlay alpha by 6 per second, so going from 1 to 0 takes about a
            // sixth of a second, clamped at 0.
            if (Off)
            {
                a -= 6f * Time.deltaTime;
                if (a <= 0)
                {
                    a = 0;
                    Off = false;
                }
            }
            // On raises the alpha; only when it reaches 1 is the language stored, JezykWybrany set
            // so Start skips this screen next time, and a scene loaded.
            if (On)
            {
                a += 6f * Time.deltaTime;
                if (a >= 1)
                {
                    a = 1;
                    //wybrany jezyk
                    PlayerPrefs.SetInt("LanguagesFile_##TT", ID_Languages);
                    PlayerPrefs.SetInt("JezykWybrany", 1);
                    PlayerPrefs.SetInt("WczytanoZ_Menu_data", 0);
                    // WczytanoMenu, set in Start, sends a return visit to the scene named Menu
                    // instead of the next index.
                    if (!WczytanoMenu)
                    {
                        //wczytaj kolejny poziom
                        Application.LoadLevel(Application.loadedLevel + 1);
                    }
                    else
                    {
                        Application.LoadLevel("Menu");
                    }
                    On = false;
                }
            }
        }
    }
    void OnGUI()
    {
        #region GUI Rect/Style
        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);
        //wybierz towj jezyk
        if (ID_Languages == 0)
        {
            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[1], "Wybierz język", GUI_S[1]);
        }
        else if (ID_Languages == 1)
        {
            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[1], "Select language", GUI_S[1]);
        }
        else if (ID_Languages == 2)
        {
            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[1], "Seleccionar idioma", GUI_S[1]);
        }
        else if (ID_Languages == 3)
        {
            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[1], "Taal selecteren", GUI_S[1]);
        }
        else if (ID_Languages == 4)
        {
            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[1], "Wählen Sie die Sprache", GUI_S[1]);
        }
        else if (ID_Languages == 5)
        {
            GUI.backgroundColor = GUI_C[1];
            GUI.Box(GUI_R[1], "Sélectionner une langue", GUI_S[1]);
        }

        //polska
        GUI.backgroundColor = GUI_C[2];
        // Buttons are tested in drawing order, so a click changes ID_Languages before the notice
        // and start button below are drawn, and they show the new language in the same pass.
        if (GUI.Button(GUI_R[2], "Polski", GUI_S[2]))
        {
            GUI_S[2].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 0;
        }
        //angielski
        GUI.backgroundColor = GUI_C[3];
        if (GUI.Button(GUI_R[3], "English", GUI_S[3]))
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 1;
        }
        //Niemiecki
        GUI.backgroundColor = GUI_C[6];
        if (GUI.Button(GUI_R[6], "Deutsch", GUI_S[6]))
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 4;
        }
        //Francuski
        GUI.backgroundColor = GUI_C[9];
        if (GUI.Button(GUI_R[9], "Français", GUI_S[9]))
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(98, 184, 224, 255);
            ID_Languages = 5;
        }
        //hiszpański
        GUI.backgroundColor = GUI_C[7];
        if (GUI.Button(GUI_R[7], "Español", GUI_S[7]))
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[8].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 2;
        }
        //Holenderski
        GUI.backgroundColor = GUI_C[8];
        if (GUI.Button(GUI_R[8], "Nederlands", GUI_S[8]))
        {
            GUI_S[2].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[3].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[6].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[7].normal.textColor = new Color32(0, 0, 0, 255);
            GUI_S[8].normal.textColor = new Color32(98, 184, 224, 255);
            GUI_S[9].normal.textColor = new Color32(0, 0, 0, 255);
            ID_Languages = 3;
        }

        //tekst informacji
        if (ID_Languages == 1)
        {
            // Polish (id 0) shows no notice.
            GUI.backgroundColor = GUI_C[4];
            GUI.Label(GUI_R[4], "Unfortunately, only Polish YouTubers are currently in the game. People from other countries will be added in the future!", GUI_S[4]);
        }
        else if (ID_Languages == 2)
        {
            GUI.backgroundColor = GUI_C[4];
            GUI.Label(GUI_R[4], "Lamentablemente, sólo Polaco YouTubers están actualmente en el juego. Personas de otros países se añadirán en el futuro!", GUI_S[4]);
        }
        else if (ID_Languages == 3)
        {
            GUI.backgroundColor = GUI_C[4];
            GUI.Label(GUI_R[4], "Helaas, alleen Poolse YouTubers zijn momenteel in het spel. Mensen uit andere landen zullen worden toegevoegd in de toekomst!", GUI_S[4]);
        }
        else if (ID_Languages == 4)
        {
            GUI.backgroundColor = GUI_C[4];
            GUI.Label(GUI_R[4], "Leider sind derzeit nur Polnische YouTuber im Spiel. Menschen aus anderen Ländern werden in der Zukunft hinzukommen!", GUI_S[4]);
        }
        else if (ID_Languages == 5)
        {
            GUI.backgroundColor = GUI_C[4];
            GUI.Label(GUI_R[4], "Malheureusement, seuls les YouTubers polonais sont actuellement dans le jeu. Gens d’autres pays s’ajouteront à l’avenir !", GUI_S[4]);
        }

        //start gry
        if (ID_Languages == 0)
        {
            GUI.backgroundColor = GUI_C[5];
            if (GUI.Button(GUI_R[5], "Rozpocznij przygodę!", GUI_S[5]))
            {
                // Only On is raised here; Update does the fade and the scene change. IdON keeps
                // the id the button was pressed with.
                On = true;
                IdON = ID_Languages;
            }
        }
        else if (ID_Languages == 1)
        {
            GUI.backgroundColor = GUI_C[5];
            if (GUI.Button(GUI_R[5], "Start your adventure!", GUI_S[5]))
            {
                On = true;
                IdON = ID_Languages;
            }
        }
        else if (ID_Languages == 2)
        {
            GUI.backgroundColor = GUI_C[5];
            if (GUI.Button(GUI_R[5], "Empieza tu aventura!", GUI_S[5]))
            {
                On = true;
                IdON = ID_Languages;
            }
        }
        else if (ID_Languages == 3)
        {
            GUI.backgroundColor = GUI_C[5];
            if (GUI.Button(GUI_R[5], "Begin uw avontuur!", GUI_S[5]))
            {
                On = true;
                IdON = ID_Languages;
            }
        }
        else if (ID_Languages == 4)
        {
            GUI.backgroundColor = GUI_C[5];
            if (GUI.Button(GUI_R[5], "Beginnen Sie Ihr Abenteuer!", GUI_S[5]))
            {
                On = true;
                IdON = ID_Languages;
            }
        }
        else if (ID_Languages == 5)
        {
            GUI.backgroundColor = GUI_C[5];
            if (GUI.Button(GUI_R[5], "Commencez votre aventure!", GUI_S[5]))
            {
                On = true;
                IdON = ID_Languages;
            }
        }

        // Covers the layout area with alpha a: at 1 the screen is hidden, at 0 fully shown.
        GUI.backgroundColor = new Color(0, 0, 0, a);
        GUI.Box(GUI_R[0], string.Empty, GUI_S[5]);

        //Jeżeli guir do lewej | skalowanie góra/dół
        if (proporcjeStart < proporcjeNew)
        {
            // Screen wider than 854:480: guir.x is the gap on each side of the centred layout,
            // filled with opaque boxes. Both ratios stay 0 until SkalowanieEkranu runs, so no bars
            // appear before scaling.
            GUI.backgroundColor = new Color(0, 0, 0, 1);
            GUI.Box(new Rect(0, 0, guir.x, guir.height), string.Empty, GUI_S[5]);
            GUI.Box(new Rect(Screen.width - guir.x, 0, guir.x, guir.height), string.Empty, GUI_S[5]);
        }
        if (proporcjeStart > proporcjeNew)
        {
            // Screen narrower: guir.y is the gap above and below, covered the same way.
            GUI.backgroundColor = new Color(0, 0, 0, 1);
            GUI.Box(new Rect(0, 0, guir.width, guir.y), string.Empty, GUI_S[5]);
            GUI.Box(new Rect(0, Screen.height - guir.y, guir.width, guir.y), string.Empty, GUI_S[5]);
        }
        #endregion
    }
    void Skalowanie()
    {
        SkalowanieEkranu();
        // Original font sizes and content offsets are appended, not replaced; the loops below read
        // from index 0, so values recorded on the first call are the ones scaled.
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }
        for (int i = 0; i < GUI_S.Count; i++)
        {
            GUI_SA.Add(GUI_S[i].contentOffset);

        }
        // Diagonal of the fitted area saved by SkalowanieEkranu; divided by 979.6509, the diagonal
        // of 854×480, it gives the font scale.
        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));
        #region Skalowanie GUI
        #region obliczanie
        for (int i = 0; i < GUI_R.Count; i++)
        {
            // W / (854 / x) equals x * W / 854, and likewise for y with H and 480; with W 1708, x
            // 427 becomes 854. A coordinate of 0 gives 854/0 = infinity and W/infinity = 0, so
            // zeros stay zero.
            wynik.x = 854 / GUI_R[i].x;
            wynik.y = 480 / GUI_R[i].y;
            wynik.width = 854 / GUI_R[i].width;
            wynik.height = 480 / GUI_R[i].height;
            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
            GUI_R[i] = wartosc;
            // The stored offset moves the scaled rect into the centred area, past any side or top
            // bar.
            GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
        }
        //text size
        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Fonts follow the diagonal ratio, truncated: a 1708×960 area has twice the design
            // diagonal, so size 20 becomes 40.
            textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
            GUI_S[i].fontSize = (int)textScale;
        }
        //wartosc
        for (int i = 0; i < GUI_R.Count; i++)
        {
            // GUI_RS collects copies of the scaled rects, appended after any from earlier calls.
            GUI_RS.Add(GUI_R[i]);
        }
        //kontentoffset
        for (int i = 0; i < GUI_S.Count; i++)
        {
            // Offsets scale per axis like the rects, from the originals saved in GUI_SA.
            Vector2 contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480);
            GUI_S[i].contentOffset = contentOffset;
        }
        #endregion
        // Update starts lowering the overlay alpha now that the layout is scaled.
        Off = true;
        #endregion
    }

    void SkalowanieEkranu()
    {
        // Three passes are needed because each pass builds guir from the previous guir: one side
        // is sized from the old other side, and centring uses the old size. For 2400×1080 the
        // first pass sets height 1080, the second width 854*1080/480 = 1921.5, and the third x =
        // 1200 - 960.75 = 239.25.
        for (int i = 0; i < 3; i++)
        {
            proporcjeStart = 854f / 480f;
            proporcjeNew = (float)Screen.width / (float)Screen.height;
            #region MyRegion
            //zwiększanie proporcji lewo-prawo
            if (proporcjeStart <= proporcjeNew)
            {

                // 854 - 854*(1 - h/480) reduces to 854*h/480, the width that keeps 854:480 at the
                // previous height; equal ratios also take this branch.
                oprocentY = 100f - 100f * guir.height / 480f;
                odj = 854f * oprocentY / 100f;
                guir = new Rect(((Screen.width / 2) - guir.width / 2), 0f, 854f - odj, Screen.height);
                przesunPosition = new Vector2(((guir.x - przesun)), 0f);
            }
            //skalowanie góra-dół
            if (proporcjeStart > proporcjeNew)
            {

                // Mirror case: height becomes 480*w/854 of the previous width, so 1280×1024
                // settles at height about 719.44 and y about 152.28.
                oprocentY = 100f - 100f * guir.width / 854f;
                odj2 = (float)480 * oprocentY / 100f;
                guir = new Rect(0f, ((Screen.height / 2) - guir.height / 2), Screen.width, 480f - odj2);
                przesunPosition = new Vector2(0f, (guir.y));
            }
            //obliczanie procentów (różnica "guir" od "854x480"), do późniejszego pozycjonowania obiektów
            procentScale = new Vector2((guir.width * 100f / 854f), (guir.height * 100f / 480f));
            procentPosition = new Vector2((guir.width * 100f / 854f), (guir.height * 100f / 480f));
            // Skalowanie reads these four keys back, so they are written before its rect and font
            // loops.
            PlayerPrefs.SetFloat("Screen.w", guir.width);
            PlayerPrefs.SetFloat("Screen.h", guir.height);
            PlayerPrefs.SetFloat("przesunPosition.x", przesunPosition.x);
            PlayerPrefs.SetFloat("przesunPosition.y", przesunPosition.y);
            #endregion
        }
    }
}
