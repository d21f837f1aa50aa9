// Stand-in for the Unity engine's player loop and its static services (Time, Screen, PlayerPrefs, Debug,
// Application, scene loading). Engine is the host's side: run frames of game time and reset for tests.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		// 1/16 s, exact in binary, so waits of whole and half seconds end on a frame.
		public const float frameTime = 0.0625f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Action> nextFrame = new List<Action>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public float wake;
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < frames; i++)
				Frame();
		}

		public static void Reset()
		{
			foreach (GameObject go in new List<GameObject>(objects))
				Object.Destroy(go);
			routines.Clear();
			nextFrame.Clear();
			SceneManager.pending = null;
			PlayerPrefs.values.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
			Screen.width = 1000;
			Screen.height = 500;
			UnityEngine.Advertisements.Advertisement.initialized = false;
			Heyzap.HZIncentivizedAd.Reset();
			Analytics.Flurry.instance = new Analytics.Flurry();
		}

		static void Frame()
		{
			// Time.time grows by a fixed step whatever Time.timeScale is, whereas Unity's
			// Time.time is scaled by it.
			Time.time += frameTime;
			SceneManager.LoadPending();
			List<Action> calls = new List<Action>(nextFrame);
			nextFrame.Clear();
			foreach (Action call in calls)
				call();

			foreach (MonoBehaviour b in Behaviours())
			{
				// Awake waits for the next frame here, with Start in the same frame; Unity calls
				// Awake as soon as an active object or component is created or loaded.
				if (!b.awoken && Live(b))
				{
					b.awoken = true;
					b.Call("Awake");
				}
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.awoken && !b.started && b.enabled && Live(b))
				{
					b.started = true;
					b.Call("Start");
				}
			}
			CallStarted("Update");
			foreach (Routine r in new List<Routine>(routines))
			{
				if (r.owner.destroyed || (r.body != null && !r.owner.gameObject.activeInHierarchy))
					routines.Remove(r);
				else if (Time.time >= r.wake && r.body == null)
				{
					routines.Remove(r);
					r.owner.Call(r.method);
				}
				else if (Time.time >= r.wake && !Step(r))
					routines.Remove(r);
			}
			CallStarted("LateUpdate");
		}

		// Runs a coroutine to its next yield; false when it has ended.
		internal static bool Step(Routine r)
		{
			if (!r.body.MoveNext())
				return false;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = Time.time + (wait != null ? wait.seconds : frameTime);
			return true;
		}

		static void CallStarted(string method)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && b.enabled && Live(b))
					b.Call(method);
			}
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				all.AddRange(go.GetComponents<MonoBehaviour>());
			return all;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 1000;
		public static int height = 500;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		/// <summary>
		/// Empty: values stay in memory only, whereas Unity's Save writes them to disk.
		/// </summary>
		public static void Save()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void LogError(object message, Object context)
		{
			LogError(message);
		}
	}

	public static class Application
	{
		// The load happens on the next frame.
		public static void LoadLevel(string name)
		{
			SceneManager.pending = name;
		}

		/// <summary>
		/// Same as LoadLevel here; Unity's version loads in the background and returns an
		/// AsyncOperation.
		/// </summary>
		public static void LoadLevelAsync(string name)
		{
			LoadLevel(name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Opened URL: " + url);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// Stand-in for Unity's scene loading: the host registers a builder for each scene name, doing in code
	// what Unity does from a scene file.
	public static class SceneManager
	{
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pending;

		public static void AddScene(string name, Action build)
		{
			builders[name] = build;
		}

		internal static void LoadPending()
		{
			if (pending == null)
				return;
			string name = pending;
			pending = null;
			foreach (GameObject go in new List<GameObject>(Engine.objects))
			{
				if (!go.destroyed && !Kept(go))
					Object.Destroy(go);
			}
			builders[name]();
			Debug.Log("Loaded scene: " + name);
		}

		static bool Kept(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
			{
				if (t.gameObject.keep)
					return true;
			}
			return false;
		}
	}
}
