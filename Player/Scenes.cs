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
}
