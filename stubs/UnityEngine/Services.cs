// Stand-in for the Unity engine's static services: Application, Input, Screen, Time, Random, Debug,
// PlayerPrefs (kept in memory) and WaitForSeconds. What would leave the game (a quit, a web page)
// is reported with Debug.Log instead.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		Android
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Application
	{
		/// <summary>The game's target.</summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;

		public static string loadedLevelName { get; internal set; }

		/// <summary>There are no scene files: every object not kept by DontDestroyOnLoad is destroyed.</summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject g in GameObject.scene.ToArray())
			{
				if (g.transform.parent == null && !g.kept) Object.Destroy(g);
			}
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}

		public static void Quit() => Debug.Log("Quit");

		/// <summary>No browser here: the address is reported.</summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Input
	{
		internal static KeyCode keyDown;

		/// <summary>Set by the host, in pixels.</summary>
		public static Vector3 mousePosition { get; set; }

		public static bool GetKeyDown(KeyCode key) => keyDown == key;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1080;
		public static int height { get; set; } = 1920;
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From min to max, max excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		/// <summary>Every line logged, for the host to read.</summary>
		public static readonly List<string> messages = new List<string>();

		public static void Log(object message)
		{
			messages.Add(message?.ToString());
			System.Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static void SetString(string key, string value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out string value) ? value : "";
		public static void Save()
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
