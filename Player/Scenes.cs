// The scenes, built in code as the scene files would hold them: each builder creates the objects
// that the scene's scripts use, sets the references the inspector would set, and lists the EZ GUI
// buttons (button name -> script and method). Art is blank.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>A button's method on its script, and the button objects the scene holds for it.</summary>
	struct Btn { public MonoBehaviour script; public GameObject[] on; }
	/// <summary>
	/// Keyed by method name: a second Button call for the same method replaces the first, and Build
	/// clears it, so only the last built scene's buttons can be pressed.
	/// </summary>
	static readonly Dictionary<string, Btn> buttons = new Dictionary<string, Btn>();

	/// <summary>
	/// An unknown scene name builds nothing and returns false. Its shape fits Engine.Builder:
	/// LoadScene clears the old objects before calling it and wakes the active new ones after it
	/// returns.
	/// </summary>
	public static bool Build(string scene)
	{
		buttons.Clear();
		switch (scene)
		{
		case "Title": Title(); return true;
		case "Menu": Menu(); return true;
		case "StageSelect": StageSelect(); return true;
		case "Game": Game(); return true;
		// These scenes hold only their script, whose Loading_panel_cat gets the cat panel from
		// Loader.
		case "GameToSelect": Add<GameToSelect>(Obj("GameToSelect")).Loading_panel_cat = Loader(); return true;
		case "GameToGame": Add<GameToGame>(Obj("GameToGame")).Loading_panel_cat = Loader(); return true;
		default: return false;
		}
	}

	/// <summary>Presses an EZ GUI button that is on screen (one of its objects is active): calls its method on its script.</summary>
	public static bool Press(string button)
	{
		// Fails when the name was never registered, the script has been destroyed, or none of its
		// objects is active in the scene. Otherwise it returns Engine.Call's result, which is
		// false only when the script lacks a parameterless method of that name; an exception
		// inside the method is logged, so the press still returns true.
		if (!buttons.TryGetValue(button, out Btn b) || !b.script || !Array.Exists(b.on, g => g && g.activeInScene)) return false;
		return Engine.Call(b.script, button);
	}

	/// <summary>The EZ GUI buttons that call this method on the script.</summary>
	static void Button(MonoBehaviour script, string method, params GameObject[] on) { buttons[method] = new Btn { script = script, on = on }; }

	// ---- helpers ----

	static GameObject Obj(string name, GameObject parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
		// Locals are reset after parenting so the child sits at the parent's origin and takes the
		// parent's rotation and scale; At then gives an offset from the parent, not a world
		// position.
		if (parent != null)
		{
			g.transform.parent = parent.transform;
			g.transform.localPosition = Vector3.zero;
			g.transform.localRotation = Quaternion.identity;
			g.transform.localScale = Vector3.one;
		}
		if (tag != null) g.tag = tag;
		return g;
	}

	/// <summary>
	/// While LoadScene is building, the engine's AddComponent holds back Awake; it runs afterwards
	/// only for objects that are still active.
	/// </summary>
	static T Add<T>(GameObject g) where T : Component { return (T)g.AddComponent(typeof(T)); }

	static GameObject At(this GameObject g, float x, float y, float z) { g.transform.localPosition = new Vector3(x, y, z); return g; }

	static GameObject Off(this GameObject g) { g.active = false; return g; }

	/// <summary>A picture with named states (an EZ GUI state toggle button).</summary>
	static GameObject Toggle(string name, GameObject parent, params string[] states)
	{
		GameObject g = Obj(name, parent);
		// The Renderer gives the picture a material, which Language collects.
		Add<Renderer>(g);
		Add<UIStateToggleBtn>(g).states = states;
		Add<toggleState>(g);
		return g;
	}

	/// <summary>A text label (setText).</summary>
	static GameObject Label(string name, GameObject parent)
	{
		GameObject g = Obj(name, parent);
		Add<textShow>(g);
		return g;
	}

	static GameObject[] Many(int n, Func<int, GameObject> make)
	{
		GameObject[] a = new GameObject[n];
		for (int i = 0; i < n; i++) a[i] = make(i);
		return a;
	}

	/// <summary>The main camera, looking along +z.</summary>
	static GameObject MainCamera(string name, float x, float y, float z)
	{
		// The MainCamera tag is what Camera.main looks for, and Renderer.isVisible measures
		// against that camera.
		GameObject cam = Obj(name, null, "MainCamera").At(x, y, z);
		Add<Camera>(cam);
		return cam;
	}

	/// <summary>
	/// Numbered(4) gives "0", "1", "2", "3".
	/// </summary>
	static string[] Numbered(int n)
	{
		string[] s = new string[n];
		for (int i = 0; i < n; i++) s[i] = i.ToString();
		return s;
	}

	// ---- scenes ----

	/// <summary>The first scene: the title that loads the menu.</summary>
	static void Title()
	{
		Add<PlayTitle>(Obj("Title"));
	}

	/// <summary>The loading screens between Game and StageSelect, and between two games.</summary>
	static GameObject Loader()
	{
		// The duck's loading_ani points back at the duck itself; both are root objects, and only
		// the cat panel is returned.
		GameObject duck = Toggle("loading_duck", null, Numbered(4));
		Add<loading_ani>(duck).duck = duck;
		return Toggle("Loading_panel_cat", null, Numbered(6));
	}

	/// <summary>Renderers whose materials take the ENG or CHI pictures (LanguageSwitch).</summary>
	static void Language(GameObject parent, int mode, params GameObject[] pictures)
	{
		LanguageSwitch l = Add<LanguageSwitch>(Obj("LanguageSwitch", parent));
		l.Mode = mode;
		// The three arrays run parallel to pictures: entry i belongs to picture i, so PlayBtn gets
		// PlayBtn_ENG and PlayBtn_CHI. The materials are the pictures' own, held by the Renderer
		// that each Toggle carries.
		l.indexNum = pictures.Length;
		l.EZGUI_Materials = Array.ConvertAll(pictures, p => p.renderer.material);
		l.Texture_ENG = Array.ConvertAll(pictures, p => new Texture { name = p.name + "_ENG" });
		l.Texture_CHI = Array.ConvertAll(pictures, p => new Texture { name = p.name + "_CHI" });
	}

	/// <summary>The main menu: play, language, credits and links.</summary>
	static void Menu()
	{
		GameObject ui = Obj("ui_menu");
		ui_menu menu = Add<ui_menu>(ui);
		GameObject main = Obj("mainPanel");
		menu.mainPanels = Add<UIPanelManager>(main);
		menu.Menu_bg_music = Obj("Menu_bg_music");
		AudioSource music = Add<AudioSource>(menu.Menu_bg_music);
		music.clip = new AudioClip { name = "menu_bg" };
		// With playOnAwake set, the music starts when LoadScene wakes the active objects; loop
		// keeps isPlaying true after the clip's length has passed.
		music.loop = music.playOnAwake = true;
		menu.btn = Toggle("PlayBtn", main, "0");
		menu.ListBtn = Toggle("ListBtn", main, "0");
		GameObject ofBtn = Toggle("ofBtn", main, "0");
		GameObject allRight = Obj("allRight", main);
		// Order matters: 0 and 1 are the ENG and CHI buttons under allRight, wired to setENG and
		// setCHI below; 2 and 3 sit under mainPanel with ENG and CHI states.
		menu.languagePic = new[] { Toggle("ENGBtn", allRight, "on", "off"), Toggle("CHIBtn", allRight, "on", "off"), Toggle("LanguageTitle", main, "ENG", "CHI"), Toggle("LanguagePlay", main, "ENG", "CHI") };
		menu.CreditTip = Toggle("CreditTip", main, "0");
		menu.CreditTipPos = Obj("CreditTipPos", main);
		menu.CreditTipPosStart = Obj("CreditTipPosStart", main);
		menu.CreditPanel = Obj("CreditPanel", main).At(0, 16, 0);
		menu.CreditScroll = Obj("CreditScroll", menu.CreditPanel);
		Add<Renderer>(menu.CreditScroll);
		Add<credit>(menu.CreditScroll).scrollSpeed = -0.05f;
		// Loading_panel holds the panel first and its six-state picture second; here the duck is a
		// child of the panel, unlike in Loader.
		GameObject loading = Obj("Loading_panel").At(0, 20, 0);
		GameObject duck = Toggle("loading_duck", loading, Numbered(4));
		Add<loading_ani>(duck).duck = duck;
		menu.Loading_panel = new[] { loading, Toggle("Loading_pic", loading, Numbered(6)) };
		// rotate gets the same objects the menu holds, so both scripts act on one CreditTip, one
		// ofBtn and one allRight.
		rotate r = Add<rotate>(Obj("Sun", main));
		r.tmpSpeed = 10;
		r.mainPanel = main;
		r.allRight = allRight;
		r.CreditTip = menu.CreditTip;
		r.CreditTipPos = menu.CreditTipPos;
		r.CreditTipPosStart = menu.CreditTipPosStart;
		r.ofBtn = ofBtn;
		Language(main, 0, menu.btn, menu.ListBtn);
		// A method can be pressed only through the objects listed, so LoadingIn works only while
		// PlayBtn is active.
		Button(menu, "LoadingIn", menu.btn);
		Button(menu, "setENG", menu.languagePic[0]);
		Button(menu, "setCHI", menu.languagePic[1]);
		Button(menu, "Credit_in", menu.ListBtn);
		Button(menu, "Credit_out", Visual("CreditBackBtn", menu.CreditPanel));
		Button(menu, "OpenFBPage", ofBtn);
		Button(menu, "OpenTWPage", Visual("twBtn", main));
	}

	/// <summary>The stage select: pages, stage buttons with locks, modes, film page, store.</summary>
	static void StageSelect()
	{
		// The camera at (-22, 0, -10) faces +z toward the panels, which sit near x -22 and z 0,
		// about ten units ahead.
		MainCamera("Camera", -22, 0, -10);
		GameObject ui = Obj("ui_LevelControl_select");
		Add<AudioSource>(ui);
		ui_LevelControl_select sel = Add<ui_LevelControl_select>(ui);
		store_iap iap = Add<store_iap>(ui);
		sel.Stage_Select = new AudioClip { name = "Stage_Select" };
		sel.mainPanels = Add<UIPanelManager>(Obj("mainPanels"));
		sel.bg = Obj("bg").At(-22, 0, 5);
		Add<Renderer>(sel.bg);
		sel.bg_tex = new[] { new Texture2D { name = "bg_main" }, new Texture2D { name = "bg_tutorial" }, new Texture2D { name = "bg_practice" } };
		GameObject main = sel.stageSelect_main_panel = Obj("stageSelect_main_panel").At(-22, -1.145f, -0.757f);
		sel.stage_tutorial_panel = Obj("stage_tutorial_panel").At(-21.76f, -5, 0.17f);
		sel.stage_prac_panel = Obj("stage_prac_panel").At(-22.12f, -5, 0.17f);
		sel.film_panel = Obj("film_panel").At(-22.12f, 3.4f, 0.17f);
		// The fb_unlock panels at z -0.06 are nearer the camera than the panels at z 0.17.
		sel.store_panel = Obj("store_panel").At(-22.12f, 3.4f, 0.17f);
		sel.fb_unlock_survival = Obj("fb_unlock_survival").At(-22.12f, 3.4f, -0.06f);
		sel.fb_unlock_darkness = Obj("fb_unlock_darkness").At(-22.12f, 3.4f, -0.06f);
		GameObject scroll = Obj("StageList", main);
		// The stage list: pages side by side, each about half the screen wide; Start scrolls to
		// item 1, the main page.
		scroll.transform.localScale = new Vector3(4, 4, 4);
		sel.list = Add<UIScrollList>(scroll);
		sel.list.itemSpacing = 2;
		sel.list.viewableArea = new Vector2(4, 2);
		GameObject mover = Obj("Mover", scroll);
		for (int i = 0; i < 3; i++) Obj("page" + i, mover);
		pagePoint dots = Add<pagePoint>(scroll);
		dots.point1 = Toggle("point1", main, "on", "off");
		dots.point2 = Toggle("point2", main, "on", "off");
		dots.stageBG = sel.bg;
		GameObject loading = Obj("Loading_panel").At(-21.9f, -8, 0.8f);
		GameObject duck = Toggle("loading_duck", loading, Numbered(4));
		Add<loading_ani>(duck).duck = duck;
		sel.Loading_panel = new[] { loading, Toggle("Loading_pic", loading, Numbered(6)) };
		// The index picks the parent: 0 and 1 main, 2 tutorial, 3 and 4 practice, 5 film, 6 store.
		// For i = 3, i < 5 and i is not 2, so practice. Below, 0 and 1 call gotoMenu and 2 to 6
		// call stageSelect_main_in.
		sel.return_btn = Many(7, i => Toggle("return_btn" + i, i < 2 ? main : i < 5 ? (i == 2 ? sel.stage_tutorial_panel : sel.stage_prac_panel) : i == 5 ? sel.film_panel : sel.store_panel, "0"));
		sel.tutoBtns = Many(3, i => Toggle("tutorial_0" + (i + 1), sel.stage_tutorial_panel, "0"));
		// ToString("00") pads to two digits, giving level_p01 to level_p20; these names are also
		// the methods the buttons call.
		sel.pracBtns = Many(20, i => Toggle("level_p" + (i + 1).ToString("00"), sel.stage_prac_panel, "0"));
		// Index 2 of the icons, the lock/open toggle, is the mode's button and the parent of its
		// bestNum or EXbestNum label.
		sel.SurvivalModeIcon = ModeIcons("Survival", main, -3);
		sel.EXModeIcon = ModeIcons("Darkness", main, 3);
		// This order runs through the three store arrays and the Buy_ buttons: noad goes with
		// Buy_Ad, landmine with Buy_Mine, machinegun with Buy_Gun.
		string[] items = { "noad", "landmine", "machinegun" };
		// The chained assignment hands both scripts the same array objects.
		sel.storeItem = iap.storeItem = Many(3, i => Obj("storeItem_" + items[i], sel.store_panel));
		sel.storeItem_btn = iap.storeItem_btn = Many(3, i => Obj("storeItem_btn_" + items[i], sel.store_panel));
		sel.storeItem_purchased = iap.storeItem_purchased = Many(3, i => Obj("storeItem_purchased_" + items[i], sel.store_panel));
		sel.tt = Add<GUIText>(Obj("tt"));
		updateStage stars = Add<updateStage>(Obj("updateStage"));
		// The state arrays match the button counts and start at zero. Each button gets a child
		// star toggle, with three states for a tutorial and five for a practice stage.
		stars.tutorial_State = new int[3];
		stars.practice_State = new int[20];
		stars.UI_tutorial = Array.ConvertAll(sel.tutoBtns, b => Toggle(b.name + "_stars", b, Numbered(3)));
		stars.UI_practice = Array.ConvertAll(sel.pracBtns, b => Toggle(b.name + "_stars", b, Numbered(5)));
		stars.starNumText_tuto = Label("starNumText_tuto", sel.stage_tutorial_panel);
		stars.starNumText = Label("starNumText", sel.stage_prac_panel);
		stars.bestNum = Label("bestNum", sel.SurvivalModeIcon[2]);
		stars.EXbestNum = Label("EXbestNum", sel.EXModeIcon[2]);
		Add<FB_Init>(Obj("FB_Init"));
		Language(main, 0, sel.tutoBtns[0], sel.pracBtns[0]);
		Button(sel, "gotoMenu", sel.return_btn[0], sel.return_btn[1]);
		Button(sel, "stageSelect_main_in", sel.return_btn[2], sel.return_btn[3], sel.return_btn[4], sel.return_btn[5], sel.return_btn[6]);
		// Each button object is named after its method plus _btn, such as Film_in_btn.
		foreach (string m in new[] { "tutorial_menu_in", "Practice_menu_in", "Film_in", "Store_menu_in", "OpenFBPage", "OpenBarkleyTheCatFB" })
			Button(sel, m, Visual(m + "_btn", main));
		Button(sel, "Survival", sel.SurvivalModeIcon[2]);
		Button(sel, "Darkness", sel.EXModeIcon[2]);
		foreach (string m in new[] { "FBUnlockSurvivalOk", "FBUnlockSurvivalBack" }) Button(sel, m, Visual(m + "_btn", sel.fb_unlock_survival));
		foreach (string m in new[] { "FBUnlockDarknessOk", "FBUnlockDarknessBack" }) Button(sel, m, Visual(m + "_btn", sel.fb_unlock_darkness));
		foreach (string m in new[] { "link_film01", "link_film02", "link_weldetec", "link_symefen" }) Button(sel, m, Visual(m + "_btn", sel.film_panel));
		// The key is the button's own name, so pressing tutorial_02 calls tutorial_02 on the
		// select script.
		for (int i = 0; i < 3; i++) Button(sel, sel.tutoBtns[i].name, sel.tutoBtns[i]);
		for (int i = 0; i < 20; i++) Button(sel, sel.pracBtns[i].name, sel.pracBtns[i]);
		for (int i = 0; i < 3; i++) Button(sel, "Buy_" + new[] { "Ad", "Mine", "Gun" }[i], sel.storeItem_btn[i]);
		// The stage panels are off until their page brings them in.
		foreach (GameObject panel in new[] { sel.stage_tutorial_panel, sel.stage_prac_panel, sel.film_panel }) panel.SetActiveRecursively(false);
	}

	/// <summary>A mode's icons: box, lock, open/lock button, tip arrow, tip dialogue position.</summary>
	static GameObject[] ModeIcons(string mode, GameObject main, float x)
	{
		// Fixed order: 0 box one unit lower, 1 lockless, 2 lock/open toggle, 3 tip, 4 tipPos 1.5
		// up, all at the mode's x.
		return new[] { Obj(mode + "_box", main).At(x, -1, 0), Obj(mode + "_lockless", main).At(x, 0, 0), Toggle(mode + "_btn", main, "lock", "open").At(x, 0, 0), Obj(mode + "_tip", main).At(x, 0, 0), Obj(mode + "_tipPos", main).At(x, 1.5f, 0) };
	}
}
