// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the scripts call, run by the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Unity's null rule: a destroyed object equals null and is false as a bool.
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object o) { Engine.Destroy(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.keepOnLoad = true;
		}

		/// <summary>Clones the GameObject that holds the original and returns the matching clone.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = Engine.Clone(source, position, rotation);
			if (original is GameObject) return clone;
			return clone.components[source.components.IndexOf((Component)original)];
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool keepOnLoad;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene) Engine.objects.Add(this);
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		internal void Attach(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			if (Engine.objects.Contains(this) && !Engine.building) Engine.Wake(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return null;
		}

		public static GameObject Find(string name)
		{
			// Only an exact name is matched; Unity's GameObject.Find also accepts a
			// slash-separated hierarchy path.
			foreach (GameObject go in Engine.objects)
				if (go.name == name && !go.destroyed) return go;
			return null;
		}

		/// <summary>Calls the named method on every script of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName, value == null ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine up to its first yield now, then once a frame as it waits.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this, routine = routine };
			if (routine.MoveNext()) Engine.coroutines.Add(co);
			return co;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// World position here is the parent's position plus localPosition; unlike Unity, the
			// parent's rotation and scale are not applied.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		/// <summary>Setting the parent keeps the world position, as the engine does.</summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				if (!ReferenceEquals(_parent, null)) _parent.children.Remove(this);
				_parent = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
				position = world;
			}
		}

		/// <summary>
		/// Translate adds straight to localPosition, ignoring rotation, whereas Unity's default
		/// moves along the object's own rotated axes.
		/// </summary>
		public void Translate(float x, float y, float z) { localPosition = localPosition + new Vector3(x, y, z); }

		public void RotateAround(Vector3 axis, float angle) { rotation = Quaternion.AngleAxis(angle, axis) * rotation; }

		public Vector3 TransformPoint(float x, float y, float z)
		{
			// Unlike Unity, only this object's own localScale is applied, with no rotation and no
			// parent scale.
			return position + new Vector3(x * localScale.x, y * localScale.y, z * localScale.z);
		}
	}
}
