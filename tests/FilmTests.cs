using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static OfficeTests;

// The film screen (GUIFilm) with its vlog, tag and sport pages, in a game registered as a new player would.
public class FilmTests
{
	static GUIFilm Film() { return Obiekt<GUIFilm>("GUIFilm"); }
	static Video Ostatni() { return Film().guiVideo.VideoList.Last(); }
	static void Banner(string tekst) { Assert.Equal(new[] { tekst }, Teksty("GUIBack.GUI_S[13]")); }
	// Typed text replaces the placeholder label, so the controls after it move up a number from the next frame.
	static void Typ(string styl, string tekst) { Player.Do("type " + OfficeTests.Nr(styl) + " " + tekst); Player.Frame(); }

	// The top bar's Vlogs button opens the film screen, then a tab (1 vlogs, 2 tags, 3 sport, 4 empty).
	static void Otworz(int zakladka = 1)
	{
		Klik("GUIUpBelka.GUI_S[3]");
		Player.Do("wait 2");
		Klik("GUIFilm.GUI_S[" + zakladka + "]");
		Player.Do("wait 2");
	}

	// A simple vlog with the first title offered.
	static void ProstyVlog()
	{
		Otworz();
		Klik("Vlogi.GUI_S[4]");
		Player.Do("wait 2");
		Klik("Vlogi.GUI_S[12]");
		Player.Do("wait 2");
	}

	// The film skills bought in the career screen with the points that level-ups give.
	static void Kup(params int[] filmy)
	{
		GUIKariera kariera = Obiekt<GUIKariera>("GUIKariera");
		kariera.PunktyExpa = filmy.Sum(i => kariera.MaskGUI.IndexExp_Filmy[i].WymaganePunkty);
		Klik("GUIUpBelka.GUI_S[2]");
		Player.Do("wait 3");
		foreach (int i in filmy)
		{
			Klik("ElemetyMask.IndexExp_Filmy[" + i + "]");
			Player.Do("wait 1");
			Klik("ElemetyMask.GUI_S[2]");
			Player.Do("wait 1");
		}
		Klik("GUIKariera.GUI_S[11]");
		Player.Do("wait 3");
	}

	[Fact]
	public void SimpleVlogStagesTheChosenTitle()
	{
		GUIBack back = OfficeTests.NowyGracz();
		// The progress bar's window and first label where a scene puts them (the stand-in's are at 0).
		Film().GUI_R[11] = new Rect(0, 0, 800, 0);
		Film().GUI_R[16] = new Rect(30, 0, 0, 0);
		Otworz();
		Klik("Vlogi.GUI_S[4]");
		Player.Do("wait 2");
		// Each label under the bar starts where the one before it ends.
		Assert.Equal(Film().GUI_R[17].x + Film().GUI_R[17].width, Film().GUI_R[18].x);
		string[] tytuly = new[] { 7, 8, 9 }.Select(i => Teksty("Vlogi.GUI_S[" + i + "]").Single()).ToArray();
		foreach (string t in tytuly)
		{
			string[] s = t.Split(' ');
			Assert.Equal("Languages 240 LanguagesTitle _ LanguagesTitle _", string.Join(" ", s.Select((w, i) => i == 3 || i == 5 ? "_" : w)));
			Assert.InRange(int.Parse(s[3]), 0, 39);
			Assert.InRange(int.Parse(s[5]), 40, 79);
		}
		Assert.Equal(3, tytuly.Distinct().Count());
		Klik("Vlogi.GUI_S[8]");
		// Confirm tapped again and again while it slides away and the exit fade covers the screen: still one video.
		do Klik("Vlogi.GUI_S[12]"); while (Film().vlogi.etapExit != 1);
		Player.Do("wait 2");
		Video v = Film().guiVideo.VideoList.Single();
		Assert.Equal(tytuly[1], v.name);
		Assert.Equal("Languages 236", v.kategoria);
		Assert.Equal(1, v.IdOdcinka);
		Assert.InRange(v.exp, 8, 16);
		Assert.InRange(Film().recordVlogInterest[0], 66, 85);
		Assert.Equal(6, back.real_exp);
		Assert.Contains("#1", Teksty("GUIVideo.GUI_S[3]"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void DailyVlogTakesATypedTitleAndIsDoneForTheDay()
	{
		OfficeTests.NowyGracz();
		Kup(0, 1);
		Otworz();
		Klik("Vlogi.GUI_S[5]");
		Player.Do("wait 2");
		Typ("Vlogi.GUI_S[17]", "Moj dzien");
		Klik("Vlogi.GUI_S[12]");
		Player.Do("wait 2");
		Assert.Equal("Moj dzien", Ostatni().name);
		Assert.Equal("Languages 237", Ostatni().kategoria);
		Otworz();
		Assert.Equal(new[] { "Languages 48" }, Teksty("Vlogi.GUI_S[5]"));
		Klik("Vlogi.GUI_S[5]");
		Banner("Languages 25");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ThirdVlogButtonShowsItsMessage()
	{
		OfficeTests.NowyGracz();
		Otworz();
		Klik("Vlogi.GUI_S[6]");
		Banner("Languages 24");
		Klik("GUIFilm.GUI_S[9]");
		Player.Do("wait 4");
		Kup(0, 2, 4, 6, 8, 9);
		Otworz();
		Klik("Vlogi.GUI_S[6]");
		Banner("//Languages 26");
		Assert.Empty(Film().guiVideo.VideoList);
	}

	[Fact]
	public void ProposedTagArrivesWithALetterAndIsRecorded()
	{
		OfficeTests.NowyGracz();
		Tagi tagi = Film().tagi;
		int listy = Obiekt<CentrumPowiadomien>("CentrumPowiadomien").Wiadomosci.Count;
		Kup(0, 2);
		Player.Do("wait 3");
		Proponowane p = tagi.Proponowane_NagrajTag.Single();
		Assert.Equal(listy + 1, Obiekt<CentrumPowiadomien>("CentrumPowiadomien").Wiadomosci.Count);
		Otworz(2);
		Klik("Tagi.GUI_S[3]");
		Player.Do("wait 2");
		Assert.Equal(new[] { p.Tytul }, Teksty("Tagi.GUI_S[7]"));
		Klik("Tagi.GUI_S[12]");
		Player.Do("wait 2");
		Assert.Equal(p.Tytul + " #" + p.OdKogo, Ostatni().name);
		Assert.Equal("Languages 265", Ostatni().kategoria);
		Assert.Empty(tagi.Proponowane_NagrajTag);
		Assert.Equal(1, tagi.Tag_InnyTagLocznie);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void OwnTagTakesASuggestedOrTypedName()
	{
		OfficeTests.NowyGracz();
		Kup(0, 2, 4, 6, 8);
		Otworz(2);
		Klik("Tagi.GUI_S[4]");
		Player.Do("wait 2");
		string podpowiedz = Teksty("Tagi.GUI_S[19]").Single();
		// A title from the tags' table (the code puts a "2" in front of slot 6's, so not always at the start).
		Assert.Contains("LanguagesTitle ", podpowiedz);
		Klik("Tagi.GUI_S[12]");
		Player.Do("wait 2");
		Assert.Equal(podpowiedz, Ostatni().name);
		Otworz(2);
		Klik("Tagi.GUI_S[4]");
		Player.Do("wait 2");
		Typ("Tagi.GUI_S[17]", "Moj tag");
		Klik("Tagi.GUI_S[12]");
		Player.Do("wait 2");
		Assert.Equal("Moj tag", Ostatni().name);
		Assert.Equal(2, Film().tagi.Tag_WlasnyTagLoncznie);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void SportPicksATopicAndRecordsIt()
	{
		OfficeTests.NowyGracz();
		Kup(0, 2, 3);
		Otworz(3);
		Klik("Sport.GUI_S[6]");
		Player.Do("wait 2");
		string temat = Teksty("Sport.GUI_S[10]").Single();
		Assert.InRange(int.Parse(temat.Substring("LanguagesTitle ".Length)), 150, 203);
		Klik("Sport.GUI_S[10]");
		Klik("Sport.GUI_S[14]");
		Player.Do("wait 2");
		Assert.Equal("LanguagesTitle 204 " + temat, Ostatni().name);
		Assert.Equal("Languages 280", Ostatni().kategoria);
		Assert.Equal(1, Ostatni().IdOdcinka);
		Assert.InRange(Film().recordVlogInterest[5], 66, 85);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void EscapeOrBackCancelsWithoutAVideo()
	{
		OfficeTests.NowyGracz();
		Otworz();
		Klik("Vlogi.GUI_S[4]");
		Player.Do("wait 2");
		Player.Do("key Escape");
		Player.Do("wait 2");
		Assert.Empty(Teksty("Vlogi."));
		Otworz();
		Klik("Vlogi.GUI_S[4]");
		Player.Do("wait 2");
		Player.Do("key Mouse0");
		Player.Do("wait 2");
		Assert.Empty(Teksty("Vlogi."));
		Assert.Empty(Film().guiVideo.VideoList);
		Assert.Equal(100, Film().recordVlogInterest[0]);
		Assert.Equal(0, Film().vlogi.ProsteVlogiLoncznie);
	}

	// Three simple vlogs fill the studio; once two are out, a fourth leaves too little energy for a fifth.
	[Fact]
	public void ButtonsShowTheirMessageWithThreeVideosOrTooLittleExperience()
	{
		OfficeTests.NowyGracz();
		Kup(0, 2, 3, 5);
		for (int i = 0; i < 3; i++)
		{
			ProstyVlog();
		}
		Otworz();
		foreach (string przycisk in new[] { "Vlogi.GUI_S[4]", "GUIFilm.GUI_S[3]", "Sport.GUI_S[6]", "Sport.GUI_S[7]" })
		{
			Klik(przycisk);
			Player.Do("wait 1");
		}
		Banner("Languages 40");
		Klik("GUIFilm.GUI_S[9]");
		for (int i = 0; i < 120 && Film().guiVideo.NagrywaFilmow > 1; i++)
			Player.Do("wait 1");
		ProstyVlog();
		Otworz(3);
		Klik("Sport.GUI_S[7]");
		Banner("Languages 39");
		Player.Do("wait 4");
		Klik("Sport.GUI_S[6]");
		Banner("Languages 39");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TabsSwitchPages()
	{
		OfficeTests.NowyGracz();
		Otworz();
		foreach (var (zakladka, strona) in new[] { (2, "Tagi."), (3, "Sport."), (4, ""), (1, "Vlogi.") })
		{
			Klik("GUIFilm.GUI_S[" + zakladka + "]");
			Player.Do("wait 2");
			Assert.Equal(strona == "" ? new string[0] : new[] { strona }, Strony());
		}
	}

	// The pages drawn (the empty fourth page draws none).
	static string[] Strony() { return Player.Controls.Select(c => c.Style.Split('.')[0] + ".").Where(s => s == "Vlogi." || s == "Tagi." || s == "Sport.").Distinct().ToArray(); }

	// A swipe across the pages steps to the neighbouring tab; a short one springs back.
	[Fact]
	public void SwipeStepsToTheNeighbouringPage()
	{
		OfficeTests.NowyGracz();
		Otworz();
		foreach (var (przesun, strona) in new[] { ("800 250 50 250", "Tagi."), ("800 250 780 250", "Tagi."), ("50 250 800 250", "Vlogi.") })
		{
			Player.Do("drag " + przesun);
			Player.Do("wait 2");
			Assert.Equal(new[] { strona }, Strony());
		}
	}

	// Rewards by difficulty (Poziom 0, 1, 2 = Obliczenia1, 2, 3) for a first simple vlog at 500 subscribers, interest 50,
	// with the partnership: experience 8..16 over 1, 1.3, 1.6; coins whole from 2 on; subscribers by the gentle and steep tables.
	[Theory]
	[InlineData(0, 8f, 16f, 3f, 7f, 13f, 44f)]
	[InlineData(1, 8 / 1.3f, 16 / 1.3f, 1f, 2f, 33 * 1.5f / 1.4f, 65 * 1.5f / 1.4f)]
	[InlineData(2, 8 / 1.6f, 16 / 1.6f, 1f, 2f, 33 * 1.5f / 2.2f, 65 * 1.5f / 2.2f)]
	public void RewardsFollowTheDifficulty(int poziom, float expMin, float expMax, float monetyMin, float monetyMax, float subyMin, float subyMax)
	{
		OfficeTests.NowyGracz();
		GUIFilm film = Film();
		film.guiBack.suby = 500;
		film.tubeStim.partnershipON = true;
		film.recordVlogInterest[0] = 50;
		Action<int> licz = new Action<int>[] { film.Obliczenia1, film.Obliczenia2, film.Obliczenia3 }[poziom];
		for (int i = 0; i < 200; i++)
		{
			licz(0);
			Assert.InRange(film.guiVideo.exp, expMin - 0.01f, expMax + 0.01f);
			Assert.InRange(film.guiVideo.monety, monetyMin, monetyMax);
			Assert.InRange(film.guiVideo.suby, subyMin - 0.01f, subyMax + 0.01f);
			Assert.True(film.guiVideo.Vlog && !film.guiVideo.Game);
		}
	}

	// Each recorded film of a kind adds 7% experience; without the partnership a film earns no coins.
	[Fact]
	public void EarlierFilmsRaiseExperienceAndCoinsNeedThePartnership()
	{
		OfficeTests.NowyGracz();
		GUIFilm film = Film();
		film.sport.FilmyKulinarneLoncznie = 10;
		for (int i = 0; i < 100; i++)
		{
			film.Obliczenia1(5);
			Assert.InRange(film.guiVideo.exp, 8 * 1.7f - 0.01f, 16 * 1.7f + 0.01f);
			Assert.Equal(0, film.guiVideo.monety);
		}
	}

	// Interest scales subscribers from x0.5 (0) to x1.5 (100); a recording lowers it by 15..34, never below 0.
	[Fact]
	public void InterestScalesSubscribersAndRecordingNeverTakesItBelowZero()
	{
		OfficeTests.NowyGracz();
		GUIFilm film = Film();
		foreach (var (zainteresowanie, mnoznik) in new[] { (0f, 0.5f), (100f, 1.5f) })
		{
			film.recordVlogInterest[0] = zainteresowanie;
			for (int i = 0; i < 100; i++)
			{
				film.Obliczenia1(0);
				Assert.InRange(film.guiVideo.suby, 3 * mnoznik - 0.01f, 14 * mnoznik + 0.01f);
			}
		}
		film.recordVlogInterest[0] = 10;
		ProstyVlog();
		Assert.Equal(0, film.recordVlogInterest[0]);
	}
}
