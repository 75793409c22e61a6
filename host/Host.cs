// The engine's part at run time: takes one typed command a line, runs the frames, and shows the GUI
// controls of the last frame and the scene's objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class Host
{
	public const string Commands =
		"run N | click N|TEXT|\"TEXT\" | type TEXT | hold N|TEXT | release | press KEY | holdkey NAME | releasekey NAME\n" +
		"trigger A B | exit A B | collide A B | send OBJECT METHOD [ARG] | load SCENE | quit";

	/// <summary>Builds the scenes and opens the start screen.</summary>
	public Host()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.LoadScene("StartScreen");
		Run(2);
	}

	public bool Quit { get { return Engine.QuitRequested; } }

	/// <summary>Runs one command and the frames after it; false when the program ends.</summary>
	public bool Execute(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string rest = words.Length > 1 ? words[1] : string.Empty;
		string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "run": Run(int.Parse(rest)); return !Quit;
			case "click": GUI.Click(Find(rest).rect.center); break;
			case "type": GUI.Type(rest); break;
			case "hold":
				Vector2 p = Find(rest).rect.center;
				Input.HoldTouch(new Vector2(p.x, Screen.height - p.y));
				break;
			case "release": Input.ReleaseTouches(); break;
			case "press": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); break;
			case "holdkey": Input.HoldKey(rest); break;
			case "releasekey": Input.ReleaseKey(rest); break;
			case "trigger": Contact(args, "OnTriggerEnter2D"); break;
			case "exit": Contact(args, "OnTriggerExit2D"); break;
			case "collide": Contact(args, "OnCollisionEnter2D"); break;
			case "send": FindObject(args[0]).SendMessage(args[1], args.Length > 2 ? Parse(args[2]) : null); break;
			case "load": Application.LoadLevel(rest); break;
			case "quit": return false;
			default: throw new ArgumentException("unknown command: " + words[0] + "\ncommands: " + Commands);
		}
		Run(2);
		return !Quit;
	}

	/// <summary>Runs frames, and more while a web request is pending (up to 10 s).</summary>
	public void Run(int frames)
	{
		for (int i = 0; i < frames && !Quit; i++) Engine.Frame();
		DateTime limit = DateTime.Now.AddSeconds(10);
		while (Engine.Waiting && DateTime.Now < limit && !Quit)
		{
			System.Threading.Thread.Sleep(20);
			Engine.Frame();
		}
	}

	/// <summary>A control of the last frame by its number, or a button by its text.</summary>
	GuiControl Find(string what)
	{
		List<GuiControl> controls = GUI.Controls;
		if (int.TryParse(what, out int n) && n >= 1 && n <= controls.Count) return controls[n - 1];
		string text = what.Trim('"');
		GuiControl found = controls.Find(c => c.kind.EndsWith("Button") && c.text == text)
			?? controls.Find(c => c.kind.EndsWith("Button") && c.text != null && c.text.Equals(text, StringComparison.OrdinalIgnoreCase));
		if (found == null) throw new ArgumentException("no control " + what);
		return found;
	}

	static GameObject FindObject(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no object " + name);
		return go;
	}

	/// <summary>Both objects get the message, each with the other.</summary>
	static void Contact(string[] names, string message)
	{
		GameObject a = FindObject(names[0]), b = FindObject(names[1]);
		if (message == "OnCollisionEnter2D")
		{
			a.SendMessage(message, new Collision2D(b));
			b.SendMessage(message, new Collision2D(a));
			return;
		}
		a.SendMessage(message, Collider(b));
		b.SendMessage(message, Collider(a));
	}

	static Collider2D Collider(GameObject go) { return go.GetComponent<Collider2D>() ?? go.AddComponent<Collider2D>(); }

	static object Parse(string arg)
	{
		if (bool.TryParse(arg, out bool b)) return b;
		if (int.TryParse(arg, out int i)) return i;
		if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		return arg;
	}

	/// <summary>The GUI controls of the last frame, numbered, then the scene's objects.</summary>
	public string Show()
	{
		StringBuilder sb = new StringBuilder("== " + Application.loadedLevelName + "  t=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + "\n");
		int n = 1;
		foreach (GuiControl c in GUI.Controls) sb.Append(n++).Append(". ").Append(c).Append('\n');
		sb.Append("-- objects\n");
		foreach (GameObject go in Engine.Objects)
		{
			sb.Append(go.name).Append(" [").Append(go.tag).Append("] at ").Append(go.transform.position).Append(" scale ").Append(go.transform.localScale);
			if (go.rigidbody2D != null) sb.Append(" velocity ").Append(go.rigidbody2D.velocity);
			sb.Append('\n');
		}
		return sb.ToString();
	}
}
