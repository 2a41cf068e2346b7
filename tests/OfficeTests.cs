using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The office (scene 3) after a new player registers in the Menu.
public class OfficeTests
{
	// A first launch typed as a player would: the language picker, the Menu's start, the notice closed, New game,
	// the seven captions, then the form (name, gender, avatar, difficulty) and Register.
	internal static GUIBack NowyGracz()
	{
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
		Player.Reset();
		Program.Scenes();
		Player.Load(0);
		Player.Do("wait 1");
		Klik("SelectLanguages.GUI_S[5]");
		Player.Do("wait 3");
		return Rejestracja();
	}

	// From the Menu (the picker done): its start, the notice closed, New game, the captions, the form and Register.
	internal static GUIBack Rejestracja()
	{
		foreach (string krok in new[] { "Menu.GUI_S[2]", "OknoKomMenu.GUI_S[3]", "Menu.GUI_S[4]" })
		{
			Klik(krok);
			Player.Do("wait 3");
		}
		for (int i = 0; i < 7; i++)
		{
			Klik("Menu.GUI_S[19]");
			Player.Do("wait 2");
		}
		// Register's button opens the form; then gender, avatar, difficulty, the name, and the same button registers.
		foreach (string krok in new[] { "Register.GUI_S[1]", "Register.GUI_S[7]", "Register.GUI_S[12]", "Register.GUI_S[20]" })
		{
			Klik(krok);
			Player.Do("wait 2");
		}
		Player.Do("type " + Nr("Register.GUI_S[5]") + " Ala");
		Klik("Register.GUI_S[1]");
		Player.Do("wait 3");
		Assert.Equal(3, Application.loadedLevel);
		return Obiekt<GUIBack>("GUIBack");
	}

	// The number of the control drawn in that style, once it shows (animations bring controls in over a few seconds).
	internal static int Nr(string style)
	{
		for (int i = 0; i < 300 && !Player.Controls.Any(c => c.Style == style && c.Kind != "Box"); i++)
			Player.Frame();
		return Player.Controls.First(c => c.Style == style && c.Kind != "Box").Number;
	}

	internal static void Klik(string style) { Player.Do("click " + Nr(style)); }
	internal static T Obiekt<T>(string nazwa) where T : class { return GameObject.Find(nazwa).GetComponent<T>(); }
	internal static string[] Teksty(string prefix) { return Player.Controls.Where(c => c.Style.StartsWith(prefix)).Select(c => c.Text).ToArray(); }

	[Fact]
	public void OfficeShowsTheNewProfile()
	{
		NowyGracz();
		Assert.Equal(new[] { "", "", "Ala", "100", "0", "8 / 8", "1", "" }, Teksty("GUIBack."));
		Assert.Empty(Player.Errors);
	}

	[Theory]
	[InlineData("GUIUpBelka.GUI_S[4]", "GUIGra.", "TubeStim.GUI_S[21]")]
	[InlineData("GUIUpBelka.GUI_S[3]", "GUIFilm.", "GUIFilm.GUI_S[9]")]
	[InlineData("GUIUpBelka.GUI_S[2]", "GUIKariera.", "GUIKariera.GUI_S[11]")]
	public void TopBarOpensAScreenAndItsBackReturns(string przycisk, string ekran, string powrot)
	{
		NowyGracz();
		Klik(przycisk);
		Player.Do("wait 3");
		Assert.NotEmpty(Teksty(ekran));
		Assert.Single(Player.Controls, c => c.Kind == "Button" && c.Style.StartsWith("GUIUpBelka.GUI_S["));
		Klik(powrot);
		Player.Do("wait 3");
		Assert.Empty(Teksty(ekran));
		Assert.Equal(6, Player.Controls.Count(c => c.Kind == "Button" && c.Style.StartsWith("GUIUpBelka.")));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void BlockedActionShowsItsMessageUntilItsTime()
	{
		GUIBack back = NowyGracz();
		Klik("GUIUpBelka.GUI_S[3]");
		Player.Do("wait 3");
		Klik("Vlogi.GUI_S[5]");
		Player.Do("wait 1");
		Assert.Equal(new[] { "Languages 24" }, Teksty("GUIBack.GUI_S[13]"));
		Player.Do("wait 3");
		Assert.Empty(Teksty("GUIBack.GUI_S[13]"));
		Assert.False(back.AnimKomunikat);
	}
}
