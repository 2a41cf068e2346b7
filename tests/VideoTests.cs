using System.Linq;
using IxsaNia;
using UnityEngine;
using Xunit;
using static OfficeTests;

// The video list (GUIVideo) and the comments window (Comments), in a registered game, with videos recorded from the
// Games screen. Stages show as Languages 42 (recording), 43 (editing), 44 (publishing), 54 (published).
public class VideoTests
{

	// Records the shop's first game into slot 1 (a new player's only slot): the game is bought and its video starts.
	static Video Nagraj()
	{
		GamesTests.Nagraj("Gra 1.1", 1);
		return Obiekt<GUIVideo>("GUIVideo").VideoList.Last();
	}

	// Runs the game until the (only) video's row shows that stage.
	static void Etap(string etap)
	{
		for (int i = 0; i < 900 && !Teksty("GUIVideo.GUI_S[11]").Contains(etap); i++)
			Player.Frame();
		Assert.Contains(etap, Teksty("GUIVideo.GUI_S[11]"));
	}

	[Fact]
	public void NewVideoRunsThroughItsStagesAndPaysWhenPublished()
	{
		GUIBack back = NowyGracz();
		Video v = Nagraj();
		Assert.Equal(new[] { "Languages 128 Gra 1.1 #1" }, Teksty("GUIVideo.GUI_S[0]"));
		Assert.Equal(new[] { "Languages 42" }, Teksty("GUIVideo.GUI_S[11]"));
		float ener = back.now_ener;
		Etap("Languages 43");
		Assert.Equal(ener + (int)v.exp / 2, back.now_ener);
		Etap("Languages 44");
		Assert.Equal(ener + v.exp, back.now_ener, 3);
		Etap("Languages 54");
		Player.Frame();
		Assert.Equal(new[] { TubeTycoon.ZamianaStrukturyLiczby((int)v.suby), "" + (int)v.monety, "" + v.komentarze }, Teksty("GUIVideo.GUI_S[4]"));
		// Under 500 views a new channel gains (2 or 3, plus 0 or 1) / 2 subscribers; the coins go to the day's income.
		Assert.InRange(back.suby, 1, 2);
		Assert.Equal(new[] { "" + back.suby }, Teksty("GUIBack.GUI_S[3]"));
		Assert.Equal(70, back.monety);
		Assert.Equal((int)v.monety, Obiekt<Odpoczynek>("Odpoczynek").nagrajGry);
		Assert.Equal(1, back.filmy);
		Assert.Equal(0, Obiekt<GUIVideo>("GUIVideo").NagrywaFilmow);
		Assert.Equal(1, v.Napis1.hover.textColor.r);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ThreeVideosRecordAtOnceAndAFourthIsRefused()
	{
		GUIBack back = NowyGracz();
		GUIVideo wideo = Obiekt<GUIVideo>("GUIVideo");
		Video pierwszy = Nagraj();
		for (int i = 0; i < 3; i++)
		{
			if (i == 2)
				Assert.Equal(new[] { "#1", "#2", "#3" }, Teksty("GUIVideo.GUI_S[3]"));
			GamesTests.Gry();
			Klik("GUIGra.GUI_S[8]");
			Player.Do("wait 2");
		}
		Assert.Equal(new[] { "Languages 40" }, Teksty("GUIBack.GUI_S[13]"));
		Assert.Equal(3, wideo.NagrywaFilmow);
		Assert.DoesNotContain(wideo.VideoList, w => w.run);
		// Once the first is published a place is free: the fourth records, with the last 2 energy.
		Klik("TubeStim.GUI_S[21]");
		for (int i = 0; i < 900 && !pierwszy.run; i++)
			Player.Frame();
		Player.Frame();
		// The others publish at their own random times: one or more places are free.
		int nagrywa = wideo.NagrywaFilmow;
		Assert.True(nagrywa < 3);
		GamesTests.Gry();
		Klik("GUIGra.GUI_S[8]");
		Player.Do("wait 2");
		Assert.Equal(new[] { "#1", "#2", "#3", "#4" }, Teksty("GUIVideo.GUI_S[3]"));
		// Others may publish meanwhile: the count is one for each video not yet paid out (Napis1's hover red still 0).
		Assert.Equal(wideo.VideoList.Count(w => w.Napis1.hover.textColor.r == 0), wideo.NagrywaFilmow);
		Assert.Equal(0, back.real_exp);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void PublishedVideoOpensItsCommentsAndClosesThem()
	{
		// A channel grown to 20000 subscribers: its videos get thousands of views, one comment roll per 15.
		NowyGracz().suby = 20000;
		Video v = Nagraj();
		Etap("Languages 54");
		Klik("GUIVideo.GUI_S[8]");
		Player.Do("wait 1");
		Assert.Equal(new[] { v.TextRenderer }, Teksty("Comments.GUI_S[0]"));
		Assert.Equal(v.Komentarze.Select(k => "Uzytkownik " + k.ID_uzytkownik), Teksty("Comments.GUI_S[2]"));
		Assert.Equal(v.Komentarze.Select(k => "LanguagesComments " + k.ID_Opinia), Teksty("Comments.GUI_S[3]"));
		// Likes fall with the comment's place: 4%, 1.5%, 1%, 0.8% and 0.2% of the views.
		Assert.Equal(new[] { 0.04f, 0.015f, 0.01f, 0.008f, 0.002f }.Select(p => "" + (int)(v.suby * p)), Teksty("Comments.GUI_S[4]"));
		Klik("Comments.GUI_S[8]");
		Player.Do("wait 2");
		Assert.Empty(Teksty("Comments."));
		Assert.False(Obiekt<Comments>("Comments").On);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void LargeViewCountsShowInTheShortForm()
	{
		NowyGracz().suby = 20000;
		Video v = Nagraj();
		Etap("Languages 44");
		var pokazane = new System.Collections.Generic.List<string>();
		while (!Teksty("GUIVideo.GUI_S[11]").Contains("Languages 54"))
		{
			Player.Frame();
			pokazane.Add(Teksty("GUIVideo.GUI_S[4]")[0]);
		}
		Assert.Contains(pokazane, s => s.Length == 5 && s[1] == ' ');
		Assert.Contains(pokazane, s => s.EndsWith(" K"));
		Assert.Equal(TubeTycoon.ZamianaStrukturyLiczby((int)v.suby), pokazane.Last());
		Assert.Empty(Player.Errors);
	}

	// The subscribers a published video brings, by the channel's size (its own views 0: a base of 2 or 3), each
	// band's bonus divided by its tier: at most 2 for a new channel, about 200 above a million.
	[Fact]
	public void SubscriberGainFollowsTheChannelsBand()
	{
		GUIBack back = NowyGracz();
		GUIVideo wideo = Obiekt<GUIVideo>("GUIVideo");
		int[,] pasma = { { 300, 1, 2 }, { 1000, 2, 6 }, { 5000, 3, 12 }, { 10000, 9, 19 }, { 20000, 18, 31 }, { 50000, 31, 108 },
			{ 100000, 57, 239 }, { 200000, 82, 163 }, { 400000, 133, 745 }, { 800000, 201, 363 }, { 2000000, 121, 218 } };
		for (int p = 0; p < pasma.GetLength(0); p++)
			for (int i = 0; i < 30; i++)
			{
				back.suby = pasma[p, 0];
				// Staged as the screens stage a video; with no stage times it is published in the same frame.
				wideo.Nazwa = "";
				wideo.Rec = wideo.Edit = wideo.Public = 0;
				wideo.suby = 0;
				wideo.NewVideo = true;
				// With five rows listed the sixth waits a frame (the oldest row goes first). No toast changes the count.
				for (int f = 0; f < 2; f++)
				{
					Player.Frame();
					Obiekt<Powiadomienia>("Powiadomienia").kolejka = 0;
				}
				Assert.InRange(back.suby - pasma[p, 0], pasma[p, 1], pasma[p, 2]);
			}
		Assert.Empty(Player.Errors);
	}
}
