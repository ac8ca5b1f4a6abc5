// The scenes, built in code as the game's scenes hold them: objects with their names and tags, the
// scripts on them with the values that the inspector sets, and prefabs that are not in the scene.
// Textures that the inspector sets are blank placeholders.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Build(string name)
	{
		if (name == "Splash") Splash();
		if (name == "MenuScene") Menu();
		if (name == "NewScene") Game();
	}

	static void Splash()
	{
		var titles = new GameObject("Titles");
		titles.AddComponent<Titles>();
		titles.AddComponent<WinAPI>();
		MainCamera();
	}

	static void Menu()
	{
		MainCamera("NewGame", "Revers");
		Button("NewGame", "SimpleText", b => { });
		Button("Options", "SimpleText", b => b.Options = true);
		Button("Back", "SimpleText", b => b.Back = true);
		Button("Exit", "SimpleText", b => b.Exit = true);
		Button("0", "vol", b => b.s0 = true);
		Button("25", "vol", b => b.s25 = true);
		Button("50", "vol", b => b.s50 = true);
		Button("75", "vol", b => b.s75 = true);
		Button("100", "vol", b => b.s100 = true);
		Button("fast", "graph", b => b.fast = true);
		Button("good", "graph", b => b.good = true);
		Button("high", "graph", b => b.high = true);
		Button("full", "Untagged", b => b.full = true);
		new GameObject("Quit").AddComponent<exit_game>();
		new GameObject("Logo").AddComponent<Logotypes>();
		var background = new GameObject("Background");
		background.AddComponent<Renderer>();
		background.AddComponent<ColorChange>();
	}

	static void Game()
	{
		MainCamera();
		var sound = Effect("sound");
		var smoke = Effect("smoke");
		var explosion = Effect("explosion");
		var rocket = new GameObject("rocket", false);
		rocket.AddComponent<Rigidbody>();
		var rocketScript = rocket.AddComponent<projectile>();
		rocketScript.explosion = explosion;
		rocketScript.smoke = smoke;
		rocketScript.sound = sound;
		var plazm = new GameObject("plazm", false);
		plazm.AddComponent<Rigidbody>();
		var plazmScript = plazm.AddComponent<lazer>();
		plazmScript.explosion = explosion;
		plazmScript.smoke = smoke;
		plazmScript.sound = sound;

		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<tvar>().sound = sound;
		var hud = player.AddComponent<game_gui>();
		hud.panel_down = Blank("panel_down", 80, 252);
		hud.panel_up = Blank("panel_up", 80, 252);
		hud.panel_rocket = Blank("panel_rocket", 40, 290);
		hud.panel_plazm = Blank("panel_plazm", 40, 290);
		hud.panel_hp = Blank("panel_hp", 40, 290);
		hud.left_pain = Blank("left_pain", 500, 1500);
		hud.right_pain = Blank("right_pain", 500, 1500);
		player.AddComponent<crosshair>().crosshairTexture = Blank("crosshair", 32, 32);
		player.AddComponent<cursor_stop>();
		player.AddComponent<quiter>();
		player.AddComponent<gg_anim>();
		player.AddComponent<Animation>().AddState("walk");

		var weapon = new GameObject("weapon");
		weapon.AddComponent<weapon_anim>();
		var shots = weapon.AddComponent<Animation>();
		shots.AddState("rukiGun1shot1");
		shots.AddState("rukiGun1shot2");
		var launcher = new GameObject("Launcher") { tag = "launcher" }.AddComponent<MessileLauncher>();
		launcher.rocket = rocket;
		launcher.plazm = plazm;
		launcher.weapon = weapon;

		for (var i = 2; i <= 5; i++)
		{
			var wall = new GameObject("wall" + i);
			wall.transform.position = new Vector3(i * 100 - 50, 0, 0);
			wall.AddComponent<Rigidbody>();
			wall.AddComponent<wall>().open = i == 2 ? 1 : 0;
		}
		new GameObject("wall2_closer");
		new GameObject("wall3_closer");
		new GameObject("arena_closed");
		new GameObject("rocket_item1").AddComponent<rocket_item>();
		new GameObject("plazm_item1");

		var zombie1 = Enemy<zombie_test>("zombie");
		var zombie2 = Enemy<zombie2_ai>("zombie2");
		var zombie3 = Enemy<zombie3_ai>("zombie3");
		Room(Controller<room2_controller1>(2), zombie1, zombie2, zombie3).need_enemy1 = 2;
		var room3 = Room(Controller<room3_controller1>(3), zombie1, zombie2, zombie3);
		room3.need_enemy1 = room3.need_enemy2 = room3.need_enemy3 = 1;
		var room4 = Controller<room4_controller1>(4);
		room4.enemy1 = zombie1;
		room4.enemy2 = zombie2;
		room4.enemy3 = zombie3;
		room4.need_enemy1 = room4.need_enemy2 = room4.need_enemy3 = 1;
		room4.obj_boss = Enemy<boss_ai>("boss");
	}

	static void MainCamera(params string[] states)
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		var animation = camera.AddComponent<Animation>();
		foreach (var state in states) animation.AddState(state);
	}

	// A menu button: only the NewGame button keeps NewGame checked.
	static void Button(string name, string tag, Action<new_game> set)
	{
		var button = new GameObject(name) { tag = tag };
		button.AddComponent<Renderer>();
		var script = button.AddComponent<new_game>();
		script.NewGame = name == "NewGame";
		set(script);
	}

	static Texture2D Blank(string name, int width, int height) => new Texture2D(width, height) { name = name };

	static GameObject Effect(string name)
	{
		var effect = new GameObject(name, false);
		effect.AddComponent<hole_destroy>();
		return effect;
	}

	static GameObject Enemy<T>(string name) where T : Component, new()
	{
		var enemy = new GameObject(name, false);
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<T>();
		return enemy;
	}

	// A room's controller, disabled until the player steps in, and its four spawn points.
	static T Controller<T>(int room) where T : Behaviour, new()
	{
		for (var i = 1; i <= 4; i++)
			new GameObject($"room{room}_point{i}").transform.position = new Vector3(room * 100, 0, i * 10);
		var controller = new GameObject($"room{room}_controller").AddComponent<T>();
		controller.enabled = false;
		return controller;
	}

	static room3_controller1 Room(room3_controller1 room, GameObject enemy1, GameObject enemy2, GameObject enemy3)
	{
		room.enemy1 = enemy1;
		room.enemy2 = enemy2;
		room.enemy3 = enemy3;
		return room;
	}
}
