// Stand-in for the engine's player loop and scene loading: scenes are built in code by the host,
// and each Frame() runs the scripts in the engine's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<string> buildOrder = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static bool building;
		internal static string pendingLoad;

		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> Objects { get { return objects.FindAll(o => !o.destroyed); } }

		/// <summary>Forgets every scene, object and pending call, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			objects.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			buildOrder.Clear();
			builders.Clear();
			pendingLoad = null;
			QuitRequested = false;
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Application.loadedLevelName = null;
		}

		/// <summary>Adds a scene to the build order; build makes its objects and sets their fields.</summary>
		public static void AddScene(string name, Action build)
		{
			buildOrder.Add(name);
			builders[name] = build;
		}

		internal static string SceneName(int index) { return buildOrder[index]; }

		/// <summary>A GameObject outside the scene, to be cloned by Instantiate.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static void LoadScene(string name)
		{
			if (!builders.ContainsKey(name)) throw new ArgumentException("no scene named " + name);
			foreach (GameObject go in objects.ToArray())
				if (!go.keepOnLoad) DestroyNow(go);
			objects.RemoveAll(o => o.destroyed);
			Application.loadedLevelName = name;
			Application.loadedLevel = buildOrder.IndexOf(name);
			Time.levelLoadTime = Time.time;
			int first = objects.Count;
			building = true;
			try { builders[name](); }
			finally { building = false; }
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				foreach (Component c in go.components.ToArray()) Wake(c);
		}

		/// <summary>One frame of 1/50 s: Start, FixedUpdate and the physics step, Update,
		/// coroutines, OnGUI, then the destroys and a pending level load.</summary>
		public static void Frame()
		{
			Time.Advance();
			ForEachScript(b => { if (!b.started) { b.started = true; Call(b, "Start"); } }, false);
			if (Time.timeScale > 0)
			{
				// FixedUpdate runs exactly once a frame here, while Unity runs it zero or more
				// times to keep pace with real time.
				ForEachScript(b => Call(b, "FixedUpdate"), true);
				foreach (GameObject go in objects.ToArray())
				{
					Rigidbody2D body = go.GetComponent<Rigidbody2D>();
					if (body == null || go.destroyed) continue;
					// Unlike Unity's 2D physics, a body only loses speed to drag and moves by
					// velocity times deltaTime. There is no gravity, mass or collision, so
					// contacts reach scripts only through the host's trigger, exit and collide
					// commands.
					body.velocity = body.velocity * (1 / (1 + Time.deltaTime * body.drag));
					go.transform.position = go.transform.position + (Vector3)(body.velocity * Time.deltaTime);
				}
			}
			ForEachScript(b => Call(b, "Update"), true);
			RunCoroutines();
			GUI.BeginFrame();
			ForEachScript(b => Call(b, "OnGUI"), true);
			GUI.EndFrame();
			Input.EndFrame();
			foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
			toDestroy.Clear();
			objects.RemoveAll(o => o.destroyed);
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				LoadScene(name);
			}
		}

		/// <summary>True while a coroutine waits on a web request.</summary>
		public static bool Waiting { get { return coroutines.Exists(c => c.routine.Current is WWW w && !w.isDone); } }

		static void ForEachScript(Action<MonoBehaviour> act, bool startedOnly)
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b && !b.destroyed && !go.destroyed && (b.started || !startedOnly)) act(b);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed) { coroutines.Remove(co); continue; }
				object wait = co.routine.Current;
				if (wait is WaitForSeconds w && Time.time < w.until) continue;
				if (wait is WWW www && !www.isDone) continue;
				if (!co.routine.MoveNext()) coroutines.Remove(co);
			}
		}

		internal static void Wake(Component c)
		{
			Call(c, "Awake");
			Call(c, "OnEnable");
		}

		/// <summary>Calls a script's method by name, public or not, if it has one.</summary>
		internal static object Call(Component c, string method, object[] args = null)
		{
			int count = args == null ? 0 : args.Length;
			var key = (c.GetType(), method, count);
			if (!methods.TryGetValue(key, out MethodInfo found))
			{
				for (Type t = c.GetType(); found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == method && m.GetParameters().Length == count) found = m;
				methods[key] = found;
			}
			if (found == null) return null;
			try { return found.Invoke(c, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
		}
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static void Destroy(Object o)
		{
			if (!ReferenceEquals(o, null)) toDestroy.Add(o);
		}

		static void DestroyNow(Object o)
		{
			// Destroying calls OnDisable but never OnDestroy, which Unity also sends.
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				if (c is MonoBehaviour) Call(c, "OnDisable");
				c.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component c in go.components)
			{
				if (c is MonoBehaviour) Call(c, "OnDisable");
				c.destroyed = true;
			}
			go.destroyed = true;
		}

		/// <summary>Copies the object and its components' fields; references to the source object,
		/// its transform or its components point to the clone's own.</summary>
		internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.layer = source.layer;
			clone.transform.localScale = source.transform.localScale;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Dictionary<object, object> map = new Dictionary<object, object> { { source, clone }, { source.transform, clone.transform } };
			// Only components are copied, not child objects, whereas Unity's Instantiate copies
			// the whole hierarchy.
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				clone.Attach(copy);
				map[c] = copy;
			}
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(c);
						f.SetValue(map[c], value != null && map.ContainsKey(value) ? map[value] : value);
					}
			}
			foreach (Component c in clone.components.ToArray())
				if (!(c is Transform)) Wake(c);
			return clone;
		}
	}
}
