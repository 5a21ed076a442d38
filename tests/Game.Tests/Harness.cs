/*
 * Gives each test a fresh host: the constructor points preferences at a per-instance temp file,
 * resets engine and game statics, fixes the random seed and sends both output streams into Output.
 * Tests drive Host through Play or Run, read results with Find and Int, and Dispose restores
 * console output and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the host from a fresh start with its own PlayerPrefs file, and keeps what it prints.</summary>
public abstract class Harness : IDisposable
{
	protected readonly List<string> Output = new List<string>();
	/// <summary>
	/// A new GUID per instance keeps each test's saved preferences apart.
	/// </summary>
	protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected Harness()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
		Engine.Reset();
		PreviewLabs.PlayerPrefs.Reload();
		AndroidPurchases.Clear();
		FacebookUnityPlugin.response = "";
		Stage.current_Level = Stage.shotNum = Stage.EnemyInScene = 0;
		CharacterControl.currentType = WeaponType.Rock;
		UnityEngine.Random.seed = 1;
		Engine.Out = s => Output.Add(s);
		Engine.ErrOut = s => Output.Add(s);
	}

	/// <summary>Starts the player in a scene, then runs the commands.</summary>
	protected void Play(string scene, params string[] commands)
	{
		Host.Start(scene);
		Run(commands);
	}

	protected void Run(params string[] commands)
	{
		// Stops at the first command Host.Run rejects; later ones are skipped.
		foreach (string c in commands) if (!Host.Run(c)) break;
	}

	protected static T Find<T>(string name) where T : Component
	{
		GameObject g = GameObject.Find(name);
		// Fails the test with the object's name when GameObject.Find returns nothing.
		Assert.True(g, name + " not found");
		return g.GetComponent<T>();
	}

	/// <summary>A command list kept in data/.</summary>
	protected static string[] Script(string name) { return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "data", name + ".txt")); }

	protected static int Int(string key) { return PreviewLabs.PlayerPrefs.GetInt(key); }

	public void Dispose()
	{
		// Restored here so later output no longer lands in this finished test's list.
		Engine.Out = s => Console.WriteLine(s);
		Engine.ErrOut = s => Console.Error.WriteLine(s);
		if (File.Exists(PrefsFile)) File.Delete(PrefsFile);
	}
}
