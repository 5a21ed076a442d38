/*
 * Tests for the Game scene start a level by storing its number and then playing the scene through
 * text commands such as "mouse down", "press", "key" and "wait". Each test then checks scene
 * objects, saved prefs and the output lines. GameHarness adds helpers that turn world positions
 * into screen pixels through the main camera. Shoot and Lob drag the slingshot back from the
 * player, Nearest polls until a tagged object comes close, and AutoPlay keeps calling Shoot on the
 * closest enemy. Tests that need a second run call Engine.Reset and clear Output first, so the
 * assertions only see the new run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Starts a level of the Game scene and aims the slingshot.</summary>
public abstract class GameHarness : Harness
{
	protected void StartLevel(int level, params string[] commands)
	{
		// The level is stored before Play so the scene starts at it, and tests later read the same
		// key back with Int.
		PreviewLabs.PlayerPrefs.SetInt("current_Level", level);
		Play("Game", commands);
	}

	/// <summary>
	/// Each of these properties runs its lookup again on every read, so a value is never kept
	/// across a reset or a scene reload.
	/// </summary>
	protected static Stage Stage { get { return Find<Stage>("GamePlay"); } }
	protected static FlowerLifeControl Flowers { get { return Find<FlowerLifeControl>("GamePlay"); } }
	protected static int Enemies { get { return GameObject.FindGameObjectsWithTag("Enemy").Length; } }
	protected static CharacterControl Player { get { return Find<CharacterControl>("Player"); } }

	/// <summary>The nearest object of that tag, once one has walked closer than the distance.</summary>
	protected GameObject Nearest(string tag, float closer = 7)
	{
		// The loop polls at most 600 times with 0.1-second waits, which is about 60 seconds of
		// game time, and then throws.
		for (int i = 0; i < 600; i++)
		{
			// The candidate is the tagged object with the smallest z. FirstOrDefault gives null
			// when none exist, and the check below rejects that.
			GameObject g = GameObject.FindGameObjectsWithTag(tag).OrderBy(e => e.transform.position.z).FirstOrDefault();
			// With the default of 7, an object at z 6.5 is returned and one at z 7 is not. Objects
			// below y = -1 are skipped.
			if (g && g.transform.position.z < closer && g.transform.position.y > -1) return g;
			Run("wait 0.1");
		}
		throw new System.Exception("no " + tag + " came near");
	}

	/// <summary>
	/// Px rounds both coordinates with Math.Round, which sends halves to the even number, and drops
	/// the depth. For example, (123.6, 44.5, 10) becomes "124 44". The invariant culture keeps the
	/// number format the same under any locale.
	/// </summary>
	static string Px(Vector3 p) { return System.Math.Round(p.x).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + System.Math.Round(p.y).ToString(System.Globalization.CultureInfo.InvariantCulture); }

	/// <summary>
	/// Drags back as far as a lob at that angle needs to land on the target (the launch speed is
	/// the pointer's distance from the screen centre over 50), then lets go.
	/// </summary>
	protected void Lob(Vector3 target, float theta, bool secondFinger)
	{
		Vector3 me = GameObject.FindWithTag("Player").transform.position, d = target - me;
		// Only the horizontal distance counts toward the range.
		d.y = 0;
		// This solves the range formula R = v² sin 2θ / g for v. For a target 5 units away at 45°,
		// sin 90° = 1, so v = sqrt(5 × 9.81) ≈ 7.0, and the pointer must end about 350 pixels from
		// the screen centre.
		float speed = Mathf.Pow(d.magnitude * 9.81f / Mathf.Sin(2 * theta * Mathf.Deg2Rad), 0.5f);
		d = d.normalized;
		Vector3 to = Vector3.zero;
		// The loop steps back from the player in 0.01-unit steps, from 0.3 up to 8 units, until
		// the projected point is speed × 50 pixels from the centre. If that distance is never
		// reached, the point from the last step is used.
		for (float k = 0.3f; k < 8; k += 0.01f)
		{
			to = Camera.main.WorldToScreenPoint(me - d * k);
			if (Vector3.Distance(new Vector3(to.x, to.y, 0), new Vector3(Screen.width / 2, Screen.height / 2, 0)) >= speed * 50) break;
		}
		// The press starts 0.3 units behind the player, the same start point Shoot uses.
		Run("mouse down " + Px(Camera.main.WorldToScreenPoint(me - d * 0.3f)));
		// With secondFinger set, a touch at 600 300 lands while the first press is still held.
		if (secondFinger) Run("touch 600 300");
		Run("mouse move " + Px(to), "wait 0.6", "mouse up " + Px(to));
	}

	/// <summary>Shoots the nearest enemy again and again, as a player defending the garden.</summary>
	protected void AutoPlay(float seconds, System.Func<bool> done)
	{
		float until = Time.time + seconds;
		while (Time.time < until && !done() && !Stage.gameover)
		{
			// Targets can be enemies or gift carriers that are above y = -1 and nearer than z =
			// 8.5. The target chosen is the one closest to the world origin, not to the player.
			GameObject e = GameObject.FindGameObjectsWithTag("Enemy").Concat(GameObject.FindGameObjectsWithTag("Enemy_box"))
				.Where(x => x.transform.position.y > -1 && x.transform.position.z < 8.5f).OrderBy(x => x.transform.position.magnitude).FirstOrDefault();
			// While game time is stopped or slowed below half speed, or when there is no target,
			// the loop only waits and does not shoot.
			if (Time.timeScale < 0.5f || !e) { Run("wait 0.5"); continue; }
			Shoot(e.transform.position, 0.5f);
			Run("wait 0.6");
		}
	}

	/// <summary>A mouse click on the object as the main camera sees it.</summary>
	protected void Click(GameObject g)
	{
		// Down and up land on the same pixel, so this is a click through the camera projection
		// rather than a named "press".
		string at = Px(Camera.main.WorldToScreenPoint(g.transform.position));
		Run("mouse down " + at, "mouse up " + at, "wait 0.1");
	}

	/// <summary>Presses behind the cat until it faces the target, drags the slingshot back, holds, and lets go.</summary>
	protected void Shoot(Vector3 target, float hold)
	{
		Vector3 me = GameObject.FindWithTag("Player").transform.position, d = target - me;
		d.y = 0;
		d = d.normalized;
		// The drag always runs from 0.3 to 1.2 units behind the player, away from the target. Its
		// length is therefore fixed, and only the direction depends on where the target is.
		string from = Px(Camera.main.WorldToScreenPoint(me - d * 0.3f)), to = Px(Camera.main.WorldToScreenPoint(me - d * 1.2f));
		Run("mouse down " + from, "wait 0.3", "mouse move " + to, "wait " + hold.ToString(System.Globalization.CultureInfo.InvariantCulture), "mouse up " + to);
	}
}

public class GameTests : GameHarness
{
	[Fact]
	public void LevelStartsWithFiveFlowersAWaveBannerThePauseButtonAndEnemies()
	{
		// The checks follow the timeline: at 5 s there are five flowers and no pause button yet.
		// By 9 s the button is shown and round 1 has begun, and by 19 s enemies are present.
		StartLevel(71, "wait 5");
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("flower").Length);
		Assert.Null(GameObject.Find("pause_btn"));
		Run("wait 4");
		Assert.True(GameObject.Find("pause_btn"));
		Assert.Equal(1, Stage.stage_round);
		Run("wait 10");
		Assert.True(Enemies > 0);
	}

	[Fact]
	public void EnemiesCarryTheFlowersHomeUntilTheGameIsLost()
	{
		// With no shots fired, flowers are lost within 60 s and all of them by 120 s. The loss
		// freezes game time and shows the game-over panel instead of the score panel.
		StartLevel(71, "wait 60");
		Assert.True(Flowers.player_hp < 5);
		Run("wait 60");
		Assert.Equal(0, Flowers.player_hp);
		Assert.True(Stage.gameover);
		Assert.Equal(0, Time.timeScale);
		Assert.True(GameObject.Find("gameover_panel"));
		Assert.Null(GameObject.Find("score_panel"));
	}

	[Fact]
	public void TheLastFlowerLostInSurvivalShowsTheScorePanelAndSavesTheScore()
	{
		// The earlier best of 7 is below the score of 40, so it must be overwritten when the run
		// ends.
		PreviewLabs.PlayerPrefs.SetInt("SurvivalMode_BestScore", 7);
		StartLevel(70, "wait 8");
		Stage.currentScore = 40;
		GameObject play = GameObject.Find("GamePlay");
		// Five ApplyAttack messages end the game here: after four the game is still running, and
		// the fifth ends it.
		for (int i = 0; i < 4; i++) play.SendMessage("ApplyAttack");
		Assert.False(Stage.gameover);
		play.SendMessage("ApplyAttack");
		Run("wait 1.2");
		Assert.True(GameObject.Find("score_panel"));
		Assert.Equal(40, Int("SurvivalMode_BestScore"));
		Assert.Contains("text BestScore: 40", Output);
	}

	[Fact]
	public void PauseStopsGameTimeAndResumeStartsItAgain()
	{
		StartLevel(71, "wait 20", "press FadeOut", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		Vector3[] before = GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.transform.position).ToArray();
		float time = Time.time;
		Run("wait 3");
		// While timeScale is 0, Time.time does not move, so exact equality holds.
		Assert.Equal(time, Time.time);
		Assert.Equal(before, GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.transform.position).ToArray());
		Run("press FadeIn", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual(before, GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.transform.position).ToArray());
	}

	[Fact]
	public void TheColliderButtonsPauseResumeAndAskBeforeQuitting()
	{
		StartLevel(71, "wait 12");
		Click(GameObject.Find("btn_pause"));
		Assert.Equal(0, Time.timeScale);
		Click(GameObject.Find("btn_resume"));
		Assert.Equal(1, Time.timeScale);
		Click(GameObject.Find("btn_pause"));
		Click(GameObject.Find("btn_quit"));
		Run("wait 1");
		// After btn_quit, the confirmation panel must reach this position. After "no", it leaves
		// it while game time stays stopped.
		Assert.Equal(new Vector3(-6.95f, 2, -1.6f), Find<Transform>("quitSure_panel").localPosition);
		Click(GameObject.Find("btn_quitSure_no"));
		Run("wait 1");
		Assert.NotEqual(new Vector3(-6.95f, 2, -1.6f), Find<Transform>("quitSure_panel").localPosition);
		Assert.Equal(0, Time.timeScale);
		Click(GameObject.Find("btn_quit"));
		Run("wait 1");
		Click(GameObject.Find("btn_quitSure_yes"));
		Run("wait 1.5");
		// Lines starting "load Game at" are the level's own loads, so only the loads caused by
		// "yes" remain.
		Assert.Equal(new[] { "GameToSelect", "StageSelect" }, Output.Where(l => l.StartsWith("load") && !l.StartsWith("load Game at")).Select(l => l.Split(' ')[1]).ToArray());
		Assert.DoesNotContain(Output, l => l.Contains("has no receiver"));
	}

	[Fact]
	public void OptionTogglesFlipMuteAndAreSaved()
	{
		// Each toggle is pressed once. That mutes both audio sources, stores 1 for all three prefs
		// and switches the weapon mode to manual. A second press of musicChange then sets it back
		// to 0.
		StartLevel(71, "wait 5", "press musicChange", "press soundChange", "press wpModeChange");
		Assert.True(Find<AudioSource>("GamePlay").mute);
		Assert.True(Find<AudioSource>("SoundFX").mute);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Int("music"), Int("soundfx"), Int("wpMode") });
		Assert.Equal("wp_manual", Find<UIStateToggleBtn>("WpSysBtn").StateName);
		Run("press musicChange");
		Assert.False(Find<AudioSource>("GamePlay").mute);
		Assert.Equal(0, Int("music"));
	}

	[Fact]
	public void RestartReloadsAPracticeLevelAndRestartsATutorialInPlace()
	{
		PreviewLabs.PlayerPrefs.SetInt("StageRound", 3);
		// Restarting level 71 reloads Game, which gives two load lines counting the start, and
		// resets the saved round from 3 to 0.
		StartLevel(71, "wait 8", "press FadeOut", "press level_restart", "wait 0.1");
		Assert.Equal(2, Output.Count(l => l.StartsWith("load Game")));
		Assert.Equal(0, Int("StageRound"));
		Engine.Reset();
		Output.Clear();
		// Level 101 restarts inside the running scene: there is still only one load, and five
		// flowers are back.
		StartLevel(101, "wait 8", "press FadeOut", "press level_restart", "wait 4");
		Assert.Single(Output, l => l.StartsWith("load Game"));
		Assert.Equal(101, Stage.current_Level);
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("flower").Length);
	}

	[Fact]
	public void BackToStageSelectGoesThroughTheLoaderAndTheBackKeyGoesStraightThere()
	{
		// The pause menu route passes through the GameToSelect loader, while the Escape key loads
		// StageSelect directly.
		StartLevel(71, "wait 8", "press FadeOut", "press menuIn_pause", "wait 1.5");
		Assert.Equal(new[] { "GameToSelect", "StageSelect" }, Output.Where(l => l.StartsWith("load") && !l.StartsWith("load Game at")).Select(l => l.Split(' ')[1]).ToArray());
		Engine.Reset();
		Output.Clear();
		StartLevel(71, "wait 8", "key Escape");
		Assert.Contains(Output, l => l.StartsWith("load StageSelect"));
	}

	[Fact]
	public void MusicFollowsTheLevelAndTheFrameRateIsShown()
	{
		StartLevel(71, "wait 10");
		Assert.Equal("bg", Find<AudioSource>("GamePlay").played.Last());
		// The frame-rate text must show exactly 50.00.
		Assert.Contains("text FPS: 50.00", Output);
		Run("wait 60");
		// Within 70 s, at least one clip whose name starts with enemy_voice has played on SoundFX.
		Assert.Contains(Find<AudioSource>("SoundFX").played, c => c.StartsWith("enemy_voice"));
	}
}
