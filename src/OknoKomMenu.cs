/*
 * Shows a notice window over the menu. It scales a layout authored for an 854×480 screen to the
 * stored screen size, fills the title, body and left-button text in the language chosen by a
 * stored preference, and slides the window in and out with fades. Start converts every rect, font
 * size and content offset once and snapshots the scaled rects into GUI_RS, which the animations
 * use as rest positions. Update picks the text, runs AnimON or AnimOFF from the ON and OFF flags,
 * and lets Czynnosci close the window. SGUI draws the current state and must be called from an
 * OnGUI pass, since GUI calls only work there.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class OknoKomMenu : MonoBehaviour {
    public Menu menu;
    /// <summary>
    /// Rects are in 854×480 reference units until Start rewrites them in screen pixels. In SGUI,
    /// index 0 is the sliding window, 1 to 4 are the title, body, left and right boxes drawn inside
    /// group rect 5, and 10 is the backdrop.
    /// </summary>
    public List<Rect> GUI_R;
    /// <summary>
    /// Filled by Start with the scaled rects and not changed afterwards, so the animations restore
    /// positions and sizes from it.
    /// </summary>
    public List<Rect> GUI_RS;
    public List<GUIStyle> GUI_S;
    /// <summary>
    /// Hold the authored font sizes and content offsets of GUI_S, captured before Start overwrites
    /// them, so scaling always starts from authored values.
    /// </summary>
    public List<int> GUI_S_Size;
    public List<Vector2> GUI_SA;
    /// <summary>
    /// Background tints per element; index 6 is the backdrop, whose alpha the animations ramp and
    /// which SGUI skips while it is zero.
    /// </summary>
    public List<Color> GUI_C;
    public Rect wartosc;
    public Rect wynik;
    public float Pitagoras;
    public float textScale;
    public String Tytul, Tresc, Prawy, Lewy;

    public bool ON;
    public bool OFF;
    /// <summary>
    /// Current window y in pixels: it starts at the rest y, AnimON shrinks it towards 1 and AnimOFF
    /// grows it back.
    /// </summary>
    public float Speed;

    public bool P;
    public bool L;

    private GameObject LG;
    private Languages LG_Script;

    private String KategoiaStart;

    /// <summary>
    /// Fade thresholds of 25 and 5 reference units, scaled by screen height; at height 960 they are
    /// 50 and 10 pixels.
    /// </summary>
    public float Liczba_25__H;
    public float Liczba_5___H;
    public bool Stop;

    void Start() {
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();

        Liczba_5___H = (5.0f * PlayerPrefs.GetFloat("Screen.h")) / 480.0f;

        Liczba_25__H = (25.0f * PlayerPrefs.GetFloat("Screen.h")) / 480.0f;

        // GUI_S_Size and GUI_SA are appended to, so they must be empty here or later index lookups
        // read the wrong entries.
        for (int a = 0; a < GUI_S.Count; a++) {
            GUI_S_Size.Add(GUI_S[a].fontSize);
        }

        for (int a = 0; a < GUI_S.Count; a++) {
            GUI_SA.Add(GUI_S[a].contentOffset);
        }

        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h"));

        for (int a = 0; a < GUI_R.Count; a++) {
            // Each coordinate becomes value × screen / reference, e.g. x 100 at width 1708:
            // wynik.x = 8.54 and wartosc.x = 1708 / 8.54 = 200; a zero gives an infinite ratio and
            // so stays zero.
            wynik.x = 854.0f / GUI_R[a].x;
            wynik.y = 480.0f / GUI_R[a].y;
            wynik.width = 854.0f / GUI_R[a].width;
            wynik.height = 480.0f / GUI_R[a].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[a] = wartosc;

            // Rects 0 to 4 are drawn inside the group and are relative to its origin, so only the
            // group rect and later ones take the stored position shift.
            if (a >= 5) {
                GUI_R[a] = new Rect(GUI_R[a].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[a].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[a].width, GUI_R[a].height);
            }
        }

        for (int a = 0; a < GUI_S.Count; a++) {
            // Font size scales with the screen diagonal, e.g. authored size 20 at 1708×960 gives
            // Pitagoras ≈ 1959.3 and 20 × 1959.3 / 979.6509 ≈ 40.
            textScale = ((GUI_S_Size[a]) * Pitagoras) / 979.6509f;
            GUI_S[a].fontSize = (int)textScale;
        }

        for (int a = 0; a < GUI_R.Count; a++) {
            GUI_RS.Add(GUI_R[a]);
        }

        for (int a = 0; a < GUI_S.Count; a++) {
            // Offsets scale per axis, so an authored x offset of 10 becomes 20 at width 1708.
            Vector2 WVector = new Vector2(((GUI_SA[a].x * PlayerPrefs.GetFloat("Screen.w")) / 854), ((GUI_SA[a].y * PlayerPrefs.GetFloat("Screen.h")) / 480));
            GUI_S[a].contentOffset = WVector;
        }

        // The window starts at its rest y, which AnimON then pulls upward.
        Speed = GUI_RS[0].y;
    }

    /// <summary>
    /// Closes the window when L is set and the left label is one of the two close labels Update
    /// assigns; L is cleared either way so it acts once.
    /// </summary>
    void Czynnosci() {
        if (L) {
            if (Lewy == "Zamknij" || Lewy == "Close") {
                ON = false;
                OFF = true;
                // Storing 1 makes later runs take the second notice branch of Update instead of
                // this one.
                PlayerPrefs.SetInt("5_InformacjeUpdate", 1);
            }
            L = false;
        }
    }

    void Update() {
        // A missing key reads as 0, so the first notice shows until the window has been closed
        // once.
        if (PlayerPrefs.GetInt("5_InformacjeUpdate") == 0) {
            // Tytul works as a filled-once guard: text is chosen only while it is empty and the
            // menu is on, and nothing here clears it.
            if (Tytul == string.Empty && menu.MenuOn) {

                // Values 1 to 5 select a translation; any other value, 0 included, falls to the
                // last branch, which uses its own close label.
                if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 1) {
                    Tytul = "Update TubeTycoon 1.2.11";
                    Tresc = "We've added new languages ;D\n\n\n \nBest Regards,\nFenlaTor";
                    Lewy = "Close";

                    ON = true;
                    OFF = false;
                } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 2) {
                    Tytul = "Actualización TubeTycoon 1.2.11";
                    Tresc = "Hemos añadido nuevos idiomas ;D\n\n\n \nSaludos,\nFenlaTor";
                    Lewy = "Close";

                    ON = true;
                    OFF = false;
                } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 3) {
                    Tytul = "Update TubeTycoon 1.2.11";
                    Tresc = "We hebben nieuwe talen toegevoegd ;D\n\n\n \nHartelijke groeten,\nFenlaTor";
                    Lewy = "Close";

                    ON = true;
                    OFF = false;
                } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 4) {
                    Tytul = "Update TubeTycoon 1.2.11";
                    Tresc = "Wir haben hinzugefügt, neue Sprachen ;D\n\n\n \nAlles Gute,\nFenlaTor";
                    Lewy = "Close";

                    ON = true;
                    OFF = false;
                } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 5) {
                    Tytul = "Mise TubeTycoon 1.2.11";
                    Tresc = "Nous avons ajouté de nouvelles langues ;D\n\n\n \nSinceres salutations,\nFenlaTor";
                    Lewy = "Close";

                    ON = true;
                    OFF = false;
                } else {
                    Tytul = "Aktualizacja TubeTycoon 1.2.11";
                    Tresc = "Dodaliśmy nowe języki ;D\n\n\n \nPozdrawiam,\nFenlaTor";
                    Lewy = "Zamknij";

                    ON = true;
                    OFF = false;
                }
            }
        } else if (Tytul == string.Empty && menu.MenuOn) {
            
            if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 1) {
                Tytul = "Please note!";
                Tresc = "September 15, 2016, the game will be removed\nfrom Google.\nThen expire copyright.\n \n\nforgive me";
                Lewy = "Close";
                
                ON = true;
                OFF = false;
            } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 2) {
                Tytul = "Tenga en cuenta!";
                Tresc = "15 de septiembre de 2016, se eliminará el juego\nde Google.\nLuego expiran derechos de autor.\n\n\nPerdóname";
                Lewy = "Close";

                ON = true;
                OFF = false;
            } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 3) {
                Tytul = "Houd er rekening mee!";
                Tresc = "15 september 2016, zal het spel worden verwijderd\nuit Google.\nVervolgens verloopt auteursrecht.\n\n \nVergeef me";
                Lewy = "Close";

                ON = true;
                OFF = false;
            } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 4) {
                Tytul = "Bitte beachten Sie!";
                Tresc = "15. September 2016, wird das Spiel von Google \nentfernt.\nDann verfallen Sie Copyright.\n \n\nVerzeih mir";
                Lewy = "Close";

                ON = true;
                OFF = false;
            } else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 5) {
                Tytul = "Notez s’il vous plaît !";
                Tresc = "15 septembre 2016, le jeu disparaît de Google.\nPuis vient à expiration du droit d’auteur.\n\n \n\nPardonne-moi";
                Lewy = "Close";

                ON = true;
                OFF = false;
            } else {
                Tytul = "Uwaga!";
                Tresc = "15 września 2016 roku gra zostanie usunięta ze\nsklepu Google Play.\nWtedy wygasają prawa autorskie.\n\n\nPrzepraszam";
                Lewy = "Zamknij";

                ON = true;
                OFF = false;
            }
        }

        // Stop is true exactly while the window sits above its rest y.
        if (Speed < GUI_RS[0].y && !Stop) {
            Stop = true;
        } else if (Speed >= GUI_RS[0].y && Stop) {
            Stop = false;
        }

        // Both flags may run in the same frame; each animation clears its own flag when it
        // finishes.
        if (ON) {
            AnimON();
        }

        if (OFF) {
            AnimOFF();
        }

        Czynnosci();
    }

    /// <summary>
    /// Draws the backdrop in screen coordinates first, then the window parts inside group rect 5 so
    /// their rects are relative to it.
    /// </summary>
    public void SGUI() {
        GUI.backgroundColor = GUI_C[6];
        // Skipped at zero alpha so a fully faded backdrop costs no draw call.
        if (GUI_C[6].a > 0) {
            GUI.backgroundColor = GUI_C[6];
            GUI.Box(GUI_R[10], "", GUI_S[6]);
        }

        GUI.BeginGroup(GUI_R[5]);
        GUI.backgroundColor = GUI_C[0]; //OKNO 
        GUI.Box(GUI_R[0], "", GUI_S[0]);

        GUI.backgroundColor = GUI_C[1]; //TYTUL 
        GUI.Box(GUI_R[1], "" + Tytul, GUI_S[1]);

        GUI.backgroundColor = GUI_C[2]; //TRESC 
        GUI.Box(GUI_R[2], "" + Tresc, GUI_S[2]);

        GUI.backgroundColor = GUI_C[3]; //LEWY 
        GUI.Box(GUI_R[3], "" + Lewy, GUI_S[3]);

        GUI.backgroundColor = GUI_C[4]; //PRAWY 
        GUI.Box(GUI_R[4], "" + Prawy, GUI_S[4]);
        GUI.EndGroup();
    }

    /// <summary>
    /// Speed decays by 10 × Speed per second; at 60 fps it shrinks to about 0.83 of itself each
    /// frame, going from 480 to below 1 in roughly 34 frames, after which the else branch holds it
    /// at 1.
    /// </summary>
    void AnimON() {
        if (Speed >= 1) {
            Speed -= Speed * 10 * Time.deltaTime;
        } else {
            Speed = 1;
        }
        // The expression reduces to Speed, so the window's top follows Speed directly.
        GUI_R[0] = new Rect(GUI_RS[0].x, GUI_RS[0].y - (GUI_RS[0].y - Speed), GUI_RS[0].width, GUI_RS[0].height);

        int a;
        // The backdrop alpha rises at 0.7 per second until it reaches 0.196.
        if (GUI_C[6].a < 0.196f) {
            a = 6;
            GUI_C[a] += new Color(0, 0, 0, 0.7f * Time.deltaTime);
        } else {
            a = 6;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0.196f);
        }

        // Text starts fading in only once the window is within the 25-unit threshold, at 4 alpha
        // per second, full in a quarter second.
        if (Speed < Liczba_25__H) {
            a = 1;
            GUI_S[a].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            a = 2;
            GUI_S[a].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            a = 3;
            GUI_S[a].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
            a = 4;
            GUI_S[a].normal.textColor += new Color(0, 0, 0, 4 * Time.deltaTime);
        }

        // Once text is opaque and the slide has ended, every value is snapped to its final state
        // so frame-rate overshoot leaves no partial alpha.
        if (GUI_S[4].normal.textColor.a >= 1 && Speed <= 1) {
            a = 1;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 1);
            a = 2;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 1);
            a = 3;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 1);
            a = 4;
            GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 1);

            a = 6;
            GUI_C[a] = new Color(GUI_C[a].r, GUI_C[a].g, GUI_C[a].b, 0.196f);
            Speed = 1;
            GUI_R[0] = new Rect(GUI_RS[0].x, 1, GUI_RS[0].width, GUI_RS[0].height);
            ON = false;
        }
    }

    /// <summary>
    /// Slides the window back down while fading text and backdrop, then resets everything to the
    /// rest state.
    /// </summary>
    void AnimOFF() {
        // Growth is multiplicative, so it needs Speed above zero; AnimON leaves it at 1, which at
        // 60 fps reaches 480 in about 28 frames.
        Speed += Speed * 15 * Time.deltaTime;
        GUI_R[0] = new Rect(GUI_RS[0].x, Speed, GUI_RS[0].width, GUI_RS[0].height);

        int a;
        // Fading begins only after the window has moved past the 5-unit threshold.
        if (Speed > Liczba_5___H) {
            a = 1;
            GUI_S[a].normal.textColor -= new Color(0, 0, 0, 4 * Time.deltaTime);
            a = 2;
            GUI_S[a].normal.textColor -= new Color(0, 0, 0, 4 * Time.deltaTime);
            a = 3;
            GUI_S[a].normal.textColor -= new Color(0, 0, 0, 4 * Time.deltaTime);
            a = 4;
            GUI_S[a].normal.textColor -= new Color(0, 0, 0, 4 * Time.deltaTime);

            a = 6;
            GUI_C[a] -= new Color(0, 0, 0, 0.7f * Time.deltaTime);
        }

        // Ends only when the text is transparent and the window is back at its rest y; then the
        // alphas, position, Speed and the P, L and OFF flags are reset.
        if (GUI_S[4].normal.textColor.a <= 0) {
            if (Speed >= GUI_RS[0].y) {
                a = 1;
                GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
                a = 2;
                GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
                a = 3;
                GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);
                a = 4;
                GUI_S[a].normal.textColor = new Color(GUI_S[a].normal.textColor.r, GUI_S[a].normal.textColor.g, GUI_S[a].normal.textColor.b, 0);

                a = 6;
                GUI_C[a] = new Color(GUI_C[a].r, GUI_C[a].g, GUI_C[a].b, 0);

                Speed = GUI_RS[0].y;
                GUI_R[0] = new Rect(GUI_RS[0].x, Speed, GUI_RS[0].width, GUI_RS[0].height);
                P = false;
                L = false;
                OFF = false;
            }
        }
    }
}

/// <summary>
/// Marked Serializable so Unity can store its fields, a topic string and six line strings, in a
/// component or asset.
/// </summary>
[Serializable]
public class SzablonInformacje {
    public String Temat;
    public String Line1;
    public String Line2;
    public String Line3;
    public String Line4;
    public String Line5;
    public String Line6;
}
