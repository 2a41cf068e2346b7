using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: what the build's scenes hold, in build order, then the player loop.
public static class Program
{
	static void Main(string[] args)
	{
		Scenes();
		if (args.Length > 0)
			Player.Load(args[0]);
		else
			Player.Load(0);
		Player.Run(System.Console.In);
	}

	public static void Scenes()
	{
		Player.AddScene("start", Start0);
		Player.AddScene("Intro", Intro);
		Player.AddScene("Menu", Menu);
		Player.AddScene("Gra", Gra);
		Player.AddScene("Examples", Examples);
	}

	static void Start0()
	{
		new GameObject("ImmersiveModeEnabler").AddComponent<ImmersiveModeEnabler>();
	}

	// The language picker; it and skala work out the 854x480 area and store it for the later scenes.
	static void Intro()
	{
		LanguagesObject();
		GameObject o = new GameObject("Intro");
		SelectLanguages wybor = o.AddComponent<SelectLanguages>();
		Placeholders(wybor, 10);
		wybor.scale = true;
		wybor.guir = new Rect(0, 0, 854, 480);
		Skala(o.AddComponent<skala>());
	}

	static void Menu()
	{
		LanguagesObject();
		GameObject o = new GameObject("Menu");
		Menu menu = o.AddComponent<Menu>();
		Register reg = new GameObject("Register").AddComponent<Register>();
		OknoKomMenu okno = new GameObject("OknoKomMenu").AddComponent<OknoKomMenu>();
		AnimationVideo video = o.AddComponent<AnimationVideo>();
		skala s = o.AddComponent<skala>();
		skalaMenu sm = o.AddComponent<skalaMenu>();
		Skala(s);
		Skala(sm);

		Placeholders(menu, 31);
		menu.animvid = video;
		menu.reg = reg;
		menu.oknoKomunikatu = okno;
		menu.Skala = s;
		menu.wersja = "1.2.11";
		menu.IdWersja = "1";
		menu.IdWersjaSave = "1";
		// The main buttons and the title fade in after the start button (Animation_Menu sets MenuOn
		// only while GUI_C[0] rises).
		Alpha(menu.GUI_C, 0, 8, 9);
		// With a save the load button takes its on-state look (Menu.Start swaps the backgrounds).
		menu.GUI_S[5].normal.background = Tex("Menu.GUI_S[5].normal");
		menu.GUI_S[5].onNormal.background = Tex("Menu.GUI_S[5].onNormal");

		Placeholders(reg, 34);
		reg.menu = menu;
		reg.pomniejszPrzycisk = 1;

		// The notice window rests below the screen (Speed = GUI_RS[0].y) and slides up from there.
		Placeholders(okno, 11);
		okno.menu = menu;
		okno.GUI_R[0] = new Rect(0, 480, 0, 0);
		Alpha(okno.GUI_C, 6);

		video.Anim = menu;
		video.register = reg;
		video.Tekst_1 = Enumerable.Repeat("", 7).ToList();
		video.Tekst_2 = Enumerable.Repeat("", 7).ToList();

		o.AddComponent<Animation_Menu>().Anim = menu;
		for (int i = 1; i <= 4; i++)
		{
			AnimationButton1 b = o.AddComponent<AnimationButton1>();
			b.Anim = menu;
			b.przycisk = i;
		}
		AnimationNewGame nowa = o.AddComponent<AnimationNewGame>();
		nowa.Anim = menu; nowa.scale = sm;
		AnimExitMenu wyjscie = o.AddComponent<AnimExitMenu>();
		wyjscie.Anim = menu; wyjscie.scale = sm;
		o.AddComponent<AnimLoad>().Anim = menu;
		AnimMenuInput info = o.AddComponent<AnimMenuInput>();
		info.Anim = menu; info.scale = sm;
		AnimToLanguages jezyki = o.AddComponent<AnimToLanguages>();
		jezyki.Anim = menu; jezyki.scale = sm;
		AnimToMenu powrot = o.AddComponent<AnimToMenu>();
		powrot.Anim = menu; powrot.scale = sm; powrot.ami = info;
		powrot.przesun = 1;

		GameObject a = new GameObject("Analytics");
		Analytics an = a.AddComponent<Analytics>();
		AnalyticsBase baza = a.AddComponent<AnalyticsBase>();
		an.BazaDanych = baza;
		baza.an = an;
		an.Litery_male = "abcdefghijklmnopqrstuvwxyz".Select(c => c.ToString()).ToList();
		an.Litery_duze = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Select(c => c.ToString()).ToList();
		an.Znaki_Specjalne = "!@#$%&*".Select(c => c.ToString()).ToList();
	}

	// The "Languages" object: the four text tables, each with the same placeholder file in every
	// language's slot.
	static void LanguagesObject()
	{
		GameObject o = new GameObject("Languages");
		o.AddComponent<Languages>().LanguagesFile = Pliki("Languages");
		o.AddComponent<LanguagesTitle>().LanguagesFile = Pliki("LanguagesTitle");
		LanguagesKariera kariera = o.AddComponent<LanguagesKariera>();
		kariera.LanguagesFile = Pliki("LanguagesKariera");
		kariera.LanguagesFileKariera = Pliki("TextKariera");
		o.AddComponent<LanguagesComments>().LanguagesFile = Pliki("LanguagesComments");
	}

	// The office: GUIBack draws it and every panel; the panels start closed (alphas 0) and open through the top bar.
	static void Gra()
	{
		LanguagesObject();
		Func<string, GameObject> go = n => new GameObject(n);
		GUIBack back = go("GUIBack").AddComponent<GUIBack>();
		GUIUpBelka belka = go("GUIUpBelka").AddComponent<GUIUpBelka>();
		AnimDrzewko drzewko = go("AnimDrzewko").AddComponent<AnimDrzewko>();
		GUIGra gra = go("GUIGra").AddComponent<GUIGra>();
		OknoKomunikatu okno = go("OknoKomunikatu").AddComponent<OknoKomunikatu>();
		TubeStim tube = go("TubeStim").AddComponent<TubeStim>();
		GUIVideo video = go("GUIVideo").AddComponent<GUIVideo>();
		Comments komentarze = go("Comments").AddComponent<Comments>();
		GUIFilm film = go("GUIFilm").AddComponent<GUIFilm>();
		Vlogi vlogi = go("Vlogi").AddComponent<Vlogi>();
		Tagi tagi = go("Tagi").AddComponent<Tagi>();
		Sport sport = go("Sport").AddComponent<Sport>();
		GUIKariera kariera = go("GUIKariera").AddComponent<GUIKariera>();
		ElemetyMask maska = go("ElemetyMask").AddComponent<ElemetyMask>();
		LockElement lockElement = go("LockElement").AddComponent<LockElement>();
		Odpoczynek odpoczynek = go("Odpoczynek").AddComponent<Odpoczynek>();
		Miasto miasto = go("Miasto").AddComponent<Miasto>();
		Sklep sklep = go("Sklep").AddComponent<Sklep>();
		BractwoW bractwo = go("BractwoW").AddComponent<BractwoW>();
		Powiadomienia powiadomienia = go("Powiadomienia").AddComponent<Powiadomienia>();
		LoadGame load = go("LoadGame").AddComponent<LoadGame>(); // starts before CentrumPowiadomien, which takes the loaded rows in its Start
		CentrumPowiadomien centrum = go("CentrumPowiadomien").AddComponent<CentrumPowiadomien>();
		CP_NewList cpNew = go("CP_NewList").AddComponent<CP_NewList>();

		Placeholders(back, 16);
		back.guiFilm = film; back.guiVideo = video; back.guiUpBelka = belka; back.guiGra = gra; back.tubeStim = tube;
		back.guiKariera = kariera; back.odpoczynek = odpoczynek; back.miasto = miasto; back.sklep = sklep; back.bractwoW = bractwo;
		back.comments = komentarze; back.powiadomienia = powiadomienia; back.centrumPowiadomien = centrum;
		back.max_exp = 8;
		Alpha(back.GUI_C, 0, 7);
		back.GUI_S[13].normal.textColor = new Color(0, 0, 0, 0);

		// A new profile shows only Career on the top bar (GUIKariera's exit sets the same when no skill is owned).
		Placeholders(belka, 15);
		belka.guiBack = back; belka.miasto = miasto; belka.odpoczynek = odpoczynek; belka.guiVideo = video; belka.centrumPowiadomien = centrum; belka.Anim = drzewko;
		belka.przesun = 370;
		belka.karieraH = 1; belka.VlogiH = -2; belka.GryH = -2;
		Alpha(belka.GUI_C, 0, 9, 10);

		drzewko.script = belka; drzewko.scriptG = back; drzewko.scriptK = kariera; drzewko.guiVideo = video; drzewko.guiFilm = film; drzewko.guiGra = gra;
		drzewko.przesunPrzycisk = 1;

		Placeholders(gra, 12);
		gra.TubeSteam = tube; gra.oknoKomunikatu = okno; gra.guiBack = back; gra.guiVideo = video; gra.guiMask = maska;
		gra.Slot_1_On = true;
		gra.przesun1 = gra.przesun2 = gra.przesun3 = 1;
		Zgas(gra);

		Placeholders(okno, 11);
		okno.guiGra = gra;
		okno.GUI_R[0] = new Rect(0, 480, 0, 0);
		Alpha(okno.GUI_C, 6);

		// The catalogue: seven categories, 9+13+6+7+8+4+3 games, so the rows OdblokowanieKategorii unlocks (10-56) are games of categories 2-7.
		Placeholders(tube, 23);
		tube.guiUpBelka = belka; tube.GUIMask = maska; tube.guiGra = gra; tube.guiVideo = video; tube.odpoczynek = odpoczynek; tube.guiBack = back; tube.guiAnimDrzewko = drzewko;
		string[] kategorie = { "Proste gry", "Gry jednoosobowe", "Gry wieloosobowe", "Gry internetowe", "Gry co-op", "Gry od fanów", "Prapremiery gier" };
		int[] ile = { 9, 13, 6, 7, 8, 4, 3 };
		for (int k = 0; k < kategorie.Length; k++)
			tube.TubeStimData.Add(new TubeStimKategorie { NazwaKategorii = kategorie[k], Gry = Enumerable.Range(0, ile[k]).Select(g =>
				new GameInList { NazwaGry = "Gra " + (k + 1) + "." + (g + 1), cena = 10 * (g + 1), Dostep = k == 0, MaxNagranoRazy = 5 }).ToList() });
		tube.recordSlotInterest = new List<float> { 100, 100, 100 };
		tube.przesun2 = 1;
		tube.przesunTubeSteam = 219;
		tube.Public = 12;
		Style(tube.GUI_S[10], "TubeStim.GUI_S[10]");
		for (int i = 16; i <= 18; i++) Style(tube.GUI_S[i], "TubeStim.GUI_S[" + i + "]");
		Zgas(tube);

		Placeholders(video, 14);
		video.guiBack = back; video.odpoczynek = odpoczynek; video.powiadomienie = powiadomienia; video.centrumPowiadomien = centrum; video.cp_NewList = cpNew; video.Comment = komentarze;
		video.VideoIconColor = new List<Color> { Color.white };

		Placeholders(komentarze, 11);
		komentarze.Uzytkownicy = Enumerable.Range(0, 20).Select(i => "Uzytkownik " + i).ToList();
		Zgas(komentarze);
		// The comments group rests below the screen and slides up by 429 (AnimOn ends its opening there).
		komentarze.GUI_R[6] = new Rect(0, 480, 0, 0);

		Placeholders(film, 19);
		film.vlogi = vlogi; film.tagi = tagi; film.sport = sport; film.Bractwo = bractwo; film.guiBack = back; film.guiUpBelka = belka;
		film.guiAnimDrzewko = drzewko; film.guiVideo = video; film.tubeStim = tube;
		film.recordVlogInterest = Enumerable.Repeat(100f, 6).ToList();
		film.recordFilm_NumberRecorded = Enumerable.Repeat(0, 6).ToList();
		film.Public = 12;
		// The tab marker rests at x 15 and moves a tab width (206) per tab: Anim turns that into the page strip's shift (854 / -206).
		// Back (rect 10) takes the bottom-left corner, where the pointer rests and the pages look for the mouse-up that cancels
		// (sizes that scale without rounding, so its edge stays on the corner).
		film.GUI_R[1] = new Rect(15, 0, 206, 0);
		film.GUI_R[5] = new Rect(15, 0, 0, 0);
		film.GUI_R[10] = new Rect(0, 384, 61, 96);
		// A swipe starts in the pages' area under the tabs (rect 6), above the back button's row.
		film.GUI_R[6] = new Rect(0, 60, 854, 324);
		Zgas(film);

		// Word lists: only their lengths come from the scene (the texts come from LanguagesTitle: 40 adjectives, 40 nouns, 70 tags, 54 topics, 1 verb).
		Placeholders(vlogi, 20);
		vlogi.guiFilm = film; vlogi.guiBack = back; vlogi.guiUpBelka = belka; vlogi.guiAnimDrzewko = drzewko; vlogi.guiVideo = video;
		vlogi.Vlog_Przymiotnik = Enumerable.Repeat("", 40).ToList();
		vlogi.Vlog_Rzeczownik = Enumerable.Repeat("", 40).ToList();
		vlogi.przesunEnd = 1;
		// Confirm (rect 12) has a width: it slides its own width away before the exit starts.
		vlogi.GUI_R[12] = new Rect(0, 0, 60, 0);
		Zgas(vlogi);

		Placeholders(tagi, 20);
		tagi.guiBack = back; tagi.guiUpBelka = belka; tagi.guiAnimDrzewko = drzewko; tagi.guiVideo = video; tagi.guiFilm = film; tagi.CP_NewList = cpNew; tagi.powiadomienia = powiadomienia;
		tagi.Tag_NagrajTag = Enumerable.Repeat("", 70).ToList();
		tagi.przesunEnd = 1;
		Zgas(tagi);

		Placeholders(sport, 22);
		sport.guiBack = back; sport.guiUpBelka = belka; sport.guiAnimDrzewko = drzewko; sport.guiVideo = video; sport.guiFilm = film;
		sport.Kulinarne_Nazwy = Enumerable.Repeat("", 54).ToList();
		sport.Kulinarne_Nazwy_Czynnosci = new List<string> { "" };
		sport.przesunEnd = 1;
		Zgas(sport);

		Placeholders(kariera, 14);
		kariera.MaskGUI = maska; kariera.lockElement = lockElement; kariera.guiBack = back; kariera.guiUpBelka = belka; kariera.guiAnimDrzewko = drzewko; kariera.guiVideo = video;
		Zgas(kariera);
		// The list the player drags (GUI_R[0]); a new profile's points buy the first film and game skills and one more.
		kariera.GUI_R[0] = new Rect(20, 60, 480, 400);
		kariera.PunktyExpa = 4;

		// Skill tree: 10 film, 5 other, 11 game skills, the first of a group 1 point, the others 2; those with a requirement
		// start locked (as LockElement computes).
		Placeholders(maska, 3);
		maska.guiKariera = kariera;
		Func<string, int, List<SzablonIndexExp>> drzewo = (nazwa, n) => Enumerable.Range(0, n).Select(i => new SzablonIndexExp {
			IndexGUIStyle = new GUIStyle { name = "ElemetyMask." + nazwa + "[" + i + "]" }, IndexColor = new Color(1, 1, 1, 0.5f),
			Lock = i > 0 || nazwa == "IndexExp_Inne", WymaganePunkty = i == 0 ? 1 : 2 }).ToList();
		maska.IndexExp_Filmy = drzewo("IndexExp_Filmy", 10);
		maska.IndexExp_Inne = drzewo("IndexExp_Inne", 5);
		maska.IndexExp_Gry = drzewo("IndexExp_Gry", 11);
		Style(maska.GUI_S[2], "ElemetyMask.GUI_S[2]");
		Zgas(maska);
		lockElement.em = maska; lockElement.update = true; // locks computed once at start, from the skills LoadGame restores

		Placeholders(odpoczynek, 18);
		odpoczynek.guiBack = back; odpoczynek.guiKariera = kariera; odpoczynek.guiUpBelka = belka; odpoczynek.guiVideo = video; odpoczynek.guiFilm = film;
		odpoczynek.centrumPowiadomien = centrum; odpoczynek.elemetyMask = maska; odpoczynek.TubeSteam = tube; odpoczynek.bractwoW = bractwo;
		odpoczynek.NapisDown = Enumerable.Repeat("", 23).ToList();
		odpoczynek.popSaldo = 100; // the day's opening balance: a new profile's coins (Register's DeleteSave); LoadGame sets a saved one
		Zgas(odpoczynek);

		Placeholders(miasto, 7);
		miasto.guiBack = back; miasto.bractwoW = bractwo; miasto.sklep = sklep;
		miasto.AnimacjaTextu = new List<Vector2> { new Vector2(0, 0) };
		miasto.IDWybor = "0";

		Placeholders(sklep, 4);
		sklep.guiBack = back; sklep.guiMask = maska; sklep.guiUpBelka = belka; sklep.miasto = miasto;
		Zgas(sklep);

		// The guild: its hidden positions and animation seeds as the inspector holds them (BractwoW's notes).
		Placeholders(bractwo, 27);
		bractwo.guiBack = back; bractwo.guiMask = maska; bractwo.guiUpBelka = belka; bractwo.miasto = miasto; bractwo.odpoczynek = odpoczynek;
		bractwo.powiadomienia = powiadomienia; bractwo.guiVideo = video; bractwo.guiGra = gra;
		bractwo.Potki = Enumerable.Range(0, 3).Select(i => new PotionII { name = new List<string> { "", "" },
			texture = new List<Texture2D> { Tex("Potka " + i + ".0"), Tex("Potka " + i + ".1") } }).ToList();
		bractwo.PotionTexture = Enumerable.Range(1, 9).Select(i => Tex("Potion " + i)).ToList();
		foreach (int i in new[] { 0, 4, 21 }) Style(bractwo.GUI_S[i], "BractwoW.GUI_S[" + i + "]");
		bractwo.GUI_R[12] = new Rect(-100, 0, 0, 0);
		bractwo.GUI_R[17] = new Rect(-100, 0, 0, 0);
		bractwo.GUI_R[13] = new Rect(850, 0, 0, 0);
		bractwo.GUI_R[5] = new Rect(0, 435, 0, 0);
		bractwo.GUI_R[23] = new Rect(830, 0, 0, 0);
		bractwo.przesunY = 390; bractwo.przesunBrother = 85; bractwo.przesunPrzesunieciaPotionY = 1;
		bractwo.timePrzesunieciaPotion = 0.25f; bractwo.timeBlue = 2;
		Zgas(bractwo);

		// Toasts: entry 0 is the message-centre sender, 1.. the viewers.
		Placeholders(powiadomienia, 11);
		powiadomienia.downB = back; powiadomienia.cp_NewList = cpNew; powiadomienia.cp = centrum;
		powiadomienia.Baza_youtuberow = Enumerable.Range(0, 6).Select(i => new BazaYoutuberow { nazwa = "YouTuber " + i, ikona = Tex("YouTuber " + i) }).ToList();
		powiadomienia.time = 1.8f; powiadomienia.przesunY = 2;

		// The message centre's uGUI: "center", the list "For" with its rows' container and the inactive row template.
		GameObject center = go("center");
		GameObject lista = go("For");
		GameObject rzedy = go("Pola");
		rzedy.transform.parent = lista.transform;
		GameObject wzor = go("Pole");
		wzor.tag = "Pole";
		wzor.transform.parent = rzedy.transform;
		wzor.AddComponent<Image>();
		Child(wzor, "Avatar").AddComponent<Image>();
		Child(wzor, "TextCzynnosc").AddComponent<Text>();
		GameObject text1 = Child(wzor, "Text1");
		text1.AddComponent<Text>();
		Child(text1, "Text2").AddComponent<Text>();
		Child(wzor, "Button").AddComponent<Button>();
		wzor.SetActive(false);
		GameObject eventSystem = go("EventSystem");

		Placeholders(centrum, 13);
		centrum.guiBack = back; centrum.guiUpBelka = belka; centrum.guiVideo = video;
		centrum.ScrollPosition = rzedy.transform; centrum.EventSystem = eventSystem.transform;
		// A row's button opens the message it is named after: its OnClick passes the button itself.
		GameObject przycisk = wzor.transform.Find("Button").gameObject;
		przycisk.GetComponent<Button>().onClick.AddListener(centrum.ButtonList, przycisk);
		// The message icon's badge looks unread (onHover) or read (onNormal).
		Style(belka.GUI_S[9], "GUIUpBelka.GUI_S[9]");

		cpNew.loadGame = load; cpNew.centrumPowiadomien = centrum; cpNew.powiadomienia = powiadomienia;
		cpNew.LanguagesFile = Pliki("Listy"); cpNew.GO = wzor; cpNew.Powiadomienia = rzedy.transform;

		load.guiBack = back; load.guiKariera = kariera; load.guiUpBelka = belka; load.guiVideo = video; load.centrumPowiadomien = centrum;
		load.odpoczynek = odpoczynek; load.elemetyMask = maska; load.cp_NewList = cpNew; load.TubeSteam = tube; load.guiFilm = film; load.bractwoW = bractwo;
		load.Avatars = Enumerable.Range(1, 9).Select(i => Tex("Avatar " + i)).ToArray();
		load.AvatarsWiadomosc = powiadomienia.Baza_youtuberow.Select(y => y.ikona).Append(Tex("Listy")).ToList(); // the viewers' pictures, then the letters'
		load.GO = wzor; load.Powiadomienia = rzedy.transform;

		Overlay();
	}

	// The uGUI overlay: Alert's four-page window, DeleteDame's switch, AdSnake's promotion and ScaleUI on the canvas.
	static void Overlay()
	{
		GameObject canvas = new GameObject("Canvas");
		ScaleUI skala = canvas.AddComponent<ScaleUI>();
		skala.UIRect = (RectTransform)canvas.transform;
		skala.UIRect.sizeDelta = new Vector2(854, 480);
		Skala(skala);

		GameObject okno = Child(canvas, "AlertWindow");
		Alert alert = okno.AddComponent<Alert>();
		alert.GUIR = new[] { canvas, okno, Child(okno, "AlertTop"), Child(canvas, "AlertShade") }.Select(o => (RectTransform)o.transform).ToList();
		alert.GUITra = new[] { Child(okno, "AlertPages"), Child(okno, "AlertBack"), Child(okno, "AlertNext") }.Select(o => (RectTransform)o.transform).ToList();
		alert.GUIT = new List<Transform> { Child(canvas, "AlertIcon").transform };
		alert.ModeText = Child(okno, "AlertPage").AddComponent<Text>();
		Klik(alert.GUITra[1].gameObject, alert.Back);
		Klik(alert.GUITra[2].gameObject, alert.Next);
		Klik(Child(okno, "AlertClose"), alert.CloseButton);
		Klik(Child(okno, "AlertLink"), () => alert.OpenURL("http://pixel.example/tt/en"));

		GameObject reklama = Child(canvas, "AdSnake");
		AdSnake snake = reklama.AddComponent<AdSnake>();
		snake.MobileMoviePlayer = reklama.AddComponent<MobileMoviePlayer>();
		snake.adsUI = Child(reklama, "AdsUI");
		snake.T1 = Child(snake.adsUI, "AdsText1").AddComponent<Text>();
		snake.T2 = Child(snake.adsUI, "AdsText2").AddComponent<Text>();
		Klik(Child(snake.adsUI, "AdsInstall"), () => snake.OpenURL("http://pixel.example/snake"));
		GameObject zamknij = Child(snake.adsUI, "AdsClose");
		Klik(zamknij, () => snake.adsUI.SetActive(false));
		snake.adsUI.SetActive(false);
		alert.AdSnake = snake.adsUI;

		DeleteDame usun = canvas.AddComponent<DeleteDame>();
		usun.alert = alert;
		usun.Alert = okno.transform;
		usun.Delete1 = Child(canvas, "Delete1").transform;
		usun.LinkServer = new List<string> { "http://stats-server.example/DeleteDame/test.php", "http://stats-server.example/DeleteDame/test.php", "http://stats-server.example/DeleteDame/test.php" };
		usun.LinkNow = usun.LinkServer[0]; // the inspector's address, which DeleteDame.Start keeps before 10 o'clock
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent.transform;
		return o;
	}

	static void Klik(GameObject o, UnityEngine.Events.UnityAction handler)
	{
		o.AddComponent<Button>().onClick.AddListener(handler);
	}

	static Texture2D Tex(string name)
	{
		Texture2D t = new Texture2D(64, 64);
		t.name = name;
		return t;
	}

	// A style whose states hold distinct textures, where the code tells states apart by texture.
	static void Style(GUIStyle s, string name)
	{
		s.focused.background = Tex(name + ".focused");
		s.onNormal.background = Tex(name + ".onNormal");
		s.onHover.background = Tex(name + ".onHover");
		s.onActive.background = Tex(name + ".onActive");
		s.onFocused.background = Tex(name + ".onFocused");
	}

	// A data file from src/Data as a text asset, the same one in each of the six languages' slots.
	static List<TextAsset> Pliki(string nazwa)
	{
		TextAsset plik = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", nazwa + ".txt")));
		plik.name = nazwa;
		return Enumerable.Repeat(plik, 6).ToList();
	}

	// A scaler of the 854x480 design area (skala, skalaMenu, ScaleUI): the whole screen, drawn white.
	static void Skala(MonoBehaviour c)
	{
		Placeholders(c, 0);
		c.GetType().GetField("guir").SetValue(c, new Rect(0, 0, 854, 480));
		c.GetType().GetField("color").SetValue(c, Color.white);
	}

	static void Alpha(List<Color> c, params int[] i)
	{
		foreach (int n in i) c[n] = new Color(c[n].r, c[n].g, c[n].b, 0);
	}

	// A panel that opens by fading in: its colours and texts start transparent.
	static void Zgas(MonoBehaviour c)
	{
		List<Color> kolory = (List<Color>)c.GetType().GetField("GUI_C").GetValue(c);
		Alpha(kolory, Enumerable.Range(0, kolory.Count).ToArray());
		foreach (GUIStyle s in (List<GUIStyle>)c.GetType().GetField("GUI_S").GetValue(c)) s.normal.textColor = new Color(0, 0, 0, 0);
	}

	// The classes no scene of the game names: the chart prototypes, the frame counter and GeyData.
	static void Examples()
	{
		// Wykres charts PunktyWykresu; GUI_R[1] is its plot (y = height, width = 7 steps).
		Wykres wykres = new GameObject("Wykres").AddComponent<Wykres>();
		Placeholders(wykres, 5);
		wykres.GUI_R[1] = new Rect(0, 200, 350, 0);
		foreach (int suby in new[] { 100, 150, 130, 200, 260 })
			wykres.PunktyWykresu.Add(new DataWykres { Suby = suby });
		wykres.refresh = true;

		// GUIWykres charts Wartosc in GUI_R[0] (300 high: its scale is worked out in hundredths of 300) through
		// the game's LineRenderer, whose GUI_R[1] is the marker's size.
		GameObject chart = new GameObject("GUIWykres");
		GUIWykres guiWykres = chart.AddComponent<GUIWykres>();
		Placeholders(guiWykres, 1);
		guiWykres.GUI_R[0] = new Rect(420, 150, 400, 300);
		guiWykres.Wartosc.AddRange(new[] { 40, 55, 48, 70, 90, 85, 100 });
		guiWykres.refresh = true;
		guiWykres.lineRenderer = chart.AddComponent<LineRenderer>();
		Placeholders(guiWykres.lineRenderer, 2);
		guiWykres.lineRenderer.GUI_R[1] = new Rect(0, 0, 6, 6);

		// ExampleClass draws the rises in Wykres[i].Position.y as steps up from the foot of windowRect, which is
		// high enough for them.
		ExampleClass example = new GameObject("ExampleClass").AddComponent<ExampleClass>();
		Placeholders(example, 0);
		example.windowRect = new Rect(20, 220, 300, 250);
		foreach (int wysokosc in new[] { 20, 35, 25, 50 })
			example.Wykres.Add(new Wykres2 { Position = new Vector3(0, wysokosc, 0) });

		FramesPerSecond fps = new GameObject("FramesPerSecond").AddComponent<FramesPerSecond>();
		Placeholders(fps, 0);
		fps.color = new Color32(255, 255, 255, 255);

		new GameObject("GeyData").AddComponent<GeyData>();
	}

	// Layout placeholders: n zero rects in GUI_R, n styles named "<Class>.GUI_S[i]" in GUI_S, n opaque white colours in
	// GUI_C, and every single GUIStyle field named "<Class>.<field>".
	static void Placeholders(MonoBehaviour c, int n)
	{
		string type = c.GetType().Name;
		foreach (System.Reflection.FieldInfo f in c.GetType().GetFields())
		{
			if (f.FieldType == typeof(GUIStyle))
				((GUIStyle)f.GetValue(c)).name = type + "." + f.Name;
			for (int i = 0; i < n; i++)
				if (f.Name == "GUI_R") ((List<Rect>)f.GetValue(c)).Add(new Rect());
				else if (f.Name == "GUI_S") ((List<GUIStyle>)f.GetValue(c)).Add(new GUIStyle { name = type + ".GUI_S[" + i + "]" });
				else if (f.Name == "GUI_C") ((List<Color>)f.GetValue(c)).Add(Color.white);
		}
	}
}
