// A stand-in for the Unity engine: touches and keys (set by the host), saved preferences, and the
// application's calls out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// Touches and keys change only when the host sets these fields; Unity reads them from the
	/// device each frame.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static HashSet<string> keys = new HashSet<string>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(string name) { return keys.Contains(name); }
	}

	//kept in the file PlayerPrefs.txt in the working folder, a line a key: kind, key and value between tabs
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		internal static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs()
		{
			if (prefs != null)
				return prefs;
			prefs = new Dictionary<string, object>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] part = line.Split('\t', 3);
					prefs[part[1]] = part[0] == "i" ? int.Parse(part[2]) : part[0] == "f" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)part[2];
				}
			return prefs;
		}

		public static void SetInt(string key, int value) { Prefs()[key] = value; }
		public static void SetFloat(string key, float value) { Prefs()[key] = value; }
		public static void SetString(string key, string value) { Prefs()[key] = value; }
		public static int GetInt(string key) { return Prefs().TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Prefs().TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return Prefs().TryGetValue(key, out object v) && v is string s ? s : string.Empty; }
		public static bool HasKey(string key) { return Prefs().ContainsKey(key); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in Prefs())
				lines.Add((p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}
	}

	public static class Application
	{
		//there is no store here: the address is printed
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The body is empty here; Unity unloads unreferenced assets and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}
}
