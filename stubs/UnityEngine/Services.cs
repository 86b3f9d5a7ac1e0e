// Stand-in for the Unity engine's static services (UnityEngine): Time, Screen, Random, Debug, GUI,
// Application, PlayerPrefs and Resources. The art is missing: a sprite loaded is a blank one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>The host sets the size.</summary>
	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		/// <summary>The same seed gives the same numbers.</summary>
		public static void InitState(int seed) => random = new System.Random(seed);
		/// <summary>The top is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public static class GUI
	{
		public static Color color = Color.white;

		/// <summary>True when the host's click of this frame falls inside the rect.</summary>
		public static bool Button(Rect position, string text)
		{
			Engine.GuiButtons.Add(text + " " + position);
			return Engine.click is Vector3 point && position.Contains(point);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The folder named by the setting PERSISTENT_DATA_PATH, created if missing.</summary>
		public static string persistentDataPath =>
			Directory.CreateDirectory(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
				?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SniperGame")).FullName;

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLoad = name;

		public static void OpenURL(string url) => Console.WriteLine("[browser] opens " + url);
	}

	/// <summary>Kept in a file in the persistent data folder by Save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs != null)
					return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string[] p in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)))
						prefs[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[0] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : p[2];
				return prefs;
			}
		}

		public static int GetInt(string key) => Prefs.GetValueOrDefault(key) is int v ? v : 0;
		public static float GetFloat(string key) => Prefs.GetValueOrDefault(key) is float v ? v : 0;
		public static string GetString(string key) => Prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static void SetFloat(string key, float value) => Prefs[key] = value;
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static void DeleteAll() => Prefs.Clear();

		public static void Save() => File.WriteAllLines(FilePath, Prefs.Select(p =>
			(p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>For the host: makes the object a prefab found under path.</summary>
		public static void Register(string path, GameObject prefab) => prefabs[path] = Engine.Prefab(prefab);

		/// <summary>A registered prefab; a sprite is missing art, a blank one named after the path's last part.</summary>
		public static T Load<T>(string path) where T : Object =>
			typeof(T) == typeof(Sprite) ? new Sprite(path.Split('/').Last()) as T : prefabs.GetValueOrDefault(path) as T;
	}
}
