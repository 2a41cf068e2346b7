/*
 * Asks a server at most once per day of year whether to block the game, and caches the answer in
 * PlayerPrefs. A reply of 1 disables the Alert component, hides Delete1 and shows the Alert
 * transform, stored as Block 2. Any other successful reply shows Delete1 and hides Alert, stored
 * as Block 1. Before the stored NextTest day, Start reapplies Block instead of asking.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class DeleteDame : MonoBehaviour
{
    public Alert alert;
    public Transform Delete1;
    public Transform Alert;
    public List<string> LinkServer;
    public string LinkNow;
    public string ReturnFuction;
    public bool start;
    public int etap;

    void Start()
    {
        if (DateTime.Now.Hour >= 0 && DateTime.Now.Hour >= 10)
        {
            LinkNow = LinkServer[0];
        }
        else if (DateTime.Now.Hour > 10 && DateTime.Now.Hour >= 18)
        {
            LinkNow = LinkServer[1];
        }
        else if (DateTime.Now.Hour > 18 && DateTime.Now.Hour >= 25)
        {
            LinkNow = LinkServer[2];
        }
        // NextTest reads 0 when never saved, so the first run always asks.
        if (DateTime.Now.DayOfYear >= PlayerPrefs.GetInt("NextTest"))
        {
            start = true;
        }
        else
        {
            if (PlayerPrefs.GetInt("Block") == 2)
            {
                alert.enabled = false;
                Delete1.gameObject.SetActive(false);
                Alert.gameObject.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Block") == 1)
            {
                Delete1.gameObject.SetActive(true);
                Alert.gameObject.SetActive(false);
            }
        }
    }

    void Update()
    {
        if (start == true)
        {
            if (etap == 0)
            {
                // Setting etap to 1 keeps the request from starting twice; start clears once
                // ReturnFuction holds a reply.
                StartCoroutine(PostRegister());
                etap = 1;
            }
            else if (etap == 1 && ReturnFuction != string.Empty)
            {
                start = false;
            }
        }
        else
        {
            // From then on the result is reapplied and saved every frame. An ERROR reply saves
            // nothing, so the next launch asks again.
            if (ReturnFuction != string.Empty && ReturnFuction != "ERROR")
            {
                if (ReturnFuction == "1")
                {
                    alert.enabled = false;
                    Delete1.gameObject.SetActive(false);
                    Alert.gameObject.SetActive(true);
                    PlayerPrefs.SetInt("NextTest", DateTime.Now.DayOfYear + 1);
                    PlayerPrefs.SetInt("Block", 2);
                }
                else
                {
                    Delete1.gameObject.SetActive(true);
                    Alert.gameObject.SetActive(false);
                    PlayerPrefs.SetInt("NextTest", DateTime.Now.DayOfYear + 1);
                    PlayerPrefs.SetInt("Block", 1);
                }
            }
        }
    }

    IEnumerator PostRegister()
    {
        //Create a new form
        WWWForm Data = new WWWForm();
        Data.AddField("test", "1");
        WWW OpenUrl = new WWW(LinkNow, Data);
        yield return OpenUrl;
        if (OpenUrl.error == null)
        {
            // The response text, or ERROR on failure, is the only signal Update reads.
            ReturnFuction = OpenUrl.text;
        }
        else
        {
            ReturnFuction = "ERROR";
        }
    }
}
