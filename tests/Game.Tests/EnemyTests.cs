/*
 * Starts levels, spawns enemies by sending spawner messages to the GamePlay object, moves game
 * time forward with scripted waits, and then checks positions, animations, counters and printed
 * output. Spawn is the step the tests share: it sends a count and a speed to a named spawner,
 * waits half a second, and collects every object that carries the named script. Most tests wait 8
 * seconds after StartLevel before they spawn anything. Polling loops wait a tenth of a second per
 * pass up to a fixed count, so an enemy that never acts fails its assertion instead of hanging the
 * run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameHarness
{
	/// <summary>
	/// True while a poison star clone exists, because a missing GameObject converts to false.
	/// </summary>
	static bool Poisoned { get { return GameObject.Find("star_poison(Clone)"); } }

	/// <summary>
	/// Returns every object in the scene with that script, not only the new ones, so tests that
	/// spawn more than once in a level take Last().
	/// </summary>
	GameObject[] Spawn(string spawner, string script, float count = 1, float speed = 0.4f)
	{
		// Count and speed go as one Vector2: x is the count, y the speed (1 and 0.4 by default).
		GameObject.Find("GamePlay").SendMessage(spawner, new Vector2(count, speed));
		Run("wait 0.5");
		return Engine.Objects.Where(o => o.GetComponent(script) != null).ToArray();
	}

	[Fact]
	public void AFootSoldierTakesAFlowerHome()
	{
		StartLevel(101, "wait 8");
		GameObject soldier = Spawn("SpawnEnemy_Single", "EnemyParameter")[0];
		// Polls for at most 40 seconds until the soldier carries a flower icon; at that point one
		// flower is gone and hp is still 5.
		for (int i = 0; i < 400 && soldier.transform.Find("FlowerIcon_tpl(Clone)") == null; i++) Run("wait 0.1");
		Assert.Equal(4, Flowers.flower_num);
		Assert.Equal(5, Flowers.player_hp);
		// Waits up to 60 seconds for the soldier to be destroyed, after which the player has lost
		// one hp.
		for (int i = 0; i < 600 && soldier; i++) Run("wait 0.1");
		Assert.Equal(4, Flowers.player_hp);
	}

	[Fact]
	public void WhenTheLeaderIsStunnedHisSquadLooksAround()
	{
		StartLevel(71, "wait 8");
		GameObject.Find("GamePlay").SendMessage("setEnemySpawnPos", 5);
		GameObject[] squad = Spawn("SpawnEnemy_Team_fix", "EnemyParameter", 3);
		// The leader is the squad member on layer 8 or above whose LeaderArmBand child is active.
		GameObject leader = squad.First(s => s.layer >= 8 && s.transform.Find("LeaderArmBand").gameObject.activeInScene);
		Run("wait 6");
		Shoot(leader.transform.position, 0.1f);
		Run("wait 1.5");
		Assert.True(leader.animation.IsPlaying("stun"));
		// Only squad members on the leader's layer are expected to look around.
		Assert.All(squad.Where(s => s != leader && s.layer == leader.layer), s => Assert.True(s.animation.IsPlaying("lookAround")));
	}

	[Fact]
	public void StandingSoldiersHideTheirOwnArmbandsAndNoLeaders()
	{
		StartLevel(71, "wait 8");
		GameObject.Find("GamePlay").SendMessage("setEnemySpawnPos", 5);
		Spawn("SpawnEnemy_Team_fix", "EnemyParameter", 3);
		GameObject[] bands = Engine.Objects.Where(o => o.name == "LeaderArmBand" && o.activeInScene).ToArray();
		Assert.NotEmpty(bands);
		GameObject[] standing = Spawn("SpawnEnemy_Standing", "EnemyParameter_notMove", 2);
		// Spawning standing soldiers must leave the armbands that were already showing active.
		Assert.All(bands, b => Assert.True(b.activeInScene));
		Assert.All(standing, s => Assert.False(s.transform.Find("LeaderArmBand").gameObject.activeInScene));
	}

	[Fact]
	public void PathFollowersTurnedBackWalkHomeAtAQuarterOfTheirSpeed()
	{
		StartLevel(71, "wait 8");
		foreach (string kind in new[] { "", "_helmet", "_tutorial" })
		{
			GameObject walker = Spawn("SpawnEnemy_Follow" + kind, "EnemyParameter_follow" + kind).Last();
			Component script = walker.GetComponent("EnemyParameter_follow" + kind);
			// hSliderValue is read by reflection because the script type is only known by its
			// name.
			System.Func<float> slider = () => (float)script.GetType().GetField("hSliderValue").GetValue(script);
			Run("wait 4.5");
			walker.SendMessage("setGoback");
			Run("wait 0.1");
			float from = slider();
			Run("wait 1");
			// In one second the slider must drop by 0.1, a quarter of the 0.4 spawn speed, to two
			// decimal places.
			Assert.Equal(0.4f / 4, from - slider(), 2);
		}
	}

	[Fact]
	public void ATutorialSoldierWakesFromHisStun()
	{
		StartLevel(71, "wait 8");
		GameObject soldier = Spawn("SpawnEnemy_Follow_tutorial", "EnemyParameter_follow_tutorial")[0];
		soldier.SendMessage("ApplyDamage", 20);
		Run("wait 1");
		Assert.True(soldier.animation.IsPlaying("stun"));
		// Adding the earlier wait, the stun must be over within 5.5 seconds of the damage.
		Run("wait 4.5");
		Assert.False(soldier.animation.IsPlaying("stun"));
	}

	[Fact]
	public void TwoKillingHitsInOneFrameCountTheSoldierOnce()
	{
		StartLevel(71, "wait 8");
		// Each pair holds a spawner suffix and the matching script suffix.
		string[][] kinds = { new[] { "Single_headBand", "headBand" }, new[] { "Follow_Team", "follow_team" }, new[] { "Standing", "notMove" }, new[] { "Follow_helmet", "follow_helmet" },
			new[] { "Follow", "follow" }, new[] { "Follow_tutorial", "follow_tutorial" }, new[] { "Single_helmet", "helmet" }, new[] { "Single_shield", "shield" } };
		foreach (string[] kind in kinds)
		{
			GameObject soldier = Spawn("SpawnEnemy_" + kind[0], "EnemyParameter_" + kind[1]).Last();
			int before = Stage.enemies;
			// The second lethal hit lands on a soldier that is already dying, and the enemy count
			// must still rise by exactly one.
			soldier.SendMessage("ApplyDamage", 100);
			soldier.SendMessage("ApplyDamage", 100);
			Assert.Equal(before + 1, Stage.enemies);
		}
	}

	[Fact]
	public void AWeakPushOnlyKnocksTheHelmetOff()
	{
		StartLevel(71, "wait 8");
		GameObject soldier = Spawn("SpawnEnemy_Single_helmet", "EnemyParameter_helmet")[0];
		GameObject helmet = soldier.transform.Find("Helmet").gameObject;
		soldier.SendMessage("ApplyPush", 2);
		Run("wait 0.1");
		Assert.True(soldier);
		// The first push of 2 detaches the helmet but leaves the soldier alive; the second push of
		// 2 destroys him.
		Assert.Null(helmet.transform.parent);
		soldier.SendMessage("ApplyPush", 2);
		Run("wait 0.1");
		Assert.False(soldier);
		// Small hits take the helmet off and then go on wearing the soldier down until he is stunned.
		foreach (string kind in new[] { "helmet", "follow_helmet" })
		{
			soldier = Spawn(kind == "helmet" ? "SpawnEnemy_Single_helmet" : "SpawnEnemy_Follow_helmet", "EnemyParameter_" + kind).Last();
			// Twenty hits of 4 add up to 80 damage, which must remove the helmet and bring out the
			// stun stars.
			for (int i = 0; i < 20; i++) soldier.SendMessage("ApplyDamage", 4);
			Assert.Null(soldier.transform.Find("Helmet"));
			Assert.NotNull(soldier.transform.Find("Stars_tpl(Clone)"));
		}
	}

	[Fact]
	public void AShieldTurnsStraightRocksButNotLobbedOnes()
	{
		// The prefs are set before play starts; the first 57 script lines must end with chatPic3
		// in its "2fingers" state.
		PreviewLabs.PlayerPrefs.SetInt("tutorial_State_1", 2);
		PreviewLabs.PlayerPrefs.SetString("Language", "ENG");
		string[] script = Script("tutorial102");
		Play("StageSelect", script.Take(57).ToArray());
		Assert.Equal("2fingers", Engine.Objects.First(g => g.name == "chatPic3").GetComponent<UIStateToggleBtn>().StateName);
		GameObject soldier = GameObject.Find("New_Enemy_Shield_Prefab(Clone)");
		Shoot(soldier.transform.position, 0.5f);
		Run("wait 3");
		Assert.True(soldier);
		// The straight shot must leave the soldier alive and play "shielddong" last.
		Assert.Equal("shielddong", Find<AudioSource>("SoundFX").played.Last());
		Run(script.Skip(57).ToArray());
		Assert.False(soldier);
		Assert.Equal(1, Int("tutorial_State_1"));
	}

	[Fact]
	public void APoisonThrowerStopsTheSlingshotForSixSecondsAndTapsShortenIt()
	{
		StartLevel(71, "wait 8");
		Spawn("SpawnEnemy_Single_weapon", "EnemyParameter_weapon");
		// Polls for at most 30 seconds until the poison star appears.
		for (int i = 0; i < 300 && !Poisoned; i++) Run("wait 0.1");
		Assert.True(Poisoned);
		Assert.False(Player.allowFire);
		Assert.True(GameObject.Find("poison_panel"));
		// Two taps followed by 5.2 seconds must clear the poison and allow firing again.
		Run("mouse down 400 200", "mouse up 400 200", "mouse down 400 200", "mouse up 400 200", "wait 5.2");
		Assert.False(Poisoned);
		Assert.True(Player.allowFire);
	}

	[Fact]
	public void ACrowFliesInAndDives()
	{
		StartLevel(71, "wait 8");
		GameObject crow = Spawn("SpawnEnemy_Crow", "EnemyParameter_crow")[0];
		// After 6 seconds the crow must be both lower and closer to the origin than when it
		// spawned.
		float high = crow.transform.position.y, far = Vector3.Distance(crow.transform.position, Vector3.zero);
		Run("wait 6");
		Assert.True(Vector3.Distance(crow.transform.position, Vector3.zero) < far);
		Assert.True(crow.transform.position.y < high);
	}

	[Fact]
	public void PathFollowersWalkTheirPath()
	{
		StartLevel(71, "wait 8");
		GameObject walker = Spawn("SpawnEnemy_Follow", "EnemyParameter_follow")[0];
		Run("wait 5");
		Vector3[][] paths = new[] { "Path_one", "Path_two", "Path_three", "Path_four", "Path_five" }.Select(iTweenPath.GetPath).ToArray();
		// Samples each named path at 101 points, from 0 to 1 in steps of 0.01, and needs the
		// walker within 0.05 of a point on one of them.
		Assert.Contains(paths, p => Enumerable.Range(0, 101).Any(i => Vector3.Distance(iTween.PointOnPath(p, i / 100f), walker.transform.position) < 0.05f));
		Assert.True(walker.transform.position.z < 9.5f);
	}

	[Fact]
	public void AKnockedDownBodyKnocksOthersDownForACombo()
	{
		PreviewLabs.PlayerPrefs.SetInt("SurvivalMode", 1);
		StartLevel(70, "wait 8");
		GameObject[] squad = Spawn("SpawnEnemy_Team", "EnemyParameter", 5);
		Run("wait 6");
		// Shoots at the squad member with the smallest z, with strength 1.6.
		Shoot(squad.OrderBy(s => s.transform.position.z).First().transform.position, 1.6f);
		Run("wait 3");
		Assert.True(Stage.maxCombos >= 2);
		Assert.Contains(Output, l => l.StartsWith("text comboScore: + "));
	}

	[Fact]
	public void KillsBuildAChainAndScoreAndAMissResetsIt()
	{
		PreviewLabs.PlayerPrefs.SetInt("SurvivalMode", 1);
		StartLevel(70, "wait 12");
		Shoot(Nearest("Enemy").transform.position, 0.5f);
		Run("wait 2");
		Shoot(Nearest("Enemy").transform.position, 0.5f);
		Run("wait 2");
		int n = Stage.chains;
		Assert.True(n >= 2);
		// The score is the sum of k(k+1) for k from 1 to n: 2 + 6 = 8 when n = 2, and 8 + 12 = 20
		// when n = 3.
		Assert.Equal(n * (n + 1) * (n + 2) / 3, Stage.currentScore);
		Assert.Equal(Stage.currentScore.ToString(), Find<GUIText>("currentScore").text);
		Assert.Contains("text chainNum: CHAIN " + n, Output);
		// The drag shot is expected to miss, which resets the chain to 0 and prints MISS.
		Run("mouse down 400 175", "mouse move 200 120", "wait 0.5", "mouse up 200 120", "wait 3");
		Assert.Equal(0, Stage.chains);
		Assert.Contains("text chainScore: MISS  ", Output);
	}
}
