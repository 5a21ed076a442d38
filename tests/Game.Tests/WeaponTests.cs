/*
 * Xunit facts that play level 71 through scripted input strings passed to Run and StartLevel, such
 * as "wait", "mouse down/move/up x y", "touch" and "press name", and then check the weapon
 * behaviour. Each test starts the level and waits 8 seconds. After each scripted step it reads
 * shared static state (Stage, Player, CharacterControl) and scene objects. Unity's overloaded bool
 * on GameObject makes Assert.False(obj) pass once the object has been destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponTests : GameHarness
{
	[Fact]
	public void ASmallRockStunsAndASecondOneDefeats()
	{
		StartLevel(71, "wait 8");
		GameObject enemy = Nearest("Enemy");
		// The second argument is the charge. At 0.1 the first hit only stuns, which is shown by
		// hitNum reaching 1 and the stars effect appearing. The identical second shot removes the
		// enemy.
		Shoot(enemy.transform.position, 0.1f);
		Run("wait 1.5");
		Assert.Equal(1, Stage.hitNum);
		Assert.True(GameObject.Find("Stars_tpl(Clone)"));
		Shoot(enemy.transform.position, 0.1f);
		Run("wait 1.5");
		Assert.False(enemy);
		Assert.Equal(1, Stage.enemies);
	}

	[Fact]
	public void AFullChargePiercesAndShowsTheFirePanelAndAReleaseWithoutDragDoesNotFire()
	{
		StartLevel(71, "wait 8");
		GameObject enemy = Nearest("Enemy");
		// Pressing and releasing at the same point with no drag must spawn neither projectile.
		Run("mouse down 400 200", "mouse up 400 200", "wait 0.1");
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		Assert.Null(GameObject.Find("rock(Clone)"));
		// A charge of 1.6 is checked 0.05 s after the shot. The rock's collider being a trigger
		// means it passes through bodies instead of colliding physically.
		Shoot(enemy.transform.position, 1.6f);
		Run("wait 0.05");
		Assert.True(GameObject.Find("rock(Clone)").collider.isTrigger);
		Assert.True(GameObject.Find("fire_panel"));
		Run("wait 1.5");
		Assert.False(enemy);
		Assert.True(Stage.enemies > 0);
	}

	[Fact]
	public void ASecondFingerSwitchesToTheThrownRockWhichFliesAnArc()
	{
		// Holding the mouse while a second touch lands switches the current weapon to Rock_throw
		// before any release.
		StartLevel(71, "wait 8", "mouse down 400 175", "touch 600 300");
		Assert.Equal(WeaponType.Rock_throw, CharacterControl.currentType);
		// A drag of 135 pixels upward (175 to 40) aims the throw, and the release fires it.
		Run("mouse move 400 40", "wait 0.1", "mouse up 400 40", "wait 0.3");
		GameObject rock = GameObject.Find("Bullet(Clone)");
		Assert.True(rock.GetComponent<Parabolic_Trajectory_rock>());
		float rising = rock.transform.position.y;
		Assert.True(rising > 0.5f);
		// The arc drawn while aiming peaks where the rock does.
		float top = rising;
		// The comma in the iterator runs a 0.02 s wait after each sample. That gives at most 50
		// samples (one second), and the loop stops early if the rock is gone.
		for (int i = 0; i < 50 && rock; i++, Run("wait 0.02")) top = System.Math.Max(top, rock.transform.position.y);
		// The highest point of the drawn aiming line must lie within 0.05 of the observed peak.
		Assert.InRange(Find<LineRenderer>("rock_throw").points.Max(p => p.y) - top, -0.05f, 0.05f);
		Run("wait 3");
		Assert.False(rock);
	}

	[Fact]
	public void AMineUsesOneAndExplodesOnAnEnemy()
	{
		StartLevel(71, "wait 8");
		// Four mines are granted. Pressing weaponInfo_panel_out and waiting 1.2 s leaves the
		// Landmine selected.
		GameObject.Find("Player").SendMessage("setMineNum", 4);
		Run("press weaponInfo_panel_out", "wait 1.2");
		Assert.Equal(WeaponType.Landmine, CharacterControl.currentType);
		GameObject enemy = Nearest("Enemy", 4);
		// The aim point is 1.5 units back along z from the enemy, lobbed at 45 degrees.
		Lob(enemy.transform.position + new Vector3(0, 0, -1.5f), 45, false);
		float top = 0;
		// The mine must stay in the scene for all 30 samples (0.6 s), because each sample reads
		// its position.
		for (int i = 0; i < 30; i++, Run("wait 0.02")) top = System.Math.Max(top, GameObject.FindWithTag("Mine").transform.position.y);
		Assert.InRange(Find<LineRenderer>("landmine").points.Max(p => p.y) - top, -0.05f, 0.05f);
		Assert.Equal(3, Player.mine_num);
		Assert.Equal("3", Find<UIStateToggleBtn>("List_mine_num1").StateName);
		Assert.True(GameObject.FindWithTag("Mine"));
		// Polls for the explosion for up to 200 × 0.05 = 10 s.
		for (int i = 0; i < 200 && !GameObject.Find("blowAni(Clone)"); i++) Run("wait 0.05");
		Assert.True(GameObject.Find("blowAni(Clone)"));
		Assert.Null(GameObject.FindWithTag("Mine"));
		Run("wait 0.5");
		Assert.True(Stage.enemies > 0);
		// A mine that lands under a soldier who stands there, stunned, goes off when it arms.
		Run("press showWeaponList", "wait 0.6", "press hideWeaponList_0", "wait 0.6");
		GameObject stunned = Nearest("Enemy", 4);
		Shoot(stunned.transform.position, 0.1f);
		Run("wait 0.5", "press showWeaponList", "wait 0.6", "press hideWeaponList_2", "wait 0.6");
		Assert.True(stunned);
		Assert.True(GameObject.Find("Stars_tpl(Clone)"));
		Lob(stunned.transform.position, 45, false);
		for (int i = 0; i < 40 && stunned; i++) Run("wait 0.05");
		Assert.False(stunned);
	}

	[Fact]
	public void WithNoMinesTheMinePickDoesNothing()
	{
		// With zero mines, choosing entry 2 keeps the rock, and the list button shows mineOff.
		StartLevel(71, "wait 8", "press showWeaponList", "wait 0.5", "press hideWeaponList_2", "wait 0.6");
		Assert.Equal(WeaponType.Rock, CharacterControl.currentType);
		Assert.Equal("mineOff", Find<UIStateToggleBtn>("List_mine").StateName);
	}

	[Fact]
	public void AFlagSendsTheSquadItHitsBack()
	{
		StartLevel(71, "wait 8");
		GameObject.Find("Player").SendMessage("setBannerNum", 5);
		Run("press weaponInfo_panel_out", "wait 1.2");
		GameObject enemy = null;
		// Searches for up to 30 s. The target must be the frontmost enemy (lowest z) within 0.6 of
		// x = 0. It must itself be within 0.3 of x = 0 and at z below 8.
		for (int i = 0; i < 300 && !enemy; i++)
		{
			GameObject[] inPath = GameObject.FindGameObjectsWithTag("Enemy").Where(e => Mathf.Abs(e.transform.position.x) < 0.6f).OrderBy(e => e.transform.position.z).ToArray();
			enemy = inPath.FirstOrDefault(e => Mathf.Abs(e.transform.position.x) < 0.3f && e.transform.position.z < 8 && e == inPath[0]);
			if (!enemy) Run("wait 0.1");
		}
		Shoot(enemy.transform.position, 0.1f);
		// The flag count drops from 5 to 4 right after the shot, with no wait.
		Assert.Equal(4, Player.banner_num);
		Assert.True(GameObject.Find("banner_fake(Clone)"));
		float z = enemy.transform.position.z;
		Run("wait 5");
		Assert.True(enemy.transform.position.z > z);
	}

	[Fact]
	public void TheMachineGunFiresTenShotsASecond()
	{
		StartLevel(71, "wait 8");
		GameObject.Find("Player").SendMessage("setGunNum", 50);
		// Fifty rounds, then an upward drag held for one second. Between 9 and 11 rounds spent
		// gives ten per second with a margin of one.
		Run("press weaponInfo_panel_out", "wait 1.2", "mouse down 400 175", "mouse move 400 91", "wait 1", "mouse up 400 91");
		Assert.InRange(50 - Player.gun_num, 9, 11);
	}

	[Fact]
	public void TheWeaponListPicksTheWeaponAndASwipeLeftClosesIt()
	{
		StartLevel(71, "wait 8");
		Vector3 closed = Find<Transform>("weaponList").localPosition;
		Run("press showWeaponList", "wait 0.6");
		// Opening slides the list to larger x. Closing must return it exactly to the stored
		// position.
		Assert.True(Find<Transform>("weaponList").localPosition.x > closed.x);
		Run("press hideWeaponList_1", "wait 0.6");
		Assert.Equal(WeaponType.Rock_throw, CharacterControl.currentType);
		Assert.Equal(closed, Find<Transform>("weaponList").localPosition);
		// After picking entry 0, a 50-pixel leftward swipe must close the list.
		Run("press wpModeChange", "press showWeaponList", "wait 0.6", "press hideWeaponList_0", "mouse down 200 420", "mouse move 150 420", "wait 0.7");
		Assert.Equal(WeaponType.Rock, CharacterControl.currentType);
		Assert.Equal(closed, Find<Transform>("weaponList").localPosition);
	}

	[Fact]
	public void ADefeatedGiftCarrierDropsAnItemThatATapPicksUp()
	{
		StartLevel(71, "wait 8");
		Assert.Null(GameObject.Find("wpInfo_return_btn"));
		GameObject.Find("GamePlay").SendMessage("SpawnEnemy_Gift", new Vector2(1, 0.6f));
		GameObject carrier = Nearest("Enemy_box");
		// The box is taken from the carrier before the defeat. After the defeat it must still
		// exist with no parent.
		GameObject box = carrier.GetComponent<EnemyParameter_gift>().mybox;
		Shoot(carrier.transform.position, 0.5f);
		for (int i = 0; i < 150 && carrier; i++) Run("wait 0.02");
		Assert.False(carrier);
		Assert.True(box);
		Assert.Null(box.transform.parent);
		Run("wait 2");
		GameObject item = GameObject.Find("Item(Clone)");
		Click(item);
		int[] got = { Player.mine_num, Player.banner_num, Player.gun_num };
		// Starting from zero stock, exactly one pickup is expected: 4 mines, 5 flags or 50 rounds.
		Assert.Contains(new[] { new[] { 4, 0, 0 }, new[] { 0, 5, 0 }, new[] { 0, 0, 50 } }, g => g.SequenceEqual(got));
		// The game is paused while the pickup info shows, and the three weapon_info values must
		// add up to 1.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Int("weapon_info_mine") + Int("weapon_info_flag") + Int("weapon_info_gun"));
		Run("wait 1");
		// One second later, only the info panel for the weapon whose count rose is visible.
		Assert.Equal(got.Select(n => n > 0).ToArray(), new[] { "info_mine", "info_flag", "info_gun" }.Select(n => (bool)GameObject.Find(n)).ToArray());
		Click(GameObject.Find("wpInfo_return_btn"));
		Run("wait 1.2");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("wpInfo_return_btn"));
		// The ?? chain yields null only if all three panels are gone.
		Assert.Null(GameObject.Find("info_mine") ?? GameObject.Find("info_flag") ?? GameObject.Find("info_gun"));
	}

	[Fact]
	public void PickupsCapAtNinetyNine()
	{
		StartLevel(71, "wait 8");
		// Thirty grants of 4 would come to 120, but the count must stop at 99.
		for (int i = 0; i < 30; i++) GameObject.Find("Player").SendMessage("setMineNum", 4);
		Assert.Equal(99, Player.mine_num);
	}
}
