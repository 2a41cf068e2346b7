/*
 * Runs a queue of at most five in-progress videos for an on-screen list. CreateNewVideo turns the
 * pending fields (name, times, rewards, category) into a Video and pre-rolls its comments. Each
 * frame, Update advances every unfinished video through its recording, editing and publishing
 * phases and drops the oldest entry once more than five exist. SGUI draws the rows, newest on top,
 * and pays the channel rewards the first time a finished video is drawn. The Off/On flags fade the
 * whole list out or back in; offAll, set at the end of a fade-out, pauses both drawing and timers.
 * scale() must run before any drawing, because every rectangle and font here is authored for an
 * 854x480 screen.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Reward payouts write into guiBack, odpoczynek, powiadomienie and cp_NewList. Clicking a finished
/// row hands its comments to Comment, so all of these references must be assigned.
/// </summary>
public class GUIVideo : MonoBehaviour 
{

public GUIBack guiBack;
public Odpoczynek odpoczynek;
public Powiadomienia powiadomienie;
public CentrumPowiadomien centrumPowiadomien;
public CP_NewList cp_NewList;
public Comments Comment;
/// <summary>
/// Scratch list rebuilt by CreateNewVideo. The finished list is handed to the new video, so each
/// video owns its own list.
/// </summary>
public List<SzablonKomentarze> NewCommetnList;   
public SzablonKomentarze NewCommetnSzablon = new SzablonKomentarze();
    
//scale_textures
public List<Rect> GUI_R = new List<Rect> ();
/// <summary>
/// Copy of GUI_R taken right after scaling. The progress bars read their full widths from it, while
/// the group around each bar is narrowed.
/// </summary>
public List<Rect> GUI_RS = new List<Rect> ();
public List<GUIStyle> GUI_S = new List<GUIStyle>();
/// <summary>
/// Original font sizes and content offsets, saved before scaling so the scale factor is applied to
/// authored values only.
/// </summary>
public List<int> GUI_S_Size = new List<int>();
public List<Vector2> GUI_SA = new List<Vector2>();
public List<Color> GUI_C = new List<Color>(); 
/// <summary>
/// Screen diagonal from the stored Screen.w and Screen.h. Font sizes are scaled by this divided by
/// the 854x480 diagonal.
/// </summary>
public float Pitagoras;
public float textScale;
/// <summary>
/// Set once scale() has run, so later calls cannot scale the rectangles and fonts a second time.
/// </summary>
public bool scaleRaz;
public List<Video> VideoList = new List<Video>();
public List<Color> VideoIconColor = new List<Color>();
/// <summary>
/// These two values are only computed here: 20 and 19.5 authored pixels converted to the stored
/// screen height.
/// </summary>
public float Liczba_20_H;
public float Liczba_19i5_H;
public int GamePos;
public int GamePosMax;
//new
public bool Vlog;
public bool Game;

//rendererVideos
public float timetest;
/// <summary>
/// Pending values for the next video. They are read only when NewVideo makes Update call
/// CreateNewVideo.
/// </summary>
public string Nazwa;
public string Kategoria;
public int Rec;
public int Edit;
public int Public;

public float liczbaWidzow;
public float suby;
public float monety;
public float komentarze;
public float exp;

/// <summary>
/// NewVideo makes the next Update create a video. NewVideoCom holds that request until the On
/// fade-in has been processed, then turns it into NewVideo.
/// </summary>
public bool NewVideo;
public bool NewVideoCom;
/// <summary>
/// Incremented when a video is created and decremented when its payout runs, so it counts videos
/// not yet paid.
/// </summary>
public int NagrywaFilmow;
public float DownVideoNext;
/// <summary>
/// Row slot b as a float, used to offset a row vertically in videoRendererGPU.
/// </summary>
private float DownVideoB;
public int IdOdcinka;
public int IdTextKategoria;
//czy Filmy maja znikac
public bool Off;
public bool On;
public bool offAll;

//test
public Rect wartosc;
public Rect wynik;

public int NagraneGry;
public int NagraneVlogi;
/// <summary>
/// Shared scratch for the three progress bars: pixels to cut off each bar's width. They are
/// recomputed for every row drawn.
/// </summary>
public float pasek1;
public float pasek2;
public float pasek3;
/// <summary>
/// Blocks the first-video notice once it has been sent. It stays false if the notice was skipped
/// because powiadomienie.NewInfo was set.
/// </summary>
public bool firstVideo;
public int warunek;
/// <summary>
/// Multiplier on each new video's exp. At 0 a video grants no exp.
/// </summary>
public float wiecejDoswiadczenia_BractwoW;



//Languages
private GameObject LG;
private Languages LG_Script;
   
    void Start () 
    {
        // Needs a scene object named Languages. Its TextString entries supply the phase labels and
        // the uploading prefix.
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();
        scale();
    }
    //scale textures
    public void scale()
    {   
        
        // Each rectangle coordinate becomes coordinate * screen / 854 (or / 480) in two divisions.
        // For example, x = 427 on a 1708-wide screen gives wynik.x = 2, then 1708 / 2 = 854. A
        // zero coordinate gives 854/0 = Infinity, then screen/Infinity = 0, so zeros stay zero.
        if (!scaleRaz)
        {
            Liczba_20_H = 20f * PlayerPrefs.GetFloat("Screen.h") / 480f;
            Liczba_19i5_H = 19.5f * PlayerPrefs.GetFloat("Screen.h") / 480f;
            // Sizes and offsets must be recorded before the loops below overwrite them on the
            // shared GUIStyle objects.
            for (int i = 0; i < GUI_S.Count; i++ )
            {
                GUI_S_Size.Add(GUI_S[i].fontSize);
            }
            
            for (int i = 0; i < GUI_S.Count; i++ )
            {
                GUI_SA.Add(GUI_S[i].contentOffset);
            }


            // For the authored 854x480 screen this is about 979.65. That is why it is the divisor
            // in the font step below.
            Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w") * PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h") * PlayerPrefs.GetFloat("Screen.h")); 
            
            //textures                        
            for (int number = 0; number < GUI_R.Count; number++)//zmiana wielkości
            {
                wynik.x = 854 / GUI_R[number].x;
                wynik.y = 480 / GUI_R[number].y;
                wynik.width = 854 / GUI_R[number].width;
                wynik.height = 480 / GUI_R[number].height;
                wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
                wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
                wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
                wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;
                GUI_R[number] = wartosc;
                // The offset from przesunPosition is added after scaling, so it is in screen
                // pixels and is not scaled.
                GUI_R[number] = new Rect(GUI_R[number].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[number].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[number].width, GUI_R[number].height);
                 
            }
            //style
            for (int i = 0; i < GUI_S.Count; i++)
            {   
                // A 20-point font at 1708x960 (diagonal about 1959.3) becomes 20 * 1959.3 / 979.65
                // = 40. Casting to int truncates any fraction.
                textScale = GUI_S_Size[i] * Pitagoras / 979.6509f;
                GUI_S[i].fontSize = (int)textScale;
            }
            // The copy is taken after the przesunPosition shift, so GUI_RS and GUI_R are equal
            // once scaling ends.
            for (int number = 0; number < GUI_R.Count; number++)
            {
                GUI_RS.Add(GUI_R[number]);
            }
            for (int i = 0; i < GUI_S.Count; i++)
            {    
                // Content offsets scale on each axis separately, unlike fonts, which use the
                // diagonal.
                Vector2 contentZmiana = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w") / 854f, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h") / 480f);
                GUI_S[i].contentOffset = contentZmiana;
            }
            scaleRaz = true;
        }
        
        
    }
	void Update () 
    {   
        //przeżuty filmów
        if (Off)
        {
            // Alpha drops 4 per second, so a row starting at 1 is hidden after 0.25 s. The
            // fade-out is reported complete only when the last row has reached 0.
            for (int i = 0; i < VideoList.Count; i++)
            {
               VideoList[i].a2 -= 4f * Time.deltaTime;
                if (VideoList[i].a2 <= 0f)
                {
                    VideoList[i].a2 = 0f;
                    if (VideoList[VideoList.Count - 1].a2 <= 0f)
                    {                         
                        Off = false;
                        offAll = true;
                    }
                }
                VideoList[i].Napis1.normal.textColor = new Color(VideoList[i].Napis1.normal.textColor.r, VideoList[i].Napis1.normal.textColor.g,VideoList[i].Napis1.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis2.normal.textColor = new Color(VideoList[i].Napis2.normal.textColor.r, VideoList[i].Napis2.normal.textColor.g, VideoList[i].Napis2.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis3.normal.textColor = new Color(VideoList[i].Napis3.normal.textColor.r, VideoList[i].Napis3.normal.textColor.g, VideoList[i].Napis3.normal.textColor.b, VideoList[i].a2);
                // GUI_S[3] is shared by every row's episode badge, so after the loop it carries
                // the alpha of the last row.
                GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r, GUI_S[3].normal.textColor.g, GUI_S[3].normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis4.normal.textColor = new Color(VideoList[i].Napis4.normal.textColor.r, VideoList[i].Napis4.normal.textColor.g, VideoList[i].Napis4.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis5.normal.textColor = new Color(VideoList[i].Napis5.normal.textColor.r, VideoList[i].Napis5.normal.textColor.g, VideoList[i].Napis5.normal.textColor.b, VideoList[i].a2);
                
            }
        }
        // The fade-in is instant: every row is set to 1. On is cleared by the end of the loop,
        // because the last row is always set before it is checked.
        if (On && VideoList.Count > 0)
        {
            for (int i = 0; i < VideoList.Count; i++)
            {
                
                VideoList[i].a2 = 1f;
                if (VideoList[VideoList.Count - 1].a2 >= 1f)
                {
                    VideoList[i].a2 = 1f;                    
                    if (VideoList[VideoList.Count - 1].a2 >= 0f)
                    {
                        On = false;
                        offAll = false;
                    }
                    // A video request deferred behind the fade-in is released here. CreateNewVideo
                    // runs later in this same Update.
                    if (NewVideoCom)
                    {
                        NewVideo = true;
                        NewVideoCom = false;
                    }
                }                
                
                VideoList[i].Napis1.normal.textColor = new Color(VideoList[i].Napis1.normal.textColor.r, VideoList[i].Napis1.normal.textColor.g, VideoList[i].Napis1.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis2.normal.textColor = new Color(VideoList[i].Napis2.normal.textColor.r, VideoList[i].Napis2.normal.textColor.g, VideoList[i].Napis2.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis3.normal.textColor = new Color(VideoList[i].Napis3.normal.textColor.r, VideoList[i].Napis3.normal.textColor.g, VideoList[i].Napis3.normal.textColor.b, VideoList[i].a2);
                GUI_S[3].normal.textColor = new Color(GUI_S[3].normal.textColor.r, GUI_S[3].normal.textColor.g, GUI_S[3].normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis4.normal.textColor = new Color(VideoList[i].Napis4.normal.textColor.r, VideoList[i].Napis4.normal.textColor.g, VideoList[i].Napis4.normal.textColor.b, VideoList[i].a2);
                VideoList[i].Napis5.normal.textColor = new Color(VideoList[i].Napis5.normal.textColor.r, VideoList[i].Napis5.normal.textColor.g, VideoList[i].Napis5.normal.textColor.b, VideoList[i].a2);
               
                
            }
        }
        
        //tworzenie filmu
        if (NewVideo) 
        {
            CreateNewVideo();
        }	
        //reder videos
        if (VideoList.Count > 0 && !offAll)
        {
            if (VideoList.Count <= 1)
            {
                if (!VideoList[0].run) { videoRendererCPU(0); }
            }
            else if (VideoList.Count <= 2)
            {
                if (!VideoList[0].run) { videoRendererCPU(0); }
                if (!VideoList[1].run) { videoRendererCPU(1); }
                
            }
            else if (VideoList.Count <= 3)
            {
                if (!VideoList[0].run) { videoRendererCPU(0); }
                if (!VideoList[1].run) { videoRendererCPU(1); }
                if (!VideoList[2].run) { videoRendererCPU(2); }
             
            }
            else if (VideoList.Count <= 4)
            {
                if (!VideoList[0].run) { videoRendererCPU(0); }
                if (!VideoList[1].run) { videoRendererCPU(1); }
                if (!VideoList[2].run) { videoRendererCPU(2); }
                if (!VideoList[3].run) { videoRendererCPU(3); }
            }
            else if (VideoList.Count <= 5)
            {
                if (!VideoList[0].run) { videoRendererCPU(0); }
                if (!VideoList[1].run) { videoRendererCPU(1); }
                if (!VideoList[2].run) { videoRendererCPU(2); }
                if (!VideoList[3].run) { videoRendererCPU(3); }
                if (!VideoList[4].run) { videoRendererCPU(4); }
            }
            if (VideoList.Count > 5)
            {
                // Removes one entry per frame, so a list above five shrinks by one each frame
                // until it has five.
                VideoList.RemoveAt(0);
            }
        }
                

    }
    //cpu
    private void videoRendererCPU(int a)
    {
        
        // Checked again here because this method can be reached while a fade has set offAll.
        if (!offAll)
        {
            videoCPU(a);
        }
    }
    
    void videoCPU(int a)
    {
        
        //czynniki
        
            #region czas_play
            if (VideoList[a].time < VideoList[a].timeRec)//nagrywanie
            {
                VideoList[a].energia = 0;
            }
            else if (VideoList[a].time >= VideoList[a].timeRec && VideoList[a].time < VideoList[a].timeRec + VideoList[a].timeEdit)
            {
                if (VideoList[a].raz == 0)
                {
                    VideoList[a].energia = 1;//montowanie
                    guiBack.now_exp -= 1f;
                    // (int) applies to exp before the integer halving. With exp 7.9 this pays 3,
                    // and entering the upload phase pays 7.9 - 3 = 4.9, so the two payments add up
                    // to exp.
                    guiBack.now_ener += (int)VideoList[a].exp / 2;
                    VideoList[a].LExp = (int)VideoList[a].exp / 2;
                    VideoList[a].raz = 1;
                }
            }
            else
            {
                if (VideoList[a].raz == 1)
                {
                    VideoList[a].energia = 2;//upload
                    guiBack.now_exp -= 1f;
                    guiBack.now_ener += VideoList[a].exp - VideoList[a].LExp;
                    VideoList[a].raz = 2;
                }
            }
            #endregion
            #region czynnosc
            //czynnosc
            if (VideoList[a].time <= VideoList[a].timeRec)
            {
                if (VideoList[a].czynnosc != LG_Script.TextString[42])
                {
                    VideoList[a].Napis3.normal.textColor = VideoList[a].Napis3.hover.textColor;
                    VideoList[a].czynnosc = LG_Script.TextString[42];//Nagrywanie
                }
            }
            else if (VideoList[a].time <= VideoList[a].timeRec + VideoList[a].timeEdit)
            {
                if (VideoList[a].czynnosc != LG_Script.TextString[43])
                {
                    VideoList[a].Napis3.normal.textColor = VideoList[a].Napis3.active.textColor;
                    VideoList[a].czynnosc = LG_Script.TextString[43];//Montaż Filmu
                }
            }
            if (!VideoList[a].run && VideoList[a].time >= VideoList[a].timeRec + VideoList[a].timeEdit && VideoList[a].time < VideoList[a].timeRec + VideoList[a].timeEdit + VideoList[a].timePublic)
            {
                if (VideoList[a].czynnosc != LG_Script.TextString[44])
                {
                    VideoList[a].Napis3.normal.textColor = VideoList[a].Napis3.focused.textColor;
                    VideoList[a].czynnosc = LG_Script.TextString[44];//Publikacja Filmu
                }
                // Views grow linearly during publishing. Both values are truncated to int before
                // dividing, so suby 300 over timePublic 60 adds 5 per second and reaches 300 after
                // 60 s.
                float u = ((float)(int)VideoList[a].suby / (float)(int)VideoList[a].timePublic);//wzór na wyświetlenia                                
                VideoList[a].Lsuby += u * Time.deltaTime;
                //komentarze
                float a1 =  ((float)(int)VideoList[a].komentarze / (float)(int)VideoList[a].timePublic);
                VideoList[a].LKomentarze += a1 * Time.deltaTime;

            }	
            if (VideoList[a].time >= VideoList[a].timeRec + VideoList[a].timeEdit && VideoList[a].time < VideoList[a].timeRec + VideoList[a].timeEdit + VideoList[a].timePublic) //playVideoMoney
            {//monety                        
                // Coins use the untruncated values. SMonety is the displayed text, truncated to
                // whole coins.
                float uy = ((float)VideoList[a].monety / (float)VideoList[a].timePublic);
                VideoList[a].LMonety += uy * Time.deltaTime;
                VideoList[a].SMonety = "" + (int)VideoList[a].LMonety;
            }
            
            #endregion
        
            // The clock advances after the phase checks, so the final state is set on the frame
            // the total time is passed.
            VideoList[a].time += 1f * Time.deltaTime;
            if (VideoList[a].timeRec + VideoList[a].timeEdit + VideoList[a].timePublic <= VideoList[a].time)
            {
                // The clock is clamped to the total, and the running counters are snapped to their
                // exact final values. This covers any drift from per-frame accumulation.
                VideoList[a].time = VideoList[a].timeRec + VideoList[a].timeEdit + VideoList[a].timePublic;
                VideoList[a].Lsuby = VideoList[a].suby;
                VideoList[a].LKomentarze = VideoList[a].komentarze;
                if (VideoList[a].czynnosc != LG_Script.TextString[54])//Wyemitowanie Filmu
                {
                    
                    VideoList[a].LKomentarze = (int)VideoList[a].komentarze;
                    VideoList[a].LMonety = (int)VideoList[a].monety;
                    VideoList[a].SMonety = "" + (int)VideoList[a].monety;
                    VideoList[a].Lsuby = (int)VideoList[a].suby;
                    VideoList[a].Napis3.normal.textColor = VideoList[a].Napis3.focused.textColor;
                    VideoList[a].czynnosc = LG_Script.TextString[54];
                }
                // Once run is true, Update stops calling this method for the video. That also
                // makes videoRendererGPU draw full bars and lets the payout trigger.
                VideoList[a].run = true;
            }
        
    }
    //gpu
    #region OnGUI
    void videoRendererGPU(int a, int b)
    {   
        
        #region pasek
        // Each bar's cut is the remaining share of its phase times GUI_R[7].width. For example,
        // timeRec 10 and time 4 give pasek1 = 6/10 of the width, so 40% of the recording bar
        // shows. A phase not yet started gives more than the width and is clamped (empty bar). A
        // finished phase goes negative and is clamped to 0 (full bar).
        if (!VideoList[a].run)
        {
            pasek1 = ((float)VideoList[a].timeRec - VideoList[a].time) * GUI_R[7].width / (float)VideoList[a].timeRec;
            pasek2 = ((float)VideoList[a].timeEdit - VideoList[a].time + VideoList[a].timeRec) * (float)GUI_R[7].width / (float)VideoList[a].timeEdit;
            pasek3 = ((float)VideoList[a].timePublic - VideoList[a].time + VideoList[a].timeRec + VideoList[a].timeEdit) * GUI_R[7].width / (float)VideoList[a].timePublic;
        }
        else
        {
            // Finished rows get all three bars full.
            if (pasek3 != 0)
            {
                pasek1 = 0;
                pasek2 = 0;
                pasek3 = 0;
            }
        }
        if (pasek2 > GUI_R[7].width)
        {
            pasek2 = GUI_R[7].width;
        }
        if (pasek3 > GUI_R[7].width)
        {
            pasek3 = GUI_R[7].width;
        }
        if(pasek1 < 0)
        {
            pasek1 = 0;
        }
        if (pasek2 < 0)
        {
            pasek2 = 0;
        }
        if (pasek3 < 0)
        {
            pasek3 = 0;
        }
        #endregion
        DownVideoB = b;
        // Rows are stacked from the top by slot b. Each step is the panel height minus 7 authored
        // pixels, so a panel 80 high at 480 steps 73 pixels and slot 2 sits 146 lower.
        DownVideoNext = (GUI_R[0].height + -7f * PlayerPrefs.GetFloat("Screen.h") / 480f) * DownVideoB;
        GUI.backgroundColor = new Color(GUI_C[0].r,GUI_C[0].g,GUI_C[0].b, VideoList[a].a2);
        GUI.Box(new Rect(GUI_R[0].x, GUI_R[0].y + DownVideoNext, GUI_R[0].width, GUI_R[0].height), "" + VideoList[a].name, VideoList[a].Napis1);
        
        GUI.Box(new Rect(GUI_R[10].x, GUI_R[10].y + DownVideoNext, GUI_R[10].width, GUI_R[10].height), "" + VideoList[a].kategoria, VideoList[a].Napis4);
        // The view count is formatted by IxsaNia.TubeTycoon.ZamianaStrukturyLiczby, so the
        // displayed string depends on that method.
        GUI.Box(new Rect(GUI_R[1].x, GUI_R[1].y + DownVideoNext, GUI_R[1].width, GUI_R[1].height),"" + IxsaNia.TubeTycoon.ZamianaStrukturyLiczby((int)VideoList[a].Lsuby), VideoList[a].Napis2);
        GUI.Box(new Rect(GUI_R[2].x, GUI_R[2].y + DownVideoNext, GUI_R[2].width, GUI_R[2].height), "" + VideoList[a].SMonety, VideoList[a].Napis2);
        GUI.Box(new Rect(GUI_R[4].x, GUI_R[4].y + DownVideoNext, GUI_R[4].width, GUI_R[4].height), "" + (int)VideoList[a].LKomentarze, VideoList[a].Napis2);
        GUI.Box(new Rect(GUI_R[9].x, GUI_R[9].y + DownVideoNext, GUI_R[9].width, GUI_R[9].height), "" + VideoList[a].czynnosc, VideoList[a].Napis3);
        
        //Pasek Nagrywania
        GUI.BeginGroup(new Rect(GUI_R[5].x, GUI_R[5].y + DownVideoNext, GUI_R[5].width - pasek1, GUI_R[5].height));
        GUI.backgroundColor = new Color(GUI_C[1].r, GUI_C[1].g, GUI_C[1].b, VideoList[a].a2);
        GUI.Box(new Rect(0, 0, GUI_RS[5].width, GUI_RS[5].height), "", GUI_S[5]);
        GUI.EndGroup();
        //Pasek Montowania
        GUI.BeginGroup(new Rect(GUI_R[6].x, GUI_R[6].y + DownVideoNext, GUI_R[6].width - pasek2, GUI_R[6].height));
        GUI.backgroundColor = new Color(GUI_C[2].r, GUI_C[2].g, GUI_C[2].b, VideoList[a].a2);
        GUI.Box(new Rect(0, 0, GUI_RS[6].width, GUI_RS[6].height), "", GUI_S[5]);
        GUI.EndGroup();
        //Pasek Publikacji
        GUI.BeginGroup(new Rect(GUI_R[7].x, GUI_R[7].y + DownVideoNext, GUI_R[7].width - pasek3, GUI_R[7].height));
        GUI.backgroundColor = new Color(GUI_C[3].r, GUI_C[3].g, GUI_C[3].b, VideoList[a].a2);
        GUI.Box(new Rect(0, 0, GUI_RS[7].width, GUI_RS[7].height), "", GUI_S[5]);
        GUI.EndGroup();
        
        GUI.backgroundColor = new Color(VideoIconColor[VideoList[a].IDColorIcon].r, VideoIconColor[VideoList[a].IDColorIcon].g, VideoIconColor[VideoList[a].IDColorIcon].b, VideoList[a].a2);
        GUI.Box(new Rect(GUI_R[3].x, GUI_R[3].y + DownVideoNext, GUI_R[3].width, GUI_R[3].height), "#"+VideoList[a].IdOdcinka, GUI_S[3]);//23
        
        // A click only opens comments for a finished video that has at least one pre-rolled
        // comment. The panel is moved down 86 authored pixels per slot so it lines up with this
        // row.
        if (GUI.Button(new Rect(GUI_R[8].x, GUI_R[8].y + DownVideoNext, GUI_R[8].width, GUI_R[8].height), "", VideoList[a].VideoT))
        {
            if (VideoList[a].Komentarze.Count > 0 && VideoList[a].run)
            {
                                
                Comment.VideoLists = VideoList[a].Komentarze;
                Comment.GUI_C[1] = VideoIconColor[VideoList[a].IDColorIcon];
                Comment.GUI_R[1] = new Rect(Comment.GUI_R[1].x, Comment.GUI_RS[1].y + b * (86f * PlayerPrefs.GetFloat("Screen.h") / 480f), Comment.GUI_R[1].width, Comment.GUI_R[1].height);
                Comment.TextNameVideo = VideoList[a].TextRenderer;
                Comment.On = true;
                
            }
        }
        
        // One-time payout guard. It fires while this row's own copy of the hover red is 0 and the
        // video is finished, then sets the red to 1. Because the payout runs in the drawing pass,
        // it needs the row to be drawn.
        if (VideoList[a].Napis1.hover.textColor.r == 0 && VideoList[a].run)
        {
            VideoList[a].Napis1.hover.textColor = new Color(1f, VideoList[a].Napis1.hover.textColor.g, VideoList[a].Napis1.hover.textColor.b, 0f);
            #region NowyHajs
            NagrywaFilmow -= 1;
            // If a notice is already showing, firstVideo stays false and the first-video news is
            // tried again on the next payout.
            if (!firstVideo && !powiadomienie.NewInfo)
            {
                powiadomienie.Wiadomosc = true;
                powiadomienie.kolejka += 1;
                cp_NewList.NewsPierwszeWideo(0, null,null);
                firstVideo = true;
            }
            if (guiBack.suby > 200f)
            {
                
                powiadomienie.kolejka += 1;
            }
            if (VideoList[a].Vlog)
            {
                // Vlog and Game are independent flags. A video with both set adds its coins to
                // both counters.
                odpoczynek.nagrajVlogi += (int)VideoList[a].monety;
            }
            if (VideoList[a].Game)
            {
                odpoczynek.nagrajGry += (int)VideoList[a].monety;
            }

            guiBack.WszystkiWyswietlenia += (int)VideoList[a].suby;
            guiBack.ZarobionoWSumia += (int)VideoList[a].monety;

            float dawajTysiace;
            // Random.Range with ints excludes the upper bound, so this adds 0 or 1. A video with
            // 1000 views gives 0/1 + 2 + 2, truncated to 4 or 5.
            int czesc1 = (int)(UnityEngine.Random.Range(0,2) + 2 + VideoList[a].suby * 0.002f);
            int czesc2;    
        
            // The second part grows with the channel's current subscriber total, using thresholds
            // that differ from the divisor tiers below. Under 500 subscribers it is 0 or 1. At
            // 600,000 or more it is 1250 to 2249.
            if (guiBack.suby < 500f)
            {
                czesc2 = UnityEngine.Random.Range(0,2);
            }
            else if (guiBack.suby < 1500f)
            {
                czesc2 = UnityEngine.Random.Range(0,13) + 5;
            }
            else if (guiBack.suby < 6500f)
            {
                czesc2 = UnityEngine.Random.Range(0,30) + 10;
            }
            else if (guiBack.suby < 16000f)
            {
                czesc2 = UnityEngine.Random.Range(0,35) + 30;
            }
            else if (guiBack.suby < 32000f)
            {
                czesc2 = UnityEngine.Random.Range(0,50) + 70;
            }
            else if (guiBack.suby < 64000f)
            {
                czesc2 = UnityEngine.Random.Range(0,300) + 120;
            }
            else if (guiBack.suby < 128000f)
            {
                czesc2 = UnityEngine.Random.Range(0,800) + 250;
            }
            else if (guiBack.suby < 256000f)
            {
                czesc2 = UnityEngine.Random.Range(0,400) + 400;
            }
            else if (guiBack.suby < 512000f)
            {
                czesc2 = UnityEngine.Random.Range(0,3000) + 650;
            }
            else
            {
                czesc2 = UnityEngine.Random.Range(0,1000) + 1250;
            }
        
            dawajTysiace = czesc1 + czesc2;
            
        
        // The tier divides dawajTysiace and adds that truncated share, so a gain of 20 at 300
        // subscribers adds 10.
        if (guiBack.suby >= 0f && guiBack.suby <= 400f)
            {
            // With 300 subscribers and a 1000-view video, czesc1 4 or 5 plus czesc2 0 or 1 gives 4
            // to 6. Halved and truncated, that adds 2 or 3.
            guiBack.suby += (int)(dawajTysiace /= 2f);
            }
            else if (guiBack.suby > 400f && guiBack.suby <= 1000f)
            {
            guiBack.suby += (int)(dawajTysiace /= 3f);
            }
            else if (guiBack.suby > 1000f && guiBack.suby <= 10000f)
            {
            guiBack.suby += (int)(dawajTysiace /= 3.4f);
            }
            else if (guiBack.suby > 10000f && guiBack.suby <= 50000f)
            {
            guiBack.suby += (int)(dawajTysiace /= 3.9f);
            }
            else if (guiBack.suby > 50000f && guiBack.suby <= 125000f)
            {
            guiBack.suby += (int)(dawajTysiace /= 4.4f);
            }
            else if (guiBack.suby > 125000f && guiBack.suby <= 500000f)
            {
                guiBack.suby += (int)(dawajTysiace /= 4.9f);
            }
            else if (guiBack.suby > 500000f && guiBack.suby <= 1000000f)
            {
                guiBack.suby += (int)(dawajTysiace /= 6.2f);
            }
            else
            {
                guiBack.suby += (int)(dawajTysiace /= 10.3f);
            }
        
        guiBack.filmy++;
            #endregion
        }
        

    }
    /// <summary>
    /// Draws the first five rows in reverse so the newest gets slot 0 at the top and the oldest the
    /// lowest slot. Six or more rows draw nothing until Update trims the list.
    /// </summary>
    public void SGUI()
    {
        if (!offAll)
        {
            if (VideoList.Count <= 1)
            {
                 videoRendererGPU(0, 0);
            }
            else if (VideoList.Count <= 2)
            {
                 videoRendererGPU(0, 1);
                 videoRendererGPU(1, 0);
            }
            else if (VideoList.Count <= 3)
            {
                 videoRendererGPU(0, 2);
                 videoRendererGPU(1, 1);
                 videoRendererGPU(2, 0);
            }
            else if (VideoList.Count <= 4)
            {
                 videoRendererGPU(0, 3);
                 videoRendererGPU(1, 2);
                 videoRendererGPU(2, 1);
                 videoRendererGPU(3, 0);
            }
            else if (VideoList.Count <= 5)
            {
                 videoRendererGPU(0, 4);
                 videoRendererGPU(1, 3);
                 videoRendererGPU(2, 2);
                 videoRendererGPU(3, 1);
                 videoRendererGPU(4, 0);
            }
        }
    }
    #endregion
    #region nowy film
    void CreateNewVideo()
    {
        // Copies the pending fields into the new video. The request is consumed by clearing
        // NewVideo at the end, so one request makes one video.
        Video video = new Video();
        video.name = Nazwa;//name
        video.timeRec = Rec;
        video.timeEdit = Edit;
        video.timePublic = Public;
        video.kategoria = Kategoria;        
        video.suby = suby;
        video.exp = exp * wiecejDoswiadczenia_BractwoW;
        video.monety = monety;
        video.komentarze = komentarze;
        video.Vlog = Vlog;
        video.Game = Game;
        // Each video gets copies of the shared styles. This lets its alpha fade and its payout
        // marker in Napis1.hover change without touching other rows.
        video.Napis1 = new GUIStyle(GUI_S[0]);//nazwa videa
        video.Napis2 = new GUIStyle(GUI_S[4]);//suby,monety
        video.Napis3 = new GUIStyle(GUI_S[11]);//czynnosci
        video.Napis4 = new GUIStyle(GUI_S[12]);//kategoria
        video.Napis5 = new GUIStyle(GUI_S[13]);//id odcinka
        video.VideoT = new GUIStyle(GUI_S[8]);//video button
        video.a2 = 1f;
        video.SMonety = "" + 0f;
        // The icon colour is an index picked at random from VideoIconColor. The click handler also
        // uses it to colour the comment panel.
        video.IDColorIcon = UnityEngine.Random.Range(0, VideoIconColor.Count);
        video.IdOdcinka = IdOdcinka;
        video.IdTextKategoria = IdTextKategoria;
        #region nowy komentarz
        int music;
        
            // One roll per 15 views, truncated (300 views gives 20 rolls). Each roll hits on 11 of
            // the 100 values 1..100, so about 11% of rolls add a comment.
            int komenty = (int)(video.suby / 15);
            NewCommetnList = new List<SzablonKomentarze>();
            for (int i = komenty; i > 0; i--)//komentarze
            {
                NewCommetnSzablon = new SzablonKomentarze();
                int szansa = UnityEngine.Random.Range(1, 101);
                if (szansa == 3 || szansa == 9 || szansa == 15 || szansa == 21 || szansa == 32 || szansa == 38 || szansa == 46 || szansa == 58 || szansa == 67 || szansa == 64 || szansa == 65)
                {
                    
                    // Every hit increases the comment count, but only the first five hits build a
                    // comment entry.
                    video.komentarze += 1;
                    if (NewCommetnList.Count < 5)
                    {
                        // proc is 1..4, so half the time the opinion comes from 0..49 and
                        // otherwise from 100..149. As views rise, fewer of the early entries use
                        // this mixed pool: five below 300, then four, three, two and one, and none
                        // from 8000. The rest come from 50..99.
                        if (video.suby < 300)
                        {
                            NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                            int proc = UnityEngine.Random.Range(1, 5);
                            if (proc == 1 || proc == 3)
                            {
                                NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(0, 50);
                            }
                            else
                            {
                                NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(100, 150);
                            }
                        }
                        else if (video.suby >= 300 && video.suby < 600)
                        {
                            if (NewCommetnList.Count < 4)
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                int proc = UnityEngine.Random.Range(1, 5);
                                if (proc == 1 || proc == 3)
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(0, 50);
                                }
                                else
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(100, 150);
                                }
                            }
                            else
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(50, 100);
                            }
                        }
                        else if (video.suby >= 600 && video.suby < 1300)
                        {
                            if (NewCommetnList.Count < 3)
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                int proc = UnityEngine.Random.Range(1, 5);
                                if (proc == 1 || proc == 3)
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(0, 50);
                                }
                                else
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(100, 150);
                                }
                            }
                            else
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(50, 100);
                            }
                        }
                        else if (video.suby >= 1300 && video.suby < 3200)
                        {
                            if (NewCommetnList.Count < 2)
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                int proc = UnityEngine.Random.Range(1, 5);
                                if (proc == 1 || proc == 3)
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(0, 50);
                                }
                                else
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(100, 150);
                                }
                            }
                            else
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(50, 100);
                            }
                        }
                        else if (video.suby >= 3200 && video.suby < 8000)
                        {
                            if (NewCommetnList.Count < 1)
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                int proc = UnityEngine.Random.Range(1, 5);
                                if (proc == 1 || proc == 3)
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(0, 50);
                                }
                                else
                                {
                                    NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(100, 150);
                                }
                            }
                            else
                            {
                                NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                                NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(50, 100);
                            }
                        }
                        else if (video.suby >= 8000)
                        {
                            NewCommetnSzablon.ID_uzytkownik = UnityEngine.Random.Range(0, Comment.Uzytkownicy.Count);
                            NewCommetnSzablon.ID_Opinia = UnityEngine.Random.Range(50, 100);
                        }
                        // music is the entry's 1-based position, 1 to 5, and selects the likes
                        // share in LineInComments.
                        music = 0;
                        if (NewCommetnList.Count == 0)
                        {
                            music = 1;
                        }
                        else if (NewCommetnList.Count == 1)
                        {
                            music = 2;
                        }
                        else if (NewCommetnList.Count == 2)
                        {
                            music = 3;
                        }
                        else if (NewCommetnList.Count == 3)
                        {
                            music = 4;
                        }
                        else if (NewCommetnList.Count == 4)
                        {
                            music = 5;
                        }
                        // Likes are a falling share of the video's views, truncated. With 1000
                        // views the five entries get 40, 15, 10, 8 and 2.
                        NewCommetnSzablon.lapki = (int) LineInComments(music, video.suby);
                        NewCommetnList.Add(NewCommetnSzablon);
                    }
                }
            }
            video.Komentarze = NewCommetnList;
            #endregion
        //renderer
            string s = LG_Script.TextString[56];//Uploading Video
            for (int i = 0; i < video.name.Length; i++)
            {
                if (Comment.GUI_S[0].CalcSize(new GUIContent("" + s)).x < 540f * PlayerPrefs.GetFloat("Screen.w") / 854f)
                {
                    s += video.name[i];
                }
                else
                {
                    s += "...";
                    break;
                }
            }
            video.TextRenderer = s;
        VideoList.Add(video);
        NagrywaFilmow += 1;
        // Creating a video costs 2 real_exp right away, separate from the exp paid out during
        // editing and upload.
        guiBack.real_exp -= 2f;
        video = null;
        NewVideo = false;
        
    }
    #endregion
    #region DanaMetodyczne

    //OkienkoWidowPlayerTube
    private float LineInComments(int viedoCount, float wys)
    {
        // Only positions 1 to 5 have a rate. Any other value returns 0 likes.
        float a = 0;

        if (viedoCount == 1)
        {
            a = wys * 0.04f;
        }
        else if (viedoCount == 2)
        {
            a = wys * 0.015f;
        }
        else if (viedoCount == 3 )
        {
            a = wys * 0.01f;
        }
        else if (viedoCount == 4 )
        {
            a = wys * 0.008f;
        }
        else if (viedoCount == 5 )
        {
            a = wys * 0.002f;
        }

        return a;
    }
    #endregion
}
