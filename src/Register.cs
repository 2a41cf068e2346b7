/*
 * Runs a new-profile form. Start rescales every rect, font size and content offset from an 854x480
 * layout to the screen size stored in PlayerPrefs, and keeps rest positions in GUI_RS. On the
 * first click of the main button (index 1 in the parallel lists), Update slides that button down
 * while the form fades in. Once a name, gender, avatar and color are all chosen, a second click
 * slides the button back and zooms it away, then saves the choices and loads the next scene. SGUI
 * draws the controls and records clicks into the fields Update reads. GUI_R, GUI_S and GUI_C are
 * read by fixed index, so their inspector order is part of the layout.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Register : MonoBehaviour
{
	/// <summary>
	/// Only its wersja value is read here; it is saved under the Version key.
	/// </summary>
	public Menu menu;

	/// <summary>
	/// Control rects in 854x480 reference units until Start converts them in place to screen
	/// pixels.
	/// </summary>
	public List<Rect> GUI_R;
	/// <summary>
	/// Rest positions copied from the converted GUI_R; the slide animations place GUI_R[1] relative
	/// to GUI_RS[1].
	/// </summary>
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	/// <summary>
	/// Start appends one entry per style and later reads them by the same index, so they line up
	/// only if these lists start empty.
	/// </summary>
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	/// <summary>
	/// Background colors by control index; entries 2 to 7 start transparent and fade in with the
	/// form.
	/// </summary>
	public List<Color> GUI_C;

	public string PlayerName;
	/// <summary>
	/// Scale factor for the main button around its center. The finishing stage grows it by a
	/// multiple of itself, so it grows only if it starts above zero.
	/// </summary>
	public float pomniejszPrzycisk;
	public bool AnimRegisterDown;
	/// <summary>
	/// Remaining slide distance of the main button, reset to 160 reference units scaled to the
	/// stored height; it decays toward 1 when opening and toward 0.2 when finishing.
	/// </summary>
	public float przesun;
	/// <summary>
	/// 0 until the form first becomes submittable or is disabled; the opening trigger and
	/// AnimRegister act only at 0.
	/// </summary>
	private int etap;
	public bool EnabledRegister;
	/// <summary>
	/// Button color channels as 0-255 byte values, converted through Color32 when written to
	/// GUI_C[1].
	/// </summary>
	public float r = 192, g = 1, b = 1;
	/// <summary>
	/// Scratch rects for Start's conversion: wynik holds 854 or 480 divided by each coordinate, and
	/// wartosc holds the screen size divided by that.
	/// </summary>
	public Rect wartosc;
	public Rect wynik;
	/// <summary>
	/// Diagonal of the stored screen size; divided by 979.6509, the diagonal of 854x480, it gives
	/// the text and zoom scale factor.
	/// </summary>
	public float Pitagoras;
	public float textScale;
	public bool skalao;

	private GameObject LG;
	private Languages LG_Script;

	/// <summary>
	/// 1 or 2 once a gender button is clicked; levelD becomes 0 to 2 and IdAvatar 1 to 9 the same
	/// way.
	/// </summary>
	private int plec;
	private int levelD;
	/// <summary>
	/// The Anim flags are set on the first click of each group and never cleared, so Update also
	/// uses them as proof that a choice was made.
	/// </summary>
	private bool AnimPlec;
	private Rect rectPlec;
	/// <summary>
	/// Highlight rotation in degrees and growth in pixels; set on click and decayed each time the
	/// highlight is drawn.
	/// </summary>
	private float powiekszPlec;
	private int IdAvatar;
	private bool AnimAvatar;
	private Rect rectAvatar;
	private float powiekszAvatar;
	private Color UColor;
	private bool AnimColor;
	private Rect rectColor;
	private float powiekszColor;
	/// <summary>
	/// Set by clicking the main button before submission is possible; cleared by guiRegisterOn when
	/// the fade-in completes.
	/// </summary>
	public bool GUIRegisterOn;
	/// <summary>
	/// 0 while the main button slides back, 1 while it zooms and fades; Update enables submission
	/// only at 0.
	/// </summary>
	private int etap2;
	private int raz2;

	// Use this for initialization
	void Start ()
	{
		// If no object named Languages exists, the next line throws. LG_Script supplies every
		// label by TextString index.
		LG = GameObject.Find ("Languages");
		LG_Script = LG.GetComponent<Languages> ();

		// Hides the form: the same colors and text styles are faded back in by guiRegisterOn.
		for (int i = 2; i <= 7; i++) {
			GUI_C[i] = new Color (GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 0);
		}
		GUI_S [32].normal.textColor = new Color (GUI_S [32].normal.textColor.r, GUI_S [32].normal.textColor.g, GUI_S [32].normal.textColor.b, 0);
		GUI_S [19].normal.textColor = new Color (GUI_S [19].normal.textColor.r, GUI_S [19].normal.textColor.g, GUI_S [19].normal.textColor.b, 0);
		GUI_S [9].normal.textColor = new Color (GUI_S [9].normal.textColor.r, GUI_S [9].normal.textColor.g, GUI_S [9].normal.textColor.b, 0);
		GUI_S [6].normal.textColor = new Color (GUI_S [6].normal.textColor.r, GUI_S [6].normal.textColor.g, GUI_S [6].normal.textColor.b, 0);
		GUI_S [5].normal.textColor = new Color (GUI_S [5].normal.textColor.r, GUI_S [5].normal.textColor.g, GUI_S [5].normal.textColor.b, 0);
		GUI_S [4].normal.textColor = new Color (GUI_S [4].normal.textColor.r, GUI_S [4].normal.textColor.g, GUI_S [4].normal.textColor.b, 0);
		for (int i = 20; i <= 30; i++){GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, GUI_S [i].normal.textColor.b, 0);}
		// Stores the unscaled sizes and offsets before they are scaled below.
		for (int i = 0; i < GUI_S.Count; i++){GUI_S_Size.Add(GUI_S[i].fontSize);}
		for (int i = 0; i < GUI_S.Count; i++) {GUI_SA.Add(GUI_S[i].contentOffset);}

		// Example: a stored 1708x960 screen gives a diagonal of about 1959.3, which is twice the
		// reference.
		Pitagoras = Mathf.Sqrt ((PlayerPrefs.GetFloat ("Screen.w") * PlayerPrefs.GetFloat ("Screen.w")) +
		                       (PlayerPrefs.GetFloat ("Screen.h") * PlayerPrefs.GetFloat ("Screen.h")));
		
		for (int i = 0; i < GUI_R.Count; i++) {
			// Each coordinate becomes screen * value / 854 (or / 480), computed as screen / (854 /
			// value). A zero coordinate gives infinity and so stays 0. Example: x = 427 on a
			// 1708-wide screen gives wynik.x = 2 and wartosc.x = 854.
			wynik.x = (854 / GUI_R[i].x); wynik.y = (480 / GUI_R[i].y); wynik.width = (854 / GUI_R[i].width); wynik.height = (480 / GUI_R[i].height);
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/ wynik.x; wartosc.y = PlayerPrefs.GetFloat("Screen.h")/ wynik.y; wartosc.width = PlayerPrefs.GetFloat("Screen.w")/ wynik.width; wartosc.height = PlayerPrefs.GetFloat("Screen.h")/ wynik.height;
			GUI_R[i] = wartosc;
			// The stored offset moves position only; width and height keep the plain scale.
			GUI_R[i] = new Rect (GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), 
			                     GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), 
			                     GUI_R[i].width ,
			                     GUI_R[i].height );
		}
		// Example: font size 20 with a diagonal of 1959.3 gives 40; the cast truncates.
		for (int i = 0; i < GUI_S.Count; i++) {textScale = (GUI_S_Size[i] * Pitagoras) / 979.6509f; GUI_S[i].fontSize = (int)textScale;}
		// Rest positions include the offset and are taken before the GUI_R[9] tweak below, so
		// GUI_RS[9] keeps the default.
		for (int i = 0; i < GUI_R.Count; i++) {GUI_RS.Add(GUI_R[i]);}
		for (int i = 0; i < GUI_S.Count; i++) {
			Vector2 vector0 = new Vector2((GUI_SA[i].x * PlayerPrefs.GetFloat ("Screen.w") / 854), (GUI_SA[i].y * PlayerPrefs.GetFloat ("Screen.h") / 480));
			GUI_S[i].contentOffset = vector0;
		}
		// For language file 4, the label at index 9 moves to x = 28 reference units scaled to
		// width.
		if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 4) GUI_R[9] = new Rect(28 * PlayerPrefs.GetFloat ("Screen.w") / 854, GUI_R[9].y, GUI_R[9].width, GUI_R[9].height); 
		// Starting value for the opening slide: with przesun here, that formula offsets GUI_R[1]
		// by zero.
		przesun = 160 * PlayerPrefs.GetFloat ("Screen.h") / 480;
	}
	
	// Update is called once per frame
	void Update ()
	{		
		if (GUIRegisterOn && etap == 0) AnimRegisterDown = true;

		// EnabledRegister decides which sequence the shared AnimRegisterDown flag drives: opening
		// before submission is possible, finishing after.
		if (AnimRegisterDown && !EnabledRegister) AnimRegister ();

		if (AnimRegisterDown && EnabledRegister) AnimRegisterEnd ();

		// Allows submission once all three choices were clicked and the name is neither empty nor
		// the placeholder text. It sets etap to 1, turns the button red (192,0,0) and resets
		// przesun for the finishing slide.
		if (AnimPlec && AnimAvatar && AnimColor && (!EnabledRegister) && PlayerName != LG_Script.TextString [28] && (etap2 == 0) && PlayerName != string.Empty
		   ) {etap = 1; r = 192; g = 0; b = 0; GUI_C[1] = (Color32)new Color32((byte)r, (byte)g, (byte)b, (byte)255); przesun = 160 * PlayerPrefs.GetFloat ("Screen.h") / 480; EnabledRegister = true;}

		// Clearing the name revokes submission and grays the button. etap stays 1, so the opening
		// does not restart, and the choice flags stay set, so typing a name again re-enables it.
		if (EnabledRegister && PlayerName == string.Empty) {etap = 1; r = 100; g = 100; b = 100; GUI_C[1] = (Color32)new Color32((byte)r, (byte)g, (byte)b, (byte)255); przesun = 160 * PlayerPrefs.GetFloat ("Screen.h") / 480; EnabledRegister = false;}
	}

	/// <summary>
	/// Draws a highlight over rectPlec, rotated by powiekszPlec degrees and enlarged by the same
	/// pixels. The value loses 5 times itself per second, so 30 becomes 27 after a 0.02 s step,
	/// settling to a still outline.
	/// </summary>
	private void Plec ()
	{
		Matrix4x4 matrixBackup = GUI.matrix;

		powiekszPlec -= powiekszPlec * (5f) * Time.deltaTime;

		Vector2 newPointInMatrix = new Vector2(rectPlec.x + (rectPlec.width / 2f), rectPlec.y + (rectPlec.height / 2f));

		GUIUtility.RotateAroundPivot(powiekszPlec, newPointInMatrix);
		GUI.Box (new Rect (rectPlec.x - powiekszPlec / 2f, rectPlec.y - powiekszPlec / 2f, rectPlec.width + powiekszPlec, rectPlec.height + powiekszPlec),
		         string.Empty, GUI_S [31]);

		// Restoring the saved matrix keeps the rotation off the controls drawn afterwards.
		GUI.matrix = matrixBackup;
	}

	/// <summary>
	/// Same settle effect for the chosen avatar cell.
	/// </summary>
	private void Avatar ()
	{
		Matrix4x4 matrixBackup = GUI.matrix;
		
		powiekszAvatar -= powiekszAvatar * (5f) * Time.deltaTime;
		
		Vector2 newPointInMatrix = new Vector2(rectAvatar.x + (rectAvatar.width / 2f), rectAvatar.y + (rectAvatar.height / 2f));

		GUIUtility.RotateAroundPivot(powiekszAvatar, newPointInMatrix);
		// Uses GUI_R[23]'s size so the highlight stays centred on the avatar cell.
		GUI.Box (new Rect ((rectAvatar.x +((rectAvatar.width - GUI_R[23].width) / 2f)) - powiekszAvatar / 2f, (rectAvatar.y +((rectAvatar.height - GUI_R[23].height) / 2f)) - powiekszAvatar / 2f, GUI_R[23].width + powiekszAvatar, GUI_R[23].height + powiekszAvatar),
		         string.Empty, GUI_S [31]);
		
		GUI.matrix = matrixBackup;
	}

	/// <summary>
	/// Same settle effect for the chosen color button.
	/// </summary>
	private void Colors ()
	{
		Matrix4x4 matrixBackup = GUI.matrix;
		
		powiekszColor -= powiekszColor * (5f) * Time.deltaTime;
		
		Vector2 newPointInMatrix = new Vector2(rectColor.x + (rectColor.width / 2f), rectColor.y + (rectColor.height / 2f));
		
		GUIUtility.RotateAroundPivot(powiekszColor, newPointInMatrix);
		GUI.Box (new Rect (rectColor.x - powiekszColor / 2f, rectColor.y - powiekszColor / 2f, rectColor.width + powiekszColor, rectColor.height + powiekszColor),
		         string.Empty, GUI_S [31]);
		
		GUI.matrix = matrixBackup;
	}

	/// <summary>
	/// Update calls this every frame while AnimRegisterDown and EnabledRegister hold. Nothing here
	/// clears AnimRegisterDown, so it runs until the scene changes.
	/// </summary>
	private void AnimRegisterEnd ()
	{
		if (etap2 == 0) {
			// The button sits przesun pixels below its rest y. It starts 160 scaled units down,
			// near where the opening left it, and rises as przesun decays at 9 per second.
			przesun -= przesun * (9) * Time.deltaTime; GUI_R[1] = new Rect (GUI_RS[1].x, GUI_RS[1].y - przesun * (-1), GUI_RS[1].width, GUI_RS[1].height);
			// Decay alone never reaches zero, so a clamp at 0.2 ends stage 0.
			if (przesun <= 0.2f) {przesun = 0.2f; GUI_R[1] = new Rect (GUI_RS[1].x, GUI_RS[1].y - przesun * (-1), GUI_RS[1].width, GUI_RS[1].height); etap2 = 1;}
		} else if (etap2 == 1) {
			// Stage 1 fades the label at 35 alpha per second and drains red at 5 per second; red
			// starting at 192/255 is gone in about 0.15 s.
			GUI_S[1].normal.textColor -= new Color(0, 0, 0, (35f) * Time.deltaTime);
			// Grows by a fraction of itself scaled by the diagonal factor, so the zoom
			// accelerates.
			pomniejszPrzycisk += pomniejszPrzycisk * (18f * Pitagoras / 979.6509f) * Time.deltaTime; 
			GUI_C[1] -= new Color((5f) * Time.deltaTime, 0, 0, 0); 
			if (pomniejszPrzycisk >= 2000f * Pitagoras / 979.6509f) pomniejszPrzycisk = 2000f * Pitagoras / 979.6509f;
			// The threshold is just below the cap, so the clamp cannot stop the zoom short of it.
			if (GUI_C[1].r  <=0 && pomniejszPrzycisk >= 1990f * Pitagoras / 979.6509f) { 
				// The choices go to PlayerPrefs before the scene changes; UColor is stored per
				// channel because PlayerPrefs holds only int, float and string.
				PlayerPrefs.SetInt ("SaveHave", 1);
				PlayerPrefs.SetInt ("Plec", plec);
				PlayerPrefs.SetInt ("Poziom", levelD);
				PlayerPrefs.SetInt ("Avatar", IdAvatar);
				PlayerPrefs.SetFloat ("Color.r", UColor.r);
				PlayerPrefs.SetFloat ("Color.g", UColor.g);
				PlayerPrefs.SetFloat ("Color.b", UColor.b);
				PlayerPrefs.SetString ("PlayerName", PlayerName);
				PlayerPrefs.SetString ("Version", menu.wersja);
				// DeleteSave writes the starting values, then Have_Save is set, last before
				// leaving.
				DeleteSave ();
				PlayerPrefs.SetInt ("Have_Save", 1);
				// Loads the scene after this one in build order.
				Application.LoadLevel (Application.loadedLevel + 1);
			}
		}
	}

	/// <summary>
	/// Fades the form in at 5 alpha per second on the colors and styles Start hid. Called every
	/// frame once the opening slide is clamped at its end.
	/// </summary>
	private void guiRegisterOn ()
	{
		int a = 5;
		for (int i = 2; i <= 7; i++){GUI_C[i] += new Color (0, 0, 0, a * Time.deltaTime);}
		GUI_S [32].normal.textColor += new Color(0, 0, 0, a * Time.deltaTime);
		GUI_S [19].normal.textColor += new Color(0, 0, 0, a * Time.deltaTime);
		GUI_S [9].normal.textColor += new Color(0, 0, 0, a * Time.deltaTime);
		GUI_S [6].normal.textColor += new Color(0, 0, 0, a * Time.deltaTime);
		GUI_S [5].normal.textColor += new Color(0, 0, 0, a * Time.deltaTime);
		GUI_S [4].normal.textColor += new Color(0, 0, 0, a * Time.deltaTime);
		for (int i = 20; i <= 30; i++){GUI_S [i].normal.textColor += new Color(0, 0, 0, a * Time.deltaTime);}

		// All of these start at 0 and rise at one rate, so GUI_S[30] reaching 1 marks the end.
		// Everything is then snapped to exactly 1 and the opening flags are cleared.
		if(GUI_S [30].normal.textColor.a >= 1f ) {
			for (int i = 2; i <= 7; i++){GUI_C[i] = new Color (GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 1f);}
			GUI_S [32].normal.textColor = new Color (GUI_S [32].normal.textColor.r, GUI_S [32].normal.textColor.g, GUI_S [32].normal.textColor.b, 1f);
			GUI_S [19].normal.textColor = new Color (GUI_S [19].normal.textColor.r, GUI_S [19].normal.textColor.g, GUI_S [19].normal.textColor.b, 1f);
			GUI_S [9].normal.textColor = new Color (GUI_S [9].normal.textColor.r, GUI_S [9].normal.textColor.g, GUI_S [9].normal.textColor.b, 1f);
			GUI_S [6].normal.textColor = new Color (GUI_S [6].normal.textColor.r, GUI_S [6].normal.textColor.g, GUI_S [6].normal.textColor.b, 1f);
			GUI_S [5].normal.textColor = new Color (GUI_S [5].normal.textColor.r, GUI_S [5].normal.textColor.g, GUI_S [5].normal.textColor.b, 1f);
			GUI_S [4].normal.textColor = new Color (GUI_S [4].normal.textColor.r, GUI_S [4].normal.textColor.g, GUI_S [4].normal.textColor.b, 1f);
			for (int i = 20; i <= 30; i++){GUI_S [i].normal.textColor = new Color (GUI_S [i].normal.textColor.r, GUI_S [i].normal.textColor.g, GUI_S [i].normal.textColor.b, 1f);}

			AnimRegisterDown = false; GUIRegisterOn = false;
		}
	}

	/// <summary>
	/// Opening stage: moves the button color toward gray (100,100,100), fades the background
	/// GUI_C[0] at 6 alpha per second and slides the button down.
	/// </summary>
	private void AnimRegister ()
	{
		if (etap == 0) {
			// r shrinks and g, b grow by multiples of themselves, so g and b rise only if they
			// start above zero.
			r -= r * (10f) * Time.deltaTime;
			g += g * (50f) * Time.deltaTime;
			b += b * (50f) * Time.deltaTime;
			if (r <= 100) {r = 100;}
			if (g >= 100) {g = 100;}
			if (b >= 100) {b = 100;}
			GUI_C[0] -= new Color (0, 0, 0, (6f) * Time.deltaTime);
			GUI_C[1] = (Color32)new Color32((byte)r, (byte)g, (byte)b, (byte)255);
			// The offset is przesun minus 160 scaled units: zero at first and almost the full 160
			// down once przesun reaches 1.
			przesun -= przesun * (10) * Time.deltaTime; GUI_R[1] = new Rect (GUI_RS[1].x, GUI_RS[1].y - (przesun - 160 * PlayerPrefs.GetFloat ("Screen.h") / 480), GUI_RS[1].width, GUI_RS[1].height);
			// While clamped, this branch repeats every frame, driving guiRegisterOn until the fade
			// finishes.
			if (przesun <= 1) {przesun = 1; GUI_R[1] = new Rect (GUI_RS[1].x, GUI_RS[1].y - (przesun - 160 * PlayerPrefs.GetFloat ("Screen.h") / 480), GUI_RS[1].width, GUI_RS[1].height); guiRegisterOn();}
		}
	}
	
	/// <summary>
	/// Uses immediate-mode GUI calls, so it must run during an OnGUI pass; clicks reach Update only
	/// through the fields set here.
	/// </summary>
	public void SGUI ()
	{
		GUI.backgroundColor = GUI_C[0];
		GUI.Box (GUI_R[0], string.Empty, GUI_S[0]);
		// The form is drawn only once its fade-in has begun.
		if (GUI_C[2].a >0) {
			GUI.backgroundColor = GUI_C[2]; GUI.Box (GUI_R[2], string.Empty, GUI_S[2]);
			GUI.backgroundColor = GUI_C[3]; GUI.Box (GUI_R[3], string.Empty, GUI_S[3]);
			GUI.Box (GUI_R [4], LG_Script.TextString [27], GUI_S [4]);
			GUI.backgroundColor = GUI_C[4]; 
			// Caps the name at 10 characters. The box drawn over it shows the gray placeholder
			// when empty or the name in black.
			PlayerName = GUI.TextArea (GUI_R [5], PlayerName, 10, GUI_S [5]);
			if (PlayerName == string.Empty) {
				GUI_S [5].normal.textColor = (Color32)new Color32((byte)161, (byte)161, (byte)161, (byte)255);
				GUI.Box (GUI_R [5], LG_Script.TextString [28], GUI_S [5]);
			} else {
				GUI_S [5].normal.textColor = (Color32)new Color32((byte)0, (byte)0, (byte)0, (byte)255);
				GUI.Box (GUI_R [5], string.Empty + PlayerName, GUI_S [5]);
			}
			GUI.Box (GUI_R [6], LG_Script.TextString [29], GUI_S [6]);
			GUI.backgroundColor = GUI_C[5];
			// Each choice button stores its value, the rect to highlight and a starting highlight
			// size, then sets its flag; a later click replaces the earlier choice.
			if (GUI.Button(GUI_R[7], string.Empty, GUI_S[7])) {powiekszPlec = 30; plec = 1; rectPlec = GUI_R[7]; AnimPlec = true;}
			GUI.backgroundColor = GUI_C[6];
			if (GUI.Button(GUI_R[8], string.Empty, GUI_S[8])) {powiekszPlec = 25; plec = 2; rectPlec = GUI_R[8]; AnimPlec = true;}
			GUI.Box (GUI_R [9], LG_Script.TextString [30], GUI_S [9]);

			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[10], string.Empty, GUI_S[10])) {powiekszAvatar = 25; IdAvatar = 1; rectAvatar = GUI_R[10]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[11], string.Empty, GUI_S[11])) {powiekszAvatar = 25; IdAvatar = 2; rectAvatar = GUI_R[11]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[12], string.Empty, GUI_S[12])) {powiekszAvatar = 25; IdAvatar = 3; rectAvatar = GUI_R[12]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[13], string.Empty, GUI_S[13])) {powiekszAvatar = 25; IdAvatar = 4; rectAvatar = GUI_R[13]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[14], string.Empty, GUI_S[14])) {powiekszAvatar = 25; IdAvatar = 5; rectAvatar = GUI_R[14]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[15], string.Empty, GUI_S[15])) {powiekszAvatar = 25; IdAvatar = 6; rectAvatar = GUI_R[15]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[16], string.Empty, GUI_S[16])) {powiekszAvatar = 25; IdAvatar = 7; rectAvatar = GUI_R[16]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[17], string.Empty, GUI_S[17])) {powiekszAvatar = 25; IdAvatar = 8; rectAvatar = GUI_R[17]; AnimAvatar = true;}
			GUI.backgroundColor = GUI_C[7];
			if (GUI.Button(GUI_R[18], string.Empty, GUI_S[18])) {powiekszAvatar = 25; IdAvatar = 9; rectAvatar = GUI_R[18]; AnimAvatar = true;}

			GUI.Box (GUI_R [19], LG_Script.TextString [31], GUI_S [19]);
			GUI.backgroundColor = GUI_S[20].normal.textColor;
			// Color buttons use their style's text color both as background and as UColor, and set
			// levelD to 0, 1 or 2; buttons 21 and 22 share style 20.
			if (GUI.Button(GUI_R[20], string.Empty, GUI_S[20])) {levelD = 0; powiekszColor = 25; UColor = GUI_S[20].normal.textColor; rectColor = GUI_R[20]; AnimColor = true;}
			GUI.backgroundColor = GUI_S[21].normal.textColor;
			if (GUI.Button(GUI_R[21], string.Empty, GUI_S[20])) {levelD = 1; powiekszColor = 25; UColor = GUI_S[21].normal.textColor; rectColor = GUI_R[21]; AnimColor = true;}
			GUI.backgroundColor = GUI_S[22].normal.textColor;
			if (GUI.Button(GUI_R[22], string.Empty, GUI_S[20])) {levelD = 2; powiekszColor = 25; UColor = GUI_S[22].normal.textColor; rectColor = GUI_R[22]; AnimColor = true;}

			GUI.Box (GUI_R[31], LG_Script.TextString [26], GUI_S[32]);
		}
		GUI.backgroundColor = GUI_C[4];

		// Highlights come after the controls so they draw on top.
		if (AnimAvatar) Avatar();
		if (AnimPlec) Plec ();
		if (AnimColor) Colors ();

		GUI.backgroundColor = GUI_C[1];
		Matrix4x4 matrixBackup = GUI.matrix;

		Vector2 newPointInMatrix0 = new Vector2(GUI_R[1].x + (GUI_R[1].width / 2f), GUI_R[1].y + (GUI_R[1].height / 2f));
		GUIUtility.ScaleAroundPivot(new Vector2 (pomniejszPrzycisk, pomniejszPrzycisk), newPointInMatrix0);
		// Before submission, a click asks Update to open the form; after it, a click starts the
		// finishing sequence.
		if (GUI.Button (GUI_R [1], LG_Script.TextString [25], GUI_S [1])) {if (!EnabledRegister) {GUIRegisterOn = true;} else {AnimRegisterDown = true;}}

		GUI.matrix = matrixBackup;
		// Once red is gone and the zoom passes 20 scaled units, TextString[0] fades in at 4 alpha
		// per second and is then set to opaque white.
		if (GUI_C [1].r <= 0 && pomniejszPrzycisk >= 20 * Pitagoras / 979.6509f) {
			if (GUI_S [33].normal.textColor.a < 1f) {
							GUI_S [33].normal.textColor += new Color (0, 0, 0, 4 * Time.deltaTime);
			} else {
				GUI_S [33].normal.textColor = new Color(1, 1, 1, 1);
			}											

			GUI.Box (GUI_R [32], LG_Script.TextString [0], GUI_S [33]);
		}
	}

	/// <summary>
	/// Writes fixed starting values to these keys and sets a flag key; only AnimRegisterEnd calls
	/// it.
	/// </summary>
	private void DeleteSave ()
	{
		PlayerPrefs.SetInt ("Suby_##", 0);
		PlayerPrefs.SetInt ("Monety_##", 100);
		PlayerPrefs.SetInt ("Filmy_##", 0);
		PlayerPrefs.SetInt ("Dni_##", 1);
		PlayerPrefs.SetInt ("Max_Ener_##", 60);
		PlayerPrefs.SetFloat ("Now_Ener_##", 0);
		PlayerPrefs.SetInt ("Nie_Wczytuj_Do_Pierwszedo_Zapisu", 1);
	}
}
