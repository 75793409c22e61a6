// Stand-in for the engine's immediate-mode GUI (GUI, GUISkin, GUIStyle): nothing is drawn; every
// control of a frame is recorded, and the host's click, held touch or typed text is answered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public RectOffset padding = new RectOffset();
		public GUIStyle(string name) { this.name = name; }

		/// <summary>A style given by name is looked up in the current skin.</summary>
		public static implicit operator GUIStyle(string name) { return GUI.skin.FindStyle(name); }
	}

	/// <summary>A blank placeholder skin: it holds every style asked of it.</summary>
	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);
		public GUIStyle box, button, label, textField;

		public GUISkin(string name)
		{
			this.name = name;
			box = FindStyle("box");
			button = FindStyle("button");
			label = FindStyle("label");
			textField = FindStyle("textfield");
		}

		public GUIStyle FindStyle(string styleName)
		{
			if (!styles.TryGetValue(styleName, out GUIStyle style)) styles[styleName] = style = new GUIStyle(styleName);
			return style;
		}
	}

	/// <summary>One control drawn in a frame.</summary>
	public class GuiControl
	{
		public string kind, text, skin, style;
		public Rect rect;
		public override string ToString() { return kind + " \"" + text + "\" skin=" + skin + " style=" + style + " rect=" + rect; }
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin("default");
		static GUISkin _skin = defaultSkin;
		static List<GuiControl> drawing = new List<GuiControl>();
		static Vector2? click;
		static string typed;

		public static GUISkin skin { get { return _skin; } set { _skin = value ?? defaultSkin; } }

		/// <summary>The controls of the last whole frame, in the order drawn.</summary>
		public static List<GuiControl> Controls { get; private set; } = new List<GuiControl>();

		/// <summary>A click at a GUI point (top-left origin), answered in the next frame.</summary>
		public static void Click(Vector2 point) { click = point; }
		public static void Type(string text) { typed = text; }

		internal static void BeginFrame() { drawing = new List<GuiControl>(); _skin = defaultSkin; }
		internal static void EndFrame() { Controls = drawing; click = null; }
		internal static void Reset() { Controls = new List<GuiControl>(); click = null; typed = null; }

		static void Record(string kind, Rect rect, string text, GUIStyle style)
		{
			drawing.Add(new GuiControl { kind = kind, rect = rect, text = text, skin = skin.name, style = style == null ? null : style.name });
		}

		static bool Held(Rect rect)
		{
			foreach (Touch t in Input.touches)
				if (rect.Contains(new Vector2(t.position.x, Screen.height - t.position.y))) return true;
			return false;
		}

		static bool Clicked(Rect rect)
		{
			if (click == null || !rect.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static void Box(Rect rect, string text) { Record("Box", rect, text, skin.box); }
		public static void Label(Rect rect, string text) { Record("Label", rect, text, skin.label); }
		public static void Label(Rect rect, string text, GUIStyle style) { Record("Label", rect, text, style); }
		public static void DrawTexture(Rect rect, Texture image) { Record("Texture", rect, image == null ? null : image.name, null); }

		public static bool Button(Rect rect, string text) { return Button(rect, text, skin.button); }
		public static bool Button(Rect rect, Texture image) { return Button(rect, image == null ? null : image.name, skin.button); }
		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Record("Button", rect, text, style);
			return Clicked(rect);
		}

		/// <summary>True while a touch is held inside, and on a click.</summary>
		public static bool RepeatButton(Rect rect, string text) { Record("RepeatButton", rect, text, skin.button); return Held(rect) || Clicked(rect); }
		public static bool RepeatButton(Rect rect, Texture image) { return RepeatButton(rect, image == null ? null : image.name); }

		/// <summary>Typed text goes into the first field drawn after it, cut to the maximum length.</summary>
		public static string TextField(Rect rect, string text, int maxLength)
		{
			if (typed != null)
			{
				text = text + typed;
				typed = null;
				if (text.Length > maxLength) text = text.Substring(0, maxLength);
			}
			Record("TextField", rect, text, skin.textField);
			return text;
		}
	}
}
