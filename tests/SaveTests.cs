using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static OfficeTests;

// Issue 9: the rest screen (Odpoczynek) ends the day and saves; Menu's Load brings the game back through LoadGame.
public class SaveTests
{
	static T Obiekt<T>(string nazwa) where T : Component { return GameObject.Find(nazwa).GetComponent<T>(); }

	// The top bar's Rest button; a click anywhere on the summary goes on to the next day.
	static void Odpocznij() { Klik("GUIUpBelka.GUI_S[6]"); Player.Do("wait 3"); }
	static void Dalej() { Player.Do("click " + Player.Controls.First(c => c.Kind == "Button" && c.Style == "").Number); Player.Do("wait 3"); }

	// Quit, start again (the Menu: the language is known), its start and the notice closed, then Load.
	static void OdNowa() { Player.Do("quit"); Player.Reset(); Program.Scenes(); Player.Load(0); Player.Do("wait 1"); }
	static void Wczytaj()
	{
		OdNowa();
		foreach (string krok in new[] { "Menu.GUI_S[2]", "OknoKomMenu.GUI_S[3]", "Menu.GUI_S[5]" })
		{
			Klik(krok);
			Player.Do("wait 3");
		}
		Assert.Equal(3, Application.loadedLevel);
	}

	// Games, Render, the first game of the shop into slot 1: it records, then publishes in under a minute.
	static void NagrajGre()
	{
		Klik("GUIUpBelka.GUI_S[4]");
		Player.Do("wait 3");
		Klik("GUIGra.GUI_S[3]");
		Player.Do("wait 3");
		Player.Do("click " + Player.Controls.First(c => c.Kind == "Button" && c.Text == "Gra 1.1").Number);
		Klik("TubeStim.GUI_S[10]");
		Player.Do("wait 1");
		Klik("TubeStim.GUI_S[16]");
		Player.Do("wait 2");
	}

	// The day's ledger: balance, games, vlogs, other, tax, guild, TubeStim, rent, other, total.
	static string[] Bilans() { return Teksty("Odpoczynek.GUI_S[16]").Single().Split('\n', StringSplitOptions.RemoveEmptyEntries); }

	// The message centre's rows as the player reads them.
	static string[] Wiadomosci()
	{
		return Obiekt<CentrumPowiadomien>("CentrumPowiadomien").PoleList.Select(p => string.Join("|", new[] { "Avatar", "TextCzynnosc", "Text1" }
			.Select(n => n == "Avatar" ? p.transform.Find(n).GetComponent<Image>().sprite.texture.name : p.transform.Find(n).GetComponent<Text>().text))
			+ "|" + p.transform.Find("Text1").Find("Text2").GetComponent<Text>().text).ToArray();
	}

	[Fact]
	public void RestEndsTheDayWithItsLedgerAndStartsTheNext()
	{
		GUIBack back = NowyGracz();
		NagrajGre();
		Odpocznij();
		Assert.Equal(new[] { "Languages 9" }, Teksty("GUIBack.GUI_S[13]"));
		Assert.False(back.Odpoczynek);
		Player.Do("wait 60");
		int cena = 100 - (int)back.monety;
		Odpocznij();
		Assert.Equal(new[] { "Languages 478 1 Languages 479" }, Teksty("Odpoczynek.GUI_S[1]"));
		string[] bilans = Bilans();
		int zaGry = int.Parse(bilans[1]), podatek = (int)(zaGry * -0.23f);
		Assert.Equal(new[] { "100", "" + zaGry, "0", "0", "" + podatek, "0", "" + -cena, "-5", "0", 100 + zaGry + podatek - cena - 5 + ".00" }, bilans);
		Dalej();
		Assert.Equal(new[] { "Ala", "" + (100 + zaGry + podatek - cena - 5), "" + (int)back.suby, "8 / 8", "2" }, Teksty("GUIBack.GUI_S[").Where(t => t != "").ToArray());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void LoadAfterARestShowsTheOfficeAsItWas()
	{
		NowyGracz();
		NagrajGre();
		Player.Do("wait 60");
		Odpocznij();
		Dalej();
		string[] biuro = Teksty("GUIBack.").Concat(Teksty("GUIVideo.")).ToArray(), wiadomosci = Wiadomosci();
		Assert.Contains("Languages 128 Gra 1.1 #1", biuro);
		Assert.Single(wiadomosci);
		Wczytaj();
		Assert.Equal(biuro, Teksty("GUIBack.").Concat(Teksty("GUIVideo.")));
		Assert.Equal(wiadomosci, Wiadomosci());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void NewGameOverAnOldSaveStartsFromTheStartingValues()
	{
		NowyGracz();
		NagrajGre();
		Player.Do("wait 60");
		Odpocznij();
		Dalej();
		OdNowa();
		Rejestracja();
		Assert.Equal(new[] { "", "", "Ala", "100", "0", "8 / 8", "1", "" }, Teksty("GUIBack."));
		Assert.Empty(Teksty("GUIVideo."));
		Assert.Empty(Wiadomosci());
		Assert.Empty(Player.Errors);
	}
}
