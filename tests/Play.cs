using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the program for each test: a new save file, the game's shared state cleared,
/// and the host on the start screen. Commands go through the host as a user types them.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly Host host;
	protected readonly LoadSaveData save = new LoadSaveData();
	protected readonly string folder = Directory.CreateTempSubdirectory("game-test").FullName;

	static Play()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Environment.SetEnvironmentVariable("SCORE_SERVER", "http://localhost:" + port + "/");
		Environment.SetEnvironmentVariable("SCORE_FILE", Path.Combine(Path.GetTempPath(), "game-test-" + port + ".records"));
	}

	protected Play()
	{
		Environment.SetEnvironmentVariable("PREFS_FILE", Path.Combine(folder, "prefs.txt"));
		Environment.SetEnvironmentVariable("FB_SCORES", Path.Combine(folder, "fb.txt"));
		host = Restart();
	}

	public void Dispose() { Directory.Delete(folder, true); }

	/// <summary>Starts the program anew on the same save: nothing kept in memory.</summary>
	protected static Host Restart()
	{
		foreach (PropertyInfo p in typeof(GameInformation).GetProperties(BindingFlags.Static | BindingFlags.Public))
			p.SetValue(null, p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null);
		typeof(Facebook.FB).GetProperty("IsLoggedIn").SetValue(null, false);
		GA.API.Design.Events.Clear();
		return new Host();
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands) host.Execute(command);
	}

	/// <summary>First start in English, then the level and the commands.</summary>
	protected void Level(string name, params string[] commands)
	{
		Do("click English", "load " + name);
		Do(commands);
	}

	/// <summary>A control with this text was drawn in the last frame.</summary>
	protected static bool Shows(string text) { return GUI.Controls.Exists(c => c.text == text); }

	protected static GameObject Obj(string name) { return GameObject.Find(name); }

	/// <summary>The number the host gives the first control drawn with this skin.</summary>
	protected static string Control(string skin) { return (GUI.Controls.FindIndex(c => c.skin == skin) + 1).ToString(); }

	/// <summary>What the program prints while it runs the commands.</summary>
	protected string Output(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { Do(commands); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	/// <summary>First start in English, with coins added to the save and the menu opened again.</summary>
	protected void StartWithCoins(int coins)
	{
		Do("click English");
		save.addCoinsTotal(coins);
		Do("load StartScreen");
	}
}
