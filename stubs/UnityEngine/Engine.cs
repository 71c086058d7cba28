// Stand-in for the Unity engine: the player's part that runs the scenes (scene builders, the frame
// loop, prefabs, opened links), driven by the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Player's part: the scene builders that Application.LoadLevel runs, by name.</summary>
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		/// <summary>Player's part: every link that Application.OpenURL opened.</summary>
		public static List<string> OpenedURLs = new List<string>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static string levelToLoad;
		internal static bool quit;

		/// <summary>Player's part: an asset that only Object.Instantiate brings into the scene.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>Player's part: an empty scene, default device and input, fresh prefs and clocks.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroyed.Clear();
			coroutines.Clear();
			OpenedURLs.Clear();
			PlayerPrefs.values.Clear();
			levelToLoad = null;
			quit = false;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.systemLanguage = SystemLanguage.English;
			Application.loadedLevelName = null;
			Time.timeScale = 1;
			Time.time = 0;
			Time.realtimeSinceStartup = 0;
			Screen.sleepTimeout = 0;
			Input.Reset();
		}

		/// <summary>
		/// Player's part: runs one frame of 0.02 s. Returns false once Application.Quit was called.
		/// </summary>
		public static bool Frame()
		{
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started).ToList())
			{
				script.started = true;
				script.Call("Start");
			}
			List<MonoBehaviour> running = Scripts().Where(s => s.started).ToList();
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour script in running)
					script.Call("FixedUpdate");
				Physics.Step();
			}
			foreach (MonoBehaviour script in running)
				script.Call("Update");
			foreach (Coroutine coroutine in coroutines.ToList())
				coroutine.Resume();

			RemoveDestroyed();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				objects.RemoveAll(o => !o.Root().kept);
				Scenes[name]();
				Application.loadedLevelName = name;
				Console.WriteLine("LoadLevel " + name);
				RemoveDestroyed();
			}
			Input.EndFrame();
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += 0.02f;
			return !quit;
		}

		internal static IEnumerable<T> Components<T>()
		{
			return objects.SelectMany(o => o.components).OfType<T>();
		}

		static List<MonoBehaviour> Scripts()
		{
			return Components<MonoBehaviour>().ToList();
		}

		static void RemoveDestroyed()
		{
			objects.RemoveAll(o => destroyed.Any(d => o.IsUnder(d)));
			destroyed.Clear();
		}
	}
}
