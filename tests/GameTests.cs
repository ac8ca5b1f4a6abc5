// One short test for each thing the game does, each through the example's scenes and the stand-in's
// frame loop, fed typed input as the example reads it; then the rules that those rest on.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Collects all console output for the whole test. Play returns only the part that was written
	/// during its own call.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance for each test, but these settings are static and tests change
	/// them. They are reset here to the values the assertions expect, such as 0.02 for
	/// fixedDeltaTime.
	/// </summary>
	public GameTests()
	{
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
		AudioListener.volume = 1;
		QualitySettings.currentLevel = QualityLevel.Good;
		Screen.fullScreen = Screen.lockCursor = Player.quit = false;
		Event.current.mousePosition = new Vector2();
		Console.SetOut(output);
		Player.loader = Scenes.Build;
	}

	/// <summary>
	/// ';' stands for a line break, so "1;gui" is two input lines. The length of the output before
	/// the run marks where this call's output starts.
	/// </summary>
	string Play(string input)
	{
		var start = output.ToString().Length;
		Program.Run(new StringReader(input.Replace(';', '\n')));
		return output.ToString().Substring(start);
	}

	static T Get<T>(string name) where T : Component => (T)GameObject.Find(name).GetComponent(typeof(T));
	static int Count(string name) => Player.scene.Count(g => g.name == name);
	/// <summary>
	/// A gui command prints one line per drawn texture, starting with the texture name, so this
	/// counts how many times a texture was drawn.
	/// </summary>
	static int Lines(string text, string start) => text.Split('\n').Count(l => l.StartsWith(start));

	// An enemy of room 3's kinds (1 to 3), or room 4's boss, named as the rooms name them.
	static GameObject Spawn(int kind, string name)
	{
		var room = Get<room3_controller1>("room3_controller");
		var prefab = kind == 1 ? room.enemy1 : kind == 2 ? room.enemy2 : kind == 3 ? room.enemy3 : Get<room4_controller1>("room4_controller").obj_boss;
		var spawned = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(0, 0, 5), Quaternion.identity);
		spawned.name = name;
		return spawned;
	}

	[Fact]
	public void SplashFadesInBothImagesThenLoadsTheMenu()
	{
		Player.Load("Splash");
		// The gui dumps come after 6, 106 and 406 frames, and the last 300 frames carry the splash
		// through to loading the menu.
		var drawn = Play("6;gui;100;gui;300;gui;300");
		Assert.Contains("splash2.jpg (0, 0, 1024, 768) alpha 0.025", drawn);
		Assert.Contains("splash2.jpg (0, 0, 1024, 768) alpha 0.495", drawn);
		Assert.Contains("splash1.jpg (0, 0, 1024, 768) alpha 0.505", drawn);
		Assert.EndsWith("Loaded level MenuScene\n", drawn);
	}

	[Fact]
	public void SplashSkipsAnImageOfEightPixelsOrLess()
	{
		var image = Path.Combine(AppContext.BaseDirectory, "fsdata", "splash2.jpg");
		// With the image moved away it cannot be loaded. The finally block puts it back so that
		// other tests still find it.
		File.Move(image, image + ".away");
		try
		{
			Player.Load("Splash");
			var drawn = Play("2;gui");
			Assert.DoesNotContain("splash2.jpg", drawn);
			Assert.Contains("splash1.jpg", drawn);
		}
		finally { File.Move(image + ".away", image); }
	}

	[Fact]
	public void LogoLightsUnderThePointerAndAReleaseOverItOpensTheWebsite()
	{
		Player.Load("MenuScene");
		// The point (900, 700) lies inside the logo's rectangle, which spans x 854 to 974 and y
		// 678 to 718, while (10, 10) lies outside it. Only the release over the logo may open the
		// URL, hence the single match.
		var drawn = Play("1;gui;mouse 900 700;1;gui;up 0;1;mouse 10 10;1;up 0;1");
		Assert.Contains("logo_na.png (854, 678, 120, 40)", drawn);
		Assert.Contains("logo_a.png (854, 678, 120, 40)", drawn);
		Assert.Single(Regex.Matches(drawn, "Application.OpenURL file:///.*/Data/../website.url"));
	}

	[Fact]
	public void MenuStartGreysTheCurrentSettingsAndFreesTheCursor()
	{
		Screen.lockCursor = true;
		Player.Load("MenuScene");
		Play("2");
		Assert.False(Screen.lockCursor);
		// A button counts as greyed when its new_game en flag is set. With volume 1 and Good
		// quality from the constructor, those are "100" and "good".
		var greyed = Player.scene.Where(g => g.GetComponent("new_game") is new_game b && b.en).Select(g => g.name);
		Assert.Equal(new[] { "100", "good" }, greyed);
		Assert.Equal(Color.grey, Get<Renderer>("100").material.color);
		Assert.Equal(Color.white, Get<Renderer>("75").material.color);
	}

	[Fact]
	public void VolumeAndQualityButtonsSetTheirValueAndGreyOnlyTheChosenOne()
	{
		Player.Load("MenuScene");
		Play("1;click 25;1;click fast;1");
		Assert.Equal(0.25f, AudioListener.volume);
		Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
		var greyed = Player.scene.Where(g => g.GetComponent("new_game") is new_game b && b.en).Select(g => g.name);
		Assert.Equal(new[] { "25", "fast" }, greyed);
		// "high" picks Fantastic and "0" sets volume 0, which shows that each button's value is
		// applied and not only the first click.
		Play("click high;1;click 0;1");
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void MenuButtonsPlayTheCameraToggleFullScreenHoverAndStartTheGame()
	{
		Player.Load("MenuScene");
		Play("1;click Options;1");
		Assert.Equal("NewGame", Get<Animation>("Main Camera").playing);
		Assert.Equal(Color.gray, Get<Renderer>("Options").material.color);
		// "over" with no name sends OnMouseExit to Options, which was pointed at by the click, and
		// so turns it white again.
		Play("over;1;click Back;1");
		Assert.Equal("Revers", Get<Animation>("Main Camera").playing);
		Assert.Equal(Color.white, Get<Renderer>("Options").material.color);
		Play("click full;1");
		Assert.True(Screen.fullScreen);
		Assert.True(Get<new_game>("full").en);
		Play("click full;1");
		Assert.False(Screen.fullScreen);
		Assert.EndsWith("Loaded level NewScene\n", Play("click NewGame;1"));
	}

	[Fact]
	public void ExitQuitsAndWithRusFirstOpensPlayUrlAndStartsWgame()
	{
		Player.Load("MenuScene");
		Assert.Equal("Application.Quit\n", Play("1;click Exit;1;1"));
		Assert.True(Player.quit);
		// The log is deleted first so that only a log written by this run's start of wgame counts.
		var log = Path.Combine(AppContext.BaseDirectory, "fscommand", "wgame.exe.log");
		File.Delete(log);
		Player.quit = false;
		Player.Load("MenuScene");
		Get<new_game>("Exit").rus = true;
		var said = Play("1;click Exit;1");
		Assert.Matches("Application.OpenURL file:///.*/Data/../play.url\nApplication.Quit", said);
		// The program is started outside this process, so the test polls for its log for up to 100
		// × 50 ms, that is five seconds.
		for (var i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(50);
		Assert.True(File.Exists(log));
	}

	[Fact]
	public void QuitButtonQuits()
	{
		Player.Load("MenuScene");
		Assert.Equal("Application.Quit\nexit\n", Play("1;click Quit;1;1"));
	}

	[Fact]
	public void BackgroundTurnsBlackAt95Percent()
	{
		Player.Load("MenuScene");
		Play("1");
		Assert.Equal(new Color(0, 0, 0, 0.95f), Get<Renderer>("Background").material.color);
	}

	[Fact]
	public void HudDrawsASegmentPer4Point3AndCrosshairAtTheCentre()
	{
		Player.Load("NewScene");
		// With 4.3 ammo per segment, 43 plasma gives 43 / 4.3 = 10 panel_plazm lines.
		Get<MessileLauncher>("Launcher").plazm_ammo = 43;
		var drawn = Play("1;gui");
		Assert.Equal(24, Lines(drawn, "panel_rocket"));
		Assert.Equal(10, Lines(drawn, "panel_plazm"));
		Assert.Equal(24, Lines(drawn, "panel_hp"));
		Assert.Contains("panel_rocket (0, 607, 40, 290)", drawn);
		// The crosshair is centred on a 1024 × 768 screen: 512 − 16 = 496 and 384 − 16 = 368 for a
		// 32-pixel image.
		Assert.Contains("crosshair (496, 368, 32, 32)", drawn);
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void HudShowsNegativeAmmoAsZeroAndFlashesPainFor10Calls()
	{
		Player.Load("NewScene");
		Play("1");
		// Ammo of −5 is drawn as no segments and is written back as 0. The hp drop from the
		// default to 90 starts the pain flash.
		Get<MessileLauncher>("Launcher").rocket_ammo = -5;
		Get<game_gui>("Player").hp = 90;
		var drawn = Play("1;gui");
		Assert.Equal(0, Get<MessileLauncher>("Launcher").rocket_ammo);
		Assert.Equal(0, Lines(drawn, "panel_rocket"));
		Assert.Equal(1, Lines(drawn, "left_pain"));
		// The first frame after the drop shows left_pain, the tenth shows right_pain, and the
		// eleventh shows no pain image.
		Assert.Equal(1, Lines(Play("9;gui"), "right_pain"));
		Assert.Equal(0, Lines(Play("1;gui"), "left_pain"));
	}

	[Fact]
	public void HudReloadsTheGameAtHpZeroAndEscapeGoesToTheMenu()
	{
		Player.Load("NewScene");
		Play("1");
		Get<game_gui>("Player").hp = 0;
		// Setting hp to 0 reloads the level within one frame, before any further input.
		Assert.EndsWith("Loaded level NewScene\n", Play("1"));
		Assert.EndsWith("Loaded level MenuScene\n", Play("1;key Escape;1"));
	}

	[Fact]
	public void EscapeStopsTimeAndPhysicsSpaceResumes()
	{
		Player.Load("NewScene");
		Play("1;key Escape;1");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, Time.fixedDeltaTime);
		Player.Load("NewScene");
		Play("1;key Space;1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime);
		// The first step of PauseWaitResume drops timeScale to 0.0000001 rather than 0.
		var wait = Get<quiter>("Player").PauseWaitResume(2);
		Assert.True(wait.MoveNext());
		Assert.Equal(0.0000001f, Time.timeScale);
	}

	[Fact]
	public void LauncherFiresWhileAmmoLastsAndStartsTheShotAnimation()
	{
		Player.Load("NewScene");
		Play("1;down 0;1");
		Assert.Equal(1, Count("rocket(Clone)"));
		Assert.Equal(90, Get<MessileLauncher>("Launcher").rocket_ammo);
		// After one shot, rocket ammo reads 90 and the rocket moves at 30 along z.
		Assert.Equal(new Vector3(0, 0, 30), Get<Rigidbody>("rocket(Clone)").velocity);
		Play("1");
		Assert.Equal("rukiGun1shot1", Get<Animation>("weapon").playing);
		Play("down 1;1");
		Assert.Equal(1, Count("plazm(Clone)"));
		Assert.Equal(90, Get<MessileLauncher>("Launcher").plazm_ammo);
		Get<MessileLauncher>("Launcher").rocket_ammo = 0;
		// With rocket ammo at 0, pressing fire makes no new rocket and the count stays at 0.
		Play("down 0;1");
		Assert.Equal(1, Count("rocket(Clone)"));
		Assert.Equal(0, Get<MessileLauncher>("Launcher").rocket_ammo);
	}

	[Fact]
	public void RocketSmokesSoundsAndKillsAZombieAtTheFirstHit()
	{
		Player.Load("NewScene");
		// The "6" frames let the rocket leave its sound and two smoke clouds before it hits
		// anything.
		Play("1;down 0;1;6");
		Assert.Equal(1, Count("sound(Clone)"));
		Assert.Equal(2, Count("smoke(Clone)"));
		var zombie = Spawn(1, "zombie1");
		Play("hit rocket(Clone) zombie1;1");
		Assert.Equal(-100, ((zombie_test)zombie.GetComponent("zombie_test")).hp);
		Assert.Equal(1, Count("explosion(Clone)"));
		Assert.Equal(0, Count("rocket(Clone)"));
		Assert.Equal(0, Count("zombie1"));
		var boss = Spawn(4, "boss");
		// A rocket does not kill the boss outright: its hp reads 900 after one hit.
		Play("down 0;1;hit rocket(Clone) boss;1");
		Assert.Equal(900, ((boss_ai)boss.GetComponent("boss_ai")).hp);
	}

	[Fact]
	public void PlasmaBoltTakes50AndTwoKillAZombie()
	{
		Player.Load("NewScene");
		var zombie = Spawn(2, "zombie2");
		Play("1;down 1;1;hit plazm(Clone) zombie2;1");
		Assert.Equal(50, ((zombie2_ai)zombie.GetComponent("zombie2_ai")).hp);
		Assert.Equal(0, Count("plazm(Clone)"));
		Assert.Equal(1, Count("explosion(Clone)"));
		// The second bolt needs one more frame after the hit before the dead zombie is gone.
		Play("down 1;1;hit plazm(Clone) zombie2;1;1");
		Assert.Equal(0, Count("zombie2"));
		var boss = Spawn(4, "boss");
		Play("down 1;1;hit plazm(Clone) boss;1");
		Assert.Equal(960, ((boss_ai)boss.GetComponent("boss_ai")).hp);
	}

	[Fact]
	public void EnemyTouchCostsThePlayer10Hp()
	{
		Player.Load("NewScene");
		Spawn(3, "zombie3");
		Play("1;hit Player zombie3;1");
		Assert.Equal(90, Get<game_gui>("Player").hp);
	}

	[Fact]
	public void PickupAdds30UpTo100AndIsTakenOnlyBelow100()
	{
		Player.Load("NewScene");
		var launcher = Get<MessileLauncher>("Launcher");
		// With ammo still full, touching the pickups takes nothing and both items stay.
		Play("1;hit Player rocket_item1;hit Player plazm_item1;1");
		Assert.Equal(1, Count("rocket_item1"));
		Assert.Equal(1, Count("plazm_item1"));
		launcher.rocket_ammo = 85;
		launcher.plazm_ammo = 50;
		// Here 85 + 30 is capped at 100 and 50 + 30 gives 80. Both items are removed, and each
		// leaves one sound.
		Play("hit Player rocket_item1;hit Player plazm_item1;1");
		Assert.Equal(100, launcher.rocket_ammo);
		Assert.Equal(80, launcher.plazm_ammo);
		Assert.Equal(0, Count("rocket_item1") + Count("plazm_item1"));
		Assert.Equal(2, Count("sound(Clone)"));
	}

	[Fact]
	public void ClosersCloseTheirWallAndStartTheirRoom()
	{
		Player.Load("NewScene");
		Play("1;hit Player wall3_closer;hit Player arena_closed;1");
		Assert.True(Get<room3_controller1>("room3_controller").enabled);
		Assert.True(Get<room4_controller1>("room4_controller").enabled);
		Assert.Equal(0, Get<wall>("wall5").open);
		Assert.Equal(0, Count("wall3_closer") + Count("arena_closed"));
	}

	[Fact]
	public void WallsRiseWhileOpenAndSinkOtherwise()
	{
		Player.Load("NewScene");
		// After 40 frames the open wall2 stands at y 3 and the closed wall3 stands at −2.34.
		Play("40");
		Assert.Equal(3f, GameObject.Find("wall2").transform.position.y, 3);
		Assert.Equal(-2.34f, GameObject.Find("wall3").transform.position.y, 3);
	}

	[Fact]
	public void Room2SpawnsAtItsPointsAndOpensWall3OnceCleared()
	{
		Player.Load("NewScene");
		Play("1;hit Player wall2_closer;1");
		Assert.Equal(0, Get<wall>("wall2").open);
		// After 250 frames the first zombie1 stands at x 200. Killing it leads to one replacement
		// 250 frames later, and killing that one clears the room.
		Play("250");
		Assert.Equal(200, GameObject.Find("zombie1").transform.position.x);
		Get<zombie_test>("zombie1").hp = 0;
		Play("250");
		Assert.Equal(1, Count("zombie1"));
		Get<zombie_test>("zombie1").hp = 0;
		Assert.Contains("ALL_KILLED", Play("2"));
		Assert.Equal(1, Get<wall>("wall3").open);
		Assert.Equal(0, Count("room2_controller"));
	}

	[Fact]
	public void Room3SpawnsEachKindOnItsTimerAndOpensWall4And5()
	{
		Player.Load("NewScene");
		// That makes 500 frames after the hit: zombie1 appears by then, zombie3 one frame later,
		// and zombie2 is not there yet.
		Play("1;hit Player wall3_closer;1;498");
		Assert.Equal(1, Count("zombie1"));
		Assert.Equal(0, Count("zombie2"));
		Play("1");
		Assert.Equal(300, GameObject.Find("zombie3").transform.position.x);
		Get<zombie_test>("zombie1").hp = Get<zombie2_ai>("zombie2").hp = Get<zombie3_ai>("zombie3").hp = 0;
		Assert.Contains("ALL_KILLED", Play("2"));
		Assert.Equal(1, Get<wall>("wall4").open);
		Assert.Equal(1, Get<wall>("wall5").open);
	}

	[Fact]
	public void Room4BringsTheBossKeepsAtMostLimAliveOfATypeAndOpensOnceTheBossIsDead()
	{
		Player.Load("NewScene");
		var room = Get<room4_controller1>("room4_controller");
		// lim 1 allows only one zombie1 alive at a time, and need_enemy1 2 allows two in all. So a
		// second zombie1 appears only after the first dies, and now_enemy1 reaches 2.
		room.lim = 1;
		room.need_enemy1 = 2;
		Play("1;hit Player arena_closed;1");
		Assert.Equal(1, Count("boss"));
		Play("1100");
		Assert.Equal(1, Count("zombie1"));
		Get<zombie_test>("zombie1").hp = 0;
		Play("2");
		Assert.Equal(1, Count("zombie1"));
		Assert.Equal(2, room.now_enemy1);
		Get<zombie_test>("zombie1").hp = Get<zombie2_ai>("zombie2").hp = Get<zombie3_ai>("zombie3").hp = 0;
		// With every zombie dead but the boss alive, the room stays shut. Only the boss's death
		// opens wall5.
		Assert.DoesNotContain("ALL_KILLED", Play("2"));
		Assert.Equal(0, Get<wall>("wall4").open);
		Get<boss_ai>("boss").hp = 0;
		Assert.Contains("ALL_KILLED", Play("2"));
		Assert.Equal(1, Get<wall>("wall5").open);
	}

	[Fact]
	public void WeaponAnimationsPlayTheirShotAtTheirSpeed()
	{
		Player.Load("NewScene");
		var weapon = GameObject.Find("weapon");
		var states = weapon.GetComponent(typeof(Animation)) as Animation;
		Play("1;down 0;2");
		// During the shot every weapon animation state runs at speed 3. Twenty frames later the
		// second shot is playing and the speed is back to 1.
		Assert.All(states.Cast<AnimationState>(), s => Assert.Equal(3f, s.speed));
		Play("20");
		Assert.Equal("rukiGun1shot2", states.playing);
		Assert.All(states.Cast<AnimationState>(), s => Assert.Equal(1f, s.speed));
		weapon.AddComponent<weapon2_anim>();
		Play("1;down 0;2");
		Assert.Equal("rukiGun2shot", states.playing);
		// weapon3_anim removes the object named temple and plays its shot at speed 2.
		new GameObject("temple");
		weapon.AddComponent<weapon3_anim>();
		Play("1;down 0;2");
		Assert.Equal("rukiGun3shot", states.playing);
		Assert.All(states.Cast<AnimationState>(), s => Assert.Equal(2f, s.speed));
		Assert.Equal(0, Count("temple"));
		Get<gg_anim>("Player").anim_speed(0.5);
		Assert.Equal(0.5f, Get<Animation>("Player").Cast<AnimationState>().Single().speed);
	}

	[Fact]
	public void EffectsRemoveThemselvesAfter100Frames()
	{
		Player.Load("NewScene");
		Play("1;down 0;1");
		Assert.Equal(1, Count("sound(Clone)"));
		// The sound stays through its 100th frame and is gone on the next.
		Play("99");
		Assert.Equal(1, Count("sound(Clone)"));
		Play("1");
		Assert.Equal(0, Count("sound(Clone)"));
	}
}
