using System.Linq;
using UnityEngine;
using Xunit;
using static OfficeTests;

// Issue 10: the city (Miasto), its shop (Sklep) and guild (BractwoW), from the office of a registered player.
public class CityTests
{

	// The top bar's City button, then the fade.
	static void DoMiasta()
	{
		Klik("GUIUpBelka.GUI_S[7]");
		Player.Do("wait 1");
	}

	// The city's places are default-skin buttons: 0 the office, 1 the guild, 2 the shop.
	static void Miejsce(int i)
	{
		Player.Do("click " + Player.Controls.Where(c => c.Kind == "Button" && c.Style == "").ElementAt(i).Number);
		Player.Do("wait 1");
	}

	// Select a place, then select it again to enter.
	internal static void Wejdz(int i)
	{
		Miejsce(i);
		Miejsce(i);
		Player.Do("wait 1");
	}

	// A player with coins who owns the career element the guild asks for (and has bought so many sets, as LoadGame
	// restores them), at the open guild.
	internal static BractwoW Bractwo(float monety, int kupiono = 0)
	{
		NowyGracz().monety = monety;
		Obiekt<ElemetyMask>("ElemetyMask").IndexExp_Inne[1].IndexColor = Color.white;
		BractwoW bractwo = Obiekt<BractwoW>("BractwoW");
		bractwo.IleRazKupiono = kupiono;
		DoMiasta();
		Wejdz(1);
		return bractwo;
	}

	// Pays, picks a set (1-3) and a potion (1-2).
	internal static void Wybierz(int zestaw, int mikstura)
	{
		foreach (string styl in new[] { "BractwoW.GUI_S[4]", "BractwoW.GUI_S[" + (7 + zestaw) + "]", "BractwoW.GUI_S[" + (14 + mikstura) + "]" })
		{
			Klik(styl);
			Player.Do("wait 2");
		}
	}

	// The brewing ends with the skill shown.
	internal static void Warz()
	{
		Klik("BractwoW.GUI_S[18]");
		Player.Do("wait 5");
	}

	// The rising particles are drawn before the close button and change its number: tap until it takes.
	internal static void Zamknij(BractwoW bractwo)
	{
		for (int i = 0; i < 10 && !bractwo.AnimOff; i++)
			Klik("BractwoW.GUI_S[26]");
		Player.Do("wait 2");
	}

	[Fact]
	public void CityPlaceOpensOnASecondSelectAndTheOfficePlaceReturns()
	{
		GUIBack back = NowyGracz();
		DoMiasta();
		Assert.True(back.Miasto);
		Assert.Equal(3, Teksty("Miasto.").Length);
		Miejsce(0);
		Assert.Equal(new[] { "Languages 516" }, Teksty("Miasto.GUI_S[3]"));
		Assert.True(back.Miasto);
		Miejsce(0);
		Assert.False(back.Miasto);
		Assert.Empty(Teksty("Miasto."));
		Assert.Contains(Player.Controls, c => c.Style == "GUIUpBelka.GUI_S[7]");
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ShopOpensAndItsBackButtonClosesIt()
	{
		NowyGracz();
		DoMiasta();
		Wejdz(2);
		Assert.Equal("Languages 417", Teksty("Sklep.GUI_S[1]").Single());
		Klik("Sklep.GUI_S[3]");
		Player.Do("wait 2");
		Assert.Empty(Teksty("Sklep."));
		Assert.Equal(3, Teksty("Miasto.").Length);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void GuildSellsASetAPotionAndItsSkillThenCloses()
	{
		BractwoW bractwo = Bractwo(1000);
		Assert.Equal("250", Teksty("BractwoW.GUI_S[4]").Single());
		Wybierz(1, 2);
		Assert.Equal(750, bractwo.guiBack.monety);
		Warz();
		Assert.Equal("Languages 342", Teksty("BractwoW.GUI_S[23]").Single());
		Assert.Equal(1, bractwo.ZdolnosciBractwa[1].KtoryRaz);
		Assert.Equal(10, Obiekt<TubeStim>("TubeStim").Public);
		Assert.Equal(12, Obiekt<GUIFilm>("GUIFilm").Public);
		Zamknij(bractwo);
		Assert.Empty(Teksty("BractwoW."));
		Assert.Equal(3, Teksty("Miasto.").Length);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void GuildRefusesWithTooFewCoinsAndASecondTimeTheSameDay()
	{
		BractwoW bractwo = Bractwo(249);
		Klik("BractwoW.GUI_S[4]");
		Player.Do("wait 2");
		Assert.Equal(249, bractwo.guiBack.monety);
		Assert.Empty(Teksty("BractwoW.GUI_S[8]"));

		bractwo = Bractwo(1000);
		Wybierz(1, 1);
		Warz();
		Zamknij(bractwo);
		Wejdz(1);
		Assert.Equal("350", Teksty("BractwoW.GUI_S[4]").Single());
		Assert.StartsWith("Languages 317", Teksty("BractwoW.GUI_S[3]").Single());
		Klik("BractwoW.GUI_S[4]");
		Player.Do("wait 2");
		Assert.Equal(750, bractwo.guiBack.monety);
		Assert.Empty(Teksty("BractwoW.GUI_S[8]"));
		Assert.Empty(Player.Errors);
	}

	// Price 250 + 100 per earlier purchase (LoadGame restores the count); a double tap pays once.
	[Fact]
	public void PriceGrowsWithEachPurchaseAndIsPaidOnce()
	{
		BractwoW bractwo = Bractwo(1000, 2);
		int kup = Nr("BractwoW.GUI_S[4]");
		Assert.Equal("450", Teksty("BractwoW.GUI_S[4]").Single());
		Player.Do("click " + kup);
		Player.Do("click " + kup);
		Assert.Equal(550, bractwo.guiBack.monety);
	}

	// A new day (Odpoczynek clears DzisiajByl) opens the guild again, at the next price.
	[Fact]
	public void ANewDayAllowsTheNextPurchase()
	{
		BractwoW bractwo = Bractwo(1000);
		Wybierz(2, 1);
		Warz();
		Zamknij(bractwo);
		bractwo.DzisiajByl = false;
		Wejdz(1);
		Wybierz(2, 1);
		Assert.Equal(400, bractwo.guiBack.monety);
		Warz();
		Assert.Equal(2, bractwo.ZdolnosciBractwa[2].KtoryRaz);
		Assert.Equal(12, bractwo.guiBack.max_exp);
	}

	// Level 3 is the last: the skill button then shows its other label and brews nothing.
	[Fact]
	public void ASkillStopsAtLevelThree()
	{
		BractwoW bractwo = Bractwo(1000);
		bractwo.ZdolnosciBractwa[4].KtoryRaz = 3;
		Wybierz(3, 1);
		Assert.Equal("Languages 333", Teksty("BractwoW.GUI_S[18]").Single());
		Warz();
		Assert.False(bractwo.AnimPotion);
		Assert.Equal(3, bractwo.ZdolnosciBractwa[4].KtoryRaz);
		Assert.Equal(0, bractwo.IleRazKupiono);
	}

	// Choosing the set again after the potion keeps the chosen skill (it threw at BractwoW.cs:1309) and its potion.
	[Fact]
	public void ChoosingTheSetAgainKeepsTheChosenSkill()
	{
		BractwoW bractwo = Bractwo(1000);
		Wybierz(3, 2);
		Klik("BractwoW.GUI_S[10]");
		Player.Do("wait 2");
		Warz();
		Assert.Equal(1, bractwo.ZdolnosciBractwa[5].KtoryRaz);
		Assert.Equal("Potion 9", bractwo.GUI_S[19].normal.background.name);
		Assert.Equal(1.2, bractwo.powiadomienia.wiecejWidzow_BractwoW, 4);
		Assert.Equal(1, bractwo.IleRazKupiono);
		Assert.Empty(Player.Errors);
	}

	// Saved levels reach each skill's system when the game loads: publish times (films 0, games 1), experience cap,
	// video experience, notification chances and viewers.
	[Fact]
	public void SavedSkillLevelsReachTheirSystems()
	{
		NowyGracz();
		int[] poziomy = { 3, 1, 2, 3, 1, 2 };
		for (int i = 0; i < 6; i++)
		{
			PlayerPrefs.SetInt("Zdolnosc_Braztwa_" + i + "_Zdobyta", 1);
			PlayerPrefs.SetInt("Zdolnosc_Braztwa_" + i + "_KtoryRaz", poziomy[i]);
		}
		PlayerPrefs.SetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu", 0);
		Player.Load("Gra");
		Player.Frames(2);
		Powiadomienia powiadomienia = Obiekt<Powiadomienia>("Powiadomienia");
		Assert.Equal(6, Obiekt<GUIFilm>("GUIFilm").Public);
		Assert.Equal(10, Obiekt<TubeStim>("TubeStim").Public);
		Assert.Equal(12, Obiekt<GUIBack>("GUIBack").max_exp);
		Assert.Equal(1.45, Obiekt<GUIVideo>("GUIVideo").wiecejDoswiadczenia_BractwoW, 4);
		Assert.Equal(6, powiadomienia.wiekszaSzansa_BractwoW);
		Assert.Equal(1.4, powiadomienia.wiecejWidzow_BractwoW, 4);
		Assert.Empty(Player.Errors);
	}
}
