/*
 * Drives the Games screen, its shop and its dialog through clicks on drawn controls, then checks
 * the texts they draw, the coins and the videos recorded. Each test starts with NowyGracz, so
 * coins, slots and videos begin fresh. The helpers chain: Gry opens the screen, Sklep adds the
 * shop, Wybierz picks a game button by its caption, Wybor opens the slot chooser, and Nagraj runs
 * them in turn to record into a slot.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static OfficeTests;

// The Games screen (GUIGra), the games shop (TubeStim) and the game dialog (OknoKomunikatu), in a registered game.
// The catalogue of the scene: prices 30, 60, 90, ... (three times 10, 20, 30, ...); a new player has 100 coins.
public class GamesTests
{

	// The top bar's Games button, then Render: the shop.
	internal static void Gry() { Klik("GUIUpBelka.GUI_S[4]"); Player.Do("wait 3"); }
	static void Sklep() { Gry(); Klik("GUIGra.GUI_S[3]"); Player.Do("wait 3"); }
	/// <summary>
	/// Takes the first Button whose caption equals the game's name, so that name must be drawn
	/// once; unlike Nr it does not wait for the control, and First throws if none is drawn yet.
	/// </summary>
	static void Wybierz(string gra) { Player.Do("click " + Player.Controls.First(c => c.Kind == "Button" && c.Text == gra).Number); }
	static void Wybor() { Klik("TubeStim.GUI_S[10]"); Player.Do("wait 1"); }
	/// <summary>
	/// Slot buttons are styles 16, 17 and 18; Single throws unless each draws exactly one control.
	/// </summary>
	static string[] Sloty() { return Enumerable.Range(16, 3).Select(i => Teksty("TubeStim.GUI_S[" + i + "]").Single()).ToArray(); }

	// Picks a game in the shop, opens the slot chooser and records into the slot; the game goes back to the office.
	internal static void Nagraj(string gra, int slot)
	{
		Sklep();
		Wybierz(gra);
		Wybor();
		// Slot n maps to style 15 + n, so slot 1 is style 16 and slot 2 is style 17.
		Klik("TubeStim.GUI_S[" + (15 + slot) + "]");
		Player.Do("wait 2");
	}

	static string[] Filmy() { return Teksty("GUIVideo.GUI_S[0]"); }
	static string Komunikat() { return Teksty("GUIBack.GUI_S[13]").Single(); }

	[Fact]
	public void ShopListsTheCatalogueAndRecordsAGameIntoAFreeSlot()
	{
		GUIBack back = NowyGracz();
		Sklep();
		// Seven labels, stepping by two: Languages 136, 138, up to 148.
		Assert.Equal(Enumerable.Range(0, 7).Select(i => "Languages " + (136 + 2 * i)), Teksty("TubeStim.GUI_S[3]"));
		Assert.Equal(50, Player.Controls.Count(c => c.Kind == "Button" && c.Style == "TubeStim.GUI_S[4]"));
		Wybierz("Gra 1.2");
		Assert.Equal(new[] { "Gra 1.2" }, Teksty("TubeStim.GUI_S[9]"));
		Assert.Equal(new[] { "Languages 123" }, Teksty("TubeStim.GUI_S[11]"));
		Assert.Equal(new[] { "Languages 126: 60$" }, Teksty("TubeStim.GUI_S[13]"));
		Wybor();
		Klik("TubeStim.GUI_S[16]");
		Player.Do("wait 2");
		// 100 starting coins minus the 60$ price of Gra 1.2 leaves 40.
		Assert.Equal(40, back.monety);
		Assert.Equal(new[] { "Languages 128 Gra 1.2 #1" }, Filmy());
		Assert.Equal(2, Obiekt<GUIGra>("GUIGra").ID1_Nagrywane);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ShopGivesItsMessageForAGameTooDearABusySlotOrALockedOne()
	{
		GUIBack back = NowyGracz();
		Nagraj("Gra 1.2", 1);
		Sklep();
		Wybierz("Gra 1.4");
		// The same label the price check shows for too few coins, since only 40 coins are left.
		Assert.Equal(new[] { "Languages 135" }, Teksty("TubeStim.GUI_S[11]"));
		Wybor();
		Assert.Equal(new[] { "Languages 10" }, Teksty("TubeStim.GUI_S[20]"));
		Wybierz("Gra 1.1");
		Wybor();
		Assert.Equal(new[] { "Languages 12" }, Teksty("TubeStim.GUI_S[20]"));
		// Slot 1 is busy with Gra 1.2; slots 2 and 3 stay locked until the games skill is bought.
		Assert.Equal(new[] { "Languages 55", "Languages 41", "Languages 41" }, Sloty());
		Klik("TubeStim.GUI_S[16]");
		Assert.Equal("Languages 57", Komunikat());
		Klik("TubeStim.GUI_S[17]");
		Assert.Equal("Languages 24", Komunikat());
		// Clicking the busy slot or a locked one buys nothing, so the coins stay at 40.
		Assert.Equal(40, back.monety);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void BusySlotRecordsAgainAndFinishesThroughTheDialog()
	{
		NowyGracz();
		Nagraj("Gra 1.1", 1);
		Gry();
		Assert.Equal(new[] { "Languages 131 1 - Languages 133 Gra 1.1 #2" }, Teksty("GUIGra.GUI_S[5]"));
		Klik("GUIGra.GUI_S[8]");
		Player.Do("wait 2");
		Assert.Equal("Languages 128 Gra 1.1 #2", Filmy().Last());
		Gry();
		Klik("GUIGra.GUI_S[7]");
		Player.Do("wait 1");
		// Dropping empty and multi-line texts leaves only the dialog's three captions.
		Assert.Equal(new[] { "Languages 158", "Languages 167", "Languages 166" }, Teksty("OknoKomunikatu.GUI_S[").Where(t => t != "" && !t.Contains('\n')));
		// Button 3 closes the dialog without recording, so the count stays at two videos.
		Klik("OknoKomunikatu.GUI_S[3]");
		Player.Do("wait 1");
		Assert.Empty(Teksty("OknoKomunikatu."));
		Assert.Equal(2, Obiekt<GUIVideo>("GUIVideo").VideoList.Count);
		Klik("GUIGra.GUI_S[7]");
		Player.Do("wait 1");
		// Button 4 records episode #3 and frees the slot, which then shows Languages 132 as an
		// empty slot does.
		Klik("OknoKomunikatu.GUI_S[4]");
		Player.Do("wait 2");
		Assert.Equal("Languages 128 Gra 1.1 #3", Filmy().Last());
		Gry();
		Assert.Equal(new[] { "Languages 131 1 - Languages 132" }, Teksty("GUIGra.GUI_S[5]"));
		Assert.Empty(Teksty("OknoKomunikatu."));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void CloseButtonLeavesForTheOffice()
	{
		NowyGracz();
		// The Games button rests elsewhere than the Vlogs button (GUI_RS[3]), as in the game's layout.
		GUIUpBelka belka = Obiekt<GUIUpBelka>("GUIUpBelka");
		// The test moves the Games button; closing the screen must put its rect back to GUI_RS[4],
		// as checked at the end.
		belka.GUI_R[4] = belka.GUI_RS[4] = new Rect(100, 0, 50, 20);
		Sklep();
		Wybierz("Gra 1.1");
		Wybor();
		// The first press of style 21 leaves the chooser open with Languages 10 drawn; only the
		// second press closes both screens.
		Klik("TubeStim.GUI_S[21]");
		Player.Do("wait 1");
		Assert.Equal(new[] { "Languages 10" }, Teksty("TubeStim.GUI_S[20]"));
		Klik("TubeStim.GUI_S[21]");
		Player.Do("wait 2");
		Assert.Empty(Teksty("TubeStim."));
		Assert.Empty(Teksty("GUIGra."));
		// All six top-bar buttons are back, as in the office.
		Assert.Equal(6, Player.Controls.Count(c => c.Kind == "Button" && c.Style.StartsWith("GUIUpBelka.")));
		Assert.Equal(belka.GUI_RS[4], belka.GUI_R[4]);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void SlotsTwoAndThreeUnlockWithTheGamesSkill()
	{
		NowyGracz();
		Gry();
		Assert.Equal(new[] { "Languages 130" }, Teksty("GUIGra.GUI_S[1]"));
		Assert.Equal(new[] { "Languages 130" }, Teksty("GUIGra.GUI_S[2]"));
		Klik("TubeStim.GUI_S[21]");
		Player.Do("wait 2");
		// Points from level-ups buy the games skills 0, 1 and 3 (1 + 2 + 2; 1 unlocks with 0, 3 with 1).
		Obiekt<GUIKariera>("GUIKariera").PunktyExpa = 5;
		Klik("GUIUpBelka.GUI_S[2]");
		Player.Do("wait 3");
		foreach (int i in new[] { 0, 1, 3 })
		{
			Klik("ElemetyMask.IndexExp_Gry[" + i + "]");
			Klik("ElemetyMask.GUI_S[2]");
		}
		// Alpha 1 on skill 3's colour marks it as bought; Sloty23 sets this same state directly.
		Assert.Equal(1, Obiekt<ElemetyMask>("ElemetyMask").IndexExp_Gry[3].IndexColor.a);
		Klik("GUIKariera.GUI_S[11]");
		Player.Do("wait 3");
		Gry();
		Assert.Equal(new[] { 1, 2, 3 }.Select(n => "Languages 131 " + n + " - Languages 132"), Teksty("GUIGra.GUI_S[5]"));
		Klik("GUIGra.GUI_S[3]");
		Player.Do("wait 3");
		Assert.Equal(new[] { "Languages 38", "Languages 38", "Languages 38" }, Sloty());
		Assert.Empty(Player.Errors);
	}

	// The games skill owned, as buying it leaves it: slots 2 and 3 open.
	static void Sloty23() { Obiekt<ElemetyMask>("ElemetyMask").IndexExp_Gry[3].IndexColor = Color.white; }

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AnotherEpisodeAddsPlayTimeToTheSlotsOwnGame(bool ostatni)
	{
		NowyGracz();
		Sloty23();
		TubeStim tube = Obiekt<TubeStim>("TubeStim");
		Nagraj("Gra 1.1", 1);
		Nagraj("Gra 1.2", 2);
		int czas1 = tube.ListaRenderingu[1].GranaPrzez, czas2 = tube.ListaRenderingu[2].GranaPrzez;
		Gry();
		// True takes the finishing path through dialog button 4, false the plain record-again
		// button 8. Both must add 15 to 30 of play time to slot 1 only.
		if (ostatni)
		{
			Klik("GUIGra.GUI_S[7]");
			Player.Do("wait 1");
			Klik("OknoKomunikatu.GUI_S[4]");
		}
		else
			Klik("GUIGra.GUI_S[8]");
		Player.Do("wait 2");
		Assert.Equal("Languages 128 Gra 1.1 #2", Filmy().Last());
		Assert.InRange(tube.ListaRenderingu[1].GranaPrzez - czas1, 15, 30);
		Assert.Equal(czas2, tube.ListaRenderingu[2].GranaPrzez);
	}

	[Fact]
	public void PriceCheckLetsThePlayerSpendExactlyTheCoinsHeHas()
	{
		GUIBack back = NowyGracz();
		Sklep();
		Wybierz("Gra 1.2");
		// 59 is one below the 60$ price. Player.Frame redraws the shop, so the label follows the
		// new coin count, and exactly 60 must pass.
		back.monety = 59;
		Player.Frame();
		Assert.Equal(new[] { "Languages 135" }, Teksty("TubeStim.GUI_S[11]"));
		back.monety = 60;
		Player.Frame();
		Assert.Equal(new[] { "Languages 123" }, Teksty("TubeStim.GUI_S[11]"));
	}

	[Fact]
	public void AFinishedSimpleGameRecordsAgainWithoutPayingTwice()
	{
		GUIBack back = NowyGracz();
		Nagraj("Gra 1.1", 1);
		Gry();
		Klik("GUIGra.GUI_S[7]");
		Player.Do("wait 1");
		Klik("OknoKomunikatu.GUI_S[4]");
		Player.Do("wait 2");
		Sklep();
		Wybierz("Gra 1.1");
		Assert.Equal(new[] { "Languages 150" }, Teksty("TubeStim.GUI_S[11]"));
		Wybor();
		Klik("TubeStim.GUI_S[16]");
		Player.Do("wait 2");
		Assert.Equal("Languages 128 Gra 1.1 #3", Filmy().Last());
		// Gra 1.1 costs 30 and is paid once: 100 - 30 = 70, even after a finished game is recorded
		// again.
		Assert.Equal(70, back.monety);
	}

	[Fact]
	public void ABusySlotNeedsEnergyAndFewerThanThreeVideos()
	{
		GUIBack back = NowyGracz();
		Nagraj("Gra 1.1", 1);
		// These two episodes plus the first make three videos, the most allowed at a time.
		for (int i = 0; i < 2; i++)
		{
			Gry();
			Klik("GUIGra.GUI_S[8]");
			Player.Do("wait 2");
		}
		Gry();
		Klik("GUIGra.GUI_S[8]");
		Assert.Equal("Languages 40", Komunikat());
		// With one point of energy left, button 7 shows Languages 39 and no dialog opens, so the
		// video count stays at three.
		back.real_exp = 1;
		Klik("GUIGra.GUI_S[7]");
		Assert.Equal("Languages 39", Komunikat());
		Player.Do("wait 1");
		Assert.Empty(Teksty("OknoKomunikatu."));
		Assert.Equal(3, Obiekt<GUIVideo>("GUIVideo").VideoList.Count);
	}
}
