// Stand-in for the Unity engine: the device, its input, clocks and stored prefs, and small helpers.
using System;
using System.Collections.Generic;
using System.Web;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Settable by the player (default LinuxPlayer).</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		/// <summary>Settable by the player (default English).</summary>
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
			Engine.OpenedURLs.Add(url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer,
		WP8Player,
	}

	public enum SystemLanguage
	{
		English,
		Russian,
	}

	/// <summary>Input as the player sets it; the one-frame edges clear at the end of each frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		static HashSet<int> buttonsDown = new HashSet<int>();
		static HashSet<int> buttonsUp = new HashSet<int>();
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		/// <summary>Player's part: a press or release of a mouse button, seen in the next frame.</summary>
		public static void SetMouseButton(int button, bool down)
		{
			(down ? buttonsDown : buttonsUp).Add(button);
		}

		// As in the engine by default, the first touch also counts as the left mouse button (the
		// player sets mousePosition with it).
		public static bool GetMouseButtonDown(int button)
		{
			return buttonsDown.Contains(button) || button == 0 && touchCount > 0 && touches[0].phase == TouchPhase.Began;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return buttonsUp.Contains(button) || button == 0 && touchCount > 0 && touches[0].phase == TouchPhase.Ended;
		}

		/// <summary>Player's part: a key press, seen in the next frame.</summary>
		public static void SetKeyDown(KeyCode key)
		{
			keysDown.Add(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetKeyDown(string name)
		{
			return Enum.TryParse(name, true, out KeyCode key) && keysDown.Contains(key);
		}

		/// <summary>Player's part: holds a virtual axis ("Horizontal", "Vertical") at a value.</summary>
		public static void SetAxis(string name, float value)
		{
			axes[name] = value;
		}

		public static float GetAxis(string name)
		{
			return axes.TryGetValue(name, out float value) ? value : 0;
		}

		internal static void EndFrame()
		{
			buttonsDown.Clear();
			buttonsUp.Clear();
			keysDown.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			axes.Clear();
			touches = new Touch[0];
			mousePosition = acceleration = Vector3.zero;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase
	{
		Began,
		Ended,
	}

	public enum KeyCode
	{
		Escape,
	}

	/// <summary>Frames of 0.02 s; deltaTime and time follow timeScale, realtimeSinceStartup does not.</summary>
	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }

		public static float fixedDeltaTime
		{
			get { return 0.02f; }
		}

		public static float deltaTime
		{
			get { return 0.02f * timeScale; }
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1024; }
		}

		public static int height
		{
			get { return 768; }
		}

		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Prefs kept in memory; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float f ? f : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed
		{
			set { generator = new System.Random(value); }
		}

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class WWW
	{
		public static string EscapeURL(string s)
		{
			return HttpUtility.UrlEncode(s);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
