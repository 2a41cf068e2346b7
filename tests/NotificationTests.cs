using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static OfficeTests;

// Issue 11: toasts (Powiadomienia), the message centre (CentrumPowiadomien) and letters (CP_NewList) in a registered game.
public class NotificationTests
{
	readonly StringWriter log = new StringWriter();

	static string Licznik() { return Teksty("GUIUpBelka.GUI_S[9]").Single(); }
	static string Znaczek() { return Obiekt<GUIUpBelka>("GUIUpBelka").GUI_S[9].normal.background.name; }

	// Frames until the toast shows (at most a minute of play).
	static void CzekajNaToast()
	{
		for (int i = 0; i < 1800 && Teksty("Powiadomienia.GUI_S[7]").Length == 0; i++)
			Player.Frame();
	}

	// A game recorded into the first slot; the video records, is edited and published, and its payout queues the toast.
	static void NagrajFilm()
	{
		GamesTests.Nagraj("Gra 1.1", 1);
		CzekajNaToast();
	}

	[Fact]
	public void PublishedFirstVideoShowsTheNewsToastAndCountsItUnread()
	{
		// A channel over 200 subscribers: the payout queues one more toast after the news.
		OfficeTests.NowyGracz().suby = 1000;
		Assert.Equal("", Licznik());
		NagrajFilm();
		Assert.Equal(1, Obiekt<Powiadomienia>("Powiadomienia").kolejka);
		Assert.Equal(new[] { "Languages 65" }, Teksty("Powiadomienia.GUI_S[7]"));
		Assert.Equal(new[] { "Languages 70", "Languages 71" }, Teksty("Powiadomienia.GUI_S[8]"));
		Assert.Equal("1", Licznik());
		Assert.Equal("GUIUpBelka.GUI_S[9].onHover", Znaczek());
		Assert.Equal("Listy 1 Temat", Obiekt<CentrumPowiadomien>("CentrumPowiadomien").Wiadomosci.Single().Temat);
		Player.Do("wait 4");
		Assert.Equal(0, Obiekt<Powiadomienia>("Powiadomienia").kolejka);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TagProposalSendsALetterWithItsToast()
	{
		OfficeTests.NowyGracz();
		// Career: a new profile's points buy the first film skill, then the tag skill it unlocks.
		OfficeTests.Klik("GUIUpBelka.GUI_S[2]");
		Player.Do("wait 3");
		foreach (string skill in new[] { "IndexExp_Filmy[0]", "IndexExp_Filmy[2]" })
		{
			OfficeTests.Klik("ElemetyMask." + skill);
			OfficeTests.Klik("ElemetyMask.GUI_S[2]");
		}
		OfficeTests.Klik("GUIKariera.GUI_S[11]");
		CzekajNaToast();
		Assert.Equal(new[] { "Languages 65" }, Teksty("Powiadomienia.GUI_S[7]"));
		Assert.Equal("1", Licznik());
		Proponowane propozycja = Obiekt<Tagi>("Tagi").Proponowane_NagrajTag.Single();
		CentrumPowiadomien centrum = Obiekt<CentrumPowiadomien>("CentrumPowiadomien");
		Listy list = centrum.Wiadomosci.Single();
		Assert.Equal(propozycja.OdKogo, list.Uzytkownik);
		Assert.Equal("Listy 3 Tekst 0\n\"" + propozycja.Tytul + "\"\nListy 3 Tekst 2\n" + propozycja.OdKogo + "\n", list.text);
		Assert.Equal("Languages 268", centrum.PoleList.Single().transform.Find("TextCzynnosc").GetComponent<Text>().text);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void MessageIconOpensTheCentreARowItsLetterAClickClosesItAndTheCentreCloses()
	{
		OfficeTests.NowyGracz();
		NagrajFilm();
		Player.Do("wait 4");
		OfficeTests.Klik("GUIUpBelka.GUI_S[8]");
		Player.Do("wait 2");
		Assert.Equal(new[] { "Languages 77" }, Teksty("CentrumPowiadomien.GUI_S[2]"));
		Assert.Equal("", Licznik());
		Assert.Equal("GUIUpBelka.GUI_S[9].onNormal", Znaczek());
		Player.Do("press 0");
		Player.Do("wait 2");
		Assert.Equal(new[] { "Listy 1 Temat" }, Teksty("CentrumPowiadomien.GUI_S[9]"));
		Assert.Equal(new[] { "Languages 78: Listy 1 Uzytkownik", "Languages 79: Ala" }, Teksty("CentrumPowiadomien.GUI_S[10]"));
		Assert.Equal(new[] { "Listy 1 Tekst 0\nListy 1 Tekst 1\n" }, Teksty("CentrumPowiadomien.GUI_S[12]"));
		// Any click: the whole screen is one button while the letter is open.
		Player.Do("click " + Player.Controls.Single(c => c.Kind == "Button" && c.Style == "").Number);
		Player.Do("wait 2");
		Assert.Empty(Teksty("CentrumPowiadomien.GUI_S[9]"));
		OfficeTests.Klik("CentrumPowiadomien.GUI_S[0]");
		Player.Do("wait 2");
		Assert.Empty(Teksty("CentrumPowiadomien.GUI_S[2]"));
		Assert.False(Obiekt<CentrumPowiadomien>("CentrumPowiadomien").CP);
		Assert.Equal("", Licznik());
		Assert.Null(GameObject.Find("0"));
		Assert.Empty(Player.Errors);
	}

	// Queues toasts as GUIVideo does for a channel over 200 subscribers, each from `suby`, and returns the changes made
	// (+ gain, - loss) once `ile` toasts changed the count; each change is also counted unread.
	static List<int> Zmiany(float suby, int ile)
	{
		GUIBack back = Obiekt<GUIBack>("GUIBack");
		Powiadomienia toast = Obiekt<Powiadomienia>("Powiadomienia");
		CentrumPowiadomien centrum = Obiekt<CentrumPowiadomien>("CentrumPowiadomien");
		List<int> zmiany = new List<int>();
		for (int i = 0; i < 500 && zmiany.Count < ile; i++)
		{
			back.suby = suby;
			int nowe = centrum.NewList;
			toast.kolejka++;
			Player.Frame();
			while (toast.NewInfo) Player.Frame();
			if (back.suby != suby)
			{
				zmiany.Add((int)(back.suby - suby));
				Assert.Equal(toast.like ? toast.suby : -toast.suby, zmiany.Last());
				Assert.Equal(nowe + 1, centrum.NewList);
			}
		}
		return zmiany;
	}

	[Fact]
	public void AToastGainsFourToSevenOrLosesFiveToSevenAndAHalfPercentOverTheTierDivisor()
	{
		OfficeTests.NowyGracz();
		// 300 subscribers: tier 0-400, divisor 1.2. A gain is (int)((int)Range(12, 21) / 1.2), a loss (int)((int)Range(15, 22.5) / 1.2).
		List<int> zmiany = Zmiany(300, 1);
		while (!zmiany.Any(z => z > 0) || !zmiany.Any(z => z < 0))
			zmiany.AddRange(Zmiany(300, 1));
		Assert.All(zmiany.Where(z => z > 0), z => Assert.InRange(z, 10, 17));
		Assert.All(zmiany.Where(z => z < 0), z => Assert.InRange(-z, 12, 18));
		// Each change leaves its entry (a row without a button) in the centre.
		Assert.Equal(zmiany.Count, Obiekt<CentrumPowiadomien>("CentrumPowiadomien").Wiadomosci.Count);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void GuildSkillsRuleOutLossesAndMultiplyGains()
	{
		OfficeTests.NowyGracz();
		Powiadomienia toast = Obiekt<Powiadomienia>("Powiadomienia");
		toast.wiekszaSzansa_BractwoW = 40;
		toast.wiecejWidzow_BractwoW = 2;
		// 5000 subscribers: tier 1000-10000, divisor 1.6: (int)((int)Range(200, 350) / 1.6) = 125..218, doubled.
		Assert.All(Zmiany(5000, 6), z => Assert.InRange(z, 250, 436));
	}

	// A letters file in the parser's format: '/' comments and blank lines skipped, "#List_N_Start [name]" (N in column 6),
	// "* T" a message, "& T" a like, "^ X" no avatar or "^ <avatar>.png", "$ topic;", "% sender;", "_ line;" and
	// "#List_N_End"; an end of another number and a block left open at the end of the file are reported.
	[Fact]
	public void TemplateParserReadsTheMarkersAndALetterPutsItsVariablesInPlaceOfTheirLines()
	{
		OfficeTests.NowyGracz();
		Player.Out = log;
		CP_NewList listy = Obiekt<CP_NewList>("CP_NewList");
		listy.LanguagesFile = Enumerable.Repeat(new TextAsset(string.Join("\n",
			"// komentarz", "", "#List_4_Start [Szablon A]", "* True", "& True", "^ Listy.png", "$ Temat A;", "% Nadawca A;",
			"_ Linia 1;", "_ #1 reszta;", "_ #0;", "#List_4_End", "#List_6_Start [Szablon C]", "* F", "^ X", "#List_6_End",
			"#List_5_Start [Szablon B]", "^ Listy.png", "$ Temat B;", "#List_3_End")) { name = "Plik" }, 6).ToList();
		listy.BazaListow.Clear();
		listy.StartManual();
		Assert.Equal(2, listy.BazaListow.Count);
		SzablonListy a = listy.BazaListow[0], c = listy.BazaListow[1];
		Assert.Equal(("Szablon A", 4, "Listy"), (a.nameElement, a.IdTypListu, a.DataList.Avatar.name));
		Assert.Equal(("Temat A", "Nadawca A", true, true), (a.DataList.Temat, a.DataList.Uzytkownik, a.DataList.wiadomosc, a.DataList.Like));
		Assert.Equal(("Szablon C", 6, false, false), (c.nameElement, c.IdTypListu, c.DataList.wiadomosc, c.DataList.Like));
		Assert.Null(c.DataList.Avatar);
		Assert.Equal(new[] { "Linia 1", "#1 reszta", "#0" }, a.DataList.text);
		Assert.Equal(new[] { "Error List [5] nie został zamknięty w pliku zródłowym \"Plik\"",
			"Error List [5] nie został zamknięty w pliku zródłowym \"Plik\"", "Wprowadź linijkę: \"#List_5_End\" do pluku zródłowego." },
			log.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.StartsWith("Error") || l.StartsWith("Wprowadź")));
		// "#d" takes the whole line's place with variable d.
		listy.NewsPierwszeWideo(0, "Nadawca C", new List<ZmiennaListy> { new ZmiennaListy { Text = "zero" }, new ZmiennaListy { Text = "jeden" } });
		Listy list = Obiekt<CentrumPowiadomien>("CentrumPowiadomien").Wiadomosci.Single();
		Assert.Equal(("Nadawca C", "Linia 1\njeden\nzero\n", 4), (list.Uzytkownik, list.text, list.IdTypListu));
	}
}
