// The Game scene: the garden, the player with the slingshot, the object tagged GamePlay that runs
// the level, the HUD and panels, and the prefab templates that the scripts clone.
using System;
using UnityEngine;

public static partial class Scenes
{
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	/// <summary>
	/// Clips and Textures make one asset per string from Numbered(n), appending it to the base
	/// name; Clips("oh", 3) gives three clips named "oh" followed by each of Numbered(3)'s strings.
	/// </summary>
	static AudioClip[] Clips(string name, int n) { return Array.ConvertAll(Numbered(n), i => Clip(name + i)); }
	static Texture[] Textures(string name, int n) { return Array.ConvertAll(Numbered(n), i => new Texture { name = name + i }); }

	/// <summary>
	/// Builds a collider of type T on g and reads size by shape: a box uses all three axes, a
	/// sphere takes x as its radius, and a capsule takes x as radius and y as height.
	/// </summary>
	static T Collider<T>(GameObject g, Vector3 size, bool trigger = false) where T : Collider
	{
		T c = Add<T>(g);
		c.isTrigger = trigger;
		if (c is BoxCollider b) b.size = size;
		if (c is SphereCollider s) s.radius = size.x;
		// The capsule's center is raised by half its height so its bottom sits at the object's
		// origin; the rock's capsule (0.15, 0.4) spans y 0 to 0.4 with its center at 0.2.
		if (c is CapsuleCollider k) { k.radius = size.x; k.height = size.y; k.center = new Vector3(0, size.y / 2, 0); }
		return c;
	}

	/// <summary>
	/// Returns the same object, so marking can wrap an expression and still yield the template for
	/// assignment, as with gen.Target below.
	/// </summary>
	static GameObject Prefab(GameObject g) { Engine.MakePrefab(g); return g; }

	/// <summary>
	/// A named child with a Renderer; most visible parts and panels below are made this way.
	/// </summary>
	static GameObject Visual(string name, GameObject parent) { GameObject g = Obj(name, parent); Add<Renderer>(g); return g; }

	/// <summary>A collider button (btn_mouse) that sends its tag's message to the ui object.</summary>
	static btn_mouse MouseButton(GameObject g, Vector3 size, string tag, GameObject ui)
	{
		Collider<BoxCollider>(g, size);
		btn_mouse bm = Add<btn_mouse>(g);
		bm.btnTag = tag;
		bm.ui = ui;
		return bm;
	}

	/// <summary>A soldier's body: controller, animation, leader armband and head band.</summary>
	static GameObject Soldier(string name)
	{
		// Tagged "Enemy"; the helmet, shield and weapon prefabs all start from this body and add
		// their own scripts before being marked as prefabs.
		GameObject e = Obj(name, null, "Enemy");
		Add<Renderer>(e);
		Add<Animation>(e);
		Visual("Bodyguard", e);
		Collider<CharacterController>(e, new Vector3(0.25f, 1.2f, 0));
		// Each script is given the Visual child it controls, so every soldier variant carries an
		// armband and a head band.
		Add<LeaderArmBandScript>(e).LeaderArmBand = Visual("LeaderArmBand", e);
		Add<HeadBandScript>(e).HeadBand = Visual("HeadBand", e);
		return e;
	}

	/// <summary>A knocked-down body: Bodyguard skin and the Bip01 ragdoll that knocks others down.</summary>
	static GameObject DeadBody()
	{
		GameObject d = Obj("New_Enemy_Dead_Prefab");
		Visual("Bodyguard", d);
		// Bip01 sits 0.5 above the body's origin and is the part given physics: a 20-mass
		// Rigidbody with a 0.5 x 0.8 x 0.5 box, plus EnemyCount.
		GameObject bip = Obj("Bip01", d, "Bomb").At(0, 0.5f, 0);
		Collider<BoxCollider>(bip, new Vector3(0.5f, 0.8f, 0.5f));
		Add<Rigidbody>(bip).mass = 20;
		Add<EnemyCount>(bip);
		return Prefab(d);
	}

	static void Game()
	{
		// ---- the garden ----
		GameObject cam = MainCamera("MainCamera_Prefab", 0, 5, -3.5f);
		// Aims the camera at (0, 0, 1), just beyond the point (0, 0, 0.8) where every enemy path
		// ends.
		cam.transform.LookAt(new Vector3(0, 0, 1));
		Obj("LookCamera", cam, "lookCamera");
		// The floor box is centered at y -1.05 with height 2, so its top face is at y -0.05. The
		// walls and the center line are triggers, so they report contact without blocking.
		Collider<BoxCollider>(Obj("floor", null, "floor").At(0, -1.05f, 5), new Vector3(30, 2, 30));
		// The back wall is at z 14, the front at z -4 and the side walls at x ±9, enclosing the
		// spawn points (z 9 to 10) and the flower ring near the origin.
		Collider<BoxCollider>(Obj("wall_back", null, "wall").At(0, 1, 14), new Vector3(30, 4, 0.5f), true);
		Collider<BoxCollider>(Obj("wall_left", null, "wall").At(-9, 1, 5), new Vector3(0.5f, 4, 30), true);
		Collider<BoxCollider>(Obj("wall_right", null, "wall").At(9, 1, 5), new Vector3(0.5f, 4, 30), true);
		Collider<BoxCollider>(Obj("wall_front", null, "wall").At(0, 1, -4), new Vector3(30, 4, 0.5f), true);
		Collider<BoxCollider>(Obj("center", null, "center").At(0, 0.5f, 2.5f), new Vector3(30, 1, 0.3f), true);
		// Templates sit at y -30, far below the floor top at -0.05. In this file the templates
		// under it are reached only through their tags.
		GameObject props = Obj("Templates").At(0, -30, 0);
		Add<Animation>(Visual("FlowerEffect_tpl", props)).gameObject.tag = "FlowerEffect";
		Visual("Stars_tpl", props).tag = "star";
		Add<LookAtCamera_flowerIcon>(Visual("FlowerIcon_tpl", props)).gameObject.tag = "flower_icon";
		Visual("Banner_tpl", props).tag = "banner";
		Visual("player_mat", null).tag = "player_mat";
		Obj("tmpman", null, "tmpman");

		// ---- the object that runs the level ----
		GameObject play = Obj("GamePlay", null, "GamePlay");
		// A looping source on the same object as Music_control, which gets six named clips.
		Add<AudioSource>(play).loop = true;
		Stage stage = Add<Stage>(play);
		EnemyGenerator gen = Add<EnemyGenerator>(play);
		FlowerLifeControl flowers = Add<FlowerLifeControl>(play);
		Music_control music = Add<Music_control>(play);
		music.bg = Clip("bg"); music.final_wave = Clip("final_wave"); music.Stage_Select = Clip("Stage_Select");
		music.Tutorial_Playing = Clip("Tutorial_Playing"); music.over = Clip("over"); music.win = Clip("win");
		// The survival wave tables (inspector data): each name is a schedule key of level_control,
		// each number the count of spawns that key makes in its wave. No first-column group meets
		// a round's budget alone, so rounds 1-5 always draw the second group that RandomGift reads.
		SurvivalMode_w1w5 w1 = Add<SurvivalMode_w1w5>(play);
		// The name, num and point arrays are parallel: index k of each describes the same schedule
		// key, so they must keep the same length (six here, seven for the final tables) and the
		// same order.
		w1.EnemyList_name = new[] { "n_1_4", "t_2_5", "n_2_5", "n_3_6", "f_1_10", "f_1_15" };
		w1.EnemyList_num = new[] { 8, 7, 7, 6, 3, 2 };
		w1.EnemyList_point = new[] { 8, 14, 14, 18, 3, 2 };
		// Five budgets, one per round, rising by 2 from 20 to 28.
		w1.wavePoints = new[] { 20, 22, 24, 26, 28 };
		w1.EnemyList_name_Final = new[] { "n_2_5", "(t_2_5)*2", "n_2_4", "f_1_5", "t_3_11", "f_2_30", "f_1_10" };
		w1.EnemyList_num_Final = new[] { 7, 14, 8, 7, 2, 1, 3 };
		w1.EnemyList_point_Final = new[] { 14, 28, 16, 7, 6, 2, 3 };
		w1.wavePoints_Final = new[] { 10, 14, 16, 20, 24 };
		// Added with no data set, so it runs on its own defaults.
		Add<SurvivalMode_w6w10>(play);
		SurvivalMode_w21 w21 = Add<SurvivalMode_w21>(play);
		// The w21 tables have names and counts only, with no point arrays. The 15 names pair with
		// the 15 counts, and the 19 final names with the 19 final counts.
		w21.EnemyList_name = new[] { "d&td_3&2_6", "h_2_5", "hd_4_6", "ht_3_5", "n_3_5", "t_2&3_6", "td_3_5", "f_2_10", "ht_3_12", "st_2_10_b20s", "t_3_10", "f_1_15", "p_1_15", "p_1_20s", "s_2_15s" };
		w21.EnemyList_num = new[] { 12, 7, 6, 7, 7, 12, 7, 3, 2, 2, 3, 2, 2, 1, 1 };
		w21.EnemyList_name_Final = new[] { "f&n_1_5", "h_2_5", "h_2_8", "hd&d_2&3_8", "s&n_2_4", "s&p&hd_2_7", "f_1_10", "f_1_15", "h_2_10", "hd_2_10", "n_3_10", "s_1_15", "s_3_18s", "ht_3_13", "n_4_60s", "p_1_15", "p_2_20s", "s_2_20", "t_3_25" };
		w21.EnemyList_num_Final = new[] { 26, 13, 8, 16, 19, 15, 6, 4, 6, 6, 6, 4, 1, 4, 1, 4, 1, 3, 2 };
		// spawnIndex gets six zeroed slots.
		w21.spawnIndex = new int[6];
		Add<updateStageSave>(play);
		// Each path is its own iTweenPath component on GamePlay, told apart by pathName.
		string[] paths = { "Path_one", "Path_two", "Path_three", "Path_four", "Path_five" };
		for (int i = 0; i < paths.Length; i++)
		{
			iTweenPath p = Add<iTweenPath>(play);
			p.pathName = paths[i];
			// x steps by 1.5. For i = 0, x is -3 and the nodes are (-3,0,10), (1.5,0,6) and
			// (-1.5,0,3). For i = 2, x is 0, giving a straight line down z, and i = 4 mirrors i =
			// 0. The sign flips make each path zigzag, and all five end at (0, 0, 0.8).
			float x = -3 + 1.5f * i;
			p.nodes = new[] { new Vector3(x, 0, 10), new Vector3(-x * 0.5f, 0, 6), new Vector3(x * 0.5f, 0, 3), new Vector3(0, 0, 0.8f) };
		}
		iTweenPath tuto = Add<iTweenPath>(play);
		tuto.pathName = "Path_tuto";
		// The tutorial path has fixed nodes but ends at the same (0, 0, 0.8).
		tuto.nodes = new[] { new Vector3(-2, 0, 8), new Vector3(1, 0, 5), new Vector3(-0.5f, 0, 2.5f), new Vector3(0, 0, 0.8f) };
		// Stage's arrays are allocated here at fixed sizes: five speeds, counts and positions, and
		// four list names each. The wave icon arrays start empty rather than null.
		stage.bonusEnemyNumSet = 10;
		stage.bonusPercent = 3;
		stage.enemySpeed = new float[5];
		stage.enemyNum = new float[5];
		stage.setEnemyPos = new int[5];
		stage.EnemyListName = new string[4];
		stage.EnemyListName_Final = new string[4];
		stage.waveIcon = new GameObject[0];
		stage.tmpwaveIcon = new GameObject[0];

		// flowers and spawn points
		flowers.flowerSpawnPoint = Array.ConvertAll(Numbered(5), i => { float a = (int.Parse(i) - 2) * 10 * Mathf.Deg2Rad; return Obj("flowerPoint" + i).At(0.75f * Mathf.Sin(a), 0, 0.75f * Mathf.Cos(a)).transform; });
		GameObject flower = Obj("Flower", null, "flower");
		Add<Renderer>(flower);
		Add<Animation>(flower);
		Add<Flower_control>(flower);
		// The flower's box is a 0.3 x 0.6 x 0.3 trigger; the object becomes the prefab that
		// FlowerLifeControl holds.
		Collider<BoxCollider>(flower, new Vector3(0.3f, 0.6f, 0.3f), true);
		flowers.flowerPrefab = Prefab(flower);
		// Eight spawn points run along x from -3.5 to 3.5 with alternating z: i = 0 lands at
		// (-3.5, 0, 9) and i = 1 at (-2.5, 0, 10). Each is turned 180 degrees about y to face back
		// toward the flowers and the player.
		gen.spawnPoint = Array.ConvertAll(Numbered(8), i => { GameObject s = Obj("spawnPoint" + i).At(-3.5f + int.Parse(i), 0, 9 + int.Parse(i) % 2); s.transform.localRotation = Quaternion.Euler(0, 180, 0); return s.transform; });

		// ---- the player ----
		GameObject player = Obj("Player", null, "Player");
		Add<Animation>(player);
		Add<Renderer>(player);
		// Collider returns the BoxCollider, so its center can be set on the same line; raising it
		// by 0.5 makes the 1-tall box span y 0 to 1.
		Collider<BoxCollider>(player, new Vector3(0.5f, 1, 0.5f), true).center = new Vector3(0, 0.5f, 0);
		CharacterControl cc = Add<CharacterControl>(player);
		cc.ispc = true;
		cc.turnspeed = 8;
		cc.superShootTime = 0.2f;
		// firePoint sits at (0, 0.3, 0.3), the same spot as the landmine and rock_throw aimers
		// below.
		cc.firePoint = Obj("firePoint", player).At(0, 0.3f, 0.3f);
		cc.rope = Obj("rope", player);
		cc.rope_material = new[] { new Material(), new Material() };
		cc.powerIcon = Visual("powerIcon", player);
		cc.catPaws = Visual("catPaws", player);
		cc.bulletShell = Obj("bulletShell", player);
		Add<Animation>(cc.bulletShell);
		cc.star_poison = Visual("star_poison", player);
		cc.tapHand = Visual("tapHand", player);
		Add<HowToAni_4>(cc.tapHand);
		// Fixed sizes: three weapon_info flags, four passQuadrant flags and twenty mspos
		// positions.
		cc.weapon_info = new bool[3];
		cc.passQuadrant = new bool[4];
		cc.mspos = new Vector3[20];
		// Links run both ways: the generator gets the player, and the player controller gets
		// GamePlay.
		gen.player = player;
		cc.gamePlay = play;

		// ---- prefabs ----
		GameObject enemy = Prefab(Soldier("New_Enemy_Prefab"));
		gen.enemyPrefab = enemy;
		GameObject helmet = Soldier("New_Enemy_Helmet_Prefab");
		Add<HelmetScript>(helmet).Helmet = Visual("Helmet", helmet);
		gen.enemyHelmetPrefab = Prefab(helmet);
		gen.enemyDeadPrefab = DeadBody();
		gen.EnemyMaterials = new[] { new Material(), new Material(), new Material(), new Material() };
		gen.kickEffect = Prefab(Visual("kickEffect", null));
		gen.featherSparks = Prefab(Visual("featherSparks", null));
		// Target is shared; the gift prefab's Target below points to this same template.
		gen.Target = Prefab(Add<LookAtCamera_target>(Visual("Target", null)).gameObject);
			GameObject shield = Soldier("New_Enemy_Shield_Prefab");
		EnemyParameter_shield ps = Add<EnemyParameter_shield>(shield);
		// Bip01 has the biped's rest rotation (its z up, its x backwards); the board stands on it in
		// ShieldScript.setParent's pose: in front of the soldier, at a straight rock's height.
		GameObject bip = Obj("Bip01", shield).At(0, 0.6f, 0);
		bip.transform.localRotation = Quaternion.Euler(270, 90, 0);
		GameObject board = Obj("Shield", bip, "shield").At(-0.4f, 0, -0.3f);
		board.transform.localRotation = Quaternion.Euler(0, 0, 270);
		Collider<BoxCollider>(board, new Vector3(0.6f, 0.1f, 0.5f));
		// Kinematic and with gravity off, the board follows Bip01 instead of falling under
		// physics.
		Add<Rigidbody>(board).isKinematic = true;
		board.rigidbody.useGravity = false;
		// Shield_to_Enemy's Enemy field points back to the shield soldier, linking the board to
		// its owner.
		Add<Shield_to_Enemy>(board).Enemy = shield;
		Add<delSelf_shield>(board);
		ShieldScript sh = Add<ShieldScript>(shield);
		// ShieldScript holds the board, the bone it hangs from and a separate Armor visual.
		sh.Shield = board; sh.Bip = bip; sh.Armor = Visual("Armor", shield);
		gen.enemyShieldPrefab = Prefab(shield);
		GameObject weapon = Soldier("New_Enemy_Weapon_Prefab");
		EnemyParameter_weapon pw = Add<EnemyParameter_weapon>(weapon);
		pw.dist = 4;
		// The weapon soldier shoots from a point 0.8 up and 0.3 ahead. Its dist is 4, while the
		// gift carrier's is 2.
		pw.firePoint = Obj("firePoint", weapon).At(0, 0.8f, 0.3f).transform;
		GameObject poison = Visual("Enemy_Bullet_plane", null);
		// The poison shot is a 0.2-radius trigger sphere with gravity off. Its targetTag matches
		// the "Player" tag given to the player object.
		Collider<SphereCollider>(poison, new Vector3(0.2f, 0, 0), true);
		Add<Rigidbody>(poison).useGravity = false;
		Enemy_Bullet_plane eb = Add<Enemy_Bullet_plane>(poison);
		eb.targetTag = "Player";
		eb.rockspeed = 1;
		pw.bulletPrefab = Prefab(poison);
		gen.enemyWeaponPrefab = Prefab(weapon);
		GameObject crow = Obj("Crow_Prefab", null, "Enemy");
		Add<Renderer>(crow);
		Add<Animation>(crow);
		// The crow goes through the same CharacterController helper as the soldiers, called with
		// 0.25 x 0.5 instead of 0.25 x 1.2.
		Collider<CharacterController>(crow, new Vector3(0.25f, 0.5f, 0));
		Add<EnemyParameter_crow>(crow);
		gen.crowPrefab = Prefab(crow);
		// The carrier is tagged "Enemy_box", not "Enemy", so a check for the "Enemy" tag does not
		// match it.
		GameObject gift = Obj("New_Enemy_Gift_Prefab", null, "Enemy_box");
		Add<Renderer>(gift);
		Add<Animation>(gift);
		Collider<CharacterController>(gift, new Vector3(0.25f, 1.2f, 0));
		EnemyParameter_gift pg = Add<EnemyParameter_gift>(gift);
		pg.dist = 2;
		pg.mybody = Obj("body", gift);
		pg.myfinger = Obj("finger", gift).At(0, 0.8f, 0.3f);
		// The box rides 1.2 up on the body child and is kinematic, so it moves with the carrier.
		pg.mybox = Visual("box", pg.mybody).At(0, 1.2f, 0);
		Add<Rigidbody>(pg.mybox).isKinematic = true;
		GameObject item = Visual("Item", null);
		// The item is scaled to 0.05, so its 10-unit trigger box is 0.5 units across in the world.
		item.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
		Collider<BoxCollider>(item, new Vector3(10, 10, 10), true);
		getItem gi = Add<getItem>(item);
		gi.items = Textures("item", 3);
		Add<LookAtCamera_Item>(item);
		pg.myitem = Prefab(item);
		pg.Target = gen.Target;
		GameObject mineCollider = Obj("mine_collider_ Prefab");
		// A 3 x 1 x 3 trigger. Its mineTarget child is a toggle with states t1 to t4, driven by
		// HowToAni_3_mineTarget.
		Collider<BoxCollider>(mineCollider, new Vector3(3, 1, 3), true);
		Add<mine_collider>(mineCollider);
		Add<HowToAni_3_mineTarget>(Toggle("mineTarget", mineCollider, "t1", "t2", "t3", "t4"));
		pg.mine_collider = Prefab(mineCollider);
		gen.enemyGiftPrefab = Prefab(gift);

		// weapons the player fires
		GameObject bullet = Visual("Bullet", null);
		// The small bullet's 0.1-radius sphere is solid, not a trigger, and its Rigidbody has
		// gravity off.
		Collider<SphereCollider>(bullet, new Vector3(0.1f, 0, 0));
		Add<Rigidbody>(bullet).useGravity = false;
		Add<Bullet>(bullet).ball = Visual("ball", bullet);
		cc.bullet = Prefab(bullet);
		GameObject big = Visual("rock", null);
		Collider<SphereCollider>(big, new Vector3(0.15f, 0, 0));
		// The large rock carries two colliders on one object: a 0.15 sphere and a 0.15 x 0.4
		// capsule.
		Collider<CapsuleCollider>(big, new Vector3(0.15f, 0.4f, 0));
		Add<Rigidbody>(big).useGravity = false;
		Add<rock>(big).ball = Visual("ball", big);
		cc.bullet_big = Prefab(big);
		GameObject blow = Obj("blowAni");
		blowAni ba = Add<blowAni>(blow);
		ba.scaleTime = 0.5f;
		// mine_wave has a 1 x 1 x 1 box. The AirBlow, BlowWave, smoke, smokeTo and sparkle
		// children come in sets of 4, 2, 5, 5 and 5, all under blowAni.
		ba.ball = Obj("mine_wave", blow, "mine_wave");
		Collider<BoxCollider>(ba.ball, new Vector3(1, 1, 1));
		ba.AirBlow = Array.ConvertAll(Numbered(4), i => Visual("AirBlow" + i, blow));
		ba.BlowWave = Array.ConvertAll(Numbered(2), i => Visual("BlowWave" + i, blow));
		ba.GroundBurned = Visual("GroundBurned", blow);
		ba.smoke = Array.ConvertAll(Numbered(5), i => Visual("smoke" + i, blow));
		ba.empty = Array.ConvertAll(Numbered(5), i => Obj("smokeTo" + i, blow).At(0, 1, 0));
		ba.sparkle = Array.ConvertAll(Numbered(5), i => Visual("sparkle" + i, blow));
		// The blast prefab is referenced twice: by the generator here and by the mine's BlowEffect
		// below, which reads gen.blow after this assignment.
		gen.blow = Prefab(blow);
		GameObject mine = Visual("Parabolic_Trajectory_mine", null);
		mine.tag = "Mine";
		Collider<SphereCollider>(mine, new Vector3(0.15f, 0, 0));
		// Unlike the bullets, the mine's Rigidbody keeps its default gravity setting.
		Add<Rigidbody>(mine);
		Parabolic_Trajectory_mine pm = Add<Parabolic_Trajectory_mine>(mine);
		pm.shadow = Visual("shadow", mine);
		pm.BlowEffect = gen.blow;
		cc.minePrefab = Prefab(mine);
		// Both aimers are children of the player at the fire point's position, each with a
		// LineRenderer and a Bezier beside its drawing script.
		cc.landmine = Visual("landmine", player).At(0, 0.3f, 0.3f);
		Add<LineRenderer>(cc.landmine);
		Add<Bezier>(cc.landmine);
		Parabolic_Trajectory_drawline pd = Add<Parabolic_Trajectory_drawline>(cc.landmine);
		pd.mine = cc.minePrefab;
		// One mineStart prefab is shared by the mine aimer and the rock aimer.
		pd.empty = Prefab(Obj("mineStart"));
		cc.rock_throw = Visual("rock_throw", player).At(0, 0.3f, 0.3f);
		Add<LineRenderer>(cc.rock_throw);
		Add<Bezier>(cc.rock_throw);
		Parabolic_Trajectory_drawline_rock pr = Add<Parabolic_Trajectory_drawline_rock>(cc.rock_throw);
		// rocks lists the small bullet first, then the large rock.
		pr.rocks = new[] { cc.bullet, cc.bullet_big };
		pr.empty = pd.empty;
		// banner_fake is a solid box with gravity off, while banner is a plain visual with its
		// script. Both are prefabs held by the player controller.
		GameObject flag = Visual("banner_fake", null);
		Collider<BoxCollider>(flag, new Vector3(0.4f, 1, 0.4f));
		Add<Rigidbody>(flag).useGravity = false;
		Add<banner_fake>(flag);
		cc.banner_fake = Prefab(flag);
		GameObject spin = Visual("banner", null);
		Add<banner>(spin);
		cc.banner = Prefab(spin);
		// GameUI runs last because it wires the HUD to the camera, GamePlay, Stage, the player and
		// the generator built above.
		GameUI(cam, play, stage, player, cc, gen);
	}

	/// <summary>A label that shows text (setText) and can be hidden through its renderer.</summary>
	static GameObject Text(string name, GameObject parent)
	{
		// Wraps Label with a Renderer; the score, chain, combo and chat texts are made this way.
		GameObject g = Label(name, parent);
		Add<Renderer>(g);
		return g;
	}

	static void GameUI(GameObject cam, GameObject play, Stage stage, GameObject player, CharacterControl cc, EnemyGenerator gen)
	{
		// The HUD overlays the view, as a UI camera would draw it: the panels' on-screen spot
		// (x -6.95, y 2) sits 1 unit in front of the main camera, at a scale that fits the view.
		GameObject hud = Obj("HUD", cam).At(2.502f, -0.72f, 1.511f);
		// With this scale and offset, the HUD point (-6.95, 2) maps to the camera's axis: 2.502 -
		// 0.36 x 6.95 = 0 and -0.72 + 0.36 x 2 = 0. HUD z -1.42 maps to 1.511 - 0.36 x 1.42 ≈ 1 in
		// front.
		hud.transform.localScale = new Vector3(0.36f, 0.36f, 0.36f);
		// sounds
		GameObject fx = Obj("SoundFX", null, "SoundFX");
		// fx is the single sound object, and its Audio_control gets clip sets of 3 oh, 3 star, 4
		// enemy voice, 1 barkley and 3 crow, plus the one-off clips. Stage, the player controller,
		// the generator and the UI all hold this object.
		Add<AudioSource>(fx);
		Audio_control ac = Add<Audio_control>(fx);
		ac.oh = Clips("oh", 3); ac.star = Clips("star", 3); ac.enemy_vioice = Clips("enemy_voice", 4); ac.barkley_vioice = Clips("barkley", 1); ac.crow = Clips("crow", 3);
		ac.shoot = Clip("shoot"); ac.finalwave_op = Clip("finalwave_op"); ac.wave = Clip("wave"); ac.pick = Clip("pick"); ac.blowEffect = Clip("blowEffect");
		ac.cheer = Clip("cheer"); ac.oh_echo = Clip("oh_echo"); ac.shielddong = Clip("shielddong"); ac.helmetdong = Clip("helmetdong"); ac.poison = Clip("poison");
		ac.raven = Clip("raven"); ac.lightSpark = Clip("lightSpark");
		stage.soundFX = cc.audios = gen.audios = fx;
		// An FPS counter under the HUD.
		Add<FPS>(Obj("FPS", hud));

		// the two UI scripts
		GameObject uiObj = Obj("ui", hud);
		ui_control ui = Add<ui_control>(uiObj);
		GameObject lvObj = Obj("ui_LevelControl", hud);
		ui_LevelControl lv = Add<ui_LevelControl>(lvObj);
		// ui_control and ui_LevelControl reference each other, and both get GamePlay and the
		// player.
		stage.ui_control = uiObj;
		stage.ui_levelcontrol = lvObj;
		cc.uiControl = uiObj;
		ui.ui_levelcontrol = lvObj;
		lv.ui_control = uiObj;
		ui.gamePlay = lv.gamePlay = play;
		ui.Player = lv.Player = player;
		ui.sound = fx;
		lv.fx = fx;
		lv.mainCamera = cam;
		// One UIPanelManager is shared by both UI scripts.
		ui.mainPanels = lv.mainPanels = Add<UIPanelManager>(Obj("mainPanels", hud));
		// The fade panel starts at (-7, -20, -2), 22 HUD units below the panel spot at y 2; the
		// poison panel uses the same parked position.
		GameObject fade = ui.fabe_panel = lv.fabe_panel = Visual("fabe_panel", hud).At(-7, -20, -2);
		ui.pause_panel = Obj("pause_panel", hud).At(-6.95f, 3.42f, 1.3f);
		// The pause toggle is shared by ui, lv and Stage, and later by the player controller.
		GameObject pauseBtn = ui.pause_btn = lv.pause_btn = stage.pause_btn = Toggle("pause_btn", hud, "0");
		ui.gameover_panel = Obj("gameover_panel", hud).At(-6.95f, 3.31f, 0.86f);
		// gameOverBtn[0] is restart and gameOverBtn[1] is menu; the level buttons below rely on
		// this order.
		ui.gameOverBtn = new[] { Toggle("gameover_restart", ui.gameover_panel, "0"), Toggle("gameover_menu", ui.gameover_panel, "0") };
		ui.gameoverBodyGuard = Obj("gameoverBodyGuard", hud).At(-6.95f, 3.31f, 0.89f);
		ui.score_panel = Obj("score_panel", hud).At(-6.95f, 3.31f, 0.86f);
		// ScorePanel holds the lines, the score number and the best score, in that order.
		stage.ScorePanel = new[] { Text("ScoreLines", ui.score_panel), Text("ScoreNum", ui.score_panel), Text("BestScore", ui.score_panel) };
		ui.FB_Btn = Toggle("FB_Btn", ui.score_panel, "0");
		Add<FbBtnScale>(ui.FB_Btn);
		ui.weaponInfo_panel = Obj("weaponInfo_panel", hud).At(0, 2, -1.42f);
		// Five info pictures in this order. Index 4, wpInfo_return_btn, is reused as the info
		// panel's return button.
		cc.weapon_infoPic = Array.ConvertAll(new[] { "info_mine", "info_flag", "info_gun", "info_frame", "wpInfo_return_btn" }, n => Visual(n, ui.weaponInfo_panel));
		ui.poison_panel = Visual("poison_panel", hud).At(-7, -20, -2);
		ui.fire_panel = Visual("fire_panel", hud);
		// The current-weapon icon; the weapon counter's digits, unlimited mark and icon field all
		// hang off this object.
		ui.currentWeapon = Toggle("currentWeapon", hud, "rockOn", "rock_throw_On", "mineOn", "mineOff", "flagOn", "flagOff", "gunOn", "gunOff");
		cc.ui_currentWeapon = ui.currentWeapon;
		ui.weaponList = Obj("weaponList", hud);
		cc.ui_weaponList = ui.weaponList;
		cc.ui_pauseBtn = pauseBtn;
		ui.WpSysIcon = Visual("WpSysIcon", hud);
		ui.WpSysBtn = Toggle("WpSysBtn", hud, "wp_auto", "wp_manual");
		ui.musicBtn = Toggle("musicBtn", ui.pause_panel, "music_on", "music_off");
		ui.fxBtn = Toggle("fxBtn", ui.pause_panel, "sound_on", "sound_off");

		// weapon counters
		weaponNum wn = Add<weaponNum>(Obj("WeaponNum", hud));
		cc.WeaponNum = wn.gameObject;
		// One digit list from Numbered(10) is passed to every counter toggle.
		string[] digits = Numbered(10);
		wn.unlimited = Visual("unlimited", ui.currentWeapon);
		wn.num1 = Toggle("num1", ui.currentWeapon, digits);
		wn.num10 = Toggle("num10", ui.currentWeapon, digits);
		wn.icon = ui.currentWeapon;
		// Rock and rock_throw have two states each. Mine, flag and gun have a third, Off state
		// listed first.
		wn.List_rock = Toggle("List_rock", ui.weaponList, "rock", "rockOn");
		wn.List_rock_throw = Toggle("List_rock_throw", ui.weaponList, "rock_throw", "rock_throw_On");
		wn.List_mine = Toggle("List_mine", ui.weaponList, "mineOff", "mine", "mineOn");
		wn.List_flag = Toggle("List_flag", ui.weaponList, "flagOff", "flag", "flagOn");
		wn.List_gun = Toggle("List_gun", ui.weaponList, "gunOff", "gun", "gunOn");
		// Each list slot gets its own pair of digit toggles as children.
		wn.List_mine_num1 = Toggle("List_mine_num1", wn.List_mine, digits);
		wn.List_mine_num10 = Toggle("List_mine_num10", wn.List_mine, digits);
		wn.List_flag_num1 = Toggle("List_flag_num1", wn.List_flag, digits);
		wn.List_flag_num10 = Toggle("List_flag_num10", wn.List_flag, digits);
		wn.List_gun_num1 = Toggle("List_gun_num1", wn.List_gun, digits);
		wn.List_gun_num10 = Toggle("List_gun_num10", wn.List_gun, digits);

		// chains, combos and score
		GameObject chainObj = Obj("chain_control", hud);
		chain ch = Add<chain>(chainObj);
		GameObject chainScore = Obj("chainScore_obj", chainObj);
		Add<AudioSource>(chainScore);
		// The chain display has its own AudioSource; ui.chain_sound points at this object.
		chainShow cs = Add<chainShow>(chainScore);
		cs.chainNum = Text("chainNum", chainScore);
		cs.chainScore = Text("chainScore", chainScore);
		cs.FontSize = 1;
		ch.chainScore_obj = chainScore;
		stage.chain_control = chainObj;
		ui.chain_sound = chainScore;
		// chainShow lists the chain controller first, then its score display.
		cc.chainShow = new[] { chainObj, chainScore };
		// The combo popup is built outside the HUD and made a prefab, which is handed to
		// comboControl.
		GameObject popup = Obj("comboScore_obj");
		comboController cctl = Add<comboController>(popup);
		GameObject combo = Obj("comboNum", popup);
		Gcombo_Combo gc = Add<Gcombo_Combo>(combo);
		Add<Renderer>(combo);
		gc.combo1 = Visual("combo1", combo);
		// Three digit places (combo1, combo10, combo100), each with ten textures named by prefix
		// plus Numbered(10).
		Add<Gcombo_Combo1>(gc.combo1).combo1 = Textures("combo1_", 10);
		gc.combo10 = Visual("combo10", combo);
		Add<Gcombo_Combo10>(gc.combo10).combo10 = Textures("combo10_", 10);
		gc.combo100 = Visual("combo100", combo);
		Add<combo100>(gc.combo100).combo100Textures = Textures("combo100_", 10);
		cctl.comboNum = combo;
		cctl.comboScore = Text("comboScore", popup);
		comboMove cm = Add<comboMove>(popup);
		// The popup's two points are 0.3 and 0.1 above its origin. comboMove and comboController
		// share the same comboScore text.
		cm.point_1 = Obj("point_1", popup).At(0, 0.3f, 0);
		cm.point_2 = Obj("point_2", popup).At(0, 0.1f, 0);
		cm.comboScore = cctl.comboScore;
		GameObject comboCtl = Obj("ComboScript", hud);
		Add<comboControl>(comboCtl).comboScore_obj = Prefab(popup);
		stage.ComboScript = comboCtl;
		stage.currentScore_obj = Visual("currentScore", hud);
		Add<BitmapFontText>(stage.currentScore_obj);
		// smallFlack is a prefab held by Stage; currentScore draws through BitmapFontText.
		stage.smallFlack = Prefab(Visual("smallFlack", null));
		stage.time_display = Text("time_display", hud);

		// wave and tutorial banners
		GameObject waveObj = Obj("WaveScript", hud);
		Wave wave = Add<Wave>(waveObj);
		stage.WaveScript = waveObj;
		// Gwave, finalwave and Gtutorial all start at (5, -3, 0), and each gets the sound object.
		wave.gwave = Visual("Gwave", hud).At(5, -3, 0);
		Add<Gwave>(wave.gwave).ui = fx;
		wave.wave1 = Visual("wave1", hud).At(-0.75f, -3, -0.02f);
		wave.wave10 = Visual("wave10", hud).At(-1.04f, -3, -0.02f);
		wave1 w1 = Add<wave1>(wave.wave1);
		// wave1 and wave10 each receive their own ten-texture array built from the same "wave_"
		// names.
		w1.afj = Textures("wave_", 10);
		w1.wave10 = wave.wave10;
		Add<wave10>(wave.wave10).wave1 = Textures("wave_", 10);
		wave.finalwave = Visual("finalwave", hud).At(5, -3, 0);
		Add<finalwave>(wave.finalwave).ui = fx;
		GameObject title = Obj("LevelTitle", hud);
		level lt = Add<level>(title);
		stage.LevelTitleScript = title;
		lt.tutorial = Visual("Gtutorial", hud).At(5, -3, 0);
		Add<Gtutorial>(lt.tutorial).ui = fx;
		lt.tuto_tex = Textures("tutorial_title_", 6);
		// English first, Chinese second; the chat objects and setChat scripts below use the same
		// two languages.
		lt.tutoWord = new[] { Visual("tutoWord_ENG", hud), Visual("tutoWord_CHI", hud) };
		Language(hud, 1, wave.gwave, wave.finalwave);
		// Relies on a child named LanguageSwitch under the HUD, which this file makes only through
		// Language. Find returns null if it is missing, and GetComponent would then throw.
		hud.transform.Find("LanguageSwitch").GetComponent<LanguageSwitch>().receiveObj = new[] { wave.gwave, wave.wave1, title };

		// the win panel
		lv.win_panel = Obj("win_panel", hud).At(-6.95f, 2, -5);
		lv.winBG = Visual("winBG", hud);
		// Eleven slots. Slots 1 to 3 show stars, 7 shows the star background and 0 and 6 carry
		// buttons.
		GameObject[] wb = new GameObject[11];
		for (int i = 0; i < wb.Length; i++) wb[i] = Visual("winPanel_btn" + i, lv.win_panel);
		for (int i = 1; i <= 3; i++) Add<win_star_show>(wb[i]);
		Add<win_star_bg_show>(wb[7]);
		// wb[5] is replaced by the starWave prefab in place of the Visual just made under the win
		// panel, so Stage receives the prefab in that slot.
		wb[5] = Prefab(Visual("starWave", null));
		stage.winPanel_btns = wb;

		// tutorials
		lv.tutorials_panel = Obj("tutorials_panel", hud).At(0.5f, 2, -1.42f);
		GameObject chat = Text("chat_ENG", lv.tutorials_panel);
		setChat_eng en = Add<setChat_eng>(chat);
		GameObject chatChi = Text("chat_CHI", lv.tutorials_panel);
		setChat_chi zh = Add<setChat_chi>(chatChi);
		string[] pics = { "drag", "stun", "leader", "combo", "hold", "shield", "2fingers", "carrier", "mine", "switch" };
		// The three picture toggles are shared by both chat scripts, each with the ten tutorial
		// pictures as states.
		en.chatPic = zh.chatPic = Toggle("chatPic", lv.tutorials_panel, pics);
		en.chatPic2 = zh.chatPic2 = Toggle("chatPic2", lv.tutorials_panel, pics);
		en.chatPic3 = zh.chatPic3 = Toggle("chatPic3", lv.tutorials_panel, pics);
		// tutorials_image order: barkley, English chat, two position markers, then Chinese chat.
		lv.tutorials_image = new[] { Toggle("barkley", lv.tutorials_panel, "hi", "how", "ohno", "nice"), chat, Obj("chatPos", lv.tutorials_panel), Obj("chatPos2", lv.tutorials_panel), chatChi };
		// TapLT is assigned inside the initializer, so ui.TapLT and lv.Tap[1] are the same object.
		lv.Tap = new[] { Visual("tap", hud), ui.TapLT = Visual("TapLT", hud) };
		Add<HowToAni_3>(lv.Tap[0]);
		Add<HowToAni_3>(lv.Tap[1]);
		// hand_line is shared by lv and Stage; its hand01 toggle has states 0 and 1.
		GameObject hand1 = lv.hand01_panel = stage.hand_line = Obj("hand_line", hud);
		Toggle("hand01", hand1, "0", "1");
		Add<HowToAni_1>(hand1);
		GameObject hand2 = lv.hand02_panel = Obj("hand2_panel", hud);
		stage.hand2_line = new[] { Obj("hand2_line0", hand2), Obj("hand2_line1", hand2) };
		// Each line gets a hand toggle named after it, such as "hand2_line0_hand", with states t1
		// to t3.
		foreach (GameObject h in stage.hand2_line) Add<HowToAni_2>(h).hand = Toggle(h.name + "_hand", h, "t1", "t2", "t3");

		// loading panel, scenery and the night
		GameObject loading = Obj("loading_panel", hud).At(1, -0.032f, -1.165f);
		GameObject duck = Toggle("loading_duck", loading, Numbered(4));
		// The duck toggle is also the duck field of its own loading_ani.
		Add<loading_ani>(duck).duck = duck;
		// Loading_panel holds the panel and a picture toggle with six states.
		lv.Loading_panel = new[] { loading, Toggle("Loading_pic", loading, Numbered(6)) };
		lv.wpInfo_return_btn = cc.weapon_infoPic[4];
		lv.waveIconPos = Obj("waveIconPos", hud);
		// Twelve scenery materials named "scenery" plus each Numbered(12) string.
		lv.MaterialsToDark = Array.ConvertAll(Numbered(12), i => new Material { name = "scenery" + i });
		lv.FlashOBJ = new[] { Visual("Flash0", hud), Visual("Flash1", hud), Visual("Flash2", hud) };
		lv.lightSparkPar = Visual("lightSparkPar", hud);
		// Night sits at (0, 0.1, 2), and its right, left and center points are at x 3, -3 and 0 on
		// the same z. Lamp and halo are shared with lv, while spinPoint, spinHand and spin are HUD
		// children.
		GameObject night = Obj("Night", null, "Night").At(0, 0.1f, 2);
		NightScript ns = Add<NightScript>(night);
		ns.NightMaxSize = 10;
		ns.NightMinSize = 3;
		ns.dis = 0.5f;
		ns.Rpoint = Obj("Rpoint").At(3, 0, 2);
		ns.Lpoint = Obj("Lpoint").At(-3, 0, 2);
		ns.Cpoint = Obj("Cpoint").At(0, 0, 2);
		ns.lamp = lv.Lamp = Visual("Lamp", null);
		ns.lamp_halo = lv.Halo = Visual("Halo", null);
		ns.spinPoint = Obj("spinPoint", hud);
		ns.spinHand = Visual("spinHand", hud);
		ns.spin = Visual("spin", hud);
		// Night is shared by lv and the player controller.
		lv.Night = cc.Night = night;

		// collider buttons (btn_mouse) along the bottom right, and the weapon-info return button on its panel
		foreach (string b in new[] { "pause", "resume", "quit", "restart" })
		{
			// IndexOf gives each name's position, 0 to 3, so x is 2.6, 1.9, 1.2 and 0.5 for pause,
			// resume, quit and restart. All sit at y -1.4 and 3 in front of the camera, and each
			// button's tag is its own name.
			GameObject g = Obj("btn_" + b, cam).At(2.6f - 0.7f * Array.IndexOf(new[] { "pause", "resume", "quit", "restart" }, b), -1.4f, 3);
			MouseButton(g, new Vector3(0.3f, 0.3f, 0.1f), b, uiObj).gamePlay = play;
		}
		ui.quitSure_panel = Visual("quitSure_panel", hud).At(0, 2, -1.6f);
		foreach (string b in new[] { "quitSure_no", "quitSure_yes" })
			MouseButton(Visual("btn_" + b, ui.quitSure_panel).At(b == "quitSure_no" ? -0.6f : 0.6f, -0.5f, 0), new Vector3(0.8f, 0.5f, 0.1f), b, uiObj);
		GameObject close = lv.wpInfo_return_btn;
		// The return button gets a box and a weapon_info_mouse whose player field holds the ui
		// object.
		Collider<BoxCollider>(close, new Vector3(0.3f, 0.3f, 0.1f));
		Add<weapon_info_mouse>(close).player = uiObj;

		// Button pairs ui or lv with a name and one or more objects. hideWeaponList_0 to _4 follow
		// the slot order rock, rock_throw, mine, flag, gun.
		Button(ui, "FadeOut", pauseBtn);
		Button(ui, "FadeIn", Visual("resume_btn", ui.pause_panel));
		Button(ui, "musicChange", ui.musicBtn);
		Button(ui, "soundChange", ui.fxBtn);
		Button(ui, "wpModeChange", ui.WpSysBtn);
		Button(ui, "showWeaponList", ui.currentWeapon);
		GameObject[] slots = { wn.List_rock, wn.List_rock_throw, wn.List_mine, wn.List_flag, wn.List_gun };
		for (int i = 0; i < slots.Length; i++) Button(ui, "hideWeaponList_" + i, slots[i]);
		Button(ui, "weaponInfo_panel_out", lv.wpInfo_return_btn);
		Button(lv, "tuto_next", Visual("tuto_next_btn", lv.tutorials_panel));
		Button(lv, "level_restart", Visual("restart_btn", ui.pause_panel));
		Button(lv, "menuIn_pause", Visual("menu_btn", ui.pause_panel));
		// Restart and menu each get two objects: the game-over button and the score panel button.
		Button(lv, "level_gameover_restart", ui.gameOverBtn[0], Visual("score_restart_btn", ui.score_panel));
		Button(lv, "menuIn_over", ui.gameOverBtn[1], Visual("score_menu_btn", ui.score_panel));
		// winPanel_btn6 holds the win panel's buttons; winPanel_btn0 is the tutorials' home button.
		Button(lv, "nextLevel", wb[6]);
		Button(lv, "level_win_restart", wb[6]);
		Button(lv, "menuIn_win", wb[0], wb[6]);
		Button(lv, "fbShare", ui.FB_Btn);
		// The panels the code brings in with SetActiveRecursively(true) are off until then.
		foreach (GameObject panel in new[] { ui.gameover_panel, ui.score_panel, wb[0], wb[1], wb[2], wb[3], wb[4], wb[6], wb[7], wb[9] }) panel.SetActiveRecursively(false);
	}
}
