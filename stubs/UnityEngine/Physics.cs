// Stand-in for the engine's 2D physics, assets, sound, animation, camera and input: no gravity and
// no collision solving (contacts come from the host); a played clip is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		/// <summary>Linear drag: each fixed step the velocity is divided by 1 + deltaTime * drag.</summary>
		public float drag;

		public void AddForce(Vector2 force) { AddForce(force, ForceMode2D.Force); }

		/// <summary>A force acts over one fixed step; an impulse changes the velocity at once.</summary>
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			float scale = mode == ForceMode2D.Impulse ? 1 / mass : Time.step / mass;
			velocity = velocity + force * scale;
		}
	}

	public class Collider2D : Component { }

	public class Collision2D
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collision2D(GameObject other) { gameObject = other; }
	}

	public class PhysicsMaterial2D : Object
	{
		public float friction = 0.4f;
		public PhysicsMaterial2D(string name) { this.name = name; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Console.WriteLine("[sound] " + clip.name + " at " + position + " volume " + volume);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first camera whose object is tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
					if (go.tag == "MainCamera" && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> values = new Dictionary<string, int>();
		readonly Dictionary<(string, int), string> events = new Dictionary<(string, int), string>();

		/// <summary>An animation event: the method is sent to the object when the value turns to v.</summary>
		public void AddEvent(string parameter, int v, string method) { events[(parameter, v)] = method; }

		int GetInteger(string parameter) { return values.TryGetValue(parameter, out int v) ? v : 0; }

		public void SetInteger(string parameter, int value)
		{
			bool changed = GetInteger(parameter) != value;
			values[parameter] = value;
			if (changed && events.TryGetValue((parameter, value), out string method)) gameObject.SendMessage(method);
		}
	}

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>Held touches and keys are set by the host; a pressed key is down for one frame and up
	/// the next.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static readonly List<Touch> touchList = new List<Touch>();

		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		public static void HoldKey(string name) { held.Add(name); }
		public static void ReleaseKey(string name) { held.Remove(name); }
		public static void PressKey(KeyCode key) { down.Add(key); }

		/// <summary>A touch at a screen point, with the origin at the bottom-left.</summary>
		public static void HoldTouch(Vector2 position) { touchList.Add(new Touch { position = position }); }
		public static void ReleaseTouches() { touchList.Clear(); }

		internal static void EndFrame()
		{
			up.Clear();
			up.UnionWith(down);
			down.Clear();
		}

		internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); touchList.Clear(); }
	}
}
