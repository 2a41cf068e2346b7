/*
 * Drives scripted menu transitions by changing the colour, style and rectangle tables of a shared
 * Menu object each frame. Four MonoBehaviours each watch one flag on Menu. While a flag is set,
 * its component fades alpha values and slides a rectangle, then clears the flag or loads a scene
 * when done. Each one records the rectangle's starting position in GUI_R_A on its first active
 * frame and positions the rectangle from that base afterwards. Speeds are written for a 480-unit
 * screen height and scaled by the Screen.h preference read in Start, so that key must be stored
 * before these components start.
 */
using UnityEngine;
/// <summary>
/// Once Menu.animLoagGame is set, waits 0.3 seconds, then fades GUI_C[0] and GUI_C[1] out and
/// slides GUI_R[1] upward until its top passes speed3, at which point the next scene in build order
/// loads.
/// </summary>
public class AnimLoad : MonoBehaviour
{
    public Menu Anim;
	
	/// <summary>
	/// Holds the captured starting rect; only element 0 is read, and it is added once, so later
	/// runs reuse the first captured position.
	/// </summary>
	public System.Collections.Generic.List<Rect> GUI_R_A;
    private int raz;
    private int etap;
    public float time;
    /// <summary>
    /// Accumulated upward offset in pixels; it is never reset here, so the slide runs once per
    /// scene load.
    /// </summary>
    public float przesun;
	
	public float speed1;
    public float speed2;
    public float speed3;
	
	// Use this for initialization
	void Start ()
	{
        // Scaled from a 480 reference height: with Screen.h 960, speed1 is 1400 px/s, speed2 an
        // alpha drop of 6 per second, and speed3 a cutoff of -450. If the key is absent, GetFloat
        // returns 0 and all three speeds are 0.
        speed1 = 700f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed2 = 3f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed3 = -225f * PlayerPrefs.GetFloat("Screen.h") / 480f;
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (Anim.animLoagGame) {
            // time keeps counting while the flag stays set, so the 0.3 s delay applies only once.
            time += 1 * Time.deltaTime;
            if (time >0.3f) {
                // Captures GUI_R[1] before any offset is applied, so the slide is measured from
                // the untouched position.
                AnimStart();                
                przesun += speed1 * Time.deltaTime;

                // A frame's subtraction can push alpha slightly below zero; the next frame's else
                // branch snaps it to exactly 0.
                if (Anim.GUI_C[0].a > 0) {
                    Anim.GUI_C[0] -= new Color(0f, 0f, 0f, speed2 * Time.deltaTime);                    
                }
                else Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r, Anim.GUI_C[0].g, Anim.GUI_C[0].b, 0);

                if (Anim.GUI_C[1].a > 0) {
                    Anim.GUI_C[1] -= new Color(0f, 0f, 0f, speed2 * Time.deltaTime);
                }
                else Anim.GUI_C[1] = new Color(Anim.GUI_C[1].r, Anim.GUI_C[1].g, Anim.GUI_C[1].b, 0);
            }
            
            // Before the delay elapses the list is empty and the rect is left alone.
            if (GUI_R_A.Count != 0) {
                Anim.GUI_R[1] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - przesun, GUI_R_A[0].width, GUI_R_A[0].height);
            }

            // Compares the moved rect's top with the cutoff. Example at Screen.h 480: speed1 is
            // 700 and speed3 is -225, so a rect starting at y 200 needs przesun 425, about 0.61 s
            // of sliding after the delay.
            if (Anim.GUI_R[1].y <= speed3)
                Application.LoadLevel(Application.loadedLevel + 1);

        }
    }

    /// <summary>
    /// Runs its body only on the first call, because raz is never cleared.
    /// </summary>
    void AnimStart(){
        if (raz == 0){
            GUI_R_A.Add(Anim.GUI_R[1]);
            raz = 1;
        }
    }
}
/// <summary>
/// Plays while Menu.animMenuInput is set. Stage 0 fades GUI_C[0] out and switches Menu.menu to
/// "info". Stage 1 fades GUI_C[5] and five text styles in while easing GUI_R[11] upward, then
/// resets itself and clears the flag.
/// </summary>
public class AnimMenuInput : MonoBehaviour
{
    public skalaMenu scale;
    public Menu Anim;
    public System.Collections.Generic.List<Rect> GUI_R_A;
    public float time;
    private int raz;
    /// <summary>
    /// 0 is the fade-out stage and 1 the fade-in and slide stage; it returns to 0 when the
    /// animation finishes.
    /// </summary>
    public int etap;
    public float speed;
    public float przesun;
	
	private float speed1;
    private float speed12;
    private float speed2;
    private float speed3;
	
	// Use this for initialization
	void Start ()
	{
        // przesun starts at speed3 (100 at Screen.h 480) and decays toward zero; the rect's upward
        // offset is speed3 minus przesun.
        speed = 580f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed1 = 2f;
        speed12 = 3f;
        speed2 = 8f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed3 = 100f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        przesun = speed3;
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (Anim.animMenuInput) {
            AnimStart();

            if (etap == 0) {
                if (Anim.GUI_C[0].a > 0) {
                    Anim.GUI_C[0] -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);                
                }
                else {
                    Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r, Anim.GUI_C[0].g, Anim.GUI_C[0].b, 0);
                    Anim.menu = "info";
                    etap = 1;
                }
            }
            else if (etap == 1) {

                if (Anim.GUI_C[5].a < 1) {
                    Anim.GUI_C[5] += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);                
                }
                else Anim.GUI_C[5] = new Color(Anim.GUI_C[5].r, Anim.GUI_C[5].g, Anim.GUI_C[5].b, 1);

                // Only style 13's alpha gates this block, so styles 22 to 25 follow it and stay in
                // step only if they start at the same alpha as style 13.
                if (Anim.GUI_S[13].normal.textColor.a < 1) {                                        
                    Anim.GUI_S[13].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[22].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[23].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[24].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[25].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                }
                else {
                    Anim.GUI_S[13].normal.textColor = new Color(Anim.GUI_S[13].normal.textColor.r, Anim.GUI_S[13].normal.textColor.g, Anim.GUI_S[13].normal.textColor.b, 1);
                    Anim.GUI_S[22].normal.textColor = new Color(Anim.GUI_S[22].normal.textColor.r, Anim.GUI_S[22].normal.textColor.g, Anim.GUI_S[22].normal.textColor.b, 1);
                    Anim.GUI_S[23].normal.textColor = new Color(Anim.GUI_S[23].normal.textColor.r, Anim.GUI_S[23].normal.textColor.g, Anim.GUI_S[23].normal.textColor.b, 1);
                    Anim.GUI_S[24].normal.textColor = new Color(Anim.GUI_S[24].normal.textColor.r, Anim.GUI_S[24].normal.textColor.g, Anim.GUI_S[24].normal.textColor.b, 1);
                    Anim.GUI_S[25].normal.textColor = new Color(Anim.GUI_S[25].normal.textColor.r, Anim.GUI_S[25].normal.textColor.g, Anim.GUI_S[25].normal.textColor.b, 1);
                }

                // Exponential ease: each frame przesun shrinks by the fraction speed2 * deltaTime.
                // At Screen.h 480 with deltaTime 0.02, 100 becomes 84 and the rect rises by 16;
                // later frames move it less and less. If speed2 * deltaTime exceeds 1, przesun
                // turns negative and the check below ends the stage.
                przesun -= przesun * speed2 * Time.deltaTime;
                Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - (speed3 - przesun), GUI_R_A[0].width, GUI_R_A[0].height);


                // Clamps przesun to 1, so the final lift is speed3 - 1, then restores przesun for
                // the next run; GUI_R_A keeps the first captured base, so repeat runs start from
                // the same position.
                if (przesun <= 1){ 
                    przesun = 1;
                    Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - (speed3 - przesun), GUI_R_A[0].width, GUI_R_A[0].height);
                    etap = 0;
                    przesun = speed3;
                    Anim.animMenuInput = false;
                } 
            }
        }
    }

    void AnimStart(){
        if (raz == 0){
            GUI_R_A.Add(Anim.GUI_R[11]);
            raz = 1;
        }
    }
}
/// <summary>
/// Same two-stage fade and slide as AnimMenuInput, but stage 0 leaves Menu.menu untouched, and
/// finishing stores a preference flag and loads the Intro scene.
/// </summary>
public class AnimToLanguages : MonoBehaviour
{
    public skalaMenu scale;
    public Menu Anim;
    public System.Collections.Generic.List<Rect> GUI_R_A;
    public float time;
    private int raz;
    public int etap;
    public float speed;
    public float przesun;
	
	private float speed1;
    private float speed12;
    private float speed2;
    private float speed3;
	
	// Use this for initialization
	void Start ()
	{
        speed = 580f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed1 = 2f;
        speed12 = 3f;
        speed2 = 8f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed3 = 100f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        przesun = speed3;
    }
	
	// Update is called once per frame
	void Update ()
	{
        // Held back while animToMenu runs, since both animations write GUI_C[5], GUI_R[11] and
        // styles 13 and 22 to 25.
        if (Anim.animLanguages && !Anim.animToMenu) {
            AnimStart();

            if (etap == 0) {
                if (Anim.GUI_C[0].a > 0) {
                    Anim.GUI_C[0] -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);                
                }
                else {
                    Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r, Anim.GUI_C[0].g, Anim.GUI_C[0].b, 0);
                    etap = 1;
                }
            }
            else if (etap == 1) {

                if (Anim.GUI_C[5].a < 1) {
                    Anim.GUI_C[5] += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);                
                }
                else Anim.GUI_C[5] = new Color(Anim.GUI_C[5].r, Anim.GUI_C[5].g, Anim.GUI_C[5].b, 1);

                if (Anim.GUI_S[13].normal.textColor.a < 1) {                                        
                    Anim.GUI_S[13].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[22].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[23].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[24].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                    Anim.GUI_S[25].normal.textColor += new Color(0f, 0f, 0f, speed12 * Time.deltaTime);
                }
                else {
                    Anim.GUI_S[13].normal.textColor = new Color(Anim.GUI_S[13].normal.textColor.r, Anim.GUI_S[13].normal.textColor.g, Anim.GUI_S[13].normal.textColor.b, 1);
                    Anim.GUI_S[22].normal.textColor = new Color(Anim.GUI_S[22].normal.textColor.r, Anim.GUI_S[22].normal.textColor.g, Anim.GUI_S[22].normal.textColor.b, 1);
                    Anim.GUI_S[23].normal.textColor = new Color(Anim.GUI_S[23].normal.textColor.r, Anim.GUI_S[23].normal.textColor.g, Anim.GUI_S[23].normal.textColor.b, 1);
                    Anim.GUI_S[24].normal.textColor = new Color(Anim.GUI_S[24].normal.textColor.r, Anim.GUI_S[24].normal.textColor.g, Anim.GUI_S[24].normal.textColor.b, 1);
                    Anim.GUI_S[25].normal.textColor = new Color(Anim.GUI_S[25].normal.textColor.r, Anim.GUI_S[25].normal.textColor.g, Anim.GUI_S[25].normal.textColor.b, 1);
                }

                przesun -= przesun * speed2 * Time.deltaTime;
                Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - (speed3 - przesun), GUI_R_A[0].width, GUI_R_A[0].height);


                if (przesun <= 1){ 
                    przesun = 1;
                    Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y - (speed3 - przesun), GUI_R_A[0].width, GUI_R_A[0].height);
                    // The flag is stored before the scene load is requested; the statements after
                    // LoadLevel still run within this call and reset the state.
                    PlayerPrefs.SetInt("WczytanoZ_Menu_data", 1);
                    Application.LoadLevel("Intro");
                    etap = 0;
                    przesun = speed3;
                    Anim.animLanguages = false;
                } 
            }
        }
    }

    void AnimStart(){
        if (raz == 0){
            GUI_R_A.Add(Anim.GUI_R[11]);
            raz = 1;
        }
    }
}
/// <summary>
/// Reverses the input animation: fades GUI_C[5] and styles 13 and 22 to 25 out while accelerating
/// GUI_R[11] downward, then fades the menu colour and styles back in and clears Menu.animToMenu.
/// </summary>
public class AnimToMenu : MonoBehaviour
{
    public skalaMenu scale;
    public Menu Anim;
    public AnimMenuInput ami;
    public int razAMI;
    public System.Collections.Generic.List<Rect> GUI_R_A;
    public float time;
    public float time2;
    public float times = 1;
    public int raz;
    /// <summary>
    /// Downward offset that grows by multiplication, so it must start above zero; at 0 it stays 0
    /// and the menu phase never begins. The end of a run leaves it at 1.
    /// </summary>
    public float przesun;
	
	private float speed1;
    private float speed3;
    private float speed4;
    private float speed5;
    private float speed6;
    private float speed8;
	
	// Use this for initialization
	void Start ()
	{
        speed1 = 3f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed3 = 11f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed4 = 100f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed5 = 500f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed6 = 2f * PlayerPrefs.GetFloat("Screen.h") / 480f;
        speed8 = 4f * PlayerPrefs.GetFloat("Screen.h") / 480f;
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (Anim.animToMenu) {
            AnimStart();

            if (Anim.GUI_C[5].a > 0) {
                Anim.GUI_C[5] -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);
                // While GUI_C[5] is still visible, GUI_R[6] is restored from GUI_RS[6] every
                // frame.
                Anim.GUI_R[6] = new Rect(Anim.GUI_RS[6].x, Anim.GUI_RS[6].y, Anim.GUI_RS[6].width, Anim.GUI_RS[6].height);
            }
            else Anim.GUI_C[5] = new Color(Anim.GUI_C[5].r, Anim.GUI_C[5].g, Anim.GUI_C[5].b, 0);

            if (Anim.GUI_S[13].normal.textColor.a > 0) {                                        
                Anim.GUI_S[13].normal.textColor -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);
                Anim.GUI_S[22].normal.textColor -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);
                Anim.GUI_S[23].normal.textColor -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);
                Anim.GUI_S[24].normal.textColor -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);
                Anim.GUI_S[25].normal.textColor -= new Color(0f, 0f, 0f, speed1 * Time.deltaTime);
            }
            else {
                Anim.GUI_S[13].normal.textColor = new Color(Anim.GUI_S[13].normal.textColor.r, Anim.GUI_S[13].normal.textColor.g, Anim.GUI_S[13].normal.textColor.b, 0);
                Anim.GUI_S[22].normal.textColor = new Color(Anim.GUI_S[22].normal.textColor.r, Anim.GUI_S[22].normal.textColor.g, Anim.GUI_S[22].normal.textColor.b, 0);
                Anim.GUI_S[23].normal.textColor = new Color(Anim.GUI_S[23].normal.textColor.r, Anim.GUI_S[23].normal.textColor.g, Anim.GUI_S[23].normal.textColor.b, 0);
                Anim.GUI_S[24].normal.textColor = new Color(Anim.GUI_S[24].normal.textColor.r, Anim.GUI_S[24].normal.textColor.g, Anim.GUI_S[24].normal.textColor.b, 0);
                Anim.GUI_S[25].normal.textColor = new Color(Anim.GUI_S[25].normal.textColor.r, Anim.GUI_S[25].normal.textColor.g, Anim.GUI_S[25].normal.textColor.b, 0);
            }

            // The growth rate speed3 is 11 per second at Screen.h 480. Starting from 1 with
            // deltaTime 0.02, przesun is multiplied by 1.22 each frame and passes speed4 (100)
            // after 24 frames, about 0.48 s.
            przesun += przesun * speed3 * Time.deltaTime;
            Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, GUI_R_A[0].y + przesun, GUI_R_A[0].width, GUI_R_A[0].height);


            // The slide keeps running while this phase fades items in, and menu is set to "menu"
            // on every frame of the phase.
            if (przesun >= speed4){
                Anim.menu = "menu";

                if (Anim.GUI_C[0].a < 1) {
                    Anim.GUI_C[0] += new Color(0f, 0f, 0f, speed6 * Time.deltaTime);
                    Anim.GUI_S[4].normal.textColor += new Color(0f, 0f, 0f, speed8 * Time.deltaTime);
                    Anim.GUI_S[5].normal.textColor += new Color(0f, 0f, 0f, speed8 * Time.deltaTime);
                    Anim.GUI_S[6].normal.textColor += new Color(0f, 0f, 0f, speed8 * Time.deltaTime);
                    Anim.GUI_S[7].normal.textColor += new Color(0f, 0f, 0f, speed8 * Time.deltaTime);
                    Anim.GUI_S[27].normal.textColor += new Color(0f, 0f, 0f, speed8 * Time.deltaTime);

                    // GUI_C[8] rises only while at or below its cap, so it may overshoot by one
                    // step; the final snap sets it to the cap exactly.
                    if (Anim.GUI_C[8].a <= 0.39215687f) {
                        Anim.GUI_C[8] += new Color(0f, 0f, 0f, 1.5f * Time.deltaTime);
                    }
                    Anim.GUI_C[9] += new Color(0f, 0f, 0f, speed8 * Time.deltaTime);

                }
                else {

                    Anim.GUI_C[0] = new Color(Anim.GUI_C[0].r, Anim.GUI_C[0].g, Anim.GUI_C[0].b, 1);
                    // Once GUI_C[0] is opaque, the rect is parked at y = speed5 (500 at Screen.h
                    // 480), overriding the slide position set earlier in the same frame.
                    Anim.GUI_R[11] = new Rect(GUI_R_A[0].x, speed5, GUI_R_A[0].width, GUI_R_A[0].height);
                    
                    // Completion also waits for style 13 to be fully transparent, so both the
                    // fade-out and the fade-in must finish before the flag is cleared.
                    if (Anim.GUI_S[13].normal.textColor.a <= 0) {
                        int dw = 4;
                        Anim.GUI_S[dw].normal.textColor = new Color(Anim.GUI_S[dw].normal.textColor.r, Anim.GUI_S[dw].normal.textColor.g, Anim.GUI_S[dw].normal.textColor.b, 1);
                        dw = 5;
                        Anim.GUI_S[dw].normal.textColor = new Color(Anim.GUI_S[dw].normal.textColor.r, Anim.GUI_S[dw].normal.textColor.g, Anim.GUI_S[dw].normal.textColor.b, 1);
                        dw = 6;
                        Anim.GUI_S[dw].normal.textColor = new Color(Anim.GUI_S[dw].normal.textColor.r, Anim.GUI_S[dw].normal.textColor.g, Anim.GUI_S[dw].normal.textColor.b, 1);
                        dw = 7;
                        Anim.GUI_S[dw].normal.textColor = new Color(Anim.GUI_S[dw].normal.textColor.r, Anim.GUI_S[dw].normal.textColor.g, Anim.GUI_S[dw].normal.textColor.b, 1);
                        dw = 27;
                        Anim.GUI_S[dw].normal.textColor = new Color(Anim.GUI_S[dw].normal.textColor.r, Anim.GUI_S[dw].normal.textColor.g, Anim.GUI_S[dw].normal.textColor.b, 1);
                        
                        dw = 8;
                        Anim.GUI_C[dw] = new Color(Anim.GUI_C[dw].r, Anim.GUI_C[dw].g, Anim.GUI_C[dw].b, 0.39215687f);
                        dw = 9;
                        Anim.GUI_C[dw] = new Color(Anim.GUI_C[dw].r, Anim.GUI_C[dw].g, Anim.GUI_C[dw].b, 1);
                        przesun = speed4;
                        time = 0;
                        time2 = 0;
                        // Leaves przesun at 1, the nonzero seed that the next run's growth needs;
                        // raz stays 1, so the next run slides from the first captured base.
                        przesun = 1;
                        times = 1;
                        Anim.animToMenu = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Records GUI_R[11] once; later calls do nothing because raz stays 1.
    /// </summary>
    void AnimStart(){
        if (raz == 0){
            GUI_R_A.Add(Anim.GUI_R[11]);
            raz = 1;
        }
    }
}
