/*
 * Keeps a persistent game ID in a main file and a backup file under persistentDataPath, restoring
 * whichever copy is missing from the other each frame. When both are missing, CreateIdGame
 * generates a random key through GenerateKey and Losuj and registers it through BazaDanych. It
 * writes the main file once the reply text in BazaDanych.Error reports the ID created. An existing
 * main file triggers Logowanie, whose successful login reply sets Zalogowany and calls SetToBase.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;


public class Analytics : MonoBehaviour
{
    public List<string> Litery_male;
    public List<string> Litery_duze;
    public List<string> Znaki_Specjalne;
    public AnalyticsBase BazaDanych;
    public string lokalizacjaPlikuGlownego;
    public string lokalizacjaFolderuGlownego;
    public string lokalizacjaPlikuZapasowego;
    public string lokalizacjaFolderuZapasowego;
    public bool Generate;
    public string KeyGenerate;
    public int etapCreateIdGame;
    public bool CreateID;
    public bool Zalogowany;
    public bool LogowanieNow;
    private string languages;
    public string IdGame;
    private static readonly RandomNumberGenerator generatorLosowy = RandomNumberGenerator.Create();
    void Start()
    {
        if (Application.platform == 	RuntimePlatform.Android) // Android
        {
            lokalizacjaPlikuGlownego = Application.persistentDataPath + "/IdGame.txt";
            lokalizacjaPlikuZapasowego = Application.persistentDataPath + "/System/data/TT/IdTT.txt";
            lokalizacjaFolderuGlownego = Application.persistentDataPath;
            lokalizacjaFolderuZapasowego = Application.persistentDataPath + "/System/data/TT";
        }
        else if (Application.platform == RuntimePlatform.WP8Player) // Windows Phone
        {
            lokalizacjaPlikuGlownego = Application.persistentDataPath + "/IdGame.txt";
            lokalizacjaPlikuZapasowego = Application.persistentDataPath + "/System/data/TT/IdTT.txt";
            lokalizacjaFolderuGlownego = Application.persistentDataPath;
            lokalizacjaFolderuZapasowego = Application.persistentDataPath + "/System/data/TT";
        }
        else // Windows editor and the rest
        {
            lokalizacjaPlikuGlownego = Application.persistentDataPath + "/IdGame.txt";
            lokalizacjaPlikuZapasowego = Application.persistentDataPath + "/System/data/TT/IdTT.txt";
            lokalizacjaFolderuGlownego = Application.persistentDataPath;
            lokalizacjaFolderuZapasowego = Application.persistentDataPath + "/System/data/TT"; 
        }

        // The backup folder must exist before Update writes the backup file, since
        // File.WriteAllText does not create folders.
        if (!Directory.Exists(lokalizacjaFolderuGlownego)) //////////////////////////////////////////// sprawdza czy jest folder
        {
            Directory.CreateDirectory(lokalizacjaFolderuGlownego);
        }
        if (!Directory.Exists(lokalizacjaFolderuZapasowego)) //////////////////////////////////////////// sprawdza czy jest folder
        {
            Directory.CreateDirectory(lokalizacjaFolderuZapasowego);
        }
    }
    void Update()
    {
        // Zalogowany stops this after a successful login, and LogowanieNow inside Logowanie stops
        // repeat requests while one is pending.
        if (Zalogowany == false && File.Exists(lokalizacjaPlikuGlownego))
        {
            Logowanie();
        }
        if (Generate == true)
        {
            GenerateKey();
        }
        // A main file without a backup is copied to the backup. A backup without a main file is
        // copied back, and the next frame logs in with it. Only when both are missing does
        // CreateID start registration.
        if (File.Exists(lokalizacjaPlikuGlownego) == false) //czy jest IdGame
        {
            if (File.Exists(lokalizacjaPlikuZapasowego) == false) // czy jest zapasowy IdGame
            {
                if (CreateID == false)
                {
                    CreateID = true;
                }
            }
            else
            {
                StreamReader content = new StreamReader(lokalizacjaPlikuZapasowego);
                string szyldGry = content.ReadToEnd();  ////////////////////////////////// odczuytuje z zawartości z pliku szyldu
                content.Close();
                File.WriteAllText(lokalizacjaPlikuGlownego, szyldGry);
            }
        }
        else if (File.Exists(lokalizacjaPlikuZapasowego) == false) // czy jest zapasowy IdGame
        {
            StreamReader content2 = new StreamReader(lokalizacjaPlikuGlownego);
            string szyldGry2 = content2.ReadToEnd(); ////////////////////////////////// odczuytuje z zawartości pliku szyldu
            content2.Close();
            File.WriteAllText(lokalizacjaPlikuZapasowego, szyldGry2);
        }

        if (CreateID == true)
        {
            CreateIdGame();
        }
    }
    void CreateIdGame()
    {
        if (etapCreateIdGame == 0)
        {
            // Update checks Generate before it calls this method, so GenerateKey runs on the next
            // frame.
            Generate = true;
            etapCreateIdGame = 1;
        }
        else if (etapCreateIdGame == 1)
        {
            if (Generate == false)
            {
                // DoRegister clears Error to empty, so stage 2 treats an empty Error as still
                // waiting.
                BazaDanych.DoRegister(KeyGenerate);
                etapCreateIdGame = 2;
            }
        }
        else if (etapCreateIdGame == 2)
        {
            if (BazaDanych.Error == "A IdGame with this name already exists, please choose another one!")
            {
                // A taken ID sends the flow back to stage 0 for a fresh key.
                etapCreateIdGame = 0;
            }
            else if (BazaDanych.Error == "IdGame has been created!")
            {
                // On the next frame Update copies this file to the backup and Logowanie logs in
                // with it.
                File.WriteAllText(lokalizacjaPlikuGlownego, KeyGenerate);
                etapCreateIdGame = 3;
            }
            else if (BazaDanych.Error != string.Empty) // a network error or another answer
            {
                // Any other reply, network errors included, abandons the attempt. Both files are
                // still missing, so the next Update sets CreateID again and retries from stage 0.
                CreateID = false;
                BazaDanych.Error = string.Empty;
                KeyGenerate = string.Empty;
                Generate = false;
                etapCreateIdGame = 0;
            }
        }
        else if (etapCreateIdGame == 3)
        {
            etapCreateIdGame = 0;
            CreateID = false;
        }
    }
    public void SetToBase()
    {
        // A stored value of 0 selects pl and 1 selects en; any other value leaves languages
        // unchanged. IdWersja must hold an integer string, or Convert.ToInt32 throws.
        if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 0)
        {
            languages = "pl";
        }
        else if (PlayerPrefs.GetInt("LanguagesFile_##TT") == 1)
        {
            languages = "en";
        }
        BazaDanych.DoBralenix(languages, System.Convert.ToInt32(PlayerPrefs.GetString("IdWersja")), IdGame);
    }

    void Logowanie()
    {
        if (LogowanieNow == false)
        {
            StreamReader content = new StreamReader(lokalizacjaPlikuGlownego);
            // Only the first line is read; prefixing string.Empty turns the null from an empty
            // file into an empty ID.
            IdGame = string.Empty + content.ReadLine(); ////////////////////////////////// odczuytuje z zawartości z pliku szyldu
            content.Close();
            BazaDanych.DoLogin(IdGame);
            LogowanieNow = true;
        }
    }
    void GenerateKey() // tworzy IdGame
    {
        KeyGenerate = string.Empty;
        // Ten rounds each append one entry. Losuj(1, 5) yields 1 to 4 with equal chance, picking
        // Litery_male, Litery_duze, Znaki_Specjalne or a digit from 0 to 9. An empty list makes
        // Losuj return 0, and the index then throws.
        for (int alfa = 0; alfa < 10; alfa += 1)
        {
            int losowanie = Losuj(1, 5);
            if (losowanie == 1)
            {
                KeyGenerate += Litery_male[Losuj(0, Litery_male.Count)];
            }
            else if (losowanie == 2)
            {
                KeyGenerate += Litery_duze[Losuj(0, Litery_duze.Count)];
            }
            else if (losowanie == 3)
            {
                KeyGenerate += Znaki_Specjalne[Losuj(0, Znaki_Specjalne.Count)];
            }
            else if (losowanie == 4)
            {
                KeyGenerate += string.Empty + Losuj(0, 10);
            }
        }
        Generate = false;
    }
    private static int Losuj(int min, int max) // losuje liczbę z przedziału [min, max)
    {
        if (max <= min)
            return min;
        // Rejection sampling keeps results uniform: granica is the largest multiple of zakres not
        // above uint.MaxValue, and draws at or above it are repeated. Example: zakres 10 gives
        // 4294967295 % 10 = 5 and granica 4294967290, so each remainder from 0 to 9 comes from
        // exactly 429496729 values.
        uint zakres = (uint)(max - min);
        uint granica = uint.MaxValue - (uint.MaxValue % zakres);
        byte[] bajty = new byte[4];
        uint wartosc;
        do
        {
            generatorLosowy.GetBytes(bajty);
            wartosc = System.BitConverter.ToUInt32(bajty, 0);
        } while (wartosc >= granica);
        return min + (int)(wartosc % zakres);
    }
}
