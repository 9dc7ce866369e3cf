// Stands in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour and the built-in components the scripts use). No rendering, physics or audio:
// objects, hierarchy, activation, wake-up, copies and messages only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Destroys a game object with its children: their invokes and coroutines are dropped.</summary>
		public static void Destroy(Object obj)
		{
			GameObject go = (GameObject)obj;
			foreach (GameObject g in go.Tree())
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			// Destroyed, so it leaves its parent or the roots without joining the roots.
			go.transform.parent = null;
			Engine.Drop();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.Live().SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Copies a game object with its children and components. Fields of the copies that point
		/// inside the original point at the matching copy. The copy wakes when it is active.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject)(Object)original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(c, Remap(f.GetValue(c), map));
			copy.Wake();
			return (T)(Object)copy;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.parent = parent;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components.Skip(1))
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.awoken = b.started = false;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
			if (value is Object[] array)
			{
				var remapped = (Object[])array.Clone();
				for (int i = 0; i < remapped.Length; i++) remapped[i] = (Object)Remap(remapped[i], map);
				return remapped;
			}
			return value;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public string tag = "Untagged";
		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.roots.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			if (value) Wake();
			else Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Wake();
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find(string name)
		{
			return Engine.Live().FirstOrDefault(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Live().FirstOrDefault(g => g.tag == tag);
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject g in child.gameObject.Tree()) yield return g;
		}

		/// <summary>Awake, once, for each behaviour of this tree that is now active in the hierarchy.</summary>
		internal void Wake()
		{
			if (Engine.building || !activeInHierarchy) return;
			foreach (MonoBehaviour b in Tree().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (!b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					b.Call("Awake");
				}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else if (!gameObject.destroyed) Engine.roots.Add(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal bool awoken, started;

		/// <summary>Calls the method by name after that many scaled seconds; only Destroy drops it.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.now + time });
		}

		/// <summary>Runs the routine to its first yield at once; it stops with its object.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Pending { owner = this, routine = routine });
		}

		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}

		/// <summary>Calls a message method, public or private, when the behaviour has it.</summary>
		internal void Call(string method, params object[] args)
		{
			var key = (GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(this, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}

	/// <summary>A sphere of this radius around its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Camera : Behaviour { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.TryGetValue(name, out int v) ? v : 0; }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeFieldAttribute : Attribute { }
}
