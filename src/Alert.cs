/*
 * Runs a four-page pop-up window on a timer. Update counts TimeNewGame down and, at zero, sets
 * animWindowOn. That flag drives AnimWindowOn to slide GUIR[1] up to y 0, while Moveing pages
 * GUITra[0] sideways. Back, Next and MoveTo change InMenuId. CloseButton sets animWindowOff, so
 * AnimWindowOff slides the window back down and rearms the timer. Once animWindowOff is set,
 * AnimWindowOn is no longer called, so a close during the slide-in starts from whatever y the
 * window has reached.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Alert : MonoBehaviour
{
    public GameObject AdSnake;
    public Text ModeText;
    public List<RectTransform> GUIR;
    public List<RectTransform> GUITra;
    public List<Transform> GUIT;
    public bool animWindowOn;         //włączanie okna
    public bool animWindowOff;        //wyłączanie okna
    public float TransformX;          //szybkość przerzucania
    public float TransformToX;        //przerzuć do tej wartści
    public int InMenuId;              //w którym oknie aktualnie jesteśmy
    public float TimeNewGame;
    public int etap_AnimWindowOn;    //etap okna włączanie
    private float TransformY;       //szybkość wyskakiwania okna
    private float StaticTransformY;
    private int etap_AnimWindowOff; //etap okna wyłączanie

    void Start()
    {
        // Parks the window at its hidden y: minus half of GUIR[0]'s height, minus half of
        // GUIR[2]'s height, minus GUIR[2]'s y. Example: heights 800 and 600 with GUIR[2] at y 0
        // give -400 - 300 = -700; AnimWindowOff ends at the same value.
        GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, (GUIR[0].sizeDelta.y / -2) - ((GUIR[2].sizeDelta.y / 2) + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
        // The first pop-up comes 60 seconds after start; each close resets the delay to 1500
        // seconds.
        TimeNewGame = 60;
    }

    // Update is called once per frame
    void Update()
    {
        TimeNewGame -= 1 * Time.deltaTime;
        if (TimeNewGame <= 0 && animWindowOn == false)
            animWindowOn = true;
        if (animWindowOn == true && animWindowOff == false)
            AnimWindowOn();
        if (animWindowOn == true && animWindowOff == true)
            AnimWindowOff();
        Optimization();
        if (animWindowOn == true)
            Moveing();
    }

    void Optimization()
    {
        if (animWindowOn == true)
            GUIR[3].gameObject.SetActive(true);
        else
            GUIR[3].gameObject.SetActive(false);
        if (animWindowOn == false && AdSnake.active == false)
        {
            GUIT[0].gameObject.SetActive(true);

        }
        else
        {
            GUIT[0].gameObject.SetActive(false);
        }
    }

    public void Back()
    {
        if (InMenuId > 0 && animWindowOff == false)
        {
            InMenuId -= 1;
            MoveTo(InMenuId);
        }
    }
    public void Next()
    {
        if (InMenuId < 3 && animWindowOff == false)
        {
            InMenuId += 1;
            MoveTo(InMenuId);
        }
    }
    public void CloseButton()
    {
        // Has effect only while the window is open, because Update runs AnimWindowOff only when
        // animWindowOn is also true.
        animWindowOff = true;
    }
    void AnimWindowOn()
    {
        if (etap_AnimWindowOn == 0) 
        {
            TransformY = GUIR[1].localPosition.y; 
            InMenuId = 0; 
            MoveTo(InMenuId); 
            TransformToX = 0; 
            TransformX = 0; 
            etap_AnimWindowOn = 1; 
        }
        else if (etap_AnimWindowOn == 1) 
        {
            // Eases y toward 0 by 13.2 times its value per second. Example: y -700 and deltaTime
            // 0.02 give -700 + 184.8 = -515.2. A frame longer than about 0.076 s pushes y past 0
            // to a positive value, which still passes the check below and is snapped to 0.
            TransformY -= TransformY * 13.200001f * Time.deltaTime; 
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z);
            if (TransformY > -0.1f) 
            { 
                TransformY = 0; 
                GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z); 
                etap_AnimWindowOn = 2; 
            }
 
        }

    }
    void AnimWindowOff()
    {
        if (etap_AnimWindowOff == 0) 
        { 
            TransformY = GUIR[1].localPosition.y;
            StaticTransformY = TransformY; 
            etap_AnimWindowOff = 1;
        }
        else if (etap_AnimWindowOff == 1) 
        {
            // Speed grows with the distance already covered plus 0.5, so the drop starts slow and
            // accelerates. Example: from 0 with deltaTime 0.02, the first step is 0.5 × 24 × 0.02
            // = 0.24 and the next is (0.24 + 0.5) × 0.48 ≈ 0.355.
            TransformY -= ((StaticTransformY - TransformY) + 0.5f) * 24 * Time.deltaTime; 
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, TransformY, GUIR[1].localPosition.z); 
            if (TransformY <= (GUIR[0].sizeDelta.y / -2) - ((GUIR[2].sizeDelta.y / 2) + GUIR[2].localPosition.y)) 
            {
                etap_AnimWindowOff = 2; 
            }
            
        }
        else if (etap_AnimWindowOff == 2)
        { 
            // Snaps to the exact hidden y, since the last step overshoots it. It then rearms the
            // timer and clears both stage counters and both flags, so the next open starts again
            // at stage 0.
            GUIR[1].localPosition = new Vector3(GUIR[1].localPosition.x, (GUIR[0].sizeDelta.y / -2) - ((GUIR[2].sizeDelta.y / 2) + GUIR[2].localPosition.y), GUIR[1].localPosition.z);
            TimeNewGame = 1500; 
            etap_AnimWindowOff = 0;
            etap_AnimWindowOn = 0; 
            animWindowOff = false; 
            animWindowOn = false; 
        }
    }

    void Moveing()
    {
        //[1]Button Back, [2]Button Next
        ModeText.text = (InMenuId + 1) + "/4";
        if (InMenuId == 0)
        {
            // On the first page the Back button, GUITra[1], drops to y -500; on the last page the
            // Next button, GUITra[2], drops instead.
            GUITra[1].localPosition = new Vector3(-50, -500, 0);
            GUITra[2].localPosition = new Vector3(50, -165, 0);
        }
        else if (InMenuId >= 1 && InMenuId <= 2)
        {
            GUITra[1].localPosition = new Vector3(-50, -165, 0);
            GUITra[2].localPosition = new Vector3(50, -165, 0);
        }
        else if (InMenuId == 3)
        {
            GUITra[1].localPosition = new Vector3(-50, -165, 0);
            GUITra[2].localPosition = new Vector3(50, -500, 0);
        }
        // Closes 12 times the remaining gap per second and shifts GUITra[0] left by that amount.
        // Page 2 targets 460, so the content moves toward x -460.
        TransformX += (TransformToX - TransformX) * 12 * Time.deltaTime; GUITra[0].localPosition = new Vector3(TransformX * -1, GUITra[0].localPosition.y, GUITra[0].localPosition.z);
    }

    public void MoveTo(int IdMenu) //przemieszczanie do wybranego menu w okienku
    {
        InMenuId = IdMenu;
        // Each page is 230 units wide; IdMenu is not range-checked here, but Back and Next keep it
        // within 0 to 3.
        TransformToX = InMenuId * 230;
    }

    public void OpenURL(string URL)
    {
        Application.OpenURL(URL);
    }
}
