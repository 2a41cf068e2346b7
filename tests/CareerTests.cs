/*
 * Drives the career screen through the Player stub as a user would: each helper clicks a control
 * by its style with OfficeTests.Klik, then waits so coroutines and fades settle before anything is
 * read. Checks read either Player.Controls, which holds what the last frame's OnGUI drew, or the
 * scripts' fields. A skill counts as owned when its IndexColor alpha is 1; the lock test marks
 * unowned skills with 0.5. Every test starts with Open and ends by asserting that no script threw.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static OfficeTests;

// Issue 8: the career skill tree (GUIKariera, ElemetyMask, LockElement) in the office of a newly registered player.
public class CareerTests
{

	// Career opened from the top bar of a new profile (4 points; a group's first skill costs 1, the others 2).
	static GUIKariera Open()
	{
		OfficeTests.NowyGracz();
		OfficeTests.Klik("GUIUpBelka.GUI_S[2]");
		// The wait runs frames for three seconds of game time; any exception a script throws in
		// them lands in Player.Errors.
		Player.Do("wait 3");
		return Obiekt<GUIKariera>("GUIKariera");
	}

	/// <summary>
	/// A skill's style is its field path, for example ElemetyMask.IndexExp_Filmy[3].
	/// </summary>
	static void Pick(string skill) { OfficeTests.Klik("ElemetyMask." + skill); Player.Do("wait 0.5"); }
	static void Buy() { OfficeTests.Klik("ElemetyMask.GUI_S[2]"); Player.Do("wait 0.5"); }
	static void Back() { OfficeTests.Klik("GUIKariera.GUI_S[11]"); Player.Do("wait 3"); }

	// What the screen says: the skill's name and description, its cost, requirement lines, the Buy button and the points.
	static string[] Shown()
	{
		string[] styles = { "GUIKariera.GUI_S[6]", "GUIKariera.GUI_S[7]", "GUIKariera.GUI_S[8]", "GUIKariera.GUI_S[9]", "GUIKariera.GUI_S[10]", "ElemetyMask.GUI_S[2]", "GUIKariera.GUI_S[12]" };
		// Texts come in the order OnGUI drew them, and empty labels are dropped, so requirement
		// lines appear only for skills that have them.
		return Player.Controls.Where(c => styles.Contains(c.Style) && c.Text != "").Select(c => c.Text).ToArray();
	}

	/// <summary>
	/// Single throws unless exactly one control of that style was drawn.
	/// </summary>
	static string Said(string style) { return Player.Controls.Single(c => c.Style == style).Text; }

	[Fact]
	public void SelectingASkillInEachGroupShowsItsCostRequirementsAndDescription()
	{
		Open();
		// Nothing has been picked yet, yet the films group's first skill is already selected,
		// because an immediate Buy purchases it in the next test.
		Assert.Equal(new[] { "TextKariera 0", "LanguagesKariera 235", "Languages 27: 1", "Languages 30", "Languages 28: 4" }, Shown());
		Pick("IndexExp_Filmy[3]");
		Assert.Equal(new[] { "TextKariera 3", "LanguagesKariera 238", "Languages 27: 2", "\nLanguagesKariera 237", "Languages 32", "Languages 28: 4" }, Shown());
		Pick("IndexExp_Inne[1]");
		Assert.Equal(new[] { "TextKariera 11", "LanguagesKariera 256", "Languages 27: 2", "\nLanguagesKariera 239", "\n\nLanguagesKariera 273", "Languages 32", "Languages 28: 4" }, Shown());
		Pick("IndexExp_Gry[2]");
		Assert.Equal(new[] { "TextKariera 17", "LanguagesKariera 272", "Languages 29", "Languages 32", "Languages 28: 4" }, Shown());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void BuyingASkillSpendsItsCostOwnsItAndUnlocksTheSkillsThatNeedIt()
	{
		GUIKariera kariera = Open();
		Buy();
		// F0 costs 1, so the 4 points become 3 and the button takes its owned look.
		Assert.Equal(new[] { "Languages 31", "Languages 28: 3" }, new[] { Said("ElemetyMask.GUI_S[2]"), Said("GUIKariera.GUI_S[12]") });
		Assert.Equal(1f, kariera.MaskGUI.IndexExp_Filmy[0].IndexColor.a);
		Pick("IndexExp_Filmy[2]");
		Assert.Equal("Languages 30", Said("ElemetyMask.GUI_S[2]"));
		// F2 needs F0 and costs 2, so the 3 points leave 1.
		Buy();
		Assert.Equal(new[] { "Languages 31", "Languages 28: 1" }, new[] { Said("ElemetyMask.GUI_S[2]"), Said("GUIKariera.GUI_S[12]") });
		// F4 needs F2 (see Needs), so it unlocks once F2 is owned.
		Assert.False(kariera.MaskGUI.IndexExp_Filmy[4].Lock);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheTagSkillStartsProposalsAndTheFirstFilmAndGameSkillsBringVlogsAndGames()
	{
		Open();
		Buy();
		Pick("IndexExp_Filmy[2]");
		Buy();
		Pick("IndexExp_Gry[0]");
		Buy();
		Back();
		Player.Do("wait 2");
		Assert.Single(Obiekt<Tagi>("Tagi").Proponowane_NagrajTag);
		GUIUpBelka belka = Obiekt<GUIUpBelka>("GUIUpBelka");
		Assert.Equal(new[] { 3, 2, 1 }, new[] { belka.karieraH, belka.VlogiH, belka.GryH });
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void DraggingScrollsTheListAndBackOrEscapeLeaves()
	{
		GUIKariera kariera = Open();
		Pick("IndexExp_Filmy[3]");
		float y = kariera.MaskGUI.IndexExp_Gry[10].IndexRect.y;
		// The finger moves 300 points up over 11 frames and the list follows it.
		Player.Do("drag 250 400 250 100");
		Assert.True(kariera.MaskGUI.IndexExp_Gry[10].IndexRect.y < y - 50);
		Player.Do("wait 5");
		// After the finger lifts, the list settles at this offset.
		Assert.Equal(410f, kariera.przesunListInput);
		Back();
		Assert.DoesNotContain(Player.Controls, c => c.Style.StartsWith("GUIKariera."));
		OfficeTests.Klik("GUIUpBelka.GUI_S[2]");
		Player.Do("wait 3");
		Assert.Equal(new[] { "TextKariera 0", "LanguagesKariera 235", "Languages 27: 1", "Languages 30", "Languages 28: 4" }, Shown());
		// The key command holds Escape for one of its two frames, and the screen must close as it
		// does with Back.
		Player.Do("key Escape");
		Player.Do("wait 3");
		Assert.DoesNotContain(Player.Controls, c => c.Style.StartsWith("GUIKariera."));
		Assert.Empty(Player.Errors);
	}

	// Each skill after "<" the owned skills that open it ("|": either); LockElement leaves the groups' first skills alone.
	static readonly string[] Needs = { "F1<F0", "F2<F0", "F3<F2", "F4<F2", "F5<F3", "F6<F4", "F7<F5", "F8<F6", "F9<F8",
		"I0<F4", "I1<F4|G3", "I2<G6", "I3<F8", "I4<G7", "G1<G0", "G3<G1", "G6<G3", "G7<G6", "G8<G6", "G9<G7|G8", "G10<G9" };

	[Fact]
	public void ASkillIsLockedUntilASkillItNeedsIsOwnedAndGames2_4_5StayLocked()
	{
		GUIKariera kariera = Open();
		ElemetyMask m = kariera.MaskGUI;
		// Maps a Needs code to its element: F3 gives IndexExp_Filmy[3], I1 gives IndexExp_Inne[1],
		// and any other letter gives the games list.
		System.Func<string, SzablonIndexExp> skill = s => (s[0] == 'F' ? m.IndexExp_Filmy : s[0] == 'I' ? m.IndexExp_Inne : m.IndexExp_Gry)[int.Parse(s.Substring(1))];
		System.Action<string[]> own = owned =>
		{
			foreach (SzablonIndexExp e in m.IndexExp_Filmy.Concat(m.IndexExp_Inne).Concat(m.IndexExp_Gry)) e.IndexColor = new Color(1, 1, 1, 0.5f);
			foreach (string s in owned) skill(s).IndexColor = new Color(1, 1, 1, 1);
			// Setting update makes LockElement recompute every lock in the single frame that
			// follows.
			kariera.lockElement.update = true;
			Player.Frame();
		};
		// Example: for I1<F4|G3, I1 is locked with nothing owned, then unlocked with only F4
		// owned, then with only G3 owned.
		foreach (string[] rule in Needs.Select(r => r.Split('<')))
		{
			own(new string[0]);
			Assert.True(skill(rule[0]).Lock, rule[0]);
			foreach (string need in rule[1].Split('|'))
			{
				own(new[] { need });
				Assert.False(skill(rule[0]).Lock, rule[0] + " with " + need);
			}
		}
		// Even with every skill in Needs and the first skills owned, G2, G4 and G5 must stay
		// locked.
		own(Needs.Select(r => r.Split('<')[0]).Concat(new[] { "F0", "G0", "G2", "G4", "G5" }).ToArray());
		Assert.Equal(new[] { true, true, true }, new[] { 2, 4, 5 }.Select(i => m.IndexExp_Gry[i].Lock));
		Assert.Empty(Player.Errors);
	}

	// The Buy button buys only while its look is the "buyable" one: not owned, not locked and points >= cost.
	[Theory]
	[InlineData("IndexExp_Filmy[0]", 1, false, "Languages 30", 0, true)]
	[InlineData("IndexExp_Filmy[0]", 0, false, "Languages 32", 0, false)]
	[InlineData("IndexExp_Filmy[0]", 4, true, "Languages 31", 4, true)]
	[InlineData("IndexExp_Filmy[1]", 4, false, "Languages 32", 4, false)]
	public void TheBuyButtonChecksOwnedLockedAndCost(string skill, int points, bool owned, string button, int pointsAfter, bool ownedAfter)
	{
		// Rows: 1 point buys F0 (cost 1) and leaves 0; 0 points cannot buy it; an owned F0 is not
		// bought again; F1 stays locked while F0 is unowned.
		GUIKariera kariera = Open();
		kariera.PunktyExpa = points;
		if (owned) kariera.MaskGUI.IndexExp_Filmy[0].IndexColor = new Color(1, 1, 1, 1);
		Pick(skill);
		Assert.Equal(button, Said("ElemetyMask.GUI_S[2]"));
		Buy();
		Assert.Equal(pointsAfter, kariera.PunktyExpa);
		// Filmy[1] is the only other skill in the rows, so this picks the row's own skill.
		Assert.Equal(ownedAfter, kariera.MaskGUI.IndexExp_Filmy[skill == "IndexExp_Filmy[0]" ? 0 : 1].IndexColor.a == 1);
		Assert.Empty(Player.Errors);
	}
}
