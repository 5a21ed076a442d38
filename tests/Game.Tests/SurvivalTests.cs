/*
 * Tests for survival level 70 and the dark level 91 run their rounds from a stored starting round.
 * They check which enemy tables a round draws from, the sky changes at rounds 5, 10 and 15, and
 * the lamp fading in the dark. They also check the best score, and that on a small screen the run
 * state is saved every fifth round and restored after the reload.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SurvivalTests : GameHarness
{
	/// <summary>
	/// The stored round is the one already finished, so 0, 5 and 20 start the run at rounds 1, 6
	/// and 21.
	/// </summary>
	void StartRun(int level, int round, params string[] commands)
	{
		PreviewLabs.PlayerPrefs.SetInt("StageRound", round);
		StartLevel(level, commands);
	}

	static string[] Names<T>(string field) where T : Component
	{
		// Reads a public string array field, found through reflection, from the named component on
		// GamePlay. A missing field makes GetField return null, and the call then throws.
		return (string[])typeof(T).GetField(field).GetValue(Find<T>("GamePlay"));
	}

	[Fact]
	public void RoundsComeFromTheRandomTablesThenTheirOwnSchedulesThenTheLateTables()
	{
		StartRun(70, 0, "wait 9");
		Assert.Equal(1, Stage.stage_round);
		// Round 1 draws its first enemy from the first four names of the w1w5 table.
		Assert.Contains(Stage.EnemyListName[0], Names<SurvivalMode_w1w5>("EnemyList_name").Take(4));
		Engine.Reset();
		StartRun(70, 5, "wait 13");
		Assert.Equal(6, Stage.stage_round);
		// Plays for up to 60 s until a crow appears above ground in round 6.
		AutoPlay(60, () => Engine.Objects.Any(o => o.GetComponent<EnemyParameter_crow>() && o.transform.position.y > -1));
		Assert.Contains(Engine.Objects, o => o.GetComponent<EnemyParameter_crow>());
		Engine.Reset();
		StartRun(70, 20, "wait 13");
		Assert.Equal(21, Stage.stage_round);
		// Round 21 draws from the first seven names of the w21 table, and level 91 draws from the
		// first six names of its Final list.
		Assert.Contains(Stage.EnemyListName[0], Names<SurvivalMode_w21>("EnemyList_name").Take(7));
		Engine.Reset();
		StartRun(91, 0, "wait 9");
		Assert.Equal(1, Stage.stage_round);
		Assert.Contains(Stage.EnemyListName_Final[0], Names<SurvivalMode_w21>("EnemyList_name_Final").Take(6));
	}

	[Fact]
	public void FromTheStageSelectRoundsOneToFiveEndAndBringGiftCarriers()
	{
		PreviewLabs.PlayerPrefs.SetInt("SurvivalMode", 1);
		Play("StageSelect", "wait 1.5", "press Survival", "wait 9");
		bool gift = false;
		// The loop stops at round 6, at game over, or after 600 s of game time. Each pass records
		// whether a gift carrier is present, then plays for one second.
		while (Stage.stage_round < 6 && Time.time < 600 && !Stage.gameover)
		{
			gift |= GameObject.FindWithTag("Enemy_box");
			AutoPlay(1, () => false);
		}
		Assert.Equal(6, Stage.stage_round);
		Assert.True(gift);
	}

	[Fact]
	public void RoundFiveBringsEveningTenNightAndFifteenTheDark()
	{
		StartRun(70, 0, "wait 9");
		GameObject play = GameObject.Find("GamePlay");
		Material sky = Find<ui_LevelControl>("ui_LevelControl").MaterialsToDark[0];
		// setStageRound followed by gotoNextWave jumps straight to the next round. Round 5 turns
		// the sky to the colour that levels 81 and 84 use.
		play.SendMessage("setStageRound", 5);
		play.SendMessage("gotoNextWave");
		Run("wait 2");
		Assert.Equal(new Color(0.58f, 0.313f, 0), sky.color);
		Assert.Equal(12, Stage.bonusEnemyNumSet);
		play.SendMessage("setStageRound", 10);
		play.SendMessage("gotoNextWave");
		Run("wait 4");
		// Round 10 turns the sky to the colour of levels 86 and 89 and adds Night.
		Assert.Equal(new Color(0.372f, 0.686f, 1), sky.color);
		Assert.True(GameObject.Find("Night"));
		play.SendMessage("setStageRound", 15);
		play.SendMessage("gotoNextWave");
		Run("wait 2");
		Assert.True(GameObject.Find("lightSparkPar(Clone)"));
	}

	[Fact]
	public void InTheDarkTheLampFadesUnlessThePointerCirclesTheScreen()
	{
		StartLevel(91, "wait 9");
		Transform night = Find<Transform>("Night");
		float lit = night.localScale.x;
		// After a single tap, 16 s of waiting shrink the Night x-scale.
		Run("mouse down 700 400", "mouse up 700 400", "wait 16");
		float faded = night.localScale.x;
		Assert.True(faded < lit);
		// Dragging the pointer around four points raises the scale by 3, capped at 10. For
		// example, 5 becomes 8, while 8.2 becomes 10.
		Run("mouse down 500 300", "mouse move 510 300", "mouse move 300 300", "mouse move 300 180", "mouse move 500 180", "mouse up 500 180");
		Assert.Equal(faded + 3 < 10 ? faded + 3 : 10, night.localScale.x, 3);
	}

	[Fact]
	public void TheBestScoreIsKeptUnlessBeatenAndShownOnTheStageSelect()
	{
		PreviewLabs.PlayerPrefs.SetInt("EXMode", 1);
		PreviewLabs.PlayerPrefs.SetInt("ExtraMode_BestScore", 100);
		StartLevel(91, "wait 9");
		Stage.currentScore = 40;
		Stage.maxChains = 3;
		for (int i = 0; i < 5; i++) GameObject.Find("GamePlay").SendMessage("ApplyAttack");
		Run("wait 1.2");
		// A score of 40 does not beat the stored 100, so the best stays 100 and is shown on
		// StageSelect.
		Assert.Equal(100, Int("ExtraMode_BestScore"));
		Assert.Contains("text BestScore: 100", Output);
		Assert.Contains(Output, l => l.StartsWith("text ScoreLines: 1 / ") && l.EndsWith(" / 3 / 0"));
		Assert.Contains("text ScoreNum: 40", Output);
		Run("wait 4", "press menuIn_over", "wait 1.5");
		Assert.Contains("text EXbestNum: 100", Output);
	}

	[Fact]
	public void OnASmallScreenEveryFifthRoundIsSavedAndTheRunGoesOnAfterAReload()
	{
		Screen.width = 480;
		Screen.height = 320;
		StartRun(70, 0, "wait 9");
		GameObject play = GameObject.Find("GamePlay");
		Stage.currentScore = 123;
		Stage.maxChains = 4;
		// Two attacks leave 3 flowers, and setting 4 mines then lobbing one leaves 3.
		play.SendMessage("ApplyAttack");
		play.SendMessage("ApplyAttack");
		GameObject.Find("Player").SendMessage("setMineNum", 4);
		Run("press weaponInfo_panel_out", "wait 1.2");
		Lob(new Vector3(0.5f, 0, 2), 45, false);
		Run("wait 2");
		Vector3 mine = GameObject.FindWithTag("Mine").transform.position;
		play.SendMessage("setStageRound", 5);
		play.SendMessage("gotoNextWave");
		Run("wait 6");
		// On the small screen, finishing round 5 reloads Game through GameToGame and saves round
		// 5.
		Assert.Equal(new[] { "Game", "GameToGame", "Game" }, Output.Where(l => l.StartsWith("load")).Select(l => l.Split(' ')[1]).ToArray());
		Assert.Equal(5, Int("StageRound"));
		Run("wait 12");
		Assert.Equal(6, Stage.stage_round);
		// After the reload, round 6 has the same score, chains, flowers and mine count, and the
		// mine sits at the same x and z to two decimals.
		Assert.Equal(123, Stage.currentScore);
		Assert.Equal(4, Stage.maxChains);
		Assert.Equal(3, Flowers.player_hp);
		Assert.Equal(3, Player.mine_num);
		GameObject restored = GameObject.FindWithTag("Mine");
		Assert.Equal(mine.x, restored.transform.position.x, 2);
		Assert.Equal(mine.z, restored.transform.position.z, 2);
	}
}
