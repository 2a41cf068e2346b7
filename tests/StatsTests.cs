// Issue 12: Analytics and AnalyticsBase (scene "Menu") and DeleteDame (game scene) against the stats server stand-in,
// and the game scene's uGUI overlay (Alert, AdSnake).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using Xunit;
using static OfficeTests;

/// <summary>
/// Each test gets its own device and server-data directories. Dispose stops any listener and sends
/// the harness output back to the console.
/// </summary>
public class StatsTests : IDisposable
{
	// HttpClient reads http_proxy once, at the process's first request: every test goes through this port.
	static int port;

	/// <summary>
	/// A module initializer runs once, when the test assembly loads, before any test and so before
	/// the first HTTP request. It binds port 0 on loopback to get a free port from the system,
	/// records it and releases it, then routes every HTTP request through that port.
	/// </summary>
	[ModuleInitializer]
	internal static void PointTheGameAtTheStandIn()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
	}

	/// <summary>
	/// The per-test instance makes both directories new for every test.
	/// </summary>
	readonly string device = Directory.CreateTempSubdirectory().FullName, serverData = Directory.CreateTempSubdirectory().FullName;
	readonly StringWriter output = new StringWriter();
	TcpListener server;

	public StatsTests()
	{
		// The device is chosen in the constructor, so every Start in the test reads and writes the
		// same prefs and id file.
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", device);
		Player.Out = output;
	}

	public void Dispose()
	{
		// The server stays null when a test never calls Server, as in the run without a server,
		// where connections are refused.
		if (server != null) server.Stop();
		Player.Out = Console.Out;
	}

	void Server(string switchValue)
	{
		// A test may switch the server's answer halfway; the old listener is stopped first so the
		// port is free for the new one.
		if (server != null) server.Stop();
		server = StatsServer.Start(port, switchValue, serverData);
	}

	// A start of the game on this device (after a quit, which saves the prefs).
	static void Start(string scene)
	{
		Player.Reset();
		Program.Scenes();
		Player.Load(scene);
	}

	// Frames until the requests in flight have come back.
	static void Until(Func<bool> done)
	{
		// Up to 500 frames with 10 ms sleeps, about five seconds, let replies from background
		// requests arrive. The final assert fails the test if the condition never held.
		for (int i = 0; i < 500 && !done(); i++)
		{
			Player.Frame();
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	string[] Stored(string file)
	{
		string path = Path.Combine(serverData, file);
		// A file the server never wrote counts as empty.
		return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
	}

	int Said(string line)
	{
		// Output builds up across every Start in the test, so counting exact lines lets a test
		// wait for the second occurrence after a restart.
		return output.ToString().Split('\n').Count(l => l == line);
	}

	static string IdFile { get { return Path.Combine(Application.persistentDataPath, "IdGame.txt"); } }

	static bool Shown(string name)
	{
		// GameObject.Find only returns active objects, so this tells whether a panel is showing.
		return GameObject.Find(name) != null;
	}

	[Fact]
	public void FirstStartRegistersAnIdAndTheNextStartLogsInAndSendsTheLog()
	{
		Server("0");
		Start("Menu");
		Until(() => Said("Log Bralenix") == 1);
		string id = File.ReadAllText(IdFile);
		Assert.Equal(new[] { id }, Stored("ids.txt"));
		Player.Do("quit");
		// The id file lost: its backup brings it back and the start logs in with it.
		File.Delete(IdFile);
		Start("Menu");
		Until(() => Said("Log Bralenix") == 2);
		Assert.Equal(new[] { id }, Stored("ids.txt"));
		Assert.Equal(id, File.ReadAllText(IdFile));
		// The log's second stored line ends with the system and the restored id.
		Assert.EndsWith("\tsystem=andr\tid=" + id, Stored("log.txt")[1]);
		Assert.Contains("Log Login to: " + id + "\n", output.ToString());
		Assert.Contains("Log log 2 for " + id + "\n", output.ToString());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheSwitchShowsItsNoticeUntilTheNextDay()
	{
		Server("1");
		OfficeTests.NowyGracz();
		DeleteDame usun = Obiekt<DeleteDame>("Canvas");
		Until(() => usun.ReturnFuction == "1");
		Player.Do("wait 1");
		// With switch 1 the alert panel shows, Delete1 does not, and the alert component stays
		// disabled.
		Assert.True(Shown("AlertWindow") && !Shown("Delete1") && !usun.alert.enabled);
		Player.Do("quit");
		Server("0");
		Start("Gra");
		usun = Obiekt<DeleteDame>("Canvas");
		Player.Do("wait 1");
		Assert.True(Shown("AlertWindow") && !Shown("Delete1") && !usun.alert.enabled);
		// On the same day no new check is made, so ReturnFuction stays empty even though the
		// server now answers 0.
		Assert.Equal("", usun.ReturnFuction);
		// The next day.
		PlayerPrefs.SetInt("NextTest", DateTime.Now.DayOfYear);
		Player.Do("quit");
		Start("Gra");
		usun = Obiekt<DeleteDame>("Canvas");
		Until(() => usun.ReturnFuction == "0");
		Player.Do("wait 1");
		Assert.True(Shown("Delete1") && !Shown("AlertWindow"));
		Assert.Equal(1, PlayerPrefs.GetInt("Block"));
		// After a check on day d, NextTest becomes d + 1 and Block is set to 1.
		Assert.Equal(DateTime.Now.DayOfYear + 1, PlayerPrefs.GetInt("NextTest"));
	}

	[Fact]
	public void AlertSlidesInAfterItsTimeTurnsItsPagesAndCloses()
	{
		OfficeTests.NowyGracz();
		Alert alert = Obiekt<Alert>("AlertWindow");
		float dol = alert.transform.localPosition.y;
		// This runs five frames short of TimeNewGame at the 30 frames a second the count assumes,
		// so the alert has not yet moved. The wait afterwards carries it up to y 0.
		Player.Frames((int)(alert.TimeNewGame * 30) - 5);
		Assert.Equal(dol, alert.transform.localPosition.y);
		Player.Do("wait 2");
		Assert.Equal(0, alert.transform.localPosition.y);
		Assert.Equal("1/4", alert.ModeText.text);
		// Next stops at the fourth page.
		foreach (string przycisk in new[] { "AlertNext", "AlertNext", "AlertNext", "AlertNext", "AlertBack" })
			Player.Do("press " + przycisk);
		Player.Do("wait 1");
		Assert.Equal("3/4", alert.ModeText.text);
		// From page 1, four Next presses stop at 4/4, and Back leaves 3/4, with the first strip at
		// x −460 (checked to one decimal place).
		Assert.Equal(-460, alert.GUITra[0].localPosition.x, 1);
		Player.Do("press AlertClose");
		Player.Do("wait 1");
		Assert.Equal(dol, alert.transform.localPosition.y);
		// Closing sets a new wait of 1400 to 1500.
		Assert.InRange(alert.TimeNewGame, 1400, 1500);
		Player.Do("press AlertLink");
		Assert.Contains("OpenURL http://pixel.example/tt/en\n", output.ToString());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AdSnakePlaysAfterItsTimeAndItsLinkPrints()
	{
		OfficeTests.NowyGracz();
		AdSnake snake = Obiekt<AdSnake>("AdSnake");
		// The same five-frames-short timing as the alert: no play and no overlay until the wait
		// passes the time.
		Player.Frames((int)(snake.TimeAdSnake * 30) - 5);
		Assert.Equal(0, snake.MobileMoviePlayer.Plays);
		Assert.False(Shown("AdsUI"));
		Player.Do("wait 1");
		Assert.Equal(1, snake.MobileMoviePlayer.Plays);
		Assert.True(Shown("AdsUI"));
		Player.Do("press AdsInstall");
		Assert.Contains("OpenURL http://pixel.example/snake\n", output.ToString());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheCanvasFitsTheSizeItsLayoutSettlesTo()
	{
		Start("Gra");
		ScaleUI skala = Obiekt<ScaleUI>("Canvas");
		Player.Frame();
		// Wider than 854:480 at twice its height: a 1708 x 960 area between side bars 106 wide.
		skala.UIRect.sizeDelta = new Vector2(1920, 960);
		Player.Frames(5);
		Assert.Equal(new Rect(106, 0, 1708, 960), skala.guir);
		Assert.Equal(2, skala.transform.localScale.x);
	}

	[Fact]
	public void WithoutTheServerTheGameRunsOnThroughTheErrorPaths()
	{
		Start("Menu");
		AnalyticsBase baza = Obiekt<AnalyticsBase>("Analytics");
		// A refused connection: the register is given up and tried again from a new id.
		Until(() => Said("Log Error: couldn't connect to host") >= 2);
		Assert.False(File.Exists(IdFile));
		// A registered device: the failed login is tried again.
		File.WriteAllText(IdFile, "a1B2c3D4e5");
		Start("Menu");
		Until(() => Said("Log Login to: a1B2c3D4e5") >= 2);
		Assert.Equal(0, Said("Log Bralenix"));
		OfficeTests.NowyGracz();
		Until(() => Obiekt<DeleteDame>("Canvas").ReturnFuction == "ERROR");
		Player.Do("wait 1");
		// The error answer leaves NextTest unset, so the check runs again at the next start.
		Assert.Equal(0, PlayerPrefs.GetInt("NextTest"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheIdIsTenCharactersFromTheListsAndDigits()
	{
		Server("0");
		Start("Menu");
		Analytics an = Obiekt<Analytics>("Analytics");
		// The allowed set is the three character lists plus the ten digits.
		string znaki = string.Concat(an.Litery_male.Concat(an.Litery_duze).Concat(an.Znaki_Specjalne)) + "0123456789";
		string wszystkie = "";
		for (int i = 0; i < 100; i++)
		{
			// Each frame with Generate set draws a new key, so 100 keys give 1000 characters to
			// check.
			an.Generate = true;
			Player.Frame();
			Assert.Equal(10, an.KeyGenerate.Length);
			wszystkie += an.KeyGenerate;
		}
		Assert.All(wszystkie, c => Assert.Contains(c, znaki));
		Assert.Contains(wszystkie, char.IsLower);
		Assert.Contains(wszystkie, char.IsUpper);
		Assert.Contains(wszystkie, char.IsDigit);
		Assert.Contains(wszystkie, c => an.Znaki_Specjalne.Contains(c.ToString()));
	}

	[Fact]
	public void ATakenIdIsDrawnAgainAndTheNewOneRegistered()
	{
		// The server's id list starts with one taken id.
		File.WriteAllText(Path.Combine(serverData, "ids.txt"), "taken\n");
		Server("0");
		Start("Menu");
		Analytics an = Obiekt<Analytics>("Analytics");
		Player.Frame();
		an.Generate = false;
		// After one frame the drawn key is replaced with the taken one. The server rejects it, and
		// a new id is drawn and stored after it.
		an.KeyGenerate = "taken";
		Until(() => File.Exists(IdFile));
		Assert.Equal(1, Said("Log A IdGame with this name already exists, please choose another one!"));
		string id = File.ReadAllText(IdFile);
		Assert.Equal(new[] { "taken", id }, Stored("ids.txt"));
	}
}
