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
		return g;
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
}
