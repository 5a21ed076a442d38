/*
 * Turns slingshot-style pointer drags into weapon fire for a character, and keeps the mine, flag
 * and gun counts. A press inside center_distance of the screen centre arms the current weapon.
 * Dragging turns the character and pulls a three-point LineRenderer rope. For rocks, holding
 * charges power over time. Release spawns a projectile or hands off to a weapon object. Update
 * sets btndown_flag, startcount_flag and starthold_flag from input, and its release block then
 * acts on them once for currentType. Counts are clamped to 99, sent to UI objects by SendMessage
 * and saved through PreviewLabs.PlayerPrefs. Start runs uiAdjust before init and builds the rope
 * and animation clips that setallowFire, rope_release and aniPlay use later.
 */
using PreviewLabs;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CharacterControl : MonoBehaviour
{	
	/// <summary>
	/// Plain projectile prefab, used for short rock shots and gun shots; bullet_big is the charged
	/// rock projectile.
	/// </summary>
	public GameObject bullet;
	public GameObject bullet_big;
	/// <summary>
	/// Set on the first frame a press lands inside the centre radius; the release block in Update
	/// fires once while it is set and then clears it.
	/// </summary>
	private bool startcount_flag;
	/// <summary>
	/// True once the drag has left the 0.45-unit dead zone around the press point; this separates a
	/// charged shot from a cancelled one.
	/// </summary>
	public bool starthold_flag;
	private bool btndown_flag;
	private bool idle_flag;
	public bool center_flag;
	private bool collect_power;
	/// <summary>
	/// Time.time at which the current hold began; updatePower and the release block measure charge
	/// as Time.time minus this value.
	/// </summary>
	private float holdTime;
	public float superShootTime;
	/// <summary>
	/// Pixel distance from the screen centre to the pointer, refreshed each frame while the button
	/// is held.
	/// </summary>
	private float distance;
	/// <summary>
	/// Radius in pixels around the screen centre where a press arms the weapon; uiAdjust sets it to
	/// 80 or 160 from the screen width.
	/// </summary>
	public float center_distance;
	public GameObject rope;
	private GameObject player_mat;
	private LineRenderer lineRenderer;
	public float turnspeed;
	public bool ispc;
	public GameObject firePoint;
	public GameObject powerIcon;
	private bool overtime;
	public int damage;
	public GameObject landmine;
	public GameObject rock_throw;
	public GameObject banner;
	public GameObject banner_fake;
	/// <summary>
	/// Static, so every CharacterControl instance shares one value; NonSerialized keeps it out of
	/// Unity serialization.
	/// </summary>
	[NonSerialized]
	public static WeaponType currentType;
	private float tmpdis;
	public int mine_num;
	public int banner_num;
	public int gun_num;
	public GameObject catPaws;
	public GameObject WeaponNum;
	private float rockspeed = 1f;
	private int pushPower = 15;
	public GameObject gamePlay;
	public GameObject audios;
	public bool[] weapon_info;
	public GameObject[] weapon_infoPic;
	public GameObject ui_currentWeapon;
	public GameObject ui_pauseBtn;
	public GameObject ui_weaponList;
	private bool gunSpace;
	public GameObject bulletShell;
	public GameObject uiControl;
	public int currentWeaponNum;
	/// <summary>
	/// Screen-width-dependent value that uiAdjust passes to uiControl through set_endpos.
	/// </summary>
	private float diff;
	public LevelMode currentLevelMode;
	public bool allowFire = true;
	private bool isStun;
	public float dizyTime;
	public GameObject star_poison;
	private GameObject star_poisonTmp;
	public GameObject tapHand;
	private bool isShowTapHand;
	public Material[] rope_material;
	private object myuiControl;
	public GameObject[] chainShow;
	public string WeaponTypeTmp;
	/// <summary>
	/// Holds a boxed bool; Update treats it as locked only when it is a bool set to true, so before
	/// setChangeWeapon_lock is called (null) weapon switching is allowed.
	/// </summary>
	private object changeWeapon_lock;
	private PreviewLabs.PlayerPrefs myPlayerPrefs;
	public GameObject minePrefab;
	public Vector3[] mspos;
	public GameObject Night;
	private float stW;
	private float stH;
	public bool startTurn;
	public float startTurnTime;
	public int Quadrant;
	/// <summary>
	/// One flag per screen quadrant visited by the pointer during lampControl; the flags are reset
	/// after all four are true.
	/// </summary>
	public bool[] passQuadrant;
	/// <summary>
	/// Divisor that turns drag distance into the throw strength sent as setV; uiAdjust sets 25 for
	/// 480-wide screens and 50 otherwise.
	/// </summary>
	private int paraDis;
	public Vector3 mouseDownPos;
	public bool isDown;
	private Vector3 targetPoint;
	/// <summary>
	/// Marker placed at the world point of the press and parented to the character; later drag
	/// positions are measured against it for the dead zone.
	/// </summary>
	private GameObject mouseDownObj;
	private bool NoSuperFire;
	/// <summary>
	/// Parent for spawned projectiles, so removeBullet can destroy all of them in one call.
	/// </summary>
	private GameObject bullets;
	/// <summary>
	/// True after aniPlay starts the hold clip; setallowFire reads it to decide whether to play the
	/// relax animation.
	/// </summary>
	private bool Ani_isHold;
	/// <summary>
	/// Sets the matching unlimited flag, then sends a count message to this GameObject with 99,
	/// which the count setter clamps to 99 (for example 3 + 99 = 102 becomes 99). Strings other
	/// than the three shown have no effect.
	/// </summary>
	public virtual void SetUnlimitWeapon(string tmp) {
		if (tmp == "UnlimitGun") {
			UnlimitGun = true;
			gameObject.SendMessage("setGunNum", 99);
		} else if (tmp == "UnlimitMine") {
			UnlimitMine = true;
			gameObject.SendMessage("setMineNum", 99);
		} else if (tmp == "UnlimitFlag") {
			UnlimitFlag = true;
			gameObject.SendMessage("setBannerNum", 99);
		}
	}
	
	/// <summary>
	/// Once set by SetisLightSpark, lampControl runs every frame, just as on level 91.
	/// </summary>
	private bool isLightSpark;
	/// <summary>
	/// When false, the *2 weapon check methods ask uiControl to open the weapon list.
	/// </summary>
	private bool WeaponListShow = false;
	/// <summary>
	/// Chooses how a pickup updates the weapon: true calls checkWeapon_X, which switches to that
	/// weapon; false calls checkWeapon_X2, which updates the counter and keeps the current weapon
	/// while stock lasts.
	/// </summary>
	private bool WeaponListAuto = false;
	/// <summary>
	/// The Unlimit flags stop init and loadWpNums from overwriting counts and stop the *Num2
	/// methods from decrementing them.
	/// </summary>
	private bool UnlimitGun = false;
	private bool UnlimitMine = false;
	private bool UnlimitFlag = false;
	public virtual void SetWeaponListShow(bool tmp) {
		WeaponListShow = tmp;
	}
	
	public virtual void SetWeaponListAuto(bool tmp) {
		WeaponListAuto = tmp;
	}
	
	/// <summary>
	/// On iPhone and Android, sets the screen to whichever landscape side the device reports. Other
	/// device orientations leave the screen as it is, and keyboard autorotation is turned off each
	/// physics step.
	/// </summary>
	public virtual void FixedUpdate() {
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
			if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && (Screen.orientation != ScreenOrientation.LandscapeLeft)) {
				Screen.orientation = ScreenOrientation.LandscapeLeft;
			}
			if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && (Screen.orientation != ScreenOrientation.LandscapeRight)) {
				Screen.orientation = ScreenOrientation.LandscapeRight;
			}
			TouchScreenKeyboard.autorotateToPortrait = false;
			TouchScreenKeyboard.autorotateToPortraitUpsideDown = false;
			TouchScreenKeyboard.autorotateToLandscapeLeft = false;
			TouchScreenKeyboard.autorotateToLandscapeRight = false;
		}
	}
	
	/// <summary>
	/// The fade is requested only when the game is not paused (timeScale non-zero).
	/// </summary>
	public virtual void OnApplicationQuit() {
		if (Time.timeScale != 0) {
			uiControl.SendMessage("FadeOut");
		}
	}
	
	public virtual void setChangeWeapon_lock(bool tmp) {
		changeWeapon_lock = tmp;
	}
	
	/// <summary>
	/// Disabling fire also puts the rope back at rest. If the hold animation is active, it relaxes
	/// and calls rope_release with distance/100 truncated, so 150 px gives 1 (snap with a 0.08 s
	/// pause) and 90 px gives 0 (direct reset). Otherwise the three rope points are set to their
	/// rest positions at once.
	/// </summary>
	public virtual void setallowFire(bool tmp) {
		allowFire = tmp;
		if (!allowFire) {
			if (Ani_isHold) {
				StartCoroutine_Auto(aniPlay("shoot01_relax"));
				StartCoroutine_Auto(rope_release((int) (distance / 100)));
			} else {
				lineRenderer.SetPosition(0, new Vector3(-0.05f, 0.13f, -0.02f));
				lineRenderer.SetPosition(1, new Vector3(0, 0.13f, -0.015f));
				lineRenderer.SetPosition(2, new Vector3(0.06f, 0.13f, -0.005f));
			}
		}
	}
	
	/// <summary>
	/// Places HUD elements at fixed local positions for screen widths 480, 800, 1024, 854 and 1280.
	/// Any other width gets the 800 layout. It also sets diff and paraDis, and then
	/// center_distance. Start calls it before anything reads paraDis or center_distance.
	/// </summary>
	public virtual void uiAdjust() {
		stW = Screen.width;
		stH = Screen.height;
		switch (stW) {
		case 480:
			chainShow[0].transform.localScale = new Vector3(1, 1, 1);
			chainShow[0].transform.localPosition = new Vector3(1.181368f, 2.68511f, -0.5792078f);
			chainShow[1].SendMessage("setFontSize", 1);
			chainShow[1].transform.localPosition = new Vector3(1.04f, 2.592953f, -0.6860225f);
			ui_currentWeapon.transform.localPosition = new Vector3(-8.411268f, 1.612522f, -0.8789321f);
			ui_weaponList.transform.localPosition = new Vector3(-11.022f, 1.713013f, -1.019015f);
			ui_pauseBtn.transform.localPosition = new Vector3(-5.7f, 1.614007f, -0.8847421f);
			weapon_infoPic[3].transform.localScale = new Vector3(1, 1, 1);
			weapon_infoPic[0].transform.localPosition = new Vector3(0, -0.5217615f, 0.6809339f);
			weapon_infoPic[1].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			weapon_infoPic[2].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			diff = 2.67f;
			paraDis = 25;
			break;
		case 800:
			chainShow[0].transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
			chainShow[0].transform.localPosition = new Vector3(1.268298f, 2.746303f, -0.6613982f);
			chainShow[1].SendMessage("setFontSize", 1.6f);
			chainShow[1].transform.localPosition = new Vector3(1.134391f, 2.625095f, -0.7332531f);
			ui_pauseBtn.transform.localPosition = new Vector3(-5.60792f, 1.653386f, -0.9424767f);
			ui_currentWeapon.transform.localPosition = new Vector3(-8.527997f, 1.637534f, -0.9104866f);
			ui_weaponList.transform.localPosition = new Vector3(-11.022f, 1.713013f, -1.019015f);
			weapon_infoPic[3].transform.localScale = new Vector3(1, 1, 1);
			weapon_infoPic[0].transform.localPosition = new Vector3(0, -0.5217615f, 0.6809339f);
			weapon_infoPic[1].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			weapon_infoPic[2].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			diff = 2.532145f;
			paraDis = 50;
			break;
		case 1024:
			chainShow[0].transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
			chainShow[0].transform.localPosition = new Vector3(1.305499f, 2.746303f, -0.6613982f);
			chainShow[1].SendMessage("setFontSize", 1.8f);
			chainShow[1].transform.localPosition = new Vector3(1.18f, 2.625095f, -0.7332531f);
			ui_pauseBtn.transform.localPosition = new Vector3(-5.57491f, 1.65958f, -0.9509518f);
			ui_currentWeapon.transform.localPosition = new Vector3(-8.560963f, 1.637534f, -0.9104866f);
			ui_weaponList.transform.localPosition = new Vector3(-11.022f, 1.713013f, -1.019015f);
			weapon_infoPic[3].transform.localScale = new Vector3(1, 1, 1);
			weapon_infoPic[0].transform.localPosition = new Vector3(0, -0.5217615f, 0.6809339f);
			weapon_infoPic[1].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			weapon_infoPic[2].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			diff = 2.49918f;
			paraDis = 50;
			break;
		case 854:
		case 1280:
			chainShow[0].transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
			chainShow[0].transform.localPosition = new Vector3(1.372933f, 2.746303f, -0.6613982f);
			chainShow[1].SendMessage("setFontSize", 1.6f);
			chainShow[1].transform.localPosition = new Vector3(1.209623f, 2.652926f, -0.7665353f);
			ui_currentWeapon.transform.localPosition = new Vector3(-8.626334f, 1.637534f, -0.9104866f);
			ui_weaponList.transform.localPosition = new Vector3(-11.022f, 1.713013f, -1.019015f);
			ui_pauseBtn.transform.localPosition = new Vector3(-5.542775f, 1.684151f, -0.9823986f);
			weapon_infoPic[3].transform.localScale = new Vector3(1, 1, 1);
			weapon_infoPic[0].transform.localPosition = new Vector3(0, -0.5217615f, 0.6809339f);
			weapon_infoPic[1].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			weapon_infoPic[2].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			diff = 2.442f;
			paraDis = 50;
			break;
		default:
			chainShow[0].transform.localScale = new Vector3(1.7f, 1.7f, 1.7f);
			chainShow[0].transform.localPosition = new Vector3(1.268298f, 2.746303f, -0.6613982f);
			chainShow[1].SendMessage("setFontSize", 1.6f);
			chainShow[1].transform.localPosition = new Vector3(1.134391f, 2.625095f, -0.7332531f);
			ui_pauseBtn.transform.localPosition = new Vector3(-5.60792f, 1.653386f, -0.9424767f);
			ui_currentWeapon.transform.localPosition = new Vector3(-8.527997f, 1.637534f, -0.9104866f);
			ui_weaponList.transform.localPosition = new Vector3(-11.022f, 1.713013f, -1.019015f);
			weapon_infoPic[3].transform.localScale = new Vector3(1, 1, 1);
			weapon_infoPic[0].transform.localPosition = new Vector3(0, -0.5217615f, 0.6809339f);
			weapon_infoPic[1].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			weapon_infoPic[2].transform.localPosition = new Vector3(0, -0.5217615f, 0.680934f);
			diff = 2.532145f;
			paraDis = 50;
			break;
		}
		// For example, a 480-wide screen gets an 80 px arming radius and an 800-wide screen gets
		// 160 px.
		if (!(stW <= 600)) {
			center_distance = 160;
		} else {
			center_distance = 80;
		}
		uiControl.SendMessage("set_endpos", diff);
	}
	
	/// <summary>
	/// Creates the press marker and projectile container before any Start or Update runs, so Update
	/// and removeBullet can use them from the first frame.
	/// </summary>
	public virtual void Awake() {
		mouseDownObj = new GameObject("MouseDownObj");
		bullets = new GameObject("myBullets");
	}
	
	/// <summary>
	/// Resets the three counts unless they are unlimited, selects the rock weapon and pushes the
	/// counts to the UI. It then reads from prefs whether each weapon's intro panel was already
	/// shown; a stored 0 (or a missing key) means not yet shown.
	/// </summary>
	public virtual void init() {
		if (!UnlimitMine) {
			mine_num = 0;
		}
		if (!UnlimitFlag) {
			banner_num = 0;
		}
		if (!UnlimitGun) {
			gun_num = 0;
		}
		setWeapon_Rock();
		setWeapon_Rock_Tmp();
		// The weapon counter is zeroed only when no weapon is unlimited, so an unlimited count of
		// 99 stays on display.
		if ((!UnlimitMine && !UnlimitFlag) && !UnlimitGun) {
			WeaponNum.SendMessage("setAllZero");
		}
		uiControl.SendMessage("set_mine_num", mine_num);
		uiControl.SendMessage("set_flag_num", banner_num);
		uiControl.SendMessage("set_gun_num", gun_num);
		if (GameObject.Find("MinesBox")) {
			GameObject minesbox = GameObject.Find("MinesBox");
			UnityEngine.Object.Destroy(minesbox);
		}
		if (PreviewLabs.PlayerPrefs.GetInt("weapon_info_mine") == 0) {
			weapon_info[0] = false;
		} else {
			weapon_info[0] = true;
		}
		if (PreviewLabs.PlayerPrefs.GetInt("weapon_info_flag") == 0) {
			weapon_info[1] = false;
		} else {
			weapon_info[1] = true;
		}
		if (PreviewLabs.PlayerPrefs.GetInt("weapon_info_gun") == 0) {
			weapon_info[2] = false;
		} else {
			weapon_info[2] = true;
		}
	}
	
	/// <summary>
	/// Destroying the container also removes every projectile parented to it; a fresh container is
	/// created at once so later shots have a parent.
	/// </summary>
	public virtual void removeBullet() {
		UnityEngine.Object.Destroy(bullets);
		bullets = new GameObject("myBullets");
	}
	
	/// <summary>
	/// Stores the three counts, then the positions of the mines currently in the scene.
	/// </summary>
	public virtual void saveWpNums() {
		PreviewLabs.PlayerPrefs.SetInt("Mines", mine_num);
		PreviewLabs.PlayerPrefs.SetInt("Flag", banner_num);
		PreviewLabs.PlayerPrefs.SetInt("Gun", gun_num);
		checkMineInScene();
	}
	
	/// <summary>
	/// Writes each Mine-tagged object's x and z under keys such as "mspos[0]_x", stores y as 0,
	/// then stores the total under MineInScene. mspos needs at least as many slots as there are
	/// tagged mines.
	/// </summary>
	public virtual void checkMineInScene() {
		GameObject[] mineInSceneArray = null;
		mineInSceneArray = GameObject.FindGameObjectsWithTag("Mine");
		int mines = 0;
		for (int i = 0; i < mineInSceneArray.Length; i++) {
			GameObject msi;
			msi = mineInSceneArray[i];
			mspos[mines] = msi.transform.position;
			PreviewLabs.PlayerPrefs.SetFloat("mspos[" + mines + "]" + "_x", msi.transform.position.x);
			PreviewLabs.PlayerPrefs.SetFloat("mspos[" + mines + "]" + "_y", 0f);
			PreviewLabs.PlayerPrefs.SetFloat("mspos[" + mines + "]" + "_z", msi.transform.position.z);
			mines += 1;
		}
		PreviewLabs.PlayerPrefs.SetInt("MineInScene", mines);
	}
	
	/// <summary>
	/// Restores counts unless unlimited, then runs the gun, mine and banner checks, which update
	/// the counter display and may change currentType. setWeapon_Rock runs last, so the loaded
	/// state starts on the rock weapon. The saved mines are then re-created.
	/// </summary>
	public virtual void loadWpNums() {
		if (!UnlimitMine) {
			mine_num = PreviewLabs.PlayerPrefs.GetInt("Mines");
		}
		if (!UnlimitFlag) {
			banner_num = PreviewLabs.PlayerPrefs.GetInt("Flag");
		}
		if (!UnlimitGun) {
			gun_num = PreviewLabs.PlayerPrefs.GetInt("Gun");
		}
		uiControl.SendMessage("set_mine_num", mine_num);
		uiControl.SendMessage("set_flag_num", banner_num);
		uiControl.SendMessage("set_gun_num", gun_num);
		checkWeapon_Gun();
		checkWeapon_Mine();
		checkWeapon_Banner();
		setWeapon_Rock_Tmp();
		setWeapon_Rock();
		putMineInScene();
	}
	
	/// <summary>
	/// Re-creates one minePrefab per saved position with a 270-degree X rotation; a stored count of
	/// 0 or less creates nothing.
	/// </summary>
	public virtual void putMineInScene() {
		int msn = PreviewLabs.PlayerPrefs.GetInt("MineInScene");
		if (msn > 0) {
			for (int i = 0; i <= msn - 1; i++) {
				mspos[i].x = PreviewLabs.PlayerPrefs.GetFloat("mspos[" + i + "]" + "_x");
				mspos[i].y = PreviewLabs.PlayerPrefs.GetFloat("mspos[" + i + "]" + "_y");
				mspos[i].z = PreviewLabs.PlayerPrefs.GetFloat("mspos[" + i + "]" + "_z");
				GameObject minePre = (GameObject)UnityEngine.Object.Instantiate(minePrefab, mspos[i], Quaternion.Euler(270f, 0f, 0f));
			}
		}
	}
	
	/// <summary>
	/// Only 101, 102 and 103 map to tutorial modes; any other value leaves currentLevelMode
	/// unchanged.
	/// </summary>
	public virtual void setLevelMode(int tmplevel) {
		switch (tmplevel) {
		case 101:
			currentLevelMode = LevelMode.tutorials_01;
			break;
		case 102:
			currentLevelMode = LevelMode.tutorials_02;
			break;
		case 103:
			currentLevelMode = LevelMode.tutorials_03;
			break;
		}
	}
	
	public virtual void setNoSuperFire(bool tmp) {
		NoSuperFire = tmp;
	}
	
	/// <summary>
	/// Index 0 and WeaponType.Rock; the rock weapon shows as unlimited, and the thrown rock and
	/// bullet shell visuals are hidden.
	/// </summary>
	public virtual void setWeapon_Rock() {
		currentWeaponNum = 0;
		currentType = WeaponType.Rock;
		WeaponNum.SendMessage("setWeaponIcon", "rockOn");
		WeaponNum.SendMessage("setUnlimited");
		rock_throw.renderer.enabled = false;
		bulletShell.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Update reads WeaponTypeTmp when a press lands in the centre, to re-select the weapon that
	/// was last chosen.
	/// </summary>
	public virtual void setWeapon_Rock_Tmp() {
		WeaponTypeTmp = "Rock";
	}
	
	public virtual void setWeapon_Rock_Throw() {
		currentWeaponNum = 1;
		currentType = WeaponType.Rock_throw;
		WeaponNum.SendMessage("setWeaponIcon", "rock_throw_On");
		WeaponNum.SendMessage("setUnlimited");
		bulletShell.SetActiveRecursively(false);
	}
	
	public virtual void setWeapon_Rock_Throw_Tmp() {
		WeaponTypeTmp = "Rock_Throw";
	}
	
	/// <summary>
	/// First step of a fallback chain: Mine, then Banner, then Gun, then Rock, each taken when the
	/// previous count is 0. WeaponTypeTmp is overwritten at every step and setWeapon_Rock does not
	/// change it. So with all counts at 0, currentType ends as Rock while WeaponTypeTmp is "Gun".
	/// </summary>
	public virtual void checkWeapon_Mine() {
		powerIcon.renderer.material.color = new Color(1, 1, 1, 0.58f);
		WeaponTypeTmp = "Mine";
		WeaponNum.SendMessage("setWeaponNum", mine_num);
		WeaponNum.SendMessage("setWeaponIcon", "mineOn");
		bulletShell.SetActiveRecursively(false);
		rock_throw.renderer.enabled = false;
		if (mine_num > 0) {
			currentWeaponNum = 2;
			currentType = WeaponType.Landmine;
		} else {
			checkWeapon_Banner();
		}
	}
	
	/// <summary>
	/// Updates the counter without changing currentType. The "mineOnNum" icon appears when mines
	/// are not the active weapon. An empty stock falls through to checkWeapon_Banner, which does
	/// switch weapons.
	/// </summary>
	public virtual void checkWeapon_Mine2() {
		WeaponNum.SendMessage("setWeaponNum_manual", mine_num);
		if (currentType != WeaponType.Landmine) {
			WeaponNum.SendMessage("setWeaponIcon", "mineOnNum");
		} else {
			WeaponNum.SendMessage("setWeaponIcon", "mineOn");
		}
		if (!WeaponListShow) {
			uiControl.SendMessage("showWeaponList_open");
		}
		if (mine_num > 0) {
			currentWeaponNum = 2;
		} else {
			checkWeapon_Banner();
		}
	}
	
	/// <summary>
	/// Middle of the fallback chain; with banner_num 0 it hands over to checkWeapon_Gun.
	/// </summary>
	public virtual void checkWeapon_Banner() {
		powerIcon.renderer.material.color = new Color(1, 1, 1, 0.58f);
		WeaponTypeTmp = "Flag";
		WeaponNum.SendMessage("setWeaponNum", banner_num);
		WeaponNum.SendMessage("setWeaponIcon", "flagOn");
		bulletShell.SetActiveRecursively(false);
		rock_throw.renderer.enabled = false;
		if (banner_num > 0) {
			currentWeaponNum = 3;
			currentType = WeaponType.Banner;
		} else {
			checkWeapon_Gun();
		}
	}
	
	/// <summary>
	/// Same display-only update as checkWeapon_Mine2, for flags.
	/// </summary>
	public virtual void checkWeapon_Banner2() {
		WeaponNum.SendMessage("setWeaponNum_manual", banner_num);
		if (currentType != WeaponType.Banner) {
			WeaponNum.SendMessage("setWeaponIcon", "flagOnNum");
		} else {
			WeaponNum.SendMessage("setWeaponIcon", "flagOn");
		}
		if (!WeaponListShow) {
			uiControl.SendMessage("showWeaponList_open");
		}
		if (banner_num > 0) {
			currentWeaponNum = 3;
		} else {
			checkWeapon_Gun();
		}
	}
	
	/// <summary>
	/// End of the chain; with gun_num 0 the rock weapon is selected. The bullet shell is not hidden
	/// here when guns are available.
	/// </summary>
	public virtual void checkWeapon_Gun() {
		powerIcon.renderer.material.color = new Color(1, 1, 1, 0.58f);
		WeaponTypeTmp = "Gun";
		WeaponNum.SendMessage("setWeaponNum", gun_num);
		WeaponNum.SendMessage("setWeaponIcon", "gunOn");
		rock_throw.renderer.enabled = false;
		if (gun_num > 0) {
			currentWeaponNum = 4;
			currentType = WeaponType.Gun;
		} else {
			setWeapon_Rock();
			bulletShell.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Display-only update for the gun counter; an empty stock selects the rock weapon.
	/// </summary>
	public virtual void checkWeapon_Gun2() {
		WeaponNum.SendMessage("setWeaponNum_manual", gun_num);
		if (currentType != WeaponType.Gun) {
			WeaponNum.SendMessage("setWeaponIcon", "gunOnNum");
		} else {
			WeaponNum.SendMessage("setWeaponIcon", "gunOn");
		}
		if (!WeaponListShow) {
			uiControl.SendMessage("showWeaponList_open");
		}
		if (gun_num > 0) {
			currentWeaponNum = 4;
		} else {
			setWeapon_Rock();
			bulletShell.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// The first pickup of mines (outside tutorial 2 and unless unlimited) pauses the game with
	/// timeScale 0, records that the intro was shown, and opens the info panel on picture 0. The
	/// count is then raised and capped at 99; there is no lower bound.
	/// </summary>
	public virtual void setMineNum(int num) {
		if ((!weapon_info[0] && (currentLevelMode != LevelMode.tutorials_02)) && !UnlimitMine) {
			Time.timeScale = 0f;
			weapon_info[0] = true;
			PreviewLabs.PlayerPrefs.SetInt("weapon_info_mine", 1);
			weapon_infoPic[0].active = true;
			weapon_infoPic[1].active = false;
			weapon_infoPic[2].active = false;
			weapon_infoPic[4].active = true;
			uiControl.SendMessage("weaponInfo_panel_in");
		}
		currentWeaponNum = 2;
		mine_num += num;
		if (mine_num > 99) {
			mine_num = 99;
		}
		uiControl.SendMessage("set_mine_num", mine_num);
		if (WeaponListAuto) {
			checkWeapon_Mine();
		} else {
			checkWeapon_Mine2();
		}
	}
	
	/// <summary>
	/// Variant used when a mine is placed (Update passes -1). Unlimited stock is not decremented.
	/// It ends in checkWeapon_Mine, so going from 1 to 0 switches straight to the next stocked
	/// weapon.
	/// </summary>
	public virtual void setMineNum2(int num) {
		if ((!weapon_info[0] && (currentLevelMode != LevelMode.tutorials_02)) && !UnlimitMine) {
			Time.timeScale = 0f;
			weapon_info[0] = true;
			PreviewLabs.PlayerPrefs.SetInt("weapon_info_mine", 1);
			weapon_infoPic[0].active = true;
			weapon_infoPic[1].active = false;
			weapon_infoPic[2].active = false;
			weapon_infoPic[4].active = true;
			uiControl.SendMessage("weaponInfo_panel_in");
		}
		currentWeaponNum = 2;
		if (!UnlimitMine) {
			mine_num += num;
		}
		if (mine_num > 99) {
			mine_num = 99;
		}
		uiControl.SendMessage("set_mine_num", mine_num);
		checkWeapon_Mine();
	}
	
	/// <summary>
	/// Same intro and clamping as setMineNum, using picture 1; there is no tutorial exception here.
	/// </summary>
	public virtual void setBannerNum(int num) {
		if (!weapon_info[1] && !UnlimitFlag) {
			Time.timeScale = 0f;
			weapon_info[1] = true;
			PreviewLabs.PlayerPrefs.SetInt("weapon_info_flag", 1);
			weapon_infoPic[0].active = false;
			weapon_infoPic[1].active = true;
			weapon_infoPic[2].active = false;
			weapon_infoPic[4].active = true;
			uiControl.SendMessage("weaponInfo_panel_in");
		}
		currentWeaponNum = 3;
		banner_num += num;
		if (banner_num > 99) {
			banner_num = 99;
		}
		uiControl.SendMessage("set_flag_num", banner_num);
		if (WeaponListAuto) {
			checkWeapon_Banner();
		} else {
			checkWeapon_Banner2();
		}
	}
	
	/// <summary>
	/// Called with -1 when a flag is placed; unlimited stock stays unchanged, and
	/// checkWeapon_Banner moves on when the count reaches 0.
	/// </summary>
	public virtual void setBannerNum2(int num) {
		if (!weapon_info[1] && !UnlimitFlag) {
			Time.timeScale = 0f;
			weapon_info[1] = true;
			PreviewLabs.PlayerPrefs.SetInt("weapon_info_flag", 1);
			weapon_infoPic[0].active = false;
			weapon_infoPic[1].active = true;
			weapon_infoPic[2].active = false;
			weapon_infoPic[4].active = true;
			uiControl.SendMessage("weaponInfo_panel_in");
		}
		currentWeaponNum = 3;
		if (!UnlimitFlag) {
			banner_num += num;
		}
		if (banner_num > 99) {
			banner_num = 99;
		}
		uiControl.SendMessage("set_flag_num", banner_num);
		checkWeapon_Banner();
	}
	
	/// <summary>
	/// Same intro and clamping as setMineNum, using picture 2.
	/// </summary>
	public virtual void setGunNum(int num) {
		if (!weapon_info[2] && !UnlimitGun) {
			Time.timeScale = 0f;
			weapon_info[2] = true;
			PreviewLabs.PlayerPrefs.SetInt("weapon_info_gun", 1);
			weapon_infoPic[0].active = false;
			weapon_infoPic[1].active = false;
			weapon_infoPic[2].active = true;
			weapon_infoPic[4].active = true;
			uiControl.SendMessage("weaponInfo_panel_in");
		}
		currentWeaponNum = 4;
		gun_num += num;
		if (gun_num > 99) {
			gun_num = 99;
		}
		uiControl.SendMessage("set_gun_num", gun_num);
		if (WeaponListAuto) {
			checkWeapon_Gun();
		} else {
			checkWeapon_Gun2();
		}
	}
	
	/// <summary>
	/// Called by gunFire with -1 per shot; checkWeapon_Gun drops back to the rock weapon when the
	/// last round is used.
	/// </summary>
	public virtual void setGunNum2(int num) {
		if (!weapon_info[2] && !UnlimitGun) {
			Time.timeScale = 0f;
			weapon_info[2] = true;
			PreviewLabs.PlayerPrefs.SetInt("weapon_info_gun", 1);
			weapon_infoPic[0].active = false;
			weapon_infoPic[1].active = false;
			weapon_infoPic[2].active = true;
			weapon_infoPic[4].active = true;
			uiControl.SendMessage("weaponInfo_panel_in");
		}
		currentWeaponNum = 4;
		if (!UnlimitGun) {
			gun_num += num;
		}
		if (gun_num > 99) {
			gun_num = 99;
		}
		uiControl.SendMessage("set_gun_num", gun_num);
		checkWeapon_Gun();
	}
	
	/// <summary>
	/// The order matters: uiAdjust sets the layout values, then init resets counts and weapon, and
	/// only after that are the rope renderer and animation clips built.
	/// </summary>
	public virtual IEnumerator Start() {
		uiAdjust();
		init();
		tapHand.SetActiveRecursively(false);
		player_mat = GameObject.FindWithTag("player_mat");
		myuiControl = uiControl.GetComponent("ui_control");
		// The rope is drawn in its own local space with three points; the rest positions set here
		// are the ones rope_release and setallowFire restore.
		lineRenderer = (LineRenderer) rope.AddComponent(typeof(LineRenderer));
		lineRenderer.useWorldSpace = false;
		lineRenderer.material = rope_material[0];
		lineRenderer.SetColors(Color.red, Color.yellow);
		lineRenderer.SetWidth(0.02f, 0.02f);
		lineRenderer.SetVertexCount(3);
		lineRenderer.SetPosition(0, new Vector3(-0.05f, 0.13f, -0.02f));
		lineRenderer.SetPosition(1, new Vector3(0, 0.13f, -0.015f));
		lineRenderer.SetPosition(2, new Vector3(0.06f, 0.13f, -0.005f));
		// Splits the imported take into frame ranges: hold 0–20, release 21–30, relax -1–20.
		animation.AddClip(animation["Take 001"].clip, "shoot01_hold", 0, 20);
		animation.AddClip(animation["Take 001"].clip, "shoot01_release", 21, 30);
		animation.AddClip(animation["Take 001"].clip, "shoot01_relax", -1, 20);
		animation["shoot01_hold"].wrapMode = WrapMode.Once;
		animation["shoot01_release"].wrapMode = WrapMode.Once;
		animation["shoot01_relax"].wrapMode = WrapMode.Loop;
		animation["shoot01_hold"].speed = 2f;
		// Relax plays backwards at normal speed and loops, until aniPlay stops it after 90% of its
		// length.
		animation["shoot01_relax"].speed = -1f;
		bulletShell.animation["Take 001"].speed = 3f;
		// After 0.2 s, one plain and one big projectile are spawned at fixed positions with fixed
		// damage and speed values.
		yield return new WaitForSeconds(0.2f);
		{
			GameObject bulletPrefab = (GameObject) UnityEngine.Object.Instantiate(bullet, new Vector3(7, -5, 1), Quaternion.Euler(-90f, 0f, 0f));
			bulletPrefab.SendMessage("setDamgeAndSpeed", new Vector2(20, 1));
			GameObject bulletPrefab_big = (GameObject) UnityEngine.Object.Instantiate(bullet_big, new Vector3(0, -5, 0), transform.rotation);
			bulletPrefab_big.SendMessage("setDamgeAndSpeed", new Vector2(2, 1));
		}
	}
	
	/// <summary>
	/// Dispatches on the clip name. "shoot01_release" fires at triple speed for the gun. For rock
	/// weapons at damage 6 or more on levels below 100, it opens the fire panel and plays the
	/// special sound. "shoot01_relax" stops after 90% of its length and resets the power icon. Any
	/// other name counts as the hold clip and sets Ani_isHold.
	/// </summary>
	public virtual IEnumerator aniPlay(string tmp) {
		if (tmp == "shoot01_release") {
			Ani_isHold = false;
			if (currentType != WeaponType.Gun) {
				animation["shoot01_release"].speed = 1f;
			} else {
				animation["shoot01_release"].speed = 3f;
			}
			if ((damage >= 6) && (Stage.current_Level < 100)) {
				if ((currentType == WeaponType.Rock) || (currentType == WeaponType.Rock_throw)) {
					uiControl.SendMessage("FirePanel_in");
					audios.SendMessage("play_oneshot", "catFire");
				} else {
					audios.SendMessage("play_oneshot", "shoot");
				}
			} else {
				audios.SendMessage("play_oneshot", "shoot");
			}
			animation.Play(tmp);
			yield return new WaitForSeconds(animation[tmp].clip.length);
		} else if (tmp == "shoot01_relax") {
			Ani_isHold = false;
			animation.Play(tmp);
			yield return new WaitForSeconds(animation[tmp].clip.length * 0.9f);
			animation.Stop(tmp);
			powerIcon.renderer.material.color = new Color(1, 1, 1, 0.58f);
		} else {
			Ani_isHold = true;
			animation.Play(tmp);
			yield return new WaitForSeconds(animation[tmp].clip.length);
			animation.Stop(tmp);
		}
	}
	
	/// <summary>
	/// Tints the player material red for 0.08 s, then back to white.
	/// </summary>
	public virtual IEnumerator Hurt() {
		player_mat.renderer.material.color = new Color(1, 0, 0);
		yield return new WaitForSeconds(0.08f);
		player_mat.renderer.material.color = new Color(1, 1, 1);
	}
	
	/// <summary>
	/// While the pointer is inside the radius, the middle rope point and the paws move back in
	/// proportion to the distance: /250 on the 80 px layout, /500 on the 160 px layout, so 100 px
	/// on a large screen gives z = -0.2. Outside the radius they stay at a fixed depth. When tmp is
	/// false the rope is left alone.
	/// </summary>
	public virtual void upRopeLine(bool tmp) {
		if (tmp && !(distance >= center_distance)) {
			if (center_distance == 80) {
				lineRenderer.SetPosition(0, new Vector3(-0.05f, 0.13f, -0.02f));
				lineRenderer.SetPosition(1, new Vector3(0, 0.13f, -(distance / 250f)));
				lineRenderer.SetPosition(2, new Vector3(0.06f, 0.14f, -0.003f));
				catPaws.transform.localPosition = new Vector3(0, 0.02f, -(distance / 250f) + 0.02f);
			} else {
				lineRenderer.SetPosition(0, new Vector3(-0.05f, 0.13f, -0.02f));
				lineRenderer.SetPosition(1, new Vector3(0, 0.13f, -(distance / 500f)));
				lineRenderer.SetPosition(2, new Vector3(0.06f, 0.14f, -0.003f));
				catPaws.transform.localPosition = new Vector3(0, 0.02f, -(distance / 500f) + 0.02f);
			}
		} else if (tmp && !(distance < center_distance)) {
			if (center_distance == 80) {
				lineRenderer.SetPosition(0, new Vector3(-0.05f, 0.13f, -0.02f));
				lineRenderer.SetPosition(1, new Vector3(0, 0.13f, -0.236f));
				lineRenderer.SetPosition(2, new Vector3(0.06f, 0.14f, -0.003f));
				catPaws.transform.localPosition = new Vector3(0, 0.02f, -0.236f);
			} else {
				lineRenderer.SetPosition(0, new Vector3(-0.05f, 0.13f, -0.02f));
				lineRenderer.SetPosition(1, new Vector3(0, 0.13f, -0.3f));
				lineRenderer.SetPosition(2, new Vector3(0.06f, 0.14f, -0.003f));
				catPaws.transform.localPosition = new Vector3(0, 0.02f, -0.3f);
			}
		}
		// Armed landmine and thrown-rock aims get distance/paraDis as strength; anything above 5.7
		// becomes 5.8. For example, 200 px / 50 = 4, and 300 px / 50 = 6, which becomes 5.8.
		if ((currentType == WeaponType.Landmine) && center_flag) {
			landmine.renderer.enabled = true;
			if (!(distance / paraDis > 5.7f)) {
				tmpdis = distance / paraDis;
			} else {
				tmpdis = 5.8f;
			}
			landmine.SendMessage("setV", tmpdis);
		} else if ((currentType == WeaponType.Rock_throw) && center_flag) {
			rock_throw.renderer.enabled = true;
			if (!(distance / paraDis > 5.7f)) {
				tmpdis = distance / paraDis;
			} else {
				tmpdis = 5.8f;
			}
			rock_throw.SendMessage("setV", tmpdis);
		}
	}
	
	/// <summary>
	/// A value of 1 first flicks the middle point forward for 0.08 s, then restores the rest shape;
	/// 0 restores it at once. The paws stay visible for the gun.
	/// </summary>
	public virtual IEnumerator rope_release(int tmp) {
		if (currentType != WeaponType.Gun) {
			catPaws.renderer.enabled = false;
		}
		if (tmp == 1) {
			lineRenderer.SetPosition(1, new Vector3(0, 0.1f, 0.1f));
			yield return new WaitForSeconds(0.08f);
		}
		lineRenderer.SetPosition(0, new Vector3(-0.05f, 0.13f, -0.02f));
		lineRenderer.SetPosition(1, new Vector3(0, 0.13f, -0.015f));
		lineRenderer.SetPosition(2, new Vector3(0.06f, 0.13f, -0.005f));
	}
	
	/// <summary>
	/// Charge tiers use the elapsed hold time in multiples of superShootTime. From 1 to under 2.5
	/// gives damage 2; 2.5 to under 3.5 gives 3; 3.5 to under 7 gives 4 at speed 1.4; 7 or more
	/// gives 6 at speed 1.8 unless NoSuperFire. For example, with superShootTime 0.2, a 0.6 s hold
	/// is 3x, giving damage 3 and push 16.
	/// </summary>
	public virtual void updatePower() {
		if (!(Time.time - holdTime < superShootTime) && !(Time.time - holdTime >= superShootTime * 2.5f)) {
			damage = 2;
			rockspeed = 1f;
			pushPower = 15;
			powerIcon.renderer.material.color = new Color(0.14f, 0.929f, 1, 0.58f);
			iTween.ShakePosition(gameObject, new Boo.Lang.Hash { {"x",0.01f}, {"y",0f}, {"z",0f}, {"time",0.1f} });
		} else if (!(Time.time - holdTime < superShootTime * 2.5f) && !(Time.time - holdTime >= superShootTime * 3.5f)) {
			damage = 3;
			rockspeed = 1f;
			pushPower = 16;
			iTween.ShakePosition(gameObject, new Boo.Lang.Hash { {"x",0.03f}, {"y",0f}, {"z",0f}, {"time",0.1f} });
			powerIcon.renderer.material.color = new Color(0.14f, 0.929f, 1, 0.58f);
		} else if (!(Time.time - holdTime < superShootTime * 3.5f) && !(Time.time - holdTime >= superShootTime * 5.5f)) {
			damage = 4;
			rockspeed = 1.4f;
			pushPower = 17;
			iTween.ShakePosition(gameObject, new Boo.Lang.Hash { {"x",0.03f}, {"y",0f}, {"z",0f}, {"time",0.1f} });
			powerIcon.renderer.material.color = new Color(1, 0.733f, 0, 0.65f);
		} else if (!(Time.time - holdTime < superShootTime * 5.5f) && !(Time.time - holdTime >= superShootTime * 7)) {
			damage = 4;
			rockspeed = 1.4f;
			pushPower = 17;
			iTween.ShakePosition(gameObject, new Boo.Lang.Hash { {"x",0.03f}, {"y",0f}, {"z",0f}, {"time",0.1f} });
			powerIcon.renderer.material.color = new Color(1, 0.733f, 0, 0.65f);
		} else if (!(Time.time - holdTime < superShootTime * 7)) {
			if (!NoSuperFire) {
				damage = 6;
				rockspeed = 1.8f;
				pushPower = 20;
				powerIcon.renderer.material.color = new Color(1, 0, 0, 0.65f);
				iTween.ShakePosition(gameObject, new Boo.Lang.Hash { {"x",0.05f}, {"y",0f}, {"z",0.01f}, {"time",0.1f} });
			} else {
				iTween.ShakePosition(gameObject, new Boo.Lang.Hash { {"x",0.05f}, {"y",0f}, {"z",0.01f}, {"time",0.1f} });
			}
		} else {
			damage = 0;
			transform.position = new Vector3(0, 0, 0);
		}
	}
	
	/// <summary>
	/// Classifies the pointer by screen half in pixel coordinates (y grows upward): 1 top-right, 2
	/// top-left, 3 bottom-left, 4 bottom-right. A point exactly on both centre lines counts as 3.
	/// Visiting all four quadrants sends AddPower and restarts the timer. Going more than 2 s
	/// without that sends setStopSub each frame.
	/// </summary>
	public virtual void lampControl() {
		if (startTurn) {
			if (!(Input.mousePosition.x <= stW / 2)) {
				if (!(Input.mousePosition.y <= stH / 2)) {
					Quadrant = 1;
				}
			} else {
				if (!(Input.mousePosition.x > stW / 2)) {
					if (!(Input.mousePosition.y <= stH / 2)) {
						Quadrant = 2;
					}
				}
			}
			if (!(Input.mousePosition.x > stW / 2)) {
				if (!(Input.mousePosition.y > stH / 2)) {
					Quadrant = 3;
				}
			} else {
				if (!(Input.mousePosition.x <= stW / 2)) {
					if (!(Input.mousePosition.y > stH / 2)) {
						Quadrant = 4;
					}
				}
			}
			if (!(Time.time - startTurnTime <= 2)) {
				Night.SendMessage("setStopSub", SendMessageOptions.DontRequireReceiver);
			}
			if (Quadrant == 1) {
				passQuadrant[0] = true;
			} else if (Quadrant == 2) {
				passQuadrant[1] = true;
			} else if (Quadrant == 3) {
				passQuadrant[2] = true;
			} else if (Quadrant == 4) {
				passQuadrant[3] = true;
			}
			if (passQuadrant[0] && passQuadrant[1] && passQuadrant[2] && passQuadrant[3]) {
				startTurnTime = Time.time;
				passQuadrant[0] = false;
				passQuadrant[1] = false;
				passQuadrant[2] = false;
				passQuadrant[3] = false;
				Night.SendMessage("AddPower", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public virtual void SetisLightSpark() {
		isLightSpark = true;
	}
	
	/// <summary>
	/// Runs weapon visuals, lamp tracking, drag handling, one-shot release handling and stun
	/// recovery, in that order.
	/// </summary>
	public virtual void Update() {
		Ray ray = default(Ray);
		Vector3 moveTarget = default(Vector3);
		switch (currentType) {
		case WeaponType.Rock:
			landmine.SetActiveRecursively(false);
			break;
		case WeaponType.Landmine:
			landmine.SetActiveRecursively(true);
			break;
		}
		if ((Stage.current_Level == 91) || isLightSpark) {
			lampControl();
		}
		// Each new press restarts the lamp timer used by lampControl.
		if (Input.GetMouseButtonDown(0)) {
			startTurn = true;
			startTurnTime = Time.time;
		}
		// Drag handling below runs only when ispc is true, the game is not paused, fire is allowed
		// and a MainCamera_Prefab object exists.
		if (!ispc && Time.timeScale != 0 && allowFire && GameObject.Find("MainCamera_Prefab")) {
		} else if (Time.timeScale != 0 && allowFire && GameObject.Find("MainCamera_Prefab")) {
			if ((Input.GetMouseButtonUp(0) && (currentType == WeaponType.Rock)) || (currentType == WeaponType.Rock_throw)) {
				overtime = false;
			}
			if (Input.GetMouseButton(0) && !overtime) {
				btndown_flag = true;
				// Pixel distance on a flat plane, e.g. on an 800x480 screen a pointer at (500,
				// 240) is 100 px from the centre (400, 240).
				distance = Vector3.Distance(new Vector3(stW / 2, 0, stH / 2), new Vector3(Input.mousePosition.x, 0, Input.mousePosition.y));
				upRopeLine(center_flag);
				// Casts the pointer onto a horizontal plane through the character. LookRotation of
				// position minus target turns the character away from that point, and Slerp by
				// turnspeed*deltaTime smooths the turn.
				Plane playerPlane = new Plane(Vector3.up, transform.position);
				if (Camera.main) {
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				}
				float hitdist = 0f;
				if (playerPlane.Raycast(ray, out hitdist)) {
					moveTarget = ray.GetPoint(hitdist);
					Quaternion oldrotation = Quaternion.LookRotation(transform.position - moveTarget);
					transform.rotation = Quaternion.Slerp(transform.rotation, oldrotation, turnspeed * Time.deltaTime);
				}
				// Inside the radius, two or more touches swap the rock for the thrown rock. A
				// single touch restores the weapon named in WeaponTypeTmp, where any unlisted
				// value selects the thrown rock.
				if (!(distance > center_distance)) {
					if (!((changeWeapon_lock is bool) && (bool) changeWeapon_lock)) {
						if ((currentType == WeaponType.Rock) && (Input.touchCount > 1)) {
							setWeapon_Rock_Throw();
						} else if (Input.touchCount <= 1) {
							if (WeaponTypeTmp == "Rock") {
								setWeapon_Rock();
							} else if (WeaponTypeTmp == "Mine") {
								checkWeapon_Mine();
							} else if (WeaponTypeTmp == "Flag") {
								checkWeapon_Banner();
							} else if (WeaponTypeTmp == "Gun") {
								checkWeapon_Gun();
							} else {
								setWeapon_Rock_Throw();
							}
						}
					}
					// On the first held frame inside the radius, records the press point and
					// parents the marker to the character so it turns with it, then arms the shot.
					if (!isDown) {
						isDown = true;
						mouseDownPos.x = Input.mousePosition.x;
						mouseDownPos.y = Input.mousePosition.y;
						mouseDownObj.transform.position = moveTarget;
						mouseDownObj.transform.parent = transform;
						center_flag = true;
						startcount_flag = true;
						catPaws.renderer.enabled = true;
					}
				}
				if (center_flag) {
					// Past 0.45 world units on either axis from the press point, the hold starts
					// and holdTime is stamped; tutorial 1 skips the hold animation.
					if ((Mathf.Abs(mouseDownObj.transform.position.x - moveTarget.x) > 0.45f) || !(Mathf.Abs(mouseDownObj.transform.position.z - moveTarget.z) <= 0.45f)) {
						if ((currentLevelMode != LevelMode.tutorials_01) && !starthold_flag) {
							starthold_flag = true;
							holdTime = Time.time;
							StartCoroutine_Auto(aniPlay("shoot01_hold"));
						} else if (currentLevelMode == LevelMode.tutorials_01) {
							starthold_flag = true;
							holdTime = Time.time;
						}
					} else {
						if (starthold_flag) {
							// Coming back within 0.2 on both axes cancels the hold. Between 0.2
							// and 0.45 the current state is kept, so small jitter does not toggle
							// it.
							if (!(Mathf.Abs(mouseDownObj.transform.position.x - moveTarget.x) > 0.2f)) {
								if (!(Mathf.Abs(mouseDownObj.transform.position.z - moveTarget.z) > 0.2f)) {
									starthold_flag = false;
									StartCoroutine_Auto(aniPlay("shoot01_relax"));
									powerIcon.renderer.material.color = new Color(1, 1, 1, 0.58f);
									bulletShell.SetActiveRecursively(false);
								}
							}
						}
					}
				}
				// Only rock weapons build charge; other weapons ignore updatePower.
				if ((currentType == WeaponType.Rock) || (currentType == WeaponType.Rock_throw)) {
					if (starthold_flag) {
						updatePower();
					}
				}
			} else {
				// Button up or not held: clearing btndown_flag lets the release block below act in
				// this same frame on an armed shot.
				center_flag = false;
				btndown_flag = false;
				powerIcon.renderer.material.color = new Color(1, 1, 1, 0.58f);
				isDown = false;
				if ((Stage.current_Level == 91) || isLightSpark) {
					startTurn = false;
					passQuadrant[0] = false;
					passQuadrant[1] = false;
					passQuadrant[2] = false;
					passQuadrant[3] = false;
					if (Night) {
						Night.SendMessage("setStopSub", SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
		// Rock release. A hold of at least superShootTime fires the big projectile with the
		// charged damage, and damage 6 or more also makes its collider a trigger. A shorter hold
		// fires the plain projectile at 20 damage. A press that never left the dead zone only
		// resets the rope.
		if (!btndown_flag && (startcount_flag && (currentType == WeaponType.Rock))) {
			if (!(Time.time - holdTime < superShootTime) && starthold_flag) {
				GameObject bulletPrefab = (GameObject) UnityEngine.Object.Instantiate(bullet_big, firePoint.transform.position, firePoint.transform.rotation);
				bulletPrefab.transform.parent = bullets.transform;
				if (damage >= 6) {
					bulletPrefab.collider.isTrigger = true;
					bulletPrefab.SendMessage("setDamgeAndSpeed", new Vector2(damage, rockspeed));
				} else {
					bulletPrefab.SendMessage("setDamgeAndSpeed", new Vector2(damage, rockspeed));
				}
				if (currentLevelMode == LevelMode.tutorials_03) {
					gamePlay.SendMessage("setCurrentRockSize", "big");
				}
				gamePlay.SendMessage("setPower", pushPower);
				StartCoroutine_Auto(aniPlay("shoot01_release"));
				StartCoroutine_Auto(rope_release(1));
				startcount_flag = false;
				starthold_flag = false;
				damage = 0;
			} else if (starthold_flag) {
				GameObject bulletPrefab = (GameObject) UnityEngine.Object.Instantiate(bullet, firePoint.transform.position, firePoint.transform.rotation);
				bulletPrefab.transform.parent = bullets.transform;
				bulletPrefab.SendMessage("setDamgeAndSpeed", new Vector2(20, 1));
				if (currentLevelMode == LevelMode.tutorials_03) {
					gamePlay.SendMessage("setCurrentRockSize", "small");
				}
				StartCoroutine_Auto(aniPlay("shoot01_release"));
				StartCoroutine_Auto(rope_release(1));
				startcount_flag = false;
				starthold_flag = false;
				damage = 0;
			} else if (!starthold_flag) {
				StartCoroutine_Auto(rope_release(0));
				startcount_flag = false;
				starthold_flag = false;
			}
		} else if (!btndown_flag && (startcount_flag && (currentType == WeaponType.Rock_throw))) {
			if (!(Time.time - holdTime < superShootTime) && starthold_flag) {
				rock_throw.SendMessage("setRock", new Vector2(damage, rockspeed));
				rock_throw.SendMessage("fireRock_big", firePoint);
				gamePlay.SendMessage("setPower", pushPower);
				rock_throw.renderer.enabled = false;
				StartCoroutine_Auto(aniPlay("shoot01_release"));
				StartCoroutine_Auto(rope_release(1));
				startcount_flag = false;
				starthold_flag = false;
			} else if (starthold_flag) {
				rock_throw.SendMessage("fireRock_small", firePoint);
				rock_throw.renderer.enabled = false;
				StartCoroutine_Auto(aniPlay("shoot01_release"));
				StartCoroutine_Auto(rope_release(1));
				startcount_flag = false;
				starthold_flag = false;
			} else if (!starthold_flag) {
				StartCoroutine_Auto(rope_release(0));
				startcount_flag = false;
				starthold_flag = false;
				rock_throw.renderer.enabled = false;
			}
		} else if (!btndown_flag && (startcount_flag && (currentType == WeaponType.Landmine))) {
			setMineNum2(-1);
			landmine.renderer.enabled = false;
			landmine.SendMessage("firemine", firePoint);
			StartCoroutine_Auto(aniPlay("shoot01_release"));
			StartCoroutine_Auto(rope_release(1));
			startcount_flag = false;
			starthold_flag = false;
		} else if (!btndown_flag && (startcount_flag && (currentType == WeaponType.Banner))) {
			setBannerNum2(-1);
			GameObject banner_Pre_fake = (GameObject) UnityEngine.Object.Instantiate(banner_fake, firePoint.transform.position, firePoint.transform.rotation);
			GameObject banner_Pre = (GameObject) UnityEngine.Object.Instantiate(banner, firePoint.transform.position + new Vector3(0, 0, 0), firePoint.transform.rotation);
			banner_Pre.SendMessage("followTarget", banner_Pre_fake);
			banner_Pre_fake.SendMessage("childTarget", banner_Pre);
			StartCoroutine_Auto(aniPlay("shoot01_release"));
			StartCoroutine_Auto(rope_release(1));
			startcount_flag = false;
			starthold_flag = false;
		} else if (currentType == WeaponType.Gun) {
			// While held past the dead zone, fires repeatedly; gunSpace limits the rate to one
			// shot per 0.1 s.
			if ((btndown_flag && starthold_flag) && !gunSpace) {
				StartCoroutine_Auto(gunFire());
				if (gun_num > 0) {
					bulletShell.SetActiveRecursively(true);
				}
			} else if (!btndown_flag && startcount_flag) {
				StartCoroutine_Auto(aniPlay("shoot01_release"));
				StartCoroutine_Auto(rope_release(1));
				startcount_flag = false;
				starthold_flag = false;
				catPaws.renderer.enabled = false;
				bulletShell.SetActiveRecursively(false);
			}
		}
		// During stun, each new press inside the radius moves dizyTime back 0.5 s. overtime stops
		// a single press from counting twice before it is released. For example, stunned at t=10
		// with two taps gives dizyTime 9, so the stun ends at t=15 instead of 16.
		if (isStun) {
			if (!ispc) {
				if (Input.touchCount > 0) {
					if (Input.GetTouch(0).phase == TouchPhase.Ended) {
						overtime = false;
					}
				}
				if ((Input.touchCount > 0) && !overtime) {
					distance = Vector3.Distance(new Vector3(stW / 2, 0, stH / 2), new Vector3(Input.GetTouch(0).position.x, 0, Input.GetTouch(0).position.y));
					if (!(distance > center_distance)) {
						overtime = true;
						dizyTime -= 0.5f;
					}
				}
			} else {
				if (Input.GetMouseButtonUp(0)) {
					overtime = false;
				}
				if (Input.GetMouseButton(0) && !overtime) {
					distance = Vector3.Distance(new Vector3(stW / 2, 0, stH / 2), new Vector3(Input.mousePosition.x, 0, Input.mousePosition.y));
					if (!(distance > center_distance)) {
						overtime = true;
						dizyTime -= 0.5f;
					}
				}
			}
			// The tap hint appears once, 1 s after dizyTime.
			if (!(Time.time - dizyTime < 1) && !isShowTapHand) {
				isShowTapHand = true;
				tapHand.SetActiveRecursively(true);
				tapHand.SendMessage("restart");
			}
			// Six seconds after dizyTime the stun ends: fire is enabled again, the rope material
			// and colours are restored, and the star effect is destroyed.
			if (!(Time.time - dizyTime < 6)) {
				isStun = false;
				allowFire = true;
				overtime = false;
				uiControl.SendMessage("Poison_Out");
				tapHand.SetActiveRecursively(false);
				dizyTime = 0f;
				isShowTapHand = false;
				lineRenderer.material = rope_material[0];
				lineRenderer.SetColors(Color.red, Color.yellow);
				if (star_poisonTmp) {
					UnityEngine.Object.Destroy(star_poisonTmp);
				}
			}
		}
	}
	
	/// <summary>
	/// Each shot spawns a trigger projectile with 100 damage and spends one round through
	/// setGunNum2. gunSpace stays true for 0.1 s to block the next shot.
	/// </summary>
	public virtual IEnumerator gunFire() {
		gunSpace = true;
		GameObject bulletPrefab = (GameObject) UnityEngine.Object.Instantiate(bullet, firePoint.transform.position, firePoint.transform.rotation);
		bulletPrefab.transform.parent = bullets.transform;
		bulletPrefab.collider.isTrigger = true;
		bulletPrefab.SendMessage("setDamgeAndSpeed", new Vector2(100, 1));
		if (currentLevelMode == LevelMode.tutorials_03) {
			gamePlay.SendMessage("setCurrentRockSize", "gun");
		}
		setGunNum2(-1);
		StartCoroutine_Auto(aniPlay("shoot01_release"));
		StartCoroutine_Auto(rope_release(1));
		yield return new WaitForSeconds(0.1f);
		gunSpace = false;
	}
	
	/// <summary>
	/// Ignored while already stunned. It sets dizyTime to now and disables fire through
	/// setallowFire, which also resets the rope. It swaps the rope to the poison material and
	/// parents a star effect 0.8 above the character, so it follows until Update removes it.
	/// </summary>
	public virtual void Poisoning() {
		if (!isStun) {
			uiControl.SendMessage("Poison_In");
			dizyTime = Time.time;
			isStun = true;
			landmine.renderer.enabled = false;
			rock_throw.renderer.enabled = false;
			gunSpace = false;
			setallowFire(false);
			catPaws.renderer.enabled = false;
			bulletShell.SetActiveRecursively(false);
			lineRenderer.material = rope_material[1];
			lineRenderer.renderer.material.color = new Color(0.92f, 0f, 1, 1);
			powerIcon.renderer.material.color = new Color(1, 1, 1, 0.58f);
			star_poisonTmp = (GameObject) UnityEngine.Object.Instantiate(star_poison, transform.position, transform.rotation);
			Vector3 temp_Vector_uy = star_poisonTmp.transform.position;
			temp_Vector_uy.y = star_poisonTmp.transform.position.y + 0.8f;
			star_poisonTmp.transform.position = temp_Vector_uy;
			star_poisonTmp.transform.parent = gameObject.transform;
		}
	}
	
	public virtual void Main() {
	}
}
