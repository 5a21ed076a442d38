// The host: what Unity and the scene files would do on a device. It builds each scene in code
// (Scenes.cs), reads commands from stdin, feeds the input and ticks frames.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>Options: --screen WxH sets the screen size, --seed N the random seed, --scene NAME the first scene (Title).</summary>
	public static int Main(string[] args)
	{
		string first = "Title";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--screen")
			{
				string[] wh = args[i + 1].Split('x');
				Screen.width = int.Parse(wh[0]);
				Screen.height = int.Parse(wh[1]);
			}
			else if (args[i] == "--seed") UnityEngine.Random.seed = int.Parse(args[i + 1]);
			else if (args[i] == "--scene") first = args[i + 1];
		}
		Host.Start(first);
		string line;
		while (!Engine.QuitRequested && (line = Console.In.ReadLine()) != null)
			if (!Host.Run(line)) break;
		return 0;
	}
}

/// <summary>Reads one command at a time and drives the engine.</summary>
public static class Host
{
	/// <summary>Starts the player in a scene; the game's file server is the Files folder of stubs/ unless WWW_ROOT names another.</summary>
	public static void Start(string scene)
	{
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("WWW_ROOT")))
			Environment.SetEnvironmentVariable("WWW_ROOT", Path.Combine(AppContext.BaseDirectory, "Files"));
		Engine.Builder = Scenes.Build;
		Engine.OnText = (g, t) => Engine.Out("text " + g.name + ": " + t.Replace("\n", " / "));
		Engine.LoadScene(scene);
	}

	public static void Wait(float seconds)
	{
		int frames = (int)Math.Round(seconds / Engine.FrameTime);
		for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Tick();
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command; false ends the session.</summary>
	public static bool Run(string line)
	{
		string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0 || p[0].StartsWith("#")) return true;
		switch (p[0])
		{
		case "wait":
			Wait(F(p[1]));
			break;
		case "press":
			if (!Scenes.Press(p[1])) Engine.Error("no button " + p[1] + " on screen in scene " + Engine.Scene);
			break;
		case "mouse":
			if (p[1] == "down") Input.MouseDown(F(p[2]), F(p[3]));
			else if (p[1] == "up") Input.MouseUp(F(p[2]), F(p[3]));
			else Input.MouseMove(F(p[2]), F(p[3]));
			Engine.Tick();
			break;
		case "touch":
			Input.Tap(F(p[1]), F(p[2]));
			Engine.Tick();
			break;
		case "key":
			Input.Key((KeyCode)Enum.Parse(typeof(KeyCode), p[1]));
			Engine.Tick();
			break;
		case "show":
			Show(p.Length > 1 ? p[1] : null);
			break;
		case "prefs":
			Engine.Out("prefs " + p[1] + " = " + Prefs(p[1]));
			break;
		case "pause":
			Engine.Pause(p.Length < 2 || p[1] != "off");
			break;
		case "quit":
			Engine.Quit();
			return false;
		default:
			Engine.Error("unknown command: " + line);
			break;
		}
		if (Engine.QuitRequested) { Engine.Quit(); return false; }
		return true;
	}

	static string Prefs(string key)
	{
		string s = PreviewLabs.PlayerPrefs.GetString(key);
		if (s != "") return s;
		float f = PreviewLabs.PlayerPrefs.GetFloat(key);
		return f != 0 ? f.ToString(CultureInfo.InvariantCulture) : PreviewLabs.PlayerPrefs.GetInt(key).ToString();
	}

	/// <summary>Prints the objects of the scene (or those of that name): active, position, toggle state, sound, text.</summary>
	public static void Show(string name)
	{
		Engine.Out("scene " + Engine.Scene + " at " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s");
		foreach (GameObject g in Engine.Objects.ToArray())
		{
			if (name != null && g.name != name && g.tag != name) continue;
			Engine.Out("  " + Describe(g));
		}
	}

	public static string Describe(GameObject g)
	{
		string s = g.name + (g.tag != "Untagged" ? " #" + g.tag : "") + (g.activeInScene ? "" : " (inactive)")
			+ " at " + g.transform.position + " local " + g.transform.localPosition;
		Vector3 sc = g.transform.localScale;
		if (sc.x != 1 || sc.y != 1 || sc.z != 1) s += " scale " + sc;
		if (g.GetComponent<Collider>() && Camera.main != null)
		{
			Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
			s += " screen (" + Math.Round(p.x) + ", " + Math.Round(p.y) + ")";
		}
		UIStateToggleBtn b = g.GetComponent<UIStateToggleBtn>();
		if (b) s += " state " + b.StateName;
		AudioSource a = g.GetComponent<AudioSource>();
		if (a && a.isPlaying && a.clip != null) s += " playing " + a.clip.name + (a.mute ? " (muted)" : "");
		GUIText t = g.GetComponent<GUIText>();
		if (t) s += " text \"" + t.text.Replace("\n", " / ") + "\"";
		return s;
	}
}
