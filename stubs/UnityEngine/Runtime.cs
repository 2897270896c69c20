// Stand-in for the Unity engine: time, scene loading, saved values, input, screen, console,
// gizmos and gravity. The host side (Host.cs) advances time, presses keys and loads scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate { get; set; }

		// The load happens at the end of the frame.
		public static void LoadLevel(string name)
		{
			Host.sceneToLoad = name;
		}

		public static void LoadLevel(int index)
		{
			Host.sceneToLoad = Host.SceneName(index);
		}

		// There is no browser: the host keeps the last address opened.
		public static void OpenURL(string url)
		{
			Host.openedUrl = url;
		}
	}

	// Kept in memory for as long as the program runs.
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string s ? s : "";
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public enum KeyCode
	{
		P
	}

	// A key the host pressed is down for the one frame after the press.
	public static class Input
	{
		internal static HashSet<string> down = new HashSet<string>();

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}

		public static bool GetKeyDown(string name)
		{
			return down.Contains(name);
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1080; }
		}

		public static int height
		{
			get { return 1920; }
		}
	}

	// The console is standard error, so the example's own output stays readable.
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	// What would be drawn in the editor's scene view is kept in Host.gizmos.
	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawWireSphere(Vector3 center, float radius)
		{
			Host.gizmos.Add(("sphere", center, new Vector3(radius, radius, radius), color));
		}

		public static void DrawWireCube(Vector3 center, Vector3 size)
		{
			Host.gizmos.Add(("cube", center, size, color));
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}
}
