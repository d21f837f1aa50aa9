// Stand-in for the Unity engine's object model: Object, GameObject, Transform, Component, Behaviour and
// MonoBehaviour, with only the members the game scripts and the example host use. Not the real engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed Object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object o)
		{
			return base.Equals(o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroys at once, children first, whereas Unity defers destruction to the end of the
		/// current frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			GameObject go = o as GameObject;
			if ((object)go == null)
			{
				o.destroyed = true;
				((Component)o).gameObject.components.Remove((Component)o);
				return;
			}
			foreach (GameObject child in new List<GameObject>(Engine.objects))
			{
				if (child.transform.parent == go.transform)
					Destroy(child);
			}
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			Engine.objects.Remove(go);
		}

		/// <summary>
		/// Only a GameObject is accepted here, and a Component throws InvalidCastException; Unity
		/// also takes a component and keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			foreach (GameObject go in Engine.objects)
			{
				T c = go.GetComponent<T>();
				if ((object)c != null && go.activeInHierarchy)
					return c;
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					if (!t.gameObject.active)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the components.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
					return (T)c;
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T)
					found.Add((T)c);
			}
			return found.ToArray();
		}

		// Active objects only; the newest one when several share the name.
		public static GameObject Find(string name)
		{
			for (int i = Engine.objects.Count - 1; i >= 0; i--)
			{
				if (Engine.objects[i].name == name && Engine.objects[i].activeInHierarchy)
					return Engine.objects[i];
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// Runs to the first yield at once, as Unity does; the engine resumes it later.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine();
			r.owner = this;
			r.body = routine;
			if (Engine.Step(r))
				Engine.routines.Add(r);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Routine r = new Engine.Routine();
			r.owner = this;
			r.method = methodName;
			r.wake = Time.time + time;
			Engine.routines.Add(r);
		}

		// Lifecycle and invoked methods are found by name, private ones too.
		internal void Call(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, null);
		}
	}
}
