using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sends form requests to the stats server. Replies come back through Error or through flags on an.
/// </summary>
public class AnalyticsBase : MonoBehaviour
{
    public Analytics an;
    public string Error;

    public void Update()
    {
    }

    public void DoLogin(string IdGame)
    {
        Debug.Log("Login to: " + IdGame);
        // Cleared so a caller waiting on Error sees only this request's reply.
        Error = string.Empty;
            //Create a new form
            WWWForm Data = new WWWForm();

            Data.AddField("IdGame", IdGame);
            //Create a new link
            WWW w1 = new WWW("http://stats-server.example/SerwerPeople/Analytics/login.php", Data);
            StartCoroutine(Login(w1, IdGame));
    }

    public void DoRegister(string IdGame)
    {
        // Register sets Error to the server text or to "Error: ...", so a network failure also
        // makes it non-empty.
        Error = string.Empty;
            //Create a new form
            WWWForm Data = new WWWForm();

            Data.AddField("IdGame", IdGame);
            //Create a new link
            WWW w1 = new WWW("http://stats-server.example/SerwerPeople/Analytics/register.php", Data);
            StartCoroutine(Register(w1, IdGame));
    }

    IEnumerator Register(WWW w, string IdGame) //ACtion do query
    {
        //Wait for the query to be completed
        yield return w;
        //Check for errors
        if (w.error == null)
        {
            Debug.Log(w.text);
            Error = w.text.ToString();
        }
        else
        {
            Debug.Log("Error: " + w.error.ToString());
            Error = "Error: " + w.error.ToString();
        }
    }
    IEnumerator Login(WWW w, string IdGame) //ACtion do query
    {
        //Wait for the query to be completed
        yield return w;
        //Check for errors
        if (w.error == null) // success
        {
            // Any other text resets LogowanieNow. Zalogowany stays false, so Analytics logs in
            // again next frame.
            if (w.text == "login-SUCCESS")
            {
                an.Zalogowany = true;
                // Statistics are sent once, after a successful login.
                an.SetToBase();
            }
            else
            {
                an.LogowanieNow = false;
            }
        }
        else //error
        {
            Debug.Log("Error: " + w.error.ToString());
            an.LogowanieNow = false;
        }
    }

    public void SetLevel(string IdGame, string Kategoria, string wartosc)
    {
        //Create a new form
        WWWForm Data = new WWWForm();
        Data.AddField("IdGame", IdGame);
        Data.AddField("kategoria", Kategoria);
        Data.AddField("wartoscZmiennej", wartosc);
        Debug.Log("Set to >      " + IdGame + "     < for '" + Kategoria + "' [" + wartosc + "]");
        //Create a new link
        WWW w1 = new WWW("http://stats-server.example/SerwerPeople/Analytics/SetToBase.php", Data);
        StartCoroutine(SLevel(w1));
    }
    IEnumerator SLevel(WWW w) //ACtion do query
    {
        //Wait for the query to be completed
        yield return w;
        //Check for errors
        if (w.error == null)
        {
            Debug.Log(w.text);
        }
        else
        {
            Debug.Log("Error: " + w.error.ToString());
        }
    }

    public void DoBralenix(string language, int version,  string IdGame)
    {
        WWWForm Data = new WWWForm();
        Data.AddField("language", language);
        Data.AddField("version", string.Empty + version);
        Data.AddField("texturelow", 0);
        Data.AddField("system", "andr");
        Data.AddField("id", IdGame);
        WWW w1 = new WWW("http://game-stats.example/statyTT/log.php", Data);
        StartCoroutine(Bralenix(w1));
    }
    IEnumerator Bralenix(WWW w) 
    {
        //Wait for the query to be completed
        yield return w;
        //Check for errors
        if (w.error == null)
        {
            Debug.Log(w.text);
            Debug.Log("Bralenix");
        }
        else
        {
            Debug.Log("Error: " + w.error.ToString());
        }
        // Runs whatever the outcome. Deactivating the object also stops coroutines still running
        // here.
        gameObject.SetActive(false);
    }
}
