using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static OfficeTests;

// The "Examples" scene: the chart prototypes, the frame counter, GeyData; and the ads library.
public class ExamplesTests
{
	static void Examples()
	{
		System.Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
		Player.Reset();
		Program.Scenes();
		Player.Load("Examples");
		Player.Do("wait 0.1");
	}

	static int Count(string style) { return Player.Controls.Count(c => c.Style == style); }
	static string[] Texts(string style) { return Player.Controls.Where(c => c.Style.StartsWith(style)).Select(c => c.Text).Where(t => t != "").ToArray(); }

	[Fact]
	public void EachChartDrawsItsWindowFromItsPoints()
	{
		Examples();
		Assert.Equal(new[] { "Wykres", "My Window" }, Player.Controls.Where(c => c.Kind == "Window").Select(c => c.Text));
		Assert.Equal(new[] { "100$", "260$", "420$" }, Texts("Wykres."));
		Assert.Equal(4, Count("Wykres.GUI_S[2]"));
		Assert.Equal(7, Count("LineRenderer.GUI_S[1]"));
		Assert.Equal(12, Count("ExampleClass.tex"));
		// The highest value's marker is centred on the chart's right edge, 100 of 25..125 up its 300 px.
		LineRenderer line = Obiekt<LineRenderer>("GUIWykres");
		Assert.Equal(new Rect(817, 222, 6, 6), line.GUI_R[1]);
	}

	[Fact]
	public void AddingAndRefreshingPointsChangesTheCharts()
	{
		Examples();
		Wykres wykres = Obiekt<Wykres>("Wykres");
		wykres.suby = 500;
		wykres.add = true;
		GUIWykres guiWykres = Obiekt<GUIWykres>("GUIWykres");
		guiWykres.Wartosc.Add(130);
		guiWykres.refresh = true;
		Obiekt<ExampleClass>("ExampleClass").Wykres.Add(new Wykres2());
		Player.Do("wait 0.1");
		Assert.Equal(new[] { "100$", "500$", "900$" }, Texts("Wykres."));
		Assert.Equal(5, Count("Wykres.GUI_S[2]"));
		Assert.Equal(8, Count("LineRenderer.GUI_S[1]"));
		Assert.Equal(150, guiWykres.max1);
		Assert.Equal(15, Count("ExampleClass.tex"));

		// A chart 150 high and a negative value: the range rounds out to -50..150, so -30, the last value, is
		// marked 20 of its 200 (15 px) up from the chart's foot.
		guiWykres.GUI_R[0] = new Rect(420, 150, 400, 150);
		guiWykres.Wartosc.Add(-30);
		guiWykres.refresh = true;
		Player.Do("wait 0.1");
		Assert.Equal(300 - 15 - 3, Obiekt<LineRenderer>("GUIWykres").GUI_R[1].y, 3);

		wykres.PunktyWykresu[0].Suby = 50;
		wykres.refresh = true;
		Player.Do("wait 0.1");
		Assert.Equal(new[] { "50$", "500$", "950$" }, Texts("Wykres."));
		// The rises are scaled by the new range, 450 to half the plot's 200: 500 ends 500 / 450 of 100 px up.
		DataWykres ostatni = wykres.PunktyWykresu[wykres.PunktyWykresu.Count - 1];
		Assert.Equal(200 - 500 * 100 / 450f, ostatni.Position.y - ostatni.triangle.y, 3);

		// Equal values draw flat segments (the first point starts the line).
		foreach (DataWykres punkt in wykres.PunktyWykresu)
			punkt.Suby = 70;
		wykres.refresh = true;
		Player.Frame();
		Assert.All(wykres.PunktyWykresu.Skip(1), punkt => Assert.Equal(0, punkt.kat));
	}

	[Fact]
	public void WykresKeepsTheLastEightPoints()
	{
		Examples();
		Wykres wykres = Obiekt<Wykres>("Wykres");
		for (int suby = 300; suby <= 700; suby += 100)
		{
			wykres.suby = suby;
			wykres.add = true;
			Player.Frame();
		}
		Assert.Equal(new[] { 130, 200, 260, 300, 400, 500, 600, 700 }, wykres.PunktyWykresu.Select(p => p.Suby));
	}

	[Fact]
	public void TheFrameCounterShowsTheFrameRate()
	{
		Examples();
		Player.Do("wait 2");
		Player.Control label = Player.Controls.Single(c => c.Style == "FramesPerSecond.style");
		Assert.Equal("30", label.Text);
		// 25 to 44 frames a second show yellow.
		Assert.Equal(new Color(1, 1, 0, 1), Obiekt<FramesPerSecond>("FramesPerSecond").style.normal.textColor);
	}

	[Fact]
	public void GeyDataOpensTheGameSceneAfterTenSeconds()
	{
		Examples();
		Player.Do("wait 9.8");
		Assert.Equal("Examples", Application.loadedLevelName);
		Player.Do("wait 0.2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void MobileAdsInitializeReachesTheClient()
	{
		MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
		Assert.Contains("ca-app-pub-0000000000000000~0000000000", GoogleMobileAds.MobileAdsClient.Initialized);
	}
}
