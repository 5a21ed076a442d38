/*
 * Plays practice stages, either from saved command scripts or by forcing a win with a chosen
 * number of flowers left. It then checks the stars shown and saved per stage, which next stage
 * opens, and how Next loads the following level. A stage's level number is 70 plus its index:
 * level_p02 starts 72, and level 75 saves under practice_State_5.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Practice stages played to their end by the command lists in data/.</summary>
public class PracticeTests : GameHarness
{
	/// <summary>
	/// Counts the win-panel star buttons whose x-scale is above 0.3, giving 0 to 3.
	/// </summary>
	static int StarsShown { get { return Enumerable.Range(1, 3).Count(i => Find<Transform>("winPanel_btn" + i).localScale.x > 0.3f); } }

	[Fact]
	public void AStageWonWithAllFlowersSavesThreeStarsAndOpensTheNext()
	{
		PreviewLabs.PlayerPrefs.SetString("Language", "ENG");
		Play("StageSelect", Script("practice71"));
		Run("wait 12");
		Assert.Equal(5, Flowers.player_hp);
		Assert.Equal(new Vector3(-6.95f, 2, -1.42f), Find<Transform>("win_panel").localPosition);
		Assert.Equal(3, StarsShown);
		// The won stage stores its star count, and the next stage gets the value 4, which other
		// tests also store to make a stage pressable before it has stars.
		Assert.Equal(3, Int("practice_State_1"));
		Assert.Equal(4, Int("practice_State_2"));
		Run("press menuIn_win", "wait 1.5");
		// The stage select total reads 3 of 60 after this single win.
		Assert.Contains("text starNumText: 3 / 60", Output);
		Run("wait 1", "press Practice_menu_in", "press level_p02", "wait 1");
		Assert.Equal(72, Int("current_Level"));
	}

	[Fact]
	public void AStageWonWithFlowersLostSavesFewerStars()
	{
		PreviewLabs.PlayerPrefs.SetString("Language", "ENG");
		// Stage 2 is opened first. Its script ends with one flower left, which earns one star.
		PreviewLabs.PlayerPrefs.SetInt("practice_State_2", 4);
		Play("StageSelect", Script("practice72"));
		Run("wait 12");
		Assert.Equal(1, Flowers.player_hp);
		Assert.Equal(1, StarsShown);
		Assert.Equal(1, Int("practice_State_2"));
	}

	[Theory]
	[InlineData(5, 3)]
	[InlineData(4, 2)]
	[InlineData(3, 2)]
	[InlineData(2, 1)]
	public void StarsFollowTheFlowersLeftAndNeverDrop(int flowers, int stars)
	{
		PreviewLabs.PlayerPrefs.SetInt("practice_State_5", 4);
		StartLevel(75, "wait 8");
		// Setting player_hp and sending winPanel_in forces a win with exactly that many flowers,
		// so 5, 4, 3 and 2 flowers give 3, 2, 2 and 1 stars.
		Flowers.player_hp = flowers;
		GameObject.Find("GamePlay").SendMessage("winPanel_in", "Btn");
		Run("wait 3");
		Assert.Equal(stars, Int("practice_State_5"));
		Assert.Equal(4, Int("practice_State_6"));
		Run("press level_win_restart", "wait 8");
		// A second win with one flower must not lower the saved count.
		Flowers.player_hp = 1;
		GameObject.Find("GamePlay").SendMessage("winPanel_in", "Btn");
		Run("wait 3");
		Assert.Equal(stars, Int("practice_State_5"));
	}

	[Fact]
	public void NextStartsTheNextStageInPlaceOrThroughTheLoaderOnASmallScreen()
	{
		StartLevel(71, "wait 8");
		GameObject.Find("GamePlay").SendMessage("winPanel_in", "Btn");
		Run("wait 3", "press nextLevel", "wait 6");
		Assert.Equal(72, Int("current_Level"));
		Assert.Equal(72, Stage.current_Level);
		// On the default screen, Next changes level inside the running scene, so only the first
		// load appears.
		Assert.Single(Output, l => l.StartsWith("load Game"));
		Engine.Reset();
		Output.Clear();
		// On a 480 by 320 screen, Next goes through the GameToGame loader and loads Game again.
		Screen.width = 480;
		Screen.height = 320;
		StartLevel(71, "wait 8");
		GameObject.Find("GamePlay").SendMessage("winPanel_in", "Btn");
		Run("wait 3", "press nextLevel", "wait 1.5");
		Assert.Equal(new[] { "Game", "GameToGame", "Game" }, Output.Where(l => l.StartsWith("load")).Select(l => l.Split(' ')[1]).ToArray());
	}

	[Fact]
	public void ALostStageSavesNoStars()
	{
		PreviewLabs.PlayerPrefs.SetInt("practice_State_3", 4);
		// 150 s without input loses the stage. Stage 3 keeps its 4, and stage 4 stays at 0.
		StartLevel(73, "wait 150");
		Assert.True(Stage.gameover);
		Assert.Equal(4, Int("practice_State_3"));
		Assert.Equal(0, Int("practice_State_4"));
	}

	[Theory]
	[InlineData(71, 1, 1, 1, false)]
	[InlineData(81, 0.58f, 0.313f, 0, false)]
	[InlineData(84, 0.58f, 0.313f, 0, false)]
	[InlineData(86, 0.372f, 0.686f, 1, true)]
	[InlineData(89, 0.372f, 0.686f, 1, true)]
	public void TheSkyFollowsTheStage(int level, float r, float g, float b, bool night)
	{
		StartLevel(level, "wait 8");
		// The first material in MaterialsToDark carries the sky colour. The cast on the next line
		// is true only when a Night object exists.
		Material sky = Find<ui_LevelControl>("ui_LevelControl").MaterialsToDark[0];
		Assert.Equal(new Color(r, g, b), sky.color);
		Assert.Equal(night, (bool)GameObject.Find("Night"));
	}
}
