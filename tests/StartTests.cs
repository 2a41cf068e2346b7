/*
 * Drives the game's first screens through the Player harness, the way a user would. Launch points
 * the persistent data path at a device directory, resets the harness, builds the scenes, loads
 * scene 0 and runs six frames. Click finds a drawn control by its text, and optionally its style
 * and its index among matches, then clicks it by number and waits. Tests then check the loaded
 * scene, PlayerPrefs and component fields. Passing a device returned by an earlier Launch back in
 * restarts on that device, keeping its prefs, so the picker is skipped.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static OfficeTests;

// Issue 3: the start, the language picker and the Menu, played through the scene builders and the player's commands.
public class StartTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this log starts empty per test. It then
	/// gathers the output of every Launch in that test, which lets a test read back printed OpenURL
	/// lines.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	// Starts the game on a device (a fresh one unless given) as `dotnet run --project src` does.
	string Launch(string device = null)
	{
		// A new temporary directory means a device that has never run the game. Reusing a returned
		// path means a restart of the same device.
		device = device ?? Directory.CreateTempSubdirectory("tt").FullName;
		// Set before the reset and scene build, so this launch's prefs and files belong to the
		// chosen device.
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", device);
		Player.Reset();
		Player.Out = log;
		Program.Scenes();
		Player.Load(0);
		Player.Frames(6);
		return device;
	}

	static Player.Control Control(string text, string style = null, int which = 0)
	{
		// The style filter applies only when one is given, and which picks the nth match in
		// drawing order. For example, Click with an empty text, Menu.GUI_S[28] and i clicks the
		// three untitled link buttons in turn. ElementAt throws when there are fewer matches,
		// which fails the test.
		return Player.Controls.Where(c => c.Text == text && (style == null || c.Style == style)).ElementAt(which);
	}

	static void Click(string text, string style = null, int which = 0)
	{
		Player.Do("click " + Control(text, style, which).Number);
		// The wait after every click gives the screen time to react before the next lookup.
		Player.Do("wait 2");
	}

	/// <summary>
	/// Matches kind and exact text, so it can tell a Box notice from a Close Button.
	/// </summary>
	static bool Drawn(string kind, string text) { return Player.Controls.Any(c => c.Kind == kind && c.Text == text); }


	// Picker: English and start; Menu: its start button, then the notice's left button.
	static void ToMainMenu()
	{
		Click("English");
		Click("Start your adventure!");
		Click("Languages 1");
		// Closing the notice sets a pref, so a later launch on the same device shows the other
		// notice instead.
		Click("Close");
	}

	[Fact]
	public void FirstLaunchPicksALanguageAndOpensTheMenu()
	{
		Launch();
		Assert.Equal("Intro", Application.loadedLevelName);
		SelectLanguages picker = Obiekt<SelectLanguages>("Intro");
		// Each entry holds the label, the picker's GUI_S index for that button, and the
		// ID_Languages it selects. For example, English is style 3 and id 1.
		var buttons = new[] { ("Polski", 2, 0), ("English", 3, 1), ("Deutsch", 6, 4), ("Français", 9, 5), ("Español", 7, 2), ("Nederlands", 8, 3) };
		foreach (var (name, style, id) in buttons)
		{
			Click(name);
			Assert.Equal(id, picker.ID_Languages);
			// Only the button just clicked shows the highlight colour 98, 184, 224; every other
			// button stays black.
			foreach (var (_, other, _) in buttons)
				Assert.Equal(other == style ? new Color32(98, 184, 224, 255) : new Color32(0, 0, 0, 255), picker.GUI_S[other].normal.textColor);
		}
		// Nederlands was clicked last, so the start button reads in that language. The saved file
		// number 3 equals its id, just as English gives 1 and Deutsch 4 below.
		Click("Begin uw avontuur!");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("LanguagesFile_##TT"));
		Assert.Equal(1, PlayerPrefs.GetInt("JezykWybrany"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void QuittingAndStartingAgainKeepsThePrefsAndSkipsThePicker()
	{
		string device = Launch();
		ToMainMenu();
		Player.Do("quit");
		// The quit saved the prefs to the same device directory, so this launch opens straight on
		// the Menu.
		Launch(device);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("LanguagesFile_##TT"));
		Click("Languages 1");
		// The closed update notice is remembered: the other notice shows now.
		Assert.True(Drawn("Box", "Please note!"));
	}

	[Fact]
	public void MenuStartButtonBringsTheButtonsInAndTheNoticeClosesForGood()
	{
		Launch();
		Click("English");
		Click("Start your adventure!");
		Menu menu = Obiekt<Menu>("Menu");
		// Before the start button the main buttons don't react: this click leaves the state at
		// menu.
		Click("Languages 5");
		Assert.Equal("menu", menu.menu);
		Click("Languages 1");
		// An alpha of 1 means the main buttons have fully come in.
		Assert.Equal(1, menu.GUI_C[0].a);
		Assert.True(Drawn("Box", "Update TubeTycoon 1.2.11"));
		Click("Close");
		Assert.False(Drawn("Button", "Close"));
		Assert.Equal(1, PlayerPrefs.GetInt("5_InformacjeUpdate"));
		// Without a save, Load neither looks on nor loads.
		Click("Languages 6");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("Menu.GUI_S[5].normal", menu.GUI_S[5].normal.background.name);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void LoadWithASaveLooksOnAndOpensTheGame()
	{
		Launch();
		PlayerPrefs.SetInt("Have_Save", 1);
		ToMainMenu();
		Assert.Equal("Menu.GUI_S[5].onNormal", Obiekt<Menu>("Menu").GUI_S[5].normal.background.name);
		Click("Languages 6");
		Assert.Equal("Gra", Application.loadedLevelName);
	}

	[Fact]
	public void InfoScreenLinksPrintTheirAddressesAndBackReturnsToTheMenu()
	{
		Launch();
		ToMainMenu();
		Menu menu = Obiekt<Menu>("Menu");
		Click("Languages 7");
		Assert.Equal("info", menu.menu);
		Click("Languages 9");
		Click("Languages 10");
		// These three untitled links, plus the two titled ones, print five OpenURL lines in this
		// order. Substring(8) removes the eight-character "OpenURL " prefix.
		for (int i = 0; i < 3; i++) Click("", "Menu.GUI_S[28]", i);
		Assert.Equal(new[] { "http://pixel.example/tt/en/#download", "http://pixel.example/tt/en", "http://twitter.com/ExampleDev",
			"http://facebook.com/ExampleGame", "http://youtube.com/ExampleDev" },
			log.ToString().Split('\n').Where(l => l.StartsWith("OpenURL ")).Select(l => l.Substring(8).Trim()));
		Click("Languages 4");
		Player.Do("wait 2");
		Assert.Equal("menu", menu.menu);
		Assert.Equal(1, menu.GUI_C[0].a);
		// The main buttons answer again.
		Click("Languages 7");
		Assert.Equal("info", menu.menu);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void LanguageButtonGoesToThePickerAndBackToTheMenu()
	{
		Launch();
		ToMainMenu();
		Click("Languages 8");
		Player.Do("wait 2");
		Assert.Equal("Intro", Application.loadedLevelName);
		Click("Deutsch");
		Click("Beginnen Sie Ihr Abenteuer!");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(4, PlayerPrefs.GetInt("LanguagesFile_##TT"));
	}

	[Fact]
	public void NewGameRunsTheCaptionsAndRegistersAProfile()
	{
		Launch();
		ToMainMenu();
		Menu menu = Obiekt<Menu>("Menu");
		Click("Languages 5");
		Assert.Equal("newgame", menu.menu);
		// Steps i = 11, 13 … 23 cover seven caption pages. Each shows Languages i and i + 1 and is
		// moved on by the untitled GUI_S[19] button; after the last page AnimRegister is set.
		for (int i = 11; i <= 23; i += 2)
		{
			Assert.Equal("Languages " + i, menu.T1);
			Assert.Equal("Languages " + (i + 1), menu.T2);
			Click("", "Menu.GUI_S[19]");
		}
		Assert.True(menu.animvid.AnimRegister);
		Click("Languages 25");
		Click("", "Register.GUI_S[7]");
		Click("", "Register.GUI_S[11]");
		Click("", "Register.GUI_S[20]", 1);
		// An empty name, or the placeholder (longer than the 10 letters the field takes), is not accepted.
		Register reg = Obiekt<Register>("Register");
		Assert.False(reg.EnabledRegister);
		// One frame has to pass after each name change before EnabledRegister reflects it.
		reg.PlayerName = Obiekt<Languages>("Languages").TextString[28];
		Player.Frame();
		Assert.False(reg.EnabledRegister);
		Player.Do("type " + Player.Controls.First(c => c.Kind == "TextArea").Number + " Ala");
		Player.Frame();
		Assert.True(reg.EnabledRegister);
		Click("Languages 25");
		Assert.Equal("Gra", Application.loadedLevelName);
		Assert.Equal("Ala", PlayerPrefs.GetString("PlayerName"));
		// Registration saves the starting values: 100 coins, day 1, a 60 energy cap and Have_Save
		// 1.
		Assert.Equal(new[] { 1, 2, 1, 1, 100, 1, 60 }, new[] { "Plec", "Avatar", "Poziom", "Have_Save", "Monety_##", "Dni_##", "Max_Ener_##" }.Select(PlayerPrefs.GetInt));
	}
}
