// J1-J9: splash, menu buttons, back-key panels, pause/game-over menus, control picker,
// start-up settings, music and sound effects.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game's splash, menu, pause, control-picker, start-up and audio scripts through the
/// simulated Scene. Each test resets the Scene, then advances it with Scene.Frame or Scene.Run and
/// asserts on level loads, active flags, Time.timeScale, played clips, drawn GUI labels and logged
/// errors. Helpers put each component on a fresh object, fill its references with GameScene.Fill,
/// and read its public GameObject fields by name through reflection, so a renamed field fails only
/// when the test runs. Static counters and flags on the game classes live across tests, so tests
/// set them by hand before the frames that read them.
/// </summary>
public class J01_J09Tests
{
	/// <summary>
	/// GetField returns null for a missing or non-public field, so a wrong name throws on GetValue,
	/// and a field that is not a GameObject throws on the cast.
	/// </summary>
	static GameObject F(object c, string field) { return (GameObject)c.GetType().GetField(field).GetValue(c); }

	// A filled component on its own object, with the named panels starting hidden as in the scene.
	static Component Make(Type type, params string[] hidden)
	{
		Component c = GameScene.Fill(new GameObject(type.Name).AddComponent(type));
		// These fields must already hold objects after Fill, or SetActive throws here.
		foreach (string h in hidden) F(c, h).SetActive(false);
		return c;
	}
	static T Make<T>(params string[] hidden) where T : Component { return (T)Make(typeof(T), hidden); }

	/// <summary>
	/// One frame follows the key press so the scripts' Update sees it, and the assertions straight
	/// after Escape depend on that single frame.
	/// </summary>
	static void Escape() { Input.PressKey(KeyCode.Escape); Scene.Frame(); }

	[Fact]
	public void J1_Splash_loads_scene_10_after_Londing_seconds()
	{
		Scene.Reset();
		new GameObject("logo").AddComponent<GalbeRix_Logo>().Londing = 1.5f;
		Scene.Frame();
		// After the Start frame, 1.4 s stays short of Londing's 1.5 s and the next 0.2 s passes
		// it, so the load must come between 1.4 and 1.6 s.
		Scene.Run(1.4f);
		Assert.Empty(Scene.LevelLoads);
		Scene.Run(0.2f);
		Assert.Equal(new[] { 10 }, Scene.LevelLoads);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J2_Menu_buttons_load_their_scenes()
	{
		Scene.Reset();
		GameObject back = new GameObject("back"); back.AddComponent<BACK>();
		GameObject lobby = new GameObject("lobby"); lobby.AddComponent<EXITLOBBY>();
		GameObject restart = new GameObject("restart"); restart.AddComponent<Restart>();
		GameObject go = new GameObject("lobbygo"); go.AddComponent<Lobbygo>();
		GameObject exit = new GameObject("exit"); exit.AddComponent<exitgo>();
		A_EXIT a = Make<A_EXIT>();
		A_ITEMEXIT ai = Make<A_ITEMEXIT>("SCROLL");
		Scene.Frame();

		back.SendMessage("back");
		lobby.SendMessage("EXITLO");
		restart.SendMessage("restart");
		// Both pause counters and the time scale are dirtied first, so the asserts below prove
		// lobbygo clears them.
		NGUIControl.count = BlueNGUIControl.count = 1;
		Time.timeScale = 0;
		go.SendMessage("lobbygo");
		Assert.Equal(0, NGUIControl.count);
		Assert.Equal(0, BlueNGUIControl.count);
		Assert.Equal(1f, Time.timeScale);
		// With the boat at 0 hp exitGO loads, as the theory below shows it does not while the boat
		// floats.
		BoatMove.hp = 0;
		exit.SendMessage("exitGO");
		// Loads are expected in send order: back 0, EXITLO 1, restart 3, lobbygo 1, exitGO 1.
		Assert.Equal(new[] { 0, 1, 3, 1, 1 }, Scene.LevelLoads);

		// Continue closes the exit panel and restarts time; Lobby loads 1 unfrozen; gameout quits.
		Time.timeScale = 0; ANDROIDEXIT.count = 1;
		// Continue is checked against a frozen clock and a dirty count, so it must reset both.
		a.SendMessage("Continue");
		Assert.False(a.EXITButton.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, ANDROIDEXIT.count);
		Time.timeScale = 0; ANDROIDITEMEXIT.count = 1;
		ai.SendMessage("Continue");
		Assert.False(ai.EXITButton.activeSelf);
		Assert.True(ai.SCROLL.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, ANDROIDITEMEXIT.count);
		// Each Lobby message appends one load of scene 1, giving the two extra 1s asserted after
		// the loop.
		foreach (Component c in new Component[] { a, ai })
		{
			Time.timeScale = 0;
			c.SendMessage("Lobby");
			Assert.Equal(1f, Time.timeScale);
		}
		Assert.Equal(new[] { 0, 1, 3, 1, 1, 1, 1 }, Scene.LevelLoads);
		Assert.Empty(Scene.Errors);
		foreach (Type t in new[] { typeof(A_EXIT), typeof(A_ITEMEXIT) })
		{
			Scene.Reset();
			// Each type gets its own reset scene and fresh component, so quitRequested comes from
			// that component's gameout alone.
			Make(t).SendMessage("gameout");
			Assert.True(Application.quitRequested);
		}
	}

	// Mines sink the boat to 0 hp, a boss mine at 1 hp to -1: exitGO loads 1 after either.
	[Theory]
	[InlineData("Mine", 0)]
	[InlineData("BossMine", -1)]
	public void ExitGO_does_nothing_while_the_boat_floats_and_loads_1_once_it_is_sunk(string tag, int hp)
	{
		Scene.Reset();
		GameObject exit = new GameObject("exit"); exit.AddComponent<exitgo>();
		BoatMove boat = RedBoat.Afloat();
		// One hit at 1 hp is enough to sink the boat, so exitGO is tried once while afloat and
		// once after.
		BoatMove.hp = 1;
		exit.SendMessage("exitGO");
		Assert.Empty(Scene.LevelLoads);
		RedBoat.Hit(boat, tag, 1);
		Assert.Equal(hp, (int)BoatMove.hp);
		exit.SendMessage("exitGO");
		Assert.Equal(new[] { 1 }, Scene.LevelLoads);
	}

	[Fact]
	public void J3_Back_key_opens_and_closes_the_exit_panels_on_Android_only()
	{
		Scene.Reset();
		ANDROIDEXIT a = Make<ANDROIDEXIT>("exitbutton");
		ANDROIDITEMEXIT ai = Make<ANDROIDITEMEXIT>("exitbutton");
		Scene.Frame();

		// On any platform but Android the back key must change nothing and play no sound.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Escape();
		Assert.False(a.exitbutton.activeSelf);
		Assert.False(ai.exitbutton.activeSelf);
		Assert.True(ai.SCROLL.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Scene.Played);

		Application.platform = RuntimePlatform.Android;
		Escape();
		Assert.True(a.exitbutton.activeSelf);
		Assert.True(ai.exitbutton.activeSelf);
		Assert.False(ai.SCROLL.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// Each panel plays its own BackButton clip, and the expected order matches the order the
		// components were created in.
		Assert.Equal(new[] { a.BackButton, ai.BackButton }, Scene.Played);

		// A second back press closes both panels and returns both counts to 0, so the counts track
		// whether a panel is open.
		Escape();
		Assert.False(a.exitbutton.activeSelf);
		Assert.False(ai.exitbutton.activeSelf);
		Assert.True(ai.SCROLL.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, ANDROIDEXIT.count);
		Assert.Equal(0, ANDROIDITEMEXIT.count);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Exit_panel_ignores_back_key_when_Back_is_off_and_reopens_after_Continue()
	{
		Scene.Reset();
		ANDROIDEXIT a = Make<ANDROIDEXIT>("exitbutton");
		A_EXIT menu = Make<A_EXIT>();
		// The menu and the back-key script share one panel, so Continue on the menu closes what
		// the back key opened.
		menu.EXITButton = a.exitbutton;
		Scene.Frame();
		// With Back off the key is ignored.
		ANDROIDEXIT.Back = false;
		Escape();
		Assert.False(a.exitbutton.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// Open, Continue, then back again must reopen the panel rather than close it, which holds
		// only if Continue reset ANDROIDEXIT.count.
		ANDROIDEXIT.Back = true;
		Escape();
		menu.SendMessage("Continue");
		Assert.False(a.exitbutton.activeSelf);
		Escape();
		Assert.True(a.exitbutton.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	// ---- J4/J5: NGUIControl and BlueNGUIControl share their fields and behaviour ----
	static readonly string[] Menu = { "pause", "Resume", "Lobbygo", "BackGround", "AUDIOL" };
	/// <summary>
	/// Menu lists the panels expected shown only while paused, and Controls the in-game buttons
	/// expected shown only while playing.
	/// </summary>
	static readonly string[] Controls = { "Button", "MoveButton", "SpecialButton" };

	static Component PauseControl(Type type)
	{
		// These picker statics outlive a test, so they are zeroed before each pause control is
		// built.
		MOVEMOVE.number = HELLMove.number = 0;
		return Make(type, "pause", "Resume", "Lobbygo", "BackGround", "AUDIOL", "GAMEOVER", "joystick");
	}

	/// <summary>
	/// Reads the static count field, hence the null target.
	/// </summary>
	static int Count(Component c) { return (int)c.GetType().GetField("count").GetValue(null); }

	/// <summary>
	/// Paused means time scale 0, every Menu panel shown, every Controls button hidden and count 1.
	/// The joystick stays hidden in both states.
	/// </summary>
	static void AssertPaused(Component c, bool paused)
	{
		Assert.Equal(paused ? 0f : 1f, Time.timeScale);
		foreach (string m in Menu) Assert.Equal(paused, F(c, m).activeSelf);
		foreach (string b in Controls) Assert.Equal(!paused, F(c, b).activeSelf);
		Assert.False(F(c, "joystick").activeSelf);
		Assert.Equal(paused ? 1 : 0, Count(c));
	}

	/// <summary>
	/// ownHp and otherHp set the hp of this control's boat and of the other colour's boat.
	/// </summary>
	static void PauseAndGameOver(Type type, Action<int> ownHp, Action<int> otherHp)
	{
		Scene.Reset();
		// The other boat starts at 0 hp, so the game over seen later can follow only from this
		// control's own hp reaching 0.
		ownHp(5); otherHp(0);
		Component c = PauseControl(type);
		Resume r = new GameObject("resume").AddComponent<Resume>();
		// Resume is wired to the same objects as the control, so its resume message must restore
		// exactly what the pause hid.
		r.RESUME = F(c, "Resume"); r.LOBBOY = F(c, "Lobbygo"); r.Background = F(c, "BackGround");
		r.Button = F(c, "Button"); r.SpecialButton = F(c, "SpecialButton"); r.MoveButton = F(c, "MoveButton");
		r.Joystick = F(c, "joystick"); r.pause = F(c, "pause"); r.AUDIOL = F(c, "AUDIOL");
		Scene.Frame();
		// 2.2 s after Start is past the early window in which the theory below shows the back key
		// ignored at 2.03 s.
		Scene.Run(2.2f);

		Escape();
		AssertPaused(c, true);
		// Pausing plays one clip.
		Assert.Single(Scene.Played);
		Escape();
		AssertPaused(c, false);
		// The stop message pauses just as the back key does, and Resume's resume message undoes
		// it.
		c.SendMessage("stop");
		AssertPaused(c, true);
		r.SendMessage("resume");
		AssertPaused(c, false);

		// Once own hp is 0, the next frame shows GAMEOVER and the background and hides every
		// control.
		ownHp(0);
		Scene.Frame();
		Assert.True(F(c, "GAMEOVER").activeSelf);
		Assert.True(F(c, "BackGround").activeSelf);
		foreach (string b in new[] { "NGUICONTROL", "Button", "MoveButton", "SpecialButton", "joystick" })
			Assert.False(F(c, b).activeSelf);
		// Nothing loads by 2.9 s and scene 4 loads by 3.1 s, so the game-over delay falls between
		// them.
		Scene.Run(2.9f);
		Assert.Empty(Scene.LevelLoads);
		Scene.Run(0.2f);
		Assert.Equal(4, Scene.LevelLoads[0]);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J4_Red_pause_menu_and_game_over()
	{
		PauseAndGameOver(typeof(NGUIControl), hp => BoatMove.hp = hp, hp => BlueBoatMove.B_hp = hp);
	}

	[Fact]
	public void J5_Blue_pause_menu_and_game_over()
	{
		PauseAndGameOver(typeof(BlueNGUIControl), hp => BlueBoatMove.B_hp = hp, hp => BoatMove.hp = hp);
	}

	[Theory]
	[InlineData(typeof(NGUIControl))]
	[InlineData(typeof(BlueNGUIControl))]
	public void Pause_back_key_ignored_early_off_Android_and_after_game_over(Type type)
	{
		Scene.Reset();
		BoatMove.hp = 5; BlueBoatMove.B_hp = 5;
		Component c = PauseControl(type);
		Scene.Frame();
		Scene.Run(2.0f);
		Escape();                                  // 2.03 s after Start
		AssertPaused(c, false);
		// After 2.13 s the window is over, so a press ignored now is ignored for the platform
		// alone.
		Scene.Run(0.1f);
		Application.platform = RuntimePlatform.WindowsPlayer;
		Escape();
		AssertPaused(c, false);
		Application.platform = RuntimePlatform.Android;
		// With both boats sunk, even an Android back press must not pause or play a sound.
		BoatMove.hp = 0; BlueBoatMove.B_hp = 0;
		Scene.Frame();
		Escape();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(F(c, "pause").activeSelf);
		Assert.Empty(Scene.Played);
	}

	// ---- J6: GUIControl ----
	static GUITexture PauseTexture()
	{
		// The pause and gameOver flags are static, so each test clears them before building the
		// button.
		GUIControl.pause = GUIControl.gameOver = false;
		BoatMove.hp = 5;
		GameObject g = new GameObject("pauseButton");
		// The button sits at 0.9, 0.9 with a 40-pixel inset centred on that point.
		g.transform.position = new Vector3(0.9f, 0.9f, 0);
		GUITexture t = g.AddComponent<GUITexture>();
		t.pixelInset = new Rect(-20, -20, 40, 40);
		g.AddComponent<GUIControl>();
		Scene.Frame();
		return t;
	}

	[Fact]
	public void J6_OnGUI_pause_and_game_over_menu()
	{
		Scene.Reset();
		PauseTexture();
		// On an 800 by 480 screen, (720, 432) is 0.9 of each side, the centre of the pause
		// texture.
		Input.mousePosition = new Vector3(720, 432, 0);
		// Pausing needs a release of Fire1 over the texture.
		Input.ReleaseButton("Fire1");
		Scene.Frame();
		Assert.True(GUIControl.pause);
		Assert.Equal(0f, Time.timeScale);
		// Scene.Gui lists the labels drawn that frame, in order.
		Assert.Equal(new List<string> { "PAUSE", "RESUME", "EXIT" }, Scene.Gui);
		Scene.Click("RESUME");
		Scene.Frame();
		Assert.False(GUIControl.pause);
		Assert.Equal(1f, Time.timeScale);

		// Going to the background pauses the game as the button does.
		Scene.Broadcast("OnApplicationPause", true);
		Scene.Frame();
		Assert.Equal(0f, Time.timeScale);
		// EXIT unpauses, restores the time scale and loads scene 0.
		Scene.Click("EXIT");
		Scene.Frame();
		Assert.False(GUIControl.pause);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { 0 }, Scene.LevelLoads);
		// Returning from the background must not pause again.
		Scene.Broadcast("OnApplicationPause", false);
		Assert.False(GUIControl.pause);

		// Five mines sink the red boat; GUIControl then shows the game-over menu with the score.
		BoatMove boat = RedBoat.Afloat();
		Assert.False(GUIControl.gameOver);
		SCORECON.score = 1234;
		// Five mine hits sink the red boat, and the game-over text shows the score as set.
		RedBoat.Hit(boat, "Mine", 5);
		Scene.Frame();
		Assert.True(GUIControl.gameOver);
		Assert.Equal(new List<string> { "-GAME OVER-\n\n Your score is 1234", "RESTART", "EXIT" }, Scene.Gui);
		Scene.Click("RESTART");
		Scene.Frame();
		Assert.False(GUIControl.gameOver);
		Assert.Equal(new[] { 0, 1 }, Scene.LevelLoads);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void GUIControl_pause_needs_release_over_texture_and_game_over_EXIT_loads_0()
	{
		Scene.Reset();
		PauseTexture();
		// A release away from the texture followed by a move over it without a release must not
		// pause, and no menu is drawn.
		Input.mousePosition = new Vector3(100, 100, 0);
		Input.ReleaseButton("Fire1");
		Scene.Frame();
		Input.mousePosition = new Vector3(720, 432, 0);
		Scene.Frame();
		Assert.False(GUIControl.pause);
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Scene.Gui);

		// gameOver is set directly so the game-over EXIT button can be clicked without sinking a
		// boat.
		GUIControl.gameOver = true;
		Scene.Click("EXIT");
		Scene.Frame();
		Assert.False(GUIControl.gameOver);
		Assert.Equal(new[] { 0 }, Scene.LevelLoads);
	}

	// ---- J7: MOVEMOVE and HELLMove ----
	static readonly string[] Picker = { "buttonleft", "buttonright", "BackGround", "moveselectl", "movebutton", "joystickUI" };

	/// <summary>
	/// Builds a picker with its panels hidden and the game controls off, checks that it appears and
	/// freezes time, then sends the choice and checks the result.
	/// </summary>
	static Component Picked(Type type, string choice)
	{
		Scene.Reset();
		Component c = Make(type, Picker);
		foreach (string f in new[] { "MoveButton", "JOYSTICK", "FIREBUTTON", "NGUICON", "SpecialBT" }) F(c, f).SetActive(false);
		Scene.Frame();
		// Nothing shows at 1.9 s and everything shows by 2.1 s, so the picker appears at about 2 s
		// after Start.
		Scene.Run(1.9f);
		Assert.False(F(c, "buttonleft").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Scene.Run(0.2f);
		foreach (string p in Picker) Assert.True(F(c, p).activeSelf);
		Assert.Equal(0f, Time.timeScale);

		c.SendMessage(choice);
		foreach (string p in Picker) Assert.False(F(c, p).activeSelf);
		foreach (string f in new[] { "FIREBUTTON", "NGUICON", "SpecialBT" }) Assert.True(F(c, f).activeSelf);
		Assert.Equal(choice == "button", F(c, "MoveButton").activeSelf);
		Assert.Equal(choice == "joystick", F(c, "JOYSTICK").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// A button pick sets both statics to 0 and a joystick pick sets them to 1.
		int n = choice == "button" ? 0 : 1;
		Assert.Equal(n, MOVEMOVE.number);
		Assert.Equal(n, HELLMove.number);
		Assert.Empty(Scene.Errors);
		return c;
	}

	[Fact]
	public void J7_Control_picker_shows_after_2s_and_picks()
	{
		// Both statics start at 1, so the button pick must change them and the joystick pick must
		// set them back.
		MOVEMOVE.number = HELLMove.number = 1;
		Picked(typeof(MOVEMOVE), "button");
		Component hell = Picked(typeof(HELLMove), "joystick");
		// Picking also hides HELLMove's Hellmode object.
		Assert.False(F(hell, "Hellmode").activeSelf);
	}

	[Fact]
	public void J8_Start_up_settings()
	{
		Scene.Reset();
		// A 1280 by 720 windowed screen is set first, so 800 by 480 full screen can only come from
		// the Resolution script.
		Screen.SetResolution(1280, 720, false);
		GameObject g = new GameObject("settings");
		g.AddComponent<Frame>();
		g.AddComponent<Resolution>();
		g.AddComponent<AudioLi>();
		g.AddComponent<gavi>();
		Scene.Frame();
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(800, Screen.width);
		Assert.Equal(480, Screen.height);
		Assert.True(Screen.fullScreen);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J9_Music_and_sound_effects()
	{
		// Upper bounds of the six music buckets: a roll below 15 picks BGM01, 15 to 31 picks
		// BGM02, and so on up to 83 to 99 for BGM06. A roll of 15, for example, gives index 1.
		int[] upper = { 15, 32, 49, 66, 83, 100 };
		// Rolls until every value 0..99 has come out, so each bucket edge is met.
		HashSet<int> rolls = new HashSet<int>();
		// The loop stops once all 100 values have been seen or after 5000 seeds.
		for (int seed = 0; rolls.Count < 100 && seed < 5000; seed++)
		{
			Scene.Reset();
			// The seed is set again after drawing the roll, so BGM's first Range call returns that
			// same number.
			UnityEngine.Random.seed = seed;
			int roll = UnityEngine.Random.Range(0, 100);
			UnityEngine.Random.seed = seed;
			GameObject g = new GameObject("BGM");
			// The object stays inactive until Fill has set the clips, and no frame runs before the
			// asserts, so the clip must be chosen and played when it becomes active.
			g.SetActive(false);
			AudioSource source = g.AddComponent<AudioSource>();
			BGM bgm = GameScene.Fill(g.AddComponent<BGM>());
			g.SetActive(true);
			// FindIndex gives the first bound above the roll, which is the picked clip's index.
			int pick = Array.FindIndex(upper, u => roll < u);
			rolls.Add(roll);
			AudioClip[] clips = { bgm.BGM01, bgm.BGM02, bgm.BGM03, bgm.BGM04, bgm.BGM05, bgm.BGM06 };
			Assert.NotNull(source.clip);
			Assert.Same(clips[pick], source.clip);
			Assert.True(source.loop);
			Assert.True(source.isPlaying);
		}
		Assert.Equal(100, rolls.Count);

		Scene.Reset();
		// The clips are set on a prefab, so the instance made by Instantiate carries them.
		GameObject fx = Scene.Prefab("fx");
		AudioClip dee = fx.AddComponent<DEEpwater_in_amb>().DEE = new AudioClip();
		AudioClip blast = fx.AddComponent<Blasting_Audio>().Blasting = new AudioClip();
		AudioClip big = fx.AddComponent<Big_Blasting_Audio>().Big_Blasting = new AudioClip();
		AudioClip over = fx.AddComponent<GAMEover>().GAMEOVER = new AudioClip();
		Assert.Empty(Scene.Played);
		// Three clips play as soon as the instance is made. GAMEover's clip plays within the
		// following 0.5 s.
		UnityEngine.Object.Instantiate(fx, new Vector3(2, -1, 0), Quaternion.identity);
		Assert.Equal(new[] { dee, blast, big }, Scene.Played);
		Scene.Run(0.5f);
		Assert.Equal(new[] { dee, blast, big, over }, Scene.Played);
		Assert.Empty(Scene.Errors);
	}
}
