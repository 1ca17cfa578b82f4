// Stand-in for the Unity engine: time, the log, saved preferences, loading a level and coroutine waits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>Every frame lasts 0.02 s of game time, scaled by timeScale.</summary>
		public static float deltaTime => Engine.FrameTime * timeScale;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
		public static void LogError(object message) => Console.WriteLine("error: " + message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		/// <summary>The running scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
	}

	/// <summary>Kept as plain text, one key=value a line, in the file that PREFS names (prefs.txt in the working folder by default).</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = Load();

		public static string FilePath => Environment.GetEnvironmentVariable("PREFS") ?? "prefs.txt";

		static Dictionary<string, string> Load() => File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
			: new Dictionary<string, string>();

		static void Save() => File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value));

		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.TryGetValue(key, out string v) && int.TryParse(v, out int n) ? n : 0;
		public static string GetString(string key) => values.TryGetValue(key, out string v) ? v : "";
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static void SetString(string key, string value) { values[key] = value; Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
	}
}
