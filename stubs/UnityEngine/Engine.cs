// Stands in for the Unity player loop and scene loading: the host registers scenes built in code,
// then advances the game frame by frame. Also the engine's Time, Input and Application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
		}

		/// <summary>One frame is one fixed step of game time.</summary>
		public const float step = 0.02f;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Pending> coroutines = new List<Pending>();
		static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
		internal static bool building;
		internal static int loaded = -1, pending = -1;
		internal static double now;
		internal static KeyCode key;
		public static bool quit { get; internal set; }

		/// <summary>Scenes take build indexes in the order they are added.</summary>
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }
		public static string SceneName(int index) { return scenes[index].name; }
		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.name == name); }

		/// <summary>Starts afresh: no objects, scenes, timers or keys, and preferences read again.</summary>
		public static void Reset()
		{
			roots.Clear();
			scenes.Clear();
			invokes.Clear();
			coroutines.Clear();
			overlaps.Clear();
			loaded = pending = -1;
			now = 0;
			key = KeyCode.None;
			quit = false;
			Time.timeScale = 1;
			PlayerPrefs.Reload();
		}

		/// <summary>Loads a scene at once: every root not kept is destroyed, the scene is built, then woken.</summary>
		public static void Load(int index)
		{
			pending = -1;
			foreach (GameObject root in roots.Where(r => !r.kept).ToList()) Object.Destroy(root);
			loaded = index;
			building = true;
			try { scenes[index].build(); }
			finally { building = false; }
			foreach (GameObject root in roots.ToList()) root.Wake();
		}

		public static void PressKey(KeyCode pressed)
		{
			key = pressed;
			Frame();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / step) && !quit; i++) Frame();
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.awoken && !b.started))
				if (b.gameObject.activeInHierarchy)
				{
					b.started = true;
					b.Call("Start");
				}
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			if (Time.deltaTime > 0)
			{
				foreach (MonoBehaviour b in Behaviours()) if (b.gameObject.activeInHierarchy) b.Call("FixedUpdate");
				Triggers();
			}
			foreach (MonoBehaviour b in Behaviours()) if (b.gameObject.activeInHierarchy) b.Call("Update");
			foreach (Pending p in invokes.Where(p => p.due <= now + 1e-6).ToList())
			{
				invokes.Remove(p);
				if (!p.owner.destroyed) p.owner.Call(p.method);
			}
			foreach (Pending p in coroutines.Where(p => p.due <= now + 1e-6).ToList())
				if (coroutines.Remove(p)) Resume(p);
			key = KeyCode.None;
			if (pending >= 0) Load(pending);
		}

		internal static void Resume(Pending p)
		{
			if (p.owner.destroyed || !p.owner.gameObject.activeInHierarchy || !p.routine.MoveNext()) return;
			p.due = now + (p.routine.Current is WaitForSeconds w ? w.seconds : 0);
			coroutines.Add(p);
		}

		internal static void Drop()
		{
			invokes.RemoveAll(p => p.owner.destroyed);
			coroutines.RemoveAll(p => p.owner.destroyed);
		}

		/// <summary>Active objects, depth first in creation order.</summary>
		internal static IEnumerable<GameObject> Live()
		{
			return roots.ToList().SelectMany(r => r.Tree()).Where(g => g.activeInHierarchy);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Sends OnTriggerEnter to both objects of each pair of active colliders that begin to overlap.</summary>
		static void Triggers()
		{
			List<Collider> colliders = Live().SelectMany(g => g.components.OfType<Collider>()).ToList();
			var touching = new HashSet<(Collider, Collider)>();
			var entering = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.transform.position - b.transform.position).magnitude > a.radius + b.radius) continue;
					touching.Add((a, b));
					if (!overlaps.Contains((a, b)) && !overlaps.Contains((b, a))) entering.Add((a, b));
				}
			overlaps = touching;
			foreach ((Collider a, Collider b) in entering)
			{
				Send(a, b);
				Send(b, a);
			}
		}

		static void Send(Collider to, Collider other)
		{
			foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (b.gameObject.activeInHierarchy) b.Call("OnTriggerEnter", other);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>The step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		/// <summary>True during the one frame in which the host pressed the key.</summary>
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && Engine.key == key; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loaded; } }
		/// <summary>Takes effect at the end of the current frame.</summary>
		public static void LoadLevel(int index) { Engine.pending = index; }
		public static void OpenURL(string url) { Console.WriteLine("Application: open " + url); }

		public static void Quit()
		{
			Console.WriteLine("Application: quit");
			Engine.quit = true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public int buildIndex;
		public string name;
	}

	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the current frame.</summary>
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) { Engine.pending = sceneBuildIndex; }
		public static void LoadScene(string sceneName) { LoadScene(Engine.SceneIndex(sceneName)); }
		public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.loaded, name = Engine.SceneName(Engine.loaded) }; }
	}
}
