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
	}

	static void Intro()
	{
	}

	static void Menu()
	{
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
