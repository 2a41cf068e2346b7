using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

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
		skala s = o.AddComponent<skala>();
		s.guir = new Rect(0, 0, 854, 480);
		Placeholders(s, 0);
		s.color = Color.white;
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
		s.guir = sm.guir = new Rect(0, 0, 854, 480);
		Placeholders(s, 0);
		Placeholders(sm, 0);
		s.color = sm.color = Color.white;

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
		foreach (int i in new[] { 0, 8, 9 }) menu.GUI_C[i] = new Color(1, 1, 1, 0);
		// With a save the load button takes its on-state look (Menu.Start swaps the backgrounds).
		menu.GUI_S[5].normal.background = new Texture2D(1, 1) { name = "Menu.GUI_S[5].normal" };
		menu.GUI_S[5].onNormal.background = new Texture2D(1, 1) { name = "Menu.GUI_S[5].onNormal" };

		Placeholders(reg, 34);
		reg.menu = menu;
		reg.pomniejszPrzycisk = 1;

		// The notice window rests below the screen (Speed = GUI_RS[0].y) and slides up from there.
		Placeholders(okno, 11);
		okno.menu = menu;
		okno.GUI_R[0] = new Rect(0, 480, 0, 0);
		okno.GUI_C[6] = new Color(1, 1, 1, 0);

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
		Func<string, List<TextAsset>> pliki = nazwa =>
		{
			TextAsset plik = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", nazwa + ".txt")));
			plik.name = nazwa;
			return Enumerable.Repeat(plik, 6).ToList();
		};
		GameObject o = new GameObject("Languages");
		o.AddComponent<Languages>().LanguagesFile = pliki("Languages");
		o.AddComponent<LanguagesTitle>().LanguagesFile = pliki("LanguagesTitle");
		LanguagesKariera kariera = o.AddComponent<LanguagesKariera>();
		kariera.LanguagesFile = pliki("LanguagesKariera");
		kariera.LanguagesFileKariera = pliki("TextKariera");
		o.AddComponent<LanguagesComments>().LanguagesFile = pliki("LanguagesComments");
	}

	static void Gra()
	{
	}

	// The classes no scene of the game names: the chart prototypes, the frame counter and GeyData.
	static void Examples()
	{
		// Wykres charts PunktyWykresu; GUI_R[1] is its plot (y = height, width = 7 steps). SkalaOsiY starts as the
		// points' range, since the first refresh scales by the value it finds.
		Wykres wykres = new GameObject("Wykres").AddComponent<Wykres>();
		Placeholders(wykres, 5);
		wykres.GUI_R[1] = new Rect(0, 200, 350, 0);
		foreach (int suby in new[] { 100, 150, 130, 200, 260 })
			wykres.PunktyWykresu.Add(new DataWykres { Suby = suby });
		wykres.SkalaOsiY = 160;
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
				if (f.Name == "GUI_R") ((System.Collections.Generic.List<Rect>)f.GetValue(c)).Add(new Rect());
				else if (f.Name == "GUI_S") ((System.Collections.Generic.List<GUIStyle>)f.GetValue(c)).Add(new GUIStyle { name = type + ".GUI_S[" + i + "]" });
				else if (f.Name == "GUI_C") ((System.Collections.Generic.List<Color>)f.GetValue(c)).Add(Color.white);
		}
	}
}
