// Stands in for Unity's Application, Time, Screen, Input, Debug and PlayerPrefs, on an Android device of 854x480.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor, Android, WP8Player }

	public static class Application
	{
		/// <summary>
		/// Always Android in this stub, unlike Unity, which reports the platform the player
		/// actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "Assembly-CSharp");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Player.pendingLevel = index; }
		public static void LoadLevel(string name) { Player.pendingLevel = Player.SceneIndex(name); }

		/// <summary>
		/// This only writes the address to the player's output, whereas Unity opens it in a browser
		/// or another app.
		/// </summary>
		public static void OpenURL(string url) { Player.Out.WriteLine("OpenURL " + url); }
	}

	public static class Time
	{
		public const float step = 1f / 30f;
		/// <summary>
		/// The same 1/30 s (about 0.0333) every frame here, whereas Unity gives the measured time
		/// of the last frame.
		/// </summary>
		public static float deltaTime { get { return step; } }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get { return time - Player.levelLoadTime; } }
	}

	public static class Screen
	{
		public static int width { get { return 854; } }
		public static int height { get { return 480; } }
		public static float dpi { get { return 160f; } }
	}

	/// <summary>
	/// Only two keys, each with the number Unity gives it.
	/// </summary>
	public enum KeyCode { Escape = 27, Mouse0 = 323 }

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Out.WriteLine("Log " + message); }
		public static void LogError(object message) { Player.Out.WriteLine("Error " + message); }
	}

	// Typed, as Unity's: a key read as another type than it was written gives that type's default.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> store;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Store
		{
			get
			{
				if (store == null) Load();
				return store;
			}
		}

		internal static void Load()
		{
			store = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] p = line.Split('\t');
				string key = Uri.UnescapeDataString(p[1]), value = Uri.UnescapeDataString(p[2]);
				if (p[0] == "int") store[key] = int.Parse(value, CultureInfo.InvariantCulture);
				else if (p[0] == "float") store[key] = float.Parse(value, CultureInfo.InvariantCulture);
				else store[key] = value;
			}
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Store.Select(e => (e.Value is int ? "int" : e.Value is float ? "float" : "string") + "\t"
				+ Uri.EscapeDataString(e.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(e.Value, CultureInfo.InvariantCulture))));
		}

		internal static IEnumerable<string> Lines()
		{
			return Store.OrderBy(e => e.Key, StringComparer.Ordinal).Select(e => e.Key + " = " + Convert.ToString(e.Value, CultureInfo.InvariantCulture));
		}

		static T Get<T>(string key, T empty)
		{
			object v;
			return Store.TryGetValue(key, out v) && v is T ? (T)v : empty;
		}

		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { Store[key] = value; }
		public static void SetFloat(string key, float value) { Store[key] = value; }
		public static void SetString(string key, string value) { Store[key] = value; }
	}
}
