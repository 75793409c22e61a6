// The engine's part: each scene of the build order made in code, with the objects and components
// the scripts expect and their fields set as the inspector would. Art, sound and skins are blank
// placeholders named after their field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Register adds StartScreen first and LoaderMenu last, so levels[i] gets build index i + 1 and
	/// LoaderMenu gets index 21; Application.LoadLevel with a number looks scenes up in this order,
	/// so reordering the array renumbers the levels.
	/// </summary>
	public static readonly string[] levels = {
		"LevelTutorial", "Cave1Level", "Moon5Level", "Level1Grass", "Moon4Level", "Level4Grass", "Level3Ice", "Cave2Level", "Level2Grass", "Level3Grass",
		"Level5Grass", "Level1Ice", "Moon1Level", "Moon2Level", "Level2Ice", "Level4Ice", "CaveXLevel", "Cave4Level", "Moon3Level", "Cave3Level"
	};

	/// <summary>
	/// Fill's placeholders, keyed by type name and field name, such as "AudioClip:" plus the
	/// field's name. A field of the same type and name in another script, or on a later load of a
	/// scene, gets the same object.
	/// </summary>
	static readonly Dictionary<string, object> assets = new Dictionary<string, object>();
	static ScoreServer scoreServer;

	/// <summary>The score server's stand-in, started once, at the address that SCORE_SERVER gives;
	/// its records live in the file that SCORE_FILE names.</summary>
	static string ScoreServerAddress()
	{
		// The server is made on the first build of StartScreen and reused on every later one, so
		// its listener opens the prefix once. An address that isn't loopback makes the ScoreServer
		// constructor throw, and the scene build fails with that exception.
		if (scoreServer == null)
			scoreServer = new ScoreServer(Environment.GetEnvironmentVariable("SCORE_SERVER") ?? "http://localhost:8731/",
				Environment.GetEnvironmentVariable("SCORE_FILE") ?? "scores.records");
		return scoreServer.Address;
	}

	/// <summary>The build order: the start screen, the 20 levels, and the loader menu.</summary>
	public static void Register()
	{
		Engine.AddScene("StartScreen", StartScreen);
		foreach (string level in levels)
		{
			string name = level;
			Engine.AddScene(name, () => Level(name));
		}
		Engine.AddScene("LoaderMenu", () => new GameObject("Menu").AddComponent<Menu>());
	}

	static void StartScreen()
	{
		new GameObject("GameInformation").AddComponent<GameInformation>();
		new GameObject("PollfishEventListener").AddComponent<PollfishEventListener>();
		new GameObject("InitializePollfish").AddComponent<InitializePollfish>();
		new GameObject("InitializeUnityAds").AddComponent<InitializeUnityAds>();
		new GameObject("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
		new GameObject("InitializeFacebook").AddComponent<InitializeFacebook>();
		Fill(new GameObject("MainMenu").AddComponent<MainMenu>());
		// LoadLeaderboard appends "scores" to serverUrl, so the address needs its trailing slash,
		// as the default has.
		new GameObject("LoadLeaderboard").AddComponent<LoadLeaderboard>().serverUrl = ScoreServerAddress();
		Fill(new GameObject("SoundBackground").AddComponent<SoundBackground>()).boolAudioMenu = true;
	}

	static void Level(string name)
	{
		// The prefabs are made afresh on each level build and kept out of the scene as templates.
		// The coin prefab's Coins is filled, so its clones copy the placeholders.
		GameObject ghost = Engine.Prefab("Ghost");
		ghost.AddComponent<GhostScript>();
		GameObject fireball = Engine.Prefab("Fireball");
		fireball.AddComponent<SpellCollider>();
		fireball.AddComponent<Rigidbody2D>();
		GameObject coin = Engine.Prefab("Coin");
		Fill(coin.AddComponent<Coins>());
		coin.AddComponent<Rigidbody2D>();

		GameObject player = Place("Player", 0, 1, "Player");
		player.AddComponent<Player>().FireballPrefab = fireball;
		player.AddComponent<PlayerController>();
		player.AddComponent<Explode>().Ghost = ghost.transform;
		player.AddComponent<Animator>().AddEvent("AnimState", 4, "PlayerAttacks");
		// The drag stands in for the ground's friction and the air; the body still passes the caps.
		player.AddComponent<Rigidbody2D>().drag = 2;

		GameObject camera = Place("Main Camera", 0, 0, "MainCamera");
		camera.transform.parent = player.transform;
		camera.AddComponent<Camera>();
		Parallaxing parallax = camera.AddComponent<Parallaxing>();
		parallax.backgrounds = new[] { Place("Background1", 0, 0).transform, Place("Background2", 0, 0).transform };
		parallax.backgrounds[0].localPosition = new Vector3(0, 0, -1);
		parallax.backgrounds[1].localPosition = new Vector3(0, 0, -2);

		GameObject ui = new GameObject("UI");
		Fill(ui.AddComponent<GameUI>()).target = player;
		LoadScene loadScene = ui.AddComponent<LoadScene>();
		loadScene.target = player;
		loadScene.waitTime = 2;
		loadScene.sceneMenu = "StartScreen";
		// The world is picked from the name: "Moon5Level" gives Moon, "Level3Ice" gives Ice and
		// "CaveXLevel" gives Cave, while "LevelTutorial" and "Level2Grass" fall through to Grass.
		// No name holds two of these words, so the order of the tests decides nothing.
		string world = name.Contains("Ice") ? "Ice" : name.Contains("Moon") ? "Moon" : name.Contains("Cave") ? "Cave" : "Grass";
		// The tutorial counts as Grass, and Grass levels get no explain script.
		if (name == "LevelTutorial")
			Fill(ui.AddComponent<ExplainTutorial>()).target = player;
		else if (world != "Grass")
		{
			ExplainLevel explain = Fill(ui.AddComponent<ExplainLevel>());
			explain.target = player;
			explain.typeLevel = world;
		}

		SoundBackground sound = Fill(new GameObject("SoundBackground").AddComponent<SoundBackground>());
		// Exactly one of the four flags is true, the one matching world.
		sound.boolAudioGrass = world == "Grass";
		sound.boolAudioIce = world == "Ice";
		sound.boolAudioMoon = world == "Moon";
		sound.boolAudioCave = world == "Cave";

		Place("Ground", 0, 0).layer = 9;
		// Three coins stand at x = 2, 4 and 6, all at y = 1, each with its own filled Coins.
		for (int i = 1; i <= 3; i++) Fill(Place("Coin" + i, 2 * i, 1).AddComponent<Coins>());
		Fill(Place("Star", 8, 2).AddComponent<Star>());
		// The chest points at the Coins on the coin prefab, not at any placed coin.
		Place("Chest", 10, 1).AddComponent<TreasureCoin>().coins = coin.GetComponent<Coins>();
		GameObject mob = Place("Mob", 12, 1, "DeadlyMob");
		mob.AddComponent<MobControl>();
		mob.AddComponent<RightMoving>().DeveVirar = true;
		Place("Spikes", 14, 0, "Deadly");
		Place("Platform1", 16, 2, "Platform").AddComponent<MovingPlatform>();
		Place("Platform2", 20, 2, "Platform").AddComponent<LeftMovingPlataform>();
		Place("Platform3", 24, 2, "Platform").AddComponent<UpsideLeftMovingPlatform>();
		Place("Platform4", 28, 2, "Platform").AddComponent<RightMoving>();
		Place("IceBlock", 32, 0).AddComponent<IceCollider>();
		Place("Goal", 36, 1).AddComponent<EndLevel>();
	}

	static GameObject Place(string name, float x, float y, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>Gives each empty skin, texture, clip and material field a placeholder named after it.</summary>
	static T Fill<T>(T script)
	{
		// Only public instance fields of T are visited, inherited ones included. A field already
		// set, by its initializer or by earlier code, is left as it is.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			if (t != typeof(GUISkin) && t != typeof(Texture2D) && t != typeof(AudioClip) && t != typeof(PhysicsMaterial2D)) continue;
			string key = t.Name + ":" + f.Name;
			if (!assets.TryGetValue(key, out object asset))
				assets[key] = asset = Activator.CreateInstance(t, f.Name);
			f.SetValue(script, asset);
		}
		return script;
	}
}
