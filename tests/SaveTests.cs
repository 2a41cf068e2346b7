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
		GamesTests.Nagraj("Gra 1.1", 1);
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
		GamesTests.Nagraj("Gra 1.1", 1);
		Player.Do("wait 60");
		// Career: the first film skill bought (the vlogs' button comes on the top bar), then back to the office.
		Klik("GUIUpBelka.GUI_S[2]");
		Player.Do("wait 3");
		Klik("ElemetyMask.GUI_S[2]");
		Klik("GUIKariera.GUI_S[11]");
		Player.Do("wait 3");
		Odpocznij();
		Dalej();
		// The top bar without its unread count (GUI_S[9]: the save leaves it out, so a loaded game starts with none unread).
		Func<string[]> widok = () => Teksty("GUIBack.").Concat(Teksty("GUIVideo.")).Concat(Player.Controls.Where(c => c.Style.StartsWith("GUIUpBelka.") && c.Style != "GUIUpBelka.GUI_S[9]").Select(c => c.Kind + c.Text)).ToArray();
		string[] biuro = widok(), wiadomosci = Wiadomosci();
		Assert.Contains("Languages 128 Gra 1.1 #1", biuro);
		Assert.Single(wiadomosci);
		Wczytaj();
		Assert.Equal(biuro, widok());
		Assert.Equal(wiadomosci, Wiadomosci());
		Klik("GUIUpBelka.GUI_S[2]");
		Player.Do("wait 3");
		Assert.Equal(new[] { "Languages 31", "Languages 28: 3" }, Teksty("ElemetyMask.GUI_S[2]").Concat(Teksty("GUIKariera.GUI_S[12]")));
		Assert.Empty(Player.Errors);
	}

	// The guild's energy skill raises the cap to 10; the rest fills it, and a Load starts the day full at that cap.
	[Fact]
	public void LoadStartsTheDayFullAtTheGuildsEnergyCap()
	{
		BractwoW bractwo = CityTests.Bractwo(1000);
		CityTests.Wybierz(2, 1);
		CityTests.Warz();
		CityTests.Zamknij(bractwo);
		CityTests.Wejdz(0);
		Odpocznij();
		Dalej();
		Assert.Equal(new[] { "10 / 10" }, Teksty("GUIBack.GUI_S[4]"));
		Wczytaj();
		Assert.Equal(new[] { "10 / 10" }, Teksty("GUIBack.GUI_S[4]"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void NewGameOverAnOldSaveStartsFromTheStartingValues()
	{
		NowyGracz();
		GamesTests.Nagraj("Gra 1.1", 1);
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

	// Rules: the level-up at the rest, by difficulty: a full bar (60 at first) gives a level, a skill point and the next
	// level's bar, 70, 85 or 100 at difficulty 0, 1 or 2; a bar short of full gives nothing.
	[Theory]
	[InlineData(0, 60f, 1, 70)]
	[InlineData(1, 60f, 1, 85)]
	[InlineData(2, 60f, 1, 100)]
	[InlineData(0, 59f, 0, 60)]
	public void RestLevelsUpByDifficulty(int poziom, float exp, int lvl, int prog)
	{
		GUIBack back = NowyGracz();
		PlayerPrefs.SetInt("Poziom", poziom);
		back.now_ener = exp - 5;
		back.NowyLvlExp = 5;
		int punkty = Obiekt<GUIKariera>("GUIKariera").PunktyExpa + lvl;
		Odpocznij();
		Assert.Equal(new[] { "Languages 480 " + lvl }, Teksty("Odpoczynek.GUI_S[3]"));
		Assert.Equal(prog, back.max_ener);
		Assert.Equal(punkty, Obiekt<GUIKariera>("GUIKariera").PunktyExpa);
		Assert.Equal(new[] { lvl, prog, punkty }, new[] { "LvLDoswiadczenie_##", "Max_Ener_##", "Punkty_Expa_##" }.Select(PlayerPrefs.GetInt));
	}

	// Rules: each part's state at the rest comes back through Load.
	static T PoWczytaniu<T>(Func<T> stan)
	{
		Odpocznij();
		Dalej();
		T przed = stan();
		Wczytaj();
		Assert.Equal(przed, stan());
		Assert.Empty(Player.Errors);
		return przed;
	}

	[Fact]
	public void LoadKeepsTheProfileTheCareerAndTheFlags()
	{
		GUIBack back = NowyGracz();
		back.suby = 150;
		back.filmy = 4;
		back.WszystkiWyswietlenia = 1234;
		back.ZarobionoWSumia = 56;
		back.now_ener = 30;
		back.List_100_subow = true;
		ElemetyMask maska = Obiekt<ElemetyMask>("ElemetyMask");
		maska.IndexExp_Filmy[0].IndexColor = maska.IndexExp_Gry[3].IndexColor = maska.IndexExp_Inne[1].IndexColor = Color.white;
		Obiekt<GUIKariera>("GUIKariera").PunktyExpa = 2;
		GUIUpBelka belka = Obiekt<GUIUpBelka>("GUIUpBelka");
		belka.VlogiH = belka.GryH = 1;
		string[] stan = PoWczytaniu(() =>
		{
			GUIBack b = Obiekt<GUIBack>("GUIBack");
			ElemetyMask m = Obiekt<ElemetyMask>("ElemetyMask");
			GUIUpBelka g = Obiekt<GUIUpBelka>("GUIUpBelka");
			return new object[] { b.monety, b.suby, b.dni, b.filmy, b.WszystkiWyswietlenia, b.ZarobionoWSumia, b.now_ener, b.max_ener, b.List_100_subow,
				Obiekt<TubeStim>("TubeStim").partnershipON, Obiekt<GUIKariera>("GUIKariera").PunktyExpa, g.karieraH, g.VlogiH, g.GryH,
				string.Concat(m.IndexExp_Filmy.Concat(m.IndexExp_Inne).Concat(m.IndexExp_Gry).Select(e => e.IndexColor.a >= 1 ? 1 : 0)) }
				.Select(o => "" + o).ToArray();
		});
		Assert.Equal(new[] { "95", "150", "2", "4", "1234", "56", "30", "60", "True", "True", "2", "1", "1", "1", "10000000000100000010000000" }, stan);
		Assert.Equal(new[] { "Ala", "95", "150", "8 / 8", "2" }, Teksty("GUIBack.GUI_S[").Where(t => t != "").ToArray());
	}

	[Fact]
	public void LoadKeepsVideosWithCommentsInterestsCountersAndTagProposals()
	{
		NowyGracz();
		GamesTests.Nagraj("Gra 1.1", 1);
		Player.Do("wait 60");
		GUIVideo video = Obiekt<GUIVideo>("GUIVideo");
		video.VideoList[0].Komentarze.Add(new SzablonKomentarze { ID_uzytkownik = 3, ID_Opinia = 120, lapki = 7 });
		GUIFilm film = Obiekt<GUIFilm>("GUIFilm");
		film.vlogi.ProsteVlogiLoncznie = 1; film.vlogi.CodzienneVlogiLoncznie = 2; film.tagi.Tag_InnyTagLocznie = 3;
		film.tagi.Tag_WlasnyTagLoncznie = 4; film.sport.FilmyKulinarneLoncznie = 5;
		film.recordVlogInterest = new List<float> { 0, 10, 20, 30, 40, 50 };
		film.tagi.propozycjaNagraniaTagu = true;
		Player.Do("wait 1");
		Assert.Single(film.tagi.Proponowane_NagrajTag);
		PoWczytaniu(() =>
		{
			GUIVideo v = Obiekt<GUIVideo>("GUIVideo");
			GUIFilm f = Obiekt<GUIFilm>("GUIFilm");
			return string.Join(";", v.VideoList.Select(w => string.Join(",", w.name, w.TextRenderer, w.kategoria, w.IdTextKategoria, w.Lsuby, w.SMonety, w.IDColorIcon,
					w.IdOdcinka, w.komentarze, string.Join("/", w.Komentarze.Select(k => k.ID_uzytkownik + " " + k.ID_Opinia + " " + k.lapki)))))
				+ ";" + string.Join(",", f.recordVlogInterest) + ";" + string.Join(",", f.vlogi.ProsteVlogiLoncznie, f.vlogi.CodzienneVlogiLoncznie,
					f.tagi.Tag_InnyTagLocznie, f.tagi.Tag_WlasnyTagLoncznie, f.sport.FilmyKulinarneLoncznie, v.NagraneGry, v.NagraneVlogi, v.firstVideo)
				+ ";" + string.Join(",", f.tagi.Proponowane_NagrajTag.Select(p => p.Tytul + " " + p.IdTitle + " " + p.OdKogo));
		});
		Assert.Contains("3 120 7", string.Join("/", Obiekt<GUIVideo>("GUIVideo").VideoList[0].Komentarze.Select(k => k.ID_uzytkownik + " " + k.ID_Opinia + " " + k.lapki)));
	}

	// The letter on the first video (template 1), a tag proposal's letter (template 3, with its title and sender) and a
	// viewer's notice (type 0, with the viewer's picture) as Powiadomienia posts it.
	[Fact]
	public void LoadKeepsMessagesOfEveryKind()
	{
		NowyGracz();
		GamesTests.Nagraj("Gra 1.1", 1);
		Player.Do("wait 60");
		Obiekt<GUIFilm>("GUIFilm").tagi.propozycjaNagraniaTagu = true;
		Player.Do("wait 1");
		BazaYoutuberow widz = Obiekt<Powiadomienia>("Powiadomienia").Baza_youtuberow[2];
		Obiekt<CP_NewList>("CP_NewList").Powiadomienie(widz.nazwa, widz.ikona, false, 7);
		string[] wiadomosci = PoWczytaniu(() => Wiadomosci().Concat(Obiekt<CentrumPowiadomien>("CentrumPowiadomien").Wiadomosci
			.Select(w => string.Join("|", w.IdTypListu, w.Uzytkownik, w.Avatar.name, w.Like, w.suby, w.text))).ToArray());
		Assert.Equal(new[] { "Listy|Languages 74|Languages 75|Languages 76", "Listy|Languages 268|Languages 75|Languages 76",
			"YouTuber 2|Languages 73|Languages 66 YouTuber 2|Languages 687 Languages 69" }, wiadomosci.Take(3));
	}

	[Fact]
	public void LoadKeepsTheGuild()
	{
		NowyGracz();
		BractwoW bractwo = Obiekt<BractwoW>("BractwoW");
		bractwo.IleRazKupiono = 2;
		bractwo.ZdolnosciBractwa[1].Zdobyta = true;
		bractwo.ZdolnosciBractwa[1].KtoryRaz = 2;
		PoWczytaniu(() =>
		{
			BractwoW b = Obiekt<BractwoW>("BractwoW");
			return b.IleRazKupiono + ";" + string.Join(",", b.ZdolnosciBractwa.Select(z => z.Zdobyta + " " + z.KtoryRaz));
		});
		Assert.Equal(2, Obiekt<BractwoW>("BractwoW").ZdolnosciBractwa[1].KtoryRaz);
	}

	// TubeStim saves its own part when the rest asks it to (its Save) and loads it when LoadGame asks (its Load): the
	// Games screen's slot and the shop's bought game and slot interest come back.
	[Fact]
	public void LoadKeepsTheGamesSlotsAndShop()
	{
		NowyGracz();
		GamesTests.Nagraj("Gra 1.1", 1);
		Player.Do("wait 60");
		PoWczytaniu(() =>
		{
			TubeStim tube = Obiekt<TubeStim>("TubeStim");
			GUIGra gra = Obiekt<GUIGra>("GUIGra");
			return string.Join(";", tube.ListaRenderingu.Select(g => g.Nazwa + " " + g.NagranoRazy + " " + g.GranaPrzez + " " + g.Koniec + " " + g.Buy))
				+ ";" + string.Join(",", tube.recordSlotInterest) + ";" + string.Join(",", gra.ID1_Nagrywane, gra.Slot_2_On, gra.ID2_Nagrywane, gra.Slot_3_On, gra.ID3_Nagrywane);
		});
		Klik("GUIUpBelka.GUI_S[4]");
		Player.Do("wait 3");
		Assert.Equal(new[] { "Languages 131 1 - Languages 133 Gra 1.1 #2" }, Teksty("GUIGra.GUI_S[5]"));
	}
}
