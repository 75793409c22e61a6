// Stand-in for the engine's Time, Screen, Application, Debug, PlayerPrefs, Random, Mathf and
// WaitForSeconds. PlayerPrefs live in the file that the setting PREFS_FILE names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>One frame is one fixed step of 1/50 s, scaled by timeScale.</summary>
		public const float step = 0.02f;
		public static float time { get; private set; }
		/// <summary>
		/// A fixed 0.02 s times timeScale, unlike Unity, where deltaTime is the measured length of
		/// the last frame.
		/// </summary>
		public static float deltaTime { get { return step * timeScale; } }
		public static float timeScale = 1;
		internal static float levelLoadTime;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }

		internal static void Advance() { time += deltaTime; }
		internal static void Reset() { time = 0; timeScale = 1; levelLoadTime = 0; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720, unlike Unity, where the size comes from the device or window.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void LoadLevel(int index) { Engine.pendingLoad = Engine.SceneName(index); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("[log] " + message); }
	}

	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		static string FilePath { get { return Environment.GetEnvironmentVariable("PREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (loadedPath != FilePath)
				{
					loadedPath = FilePath;
					values = new Dictionary<string, string>();
					if (File.Exists(loadedPath))
						foreach (string line in File.ReadAllLines(loadedPath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
			// Every Set rewrites the whole file at once, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save or quitting.
			File.WriteAllLines(loadedPath, lines);
		}

		static string Get(string key) { return Values.TryGetValue(key, out string v) ? v : null; }

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value.Replace("\n", " ")); }
		public static int GetInt(string key) { int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v); return v; }
		public static float GetFloat(string key) { float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float v); return v; }
		public static string GetString(string key) { return Get(key) ?? string.Empty; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>The upper bound is excluded for ints, as in the engine.</summary>
		public static int Range(int min, int max) { return min >= max ? min : random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	public class WaitForSeconds
	{
		internal readonly float until;
		public WaitForSeconds(float seconds) { until = Time.time + seconds; }
	}
}
