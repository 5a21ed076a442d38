// The scenes, built in code as the scene files would hold them: each builder creates the objects
// that the scene's scripts use, sets the references the inspector would set, and lists the EZ GUI
// buttons (button name -> script and method). Art is blank.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly Dictionary<string, KeyValuePair<MonoBehaviour, string>> buttons = new Dictionary<string, KeyValuePair<MonoBehaviour, string>>();

	public static bool Build(string scene)
	{
		buttons.Clear();
		switch (scene)
		{
		case "Title": Title(); return true;
		case "Menu": Menu(); return true;
		case "StageSelect": StageSelect(); return true;
		case "Game": Game(); return true;
		case "GameToSelect": Add<GameToSelect>(Obj("GameToSelect")).Loading_panel_cat = Loader(); return true;
		case "GameToGame": Add<GameToGame>(Obj("GameToGame")).Loading_panel_cat = Loader(); return true;
		default: return false;
		}
	}

	/// <summary>Presses an EZ GUI button: calls its method on its script.</summary>
	public static bool Press(string button)
	{
		if (!buttons.TryGetValue(button, out KeyValuePair<MonoBehaviour, string> b) || !b.Key) return false;
		return Engine.Call(b.Key, b.Value);
	}

	static void Button(string name, MonoBehaviour script, string method) { buttons[name] = new KeyValuePair<MonoBehaviour, string>(script, method); }
	static void Buttons(MonoBehaviour script, params string[] methods) { foreach (string m in methods) Button(m, script, m); }

	// ---- helpers ----

	static GameObject Obj(string name, GameObject parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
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

	static T Add<T>(GameObject g) where T : Component { return (T)g.AddComponent(typeof(T)); }

	static GameObject At(this GameObject g, float x, float y, float z) { g.transform.localPosition = new Vector3(x, y, z); return g; }

	static GameObject Off(this GameObject g) { g.active = false; return g; }

	/// <summary>A picture with named states (an EZ GUI state toggle button).</summary>
	static GameObject Toggle(string name, GameObject parent, params string[] states)
	{
		GameObject g = Obj(name, parent);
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
		GameObject cam = Obj(name, null, "MainCamera").At(x, y, z);
		Add<Camera>(cam);
		return cam;
	}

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
		GameObject duck = Toggle("loading_duck", null, Numbered(4));
		Add<loading_ani>(duck).duck = duck;
		return Toggle("Loading_panel_cat", null, Numbered(6));
	}

	/// <summary>Renderers whose materials take the ENG or CHI pictures (LanguageSwitch).</summary>
	static void Language(GameObject parent, int mode, params GameObject[] pictures)
	{
		LanguageSwitch l = Add<LanguageSwitch>(Obj("LanguageSwitch", parent));
		l.Mode = mode;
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
		Add<AudioSource>(menu.Menu_bg_music).clip = new AudioClip { name = "menu_bg" };
		menu.btn = Toggle("PlayBtn", main, "0");
		menu.ListBtn = Toggle("ListBtn", main, "0");
		GameObject ofBtn = Toggle("ofBtn", main, "0");
		GameObject allRight = Obj("allRight", main);
		menu.languagePic = new[] { Toggle("ENGBtn", allRight, "on", "off"), Toggle("CHIBtn", allRight, "on", "off"), Toggle("LanguageTitle", main, "ENG", "CHI"), Toggle("LanguagePlay", main, "ENG", "CHI") };
		menu.CreditTip = Toggle("CreditTip", main, "0");
		menu.CreditTipPos = Obj("CreditTipPos", main);
		menu.CreditTipPosStart = Obj("CreditTipPosStart", main);
		menu.CreditPanel = Obj("CreditPanel", main).At(0, 16, 0);
		menu.CreditScroll = Obj("CreditScroll", menu.CreditPanel);
		Add<Renderer>(menu.CreditScroll);
		Add<credit>(menu.CreditScroll).scrollSpeed = -0.05f;
		GameObject loading = Obj("Loading_panel").At(0, 20, 0);
		GameObject duck = Toggle("loading_duck", loading, Numbered(4));
		Add<loading_ani>(duck).duck = duck;
		menu.Loading_panel = new[] { loading, Toggle("Loading_pic", loading, Numbered(6)) };
		rotate r = Add<rotate>(Obj("Sun", main));
		r.tmpSpeed = 10;
		r.mainPanel = main;
		r.allRight = allRight;
		r.CreditTip = menu.CreditTip;
		r.CreditTipPos = menu.CreditTipPos;
		r.CreditTipPosStart = menu.CreditTipPosStart;
		r.ofBtn = ofBtn;
		Language(main, 0, menu.btn, menu.ListBtn);
		Buttons(menu, "LoadingIn", "setENG", "setCHI", "Credit_in", "Credit_out", "OpenFBPage", "OpenTWPage");
	}

	/// <summary>The stage select: pages, stage buttons with locks, modes, film page, store.</summary>
	static void StageSelect()
	{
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
		sel.return_btn = Many(7, i => Toggle("return_btn" + i, i < 2 ? main : i < 5 ? (i == 2 ? sel.stage_tutorial_panel : sel.stage_prac_panel) : i == 5 ? sel.film_panel : sel.store_panel, "0"));
		sel.tutoBtns = Many(3, i => Toggle("tutorial_0" + (i + 1), sel.stage_tutorial_panel, "0"));
		sel.pracBtns = Many(20, i => Toggle("level_p" + (i + 1).ToString("00"), sel.stage_prac_panel, "0"));
		sel.SurvivalModeIcon = ModeIcons("Survival", main, -3);
		sel.EXModeIcon = ModeIcons("Darkness", main, 3);
		string[] items = { "noad", "landmine", "machinegun" };
		sel.storeItem = iap.storeItem = Many(3, i => Obj("storeItem_" + items[i], sel.store_panel));
		sel.storeItem_btn = iap.storeItem_btn = Many(3, i => Obj("storeItem_btn_" + items[i], sel.store_panel));
		sel.storeItem_purchased = iap.storeItem_purchased = Many(3, i => Obj("storeItem_purchased_" + items[i], sel.store_panel));
		sel.tt = Add<GUIText>(Obj("tt"));
		updateStage stars = Add<updateStage>(Obj("updateStage"));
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
		Buttons(sel, "gotoMenu", "tutorial_menu_in", "Practice_menu_in", "Film_in", "Store_menu_in", "stageSelect_main_in",
			"Survival", "Darkness", "FBUnlockSurvivalOk", "FBUnlockSurvivalBack", "FBUnlockDarknessOk", "FBUnlockDarknessBack",
			"OpenFBPage", "OpenBarkleyTheCatFB", "link_film01", "link_film02", "link_weldetec", "link_symefen",
			"tutorial_01", "tutorial_02", "tutorial_03", "Buy_Ad", "Buy_Mine", "Buy_Gun");
		for (int i = 1; i <= 20; i++) Buttons(sel, "level_p" + i.ToString("00"));
	}

	/// <summary>A mode's icons: box, lock, open/lock button, tip arrow, tip dialogue position.</summary>
	static GameObject[] ModeIcons(string mode, GameObject main, float x)
	{
		return new[] { Obj(mode + "_box", main).At(x, -1, 0), Obj(mode + "_lockless", main).At(x, 0, 0), Toggle(mode + "_btn", main, "lock", "open").At(x, 0, 0), Obj(mode + "_tip", main).At(x, 0, 0), Obj(mode + "_tipPos", main).At(x, 1.5f, 0) };
	}
}
