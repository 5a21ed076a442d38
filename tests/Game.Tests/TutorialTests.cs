/*
 * Plays the three tutorials, 101 to 103, from saved command scripts and checks the win panel, the
 * saved states and the dialogue lines. Parts of tutorial 101's script are also used to reach one
 * point in it. That tests a failed step and its retry, and the hint hand. A Chinese run checks the
 * dialogue text and colours.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tutorials played to their end by the command lists in data/, as a player would.</summary>
public class TutorialTests : GameHarness
{
	/// <summary>
	/// Tutorial n saves under tutorial_State_(n - 101), so 101 uses tutorial_State_0 and must hold
	/// 1 after the win.
	/// </summary>
	void AssertWon(int tutorial)
	{
		Assert.Equal(new Vector3(-6.95f, 2, -1.42f), Find<Transform>("win_panel").localPosition);
		Assert.True(new[] { 1, 2, 3 }.All(i => GameObject.Find("winPanel_btn" + i)));
		Assert.Equal(1, Int("tutorial_State_" + (tutorial - 101)));
	}

	[Fact]
	public void Tutorial1IsPlayedFromTheTitleToItsEndAndOpensTutorial2()
	{
		Play("Title", Script("tutorial101"));
		Run("wait 6");
		AssertWon(101);
		// Winning tutorial 101 sets the next tutorial's state to 2.
		Assert.Equal(2, Int("tutorial_State_1"));
		Assert.Contains("text chat_ENG: Now shoot again to defeat him. / Hurry! Beat him before he wakes up.", Output);
		Run("press menuIn_win", "wait 1.5");
		// The total is the two saved values, 1 + 2 = 3 of 9, as in the stage select test.
		Assert.Contains("text starNumText_tuto: 3 / 9", Output);
		Run("wait 1", "press tutorial_menu_in", "press tutorial_02", "wait 1");
		Assert.Equal(102, Int("current_Level"));
	}

	[Fact]
	public void Tutorial2HeavyAttackTwoBirdsTheRedCircleAndAParabola()
	{
		PreviewLabs.PlayerPrefs.SetInt("tutorial_State_1", 2);
		PreviewLabs.PlayerPrefs.SetString("Language", "ENG");
		Play("StageSelect", Script("tutorial102"));
		Run("wait 6");
		AssertWon(102);
		Assert.Contains("text chat_ENG: Marvelous!", Output);
		Assert.Equal(2, Int("tutorial_State_2"));
	}

	[Fact]
	public void Tutorial3GiftCarrierLandmineAndWeaponSwitching()
	{
		PreviewLabs.PlayerPrefs.SetInt("tutorial_State_2", 2);
		PreviewLabs.PlayerPrefs.SetString("Language", "ENG");
		Play("StageSelect", Script("tutorial103"));
		Run("wait 6");
		AssertWon(103);
		Assert.Contains("text chat_ENG: That`s a fast way to clean up a bunch of enemies!", Output);
	}

	[Fact]
	public void ALostFlowerIsAFailedStepThatTheRetryStartsAgain()
	{
		string[] script = Script("tutorial101");
		// This finds the index of the third "mouse down" command, so the script runs only up to
		// the first two shots.
		int leaderShot = Enumerable.Range(0, script.Length).Where(i => script[i].StartsWith("mouse down")).ElementAt(2);
		Play("Title", script.Take(leaderShot).ToArray());
		Assert.Equal(4, Stage.stage_round);
		// Polls for at most 400 steps of 0.1 s until tuto_chatImage is 165.
		for (int i = 0; i < 400 && Find<ui_LevelControl>("ui_LevelControl").tuto_chatImage != 165; i++) Run("wait 0.1");
		Assert.Contains("text chat_ENG: You didn`t stun the leader. / Try again!", Output);
		Assert.True(Flowers.flower_num < 5);
		Run("press tuto_next", "wait 3");
		// tuto_next repeats round 4 with all five flowers and three follow-tutorial enemies.
		Assert.Equal(4, Stage.stage_round);
		Assert.Equal(5, Flowers.flower_num);
		Assert.Equal(3, Engine.Objects.Count(o => o.GetComponent<EnemyParameter_follow_tutorial>()));
	}

	[Fact]
	public void TheHintHandShowsWhereToDrag()
	{
		string[] script = Script("tutorial101");
		// Stops just before the first "mouse down", so the hand is still showing its hint.
		Play("Title", script.Take(System.Array.FindIndex(script, l => l.StartsWith("mouse down"))).ToArray());
		Transform hand = Find<Transform>("hand01");
		Vector3 from = hand.localPosition;
		Run("wait 1");
		Assert.True(GameObject.Find("hand_line").GetComponent<HowToAni_1>());
		Assert.NotEqual(from, hand.localPosition);
	}

	[Fact]
	public void InChineseTheDialogueComesFromTheChineseTextWithItsColours()
	{
		PreviewLabs.PlayerPrefs.SetString("Language", "CHI");
		StartLevel(101, "wait 9");
		Assert.Contains("text chat_CHI: 第一課 / 普通攻擊", Output);
		// The first line is blue, and after tuto_next the text turns black. The English text stays
		// empty throughout.
		Assert.Equal(Color.blue, Find<GUIText>("chat_CHI").material.color);
		Run("press tuto_next");
		Assert.Equal(Color.black, Find<GUIText>("chat_CHI").material.color);
		Assert.Equal("", Find<GUIText>("chat_ENG").text);
	}
}
