/*
 * Tests for the StageSelect scene. They cover page buttons that slide panels into place and the
 * swipeable stage list with its page dots and tint. They also check totals read from saved
 * progress, locked versus open stages, and unlocking and starting the two extra modes. Finally
 * they check links and the ways back to Menu. Positions are compared as local positions after each
 * slide has had time to finish.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageSelectTests : Harness
{
	/// <summary>
	/// Returns the local position of the named transform.
	/// </summary>
	static Vector3 At(string name) { return Find<Transform>(name).localPosition; }

	[Fact]
	public void PageButtonsSlideTheirPanelsInAndReturnBringsTheMainPageBack()
	{
		Play("StageSelect", "wait 1.5", "press tutorial_menu_in", "wait 1.5");
		// Opening a page moves the main panel out to x = -45 and the page panel in near x = -22.
		Assert.Equal(new Vector3(-45, -1.145f, -0.757f), At("stageSelect_main_panel"));
		Assert.Equal(new Vector3(-21.76f, -0.45f, 0.17f), At("stage_tutorial_panel"));
		// The next page button is pressed at once after returning, with no wait between them.
		Run("press stageSelect_main_in", "press Practice_menu_in", "wait 1.5");
		Assert.Equal(new Vector3(-22.12f, -0.432f, 0.17f), At("stage_prac_panel"));
		Run("press stageSelect_main_in", "press Film_in", "wait 1.5");
		Assert.Equal(new Vector3(-22.12f, -0.432f, 0.17f), At("film_panel"));
		Run("press stageSelect_main_in", "wait 1.5", "press Store_menu_in", "wait 1.5");
		Assert.Equal(new Vector3(-22.12f, -0.432f, 0.17f), At("store_panel"));
		Run("press stageSelect_main_in", "wait 1.5");
		// Returning puts the main panel back at x = -22 and raises the store panel to y = 3.4.
		Assert.Equal(new Vector3(-22, -1.145f, -0.757f), At("stageSelect_main_panel"));
		Assert.Equal(new Vector3(-22.12f, 3.4f, 0.17f), At("store_panel"));
	}

	[Fact]
	public void TheStageListSwipesBetweenItsPagesAndTheDotsAndTintFollow()
	{
		Play("StageSelect", "wait 1");
		// Both local functions read the scene again on each call.
		string[] dots() { return new[] { "point1", "point2" }.Select(n => Find<UIStateToggleBtn>(n).StateName).ToArray(); }
		Color tint() { return Find<Renderer>("bg").material.color; }
		Assert.Equal(new[] { "on", "off" }, dots());
		Assert.Equal(new Color(1, 1, 1), tint());
		// A 250-pixel drag to the left moves Mover from x = -2 to -4, switches the dots and tints
		// the background.
		Run("mouse down 600 200", "mouse move 450 200", "mouse move 350 200", "mouse up 350 200", "wait 0.5");
		Assert.Equal(-4, At("Mover").x, 3);
		Assert.Equal(new[] { "off", "on" }, dots());
		Assert.Equal(new Color(1, 0.88f, 0.81f), tint());
		// A 250-pixel drag to the right brings the list back to -2.
		Run("mouse down 300 200", "mouse move 550 200", "mouse up 550 200", "wait 0.5");
		Assert.Equal(-2, At("Mover").x, 3);
		Assert.Equal(new[] { "on", "off" }, dots());
		// A 70-pixel drag is too short to change the page.
		Run("mouse down 400 200", "mouse move 330 200", "mouse up 330 200", "wait 0.5");
		Assert.Equal(-2, At("Mover").x, 3);
	}

	[Fact]
	public void StarTotalsAndBestScoresComeFromTheSavedProgress()
	{
		PreviewLabs.PlayerPrefs.SetInt("tutorial_State_0", 1);
		PreviewLabs.PlayerPrefs.SetInt("tutorial_State_1", 2);
		PreviewLabs.PlayerPrefs.SetInt("practice_State_1", 3);
		PreviewLabs.PlayerPrefs.SetInt("practice_State_2", 2);
		PreviewLabs.PlayerPrefs.SetInt("practice_State_3", 4);
		PreviewLabs.PlayerPrefs.SetInt("SurvivalMode_BestScore", 1234);
		Play("StageSelect", "wait 0.1", "press Practice_menu_in");
		// The tutorial total is 1 + 2 = 3 of 9. The practice total is 3 + 2 = 5 of 60, so the
		// stage holding 4 adds no stars.
		Assert.Contains("text starNumText_tuto: 3 / 9", Output);
		Assert.Contains("text starNumText: 5 / 60", Output);
		Assert.Contains("text bestNum: 1234", Output);
		// The extra mode's best score was never stored and shows 0.
		Assert.Contains("text EXbestNum: 0", Output);
		Assert.Equal(4, Find<UIStateToggleBtn>("level_p03_stars").StateNum);
	}

	[Fact]
	public void LockedStagesDoNothingAndAnOpenOneSavesItsLevelAndLoadsTheGame()
	{
		// On fresh prefs, tutorial_02 and level_p05 are pressed after their panels slide in.
		// Neither stores a level nor loads Game.
		Play("StageSelect", "wait 1.5", "press tutorial_menu_in", "wait 1.5", "press tutorial_02", "wait 1.5", "press stageSelect_main_in", "wait 1.5", "press Practice_menu_in", "wait 1.5", "press level_p05", "wait 1.5");
		Assert.Equal(0, Int("current_Level"));
		Assert.DoesNotContain(Output, l => l.StartsWith("load Game"));
		PreviewLabs.PlayerPrefs.SetInt("practice_State_5", 4);
		// Once stage 5 holds 4, its button stores level 75 within 0.5 s, and Game loads within the
		// next 0.5 s.
		Run("press level_p05", "wait 0.5");
		Assert.Equal(75, Int("current_Level"));
		Run("wait 0.5");
		Assert.Contains(Output, l => l.StartsWith("load Game"));
	}

	[Fact]
	public void TutorialsOpenOneAfterAnother()
	{
		PreviewLabs.PlayerPrefs.SetInt("tutorial_State_1", 1);
		Play("StageSelect", "wait 1.5", "press tutorial_02");
		// Pressing a button before its panel has slid in fails with this error line and changes
		// nothing.
		Assert.Contains("error: no button tutorial_02 on screen in scene StageSelect", Output);
		Assert.Equal(0, Int("current_Level"));
		Run("press tutorial_menu_in", "wait 1.5", "press tutorial_03", "wait 1.5", "press tutorial_02", "wait 1");
		// With tutorial_State_1 set to 1, tutorial_02 opens and stores level 102.
		Assert.Equal(102, Int("current_Level"));
	}

	[Fact]
	public void SurvivalUnlocksThroughAFacebookPostAndThenStartsLevel70()
	{
		// PlayerHp starts at 0, so the 5 checked later must come from starting the survival mode.
		PreviewLabs.PlayerPrefs.SetInt("PlayerHp", 0);
		Play("StageSelect", "wait 1.5", "press Survival", "wait 1.5");
		// The unlock panel is shown when its y reaches -0.9.
		Assert.Equal(-0.9f, At("fb_unlock_survival").y, 2);
		Run("press FBUnlockSurvivalOk", "wait 0.1");
		Assert.Equal(1, Int("SurvivalMode"));
		// The pref is written to PrefsFile as a tab-separated line as soon as OK is pressed.
		Assert.Contains("SurvivalMode\tint\t1", File.ReadAllLines(PrefsFile));
		Assert.Equal("open", Find<UIStateToggleBtn>("Survival_btn").StateName);
		Run("wait 1.5", "press Survival", "wait 1");
		Assert.Equal(70, Int("current_Level"));
		Assert.Equal(5, Int("PlayerHp"));
	}

	[Fact]
	public void DarknessUnlocksWhenTheRateLinkOpensAndThenStartsLevel91()
	{
		Play("StageSelect", "wait 1.5", "press Darkness", "wait 1.5");
		Assert.Equal(-0.9f, At("fb_unlock_darkness").y, 2);
		Assert.Equal(0, Int("EXMode"));
		// The OK press both opens the rate link and sets EXMode to 1.
		Run("press FBUnlockDarknessOk");
		Assert.Contains("OpenURL http://rate.example/slingshot-garden", Output);
		Assert.Equal(1, Int("EXMode"));
		Run("wait 1.5", "press Darkness", "wait 1");
		Assert.Equal(91, Int("current_Level"));
	}

	[Fact]
	public void WithoutTheRateLinkFileTheUnlockOpensAnEmptyLink()
	{
		string www = System.Environment.GetEnvironmentVariable("WWW_ROOT");
		// WWW_ROOT points at a new empty temporary folder, so no link file can be found there. The
		// finally block puts back the previous value even if an assertion fails.
		System.Environment.SetEnvironmentVariable("WWW_ROOT", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "www-" + System.Guid.NewGuid().ToString("N"))).FullName);
		try
		{
			Play("StageSelect", "wait 1.5", "press Darkness", "wait 1.5", "press FBUnlockDarknessOk");
			// The line must match exactly, with nothing after the prefix, and the mode is still
			// unlocked.
			Assert.Contains("OpenURL ", Output);
			Assert.Equal(1, Int("EXMode"));
		}
		finally { System.Environment.SetEnvironmentVariable("WWW_ROOT", www); }
	}

	[Fact]
	public void LinksOpenTheirPages()
	{
		// There are seven link presses here, but link_symefen is pressed twice in a row. Only six
		// links open, because the repeat is ignored.
		Play("StageSelect", "wait 1.5", "press OpenFBPage", "wait 1.5", "press OpenBarkleyTheCatFB", "wait 1.5", "press Film_in", "press link_film01", "wait 1.5",
			"press link_film02", "wait 1.5", "press link_weldetec", "wait 1.5", "press link_symefen", "press link_symefen");
		Assert.Equal(6, Output.Count(l => l.StartsWith("OpenURL http")));
		Assert.Contains("OpenURL http://studio-b.example/", Output);
	}

	[Fact]
	public void BackButtonAndBackKeyLoadTheMenu()
	{
		// The back button loads Menu within 0.6 s, and Escape does so within 0.1 s.
		Play("StageSelect", "wait 0.1", "press gotoMenu", "wait 0.6");
		Assert.Contains(Output, l => l.StartsWith("load Menu"));
		Engine.Reset();
		Output.Clear();
		Play("StageSelect", "wait 0.1", "key Escape", "wait 0.1");
		Assert.Contains(Output, l => l.StartsWith("load Menu"));
	}
}
