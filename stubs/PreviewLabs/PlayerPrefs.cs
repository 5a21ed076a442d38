// Replacement for the PreviewLabs PlayerPrefs plug-in: a file-backed key/value store of ints,
// floats and strings. The file is read on first use; Flush writes it. Its path comes from the
// environment variable PLAYERPREFS_FILE, else PlayerPrefs.txt in the working directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PreviewLabs
{
	public class PlayerPrefs
	{
		static Dictionary<string, object> values;

		/// <summary>The store is written when the application quits, as a device does.</summary>
		static PlayerPrefs() { UnityEngine.Engine.Quitting += () => { if (values != null) Flush(); }; }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) Load();
				return values;
			}
		}

		public static string FilePath
		{
			get { string p = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"); return string.IsNullOrEmpty(p) ? "PlayerPrefs.txt" : p; }
		}

		/// <summary>Forgets what is in memory, so the next use reads the file again.</summary>
		public static void Reload() { values = null; }

		static void Load()
		{
			values = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string v = p[2].Replace("\\n", "\n").Replace("\\t", "\t");
				if (p[1] == "int") values[p[0]] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[1] == "float") values[p[0]] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[p[0]] = v;
			}
		}

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> e in Values)
			{
				string type = e.Value is int ? "int" : e.Value is float ? "float" : "string";
				string v = Convert.ToString(e.Value, CultureInfo.InvariantCulture).Replace("\t", "\\t").Replace("\n", "\\n");
				lines.Add(e.Key + "\t" + type + "\t" + v);
			}
			File.WriteAllLines(FilePath, lines);
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
	}
}
