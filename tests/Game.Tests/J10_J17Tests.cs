// J10-J17: scenery, background mute, Play Games sign-in, achievements, leaderboards, ads, saved scores.
using System;
using Random = UnityEngine.Random;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the scenery scripts, background muting, Google Play Games sign-in, achievements and
/// leaderboards, the ad scripts and the saved-score labels against the simulated Scene and
/// PlayGamesPlatform.Instance, whose ReportCounts, Progress, Scores and UI-shown counters record
/// what the game sent. Several tests read a counter before acting and compare afterwards, so they
/// pass whatever earlier tests have already reported to that shared instance. Components that show
/// a sound toggle are built with their AON object shown and AOFF hidden, so a swap of the two marks
/// a mute. Saved scores go through ObscuredPrefs, and a raw PlayerPrefs write under the same key is
/// expected to show Cheater!.
/// </summary>
public class J10_J17Tests
{
	/// <summary>
	/// Shorthand for the one shared platform instance that every test here reads and signs in or
	/// out.
	/// </summary>
	static PlayGamesPlatform Play { get { return PlayGamesPlatform.Instance; } }

	/// <summary>
	/// An id that has never been reported counts as 0.
	/// </summary>
	static int Reports(string id)
	{
		int n;
		return Play.ReportCounts.TryGetValue(id, out n) ? n : 0;
	}

	// A component with its references filled and its AON shown, AOFF hidden (sound on).
	static T Toggles<T>(string name) where T : MonoBehaviour, new()
	{
		T c = GameScene.Fill(new GameObject(name).AddComponent<T>());
		((GameObject)typeof(T).GetField("AOFF").GetValue(c)).SetActive(false);
		return c;
	}

	/// <summary>
	/// Sound is on while AON is shown and off while AOFF is shown.
	/// </summary>
	static bool AON(object c) { return ((GameObject)c.GetType().GetField("AON").GetValue(c)).activeSelf; }
	static bool AOFF(object c) { return ((GameObject)c.GetType().GetField("AOFF").GetValue(c)).activeSelf; }

	/// <summary>
	/// Activates the platform, then either authenticates with no callback or signs out, so a test
	/// starts in a known sign-in state.
	/// </summary>
	static void SignedIn(bool on)
	{
		PlayGamesPlatform.Activate();
		if (on) Social.localUser.Authenticate(null); else Play.SignOut();
	}

	[Fact]
	public void J10_Scenery_scrolls_weather_thunder_fade_bob_and_fish()
	{
		Scene.Reset();
		// The seed is set again after the roll is drawn, so WEATHER's first Range call draws the
		// same roll.
		Random.seed = 7;
		int roll = Random.Range(0, 100);
		Random.seed = 7;
		WEATHER weather = GameScene.Fill(new GameObject("WEATHER").AddComponent<WEATHER>());
		weather.RAIN.SetActive(false); weather.SNOW.SetActive(false);
		GameObject sea = new GameObject("Sea");
		sea.AddComponent<Renderer>();
		sea.AddComponent<SeaMove>();
		GameObject thunder = new GameObject("Thunder");
		thunder.AddComponent<Thunder>();
		// At 0.5 per second the fade's alpha reads 0.5 after 1 s and 0 after 2 s.
		new GameObject("Fade").AddComponent<Fade>().fadeSpeed = 0.5f;
		BlueShipMove blue = GameScene.Fill(new GameObject("BlueShipMove").AddComponent<BlueShipMove>());
		BLUE_SHIPY shipy = new GameObject("BLUE_SHIPY").AddComponent<BLUE_SHIPY>();
		GameObject holder = new GameObject("fish");
		GameObject fishPrefab = Scene.Prefab("Fish");
		fish f = fishPrefab.AddComponent<fish>();
		// Fixed speed and respawn time make the fish's path and timing repeatable.
		f.speedMin = f.speedMax = 10;
		GameObject spawner = new GameObject("fishSpawner");
		spawner.transform.position = new Vector3(-5, 0, 0);
		fish_Left left = spawner.AddComponent<fish_Left>();
		left.Marine01 = left.Marine02 = fishPrefab.transform;
		left.respawnTimeMin = left.respawnTimeMax = 1;

		Scene.Run(1);
		// Rolls 0 to 25 give snow, 26 to 51 rain, and 52 or more neither.
		Assert.Equal(roll <= 25, weather.SNOW.activeSelf);
		Assert.Equal(roll >= 26 && roll <= 51, weather.RAIN.activeSelf);
		// After 1 s the sea texture has scrolled 0.4 along x.
		Assert.Equal(0.4f, sea.GetComponent<Renderer>().material.mainTextureOffset.x, 2);
		Assert.Equal(0.5f, GUI.color.a, 2);
		Assert.Contains(blue.SHIP, Scene.Played);
		// The blue ship's bob after 1 s is expected to be small and upward, under 0.011.
		float dy = blue.transform.position.y;
		Assert.True(dy > 0 && dy < 0.011f, "bob " + dy);
		Assert.Equal(0f, shipy.transform.position.z);

		// Two frames are enough for the first fish to spawn from the spawner at x -5.
		Scene.Frames(2);
		GameObject fishy = Scene.Named("Fish(Clone)")[0];
		// Spawned fish are parented under the object named fish.
		Assert.Equal(holder.transform, fishy.transform.parent);
		Vector3 p = fishy.transform.position;
		Assert.True(p.x > -10 && p.x < -9.5f && p.y <= 0.01f && p.y >= -4.51f && p.z == 6, "fish at " + p);
		// The fish's x scale is -1.
		Assert.Equal(-1f, fishy.transform.localScale.x);
		// BLUE_SHIPY moves only once ShipStart is set, reaching about z 13 a second later.
		BLUE_SHIPY.ShipStart = true;
		Scene.Run(1);
		Assert.Equal(13f, shipy.transform.position.z, 1);
		Assert.Equal(0f, GUI.color.a);
		float lastX = p.x;
		// Steps at most 300 frames, keeping the fish's last x, until the fish is destroyed, which
		// must happen between x 12.8 and 13.
		for (int i = 0; i < 300 && fishy != null; i++) { lastX = fishy.transform.position.x; Scene.Frame(); }
		Assert.True(fishy == null, "fish removed");
		Assert.InRange(lastX, 12.8f, 13f);

		// Runs to 7.8 s of game time, by which the thunder object is active, and it is off again
		// 0.3 s later.
		Scene.Run(7.8f - Time.time);
		Assert.True(thunder.activeSelf);
		Scene.Run(0.3f);
		Assert.False(thunder.activeSelf);
		Assert.Empty(Scene.Errors);
	}

	[Theory]
	[InlineData(25, "SNOW")]
	[InlineData(26, "RAIN")]
	[InlineData(51, "RAIN")]
	[InlineData(52, null)]
	public void Weather_roll_bands_snow_rain_and_clear(int roll, string shown)
	{
		Scene.Reset();
		int seed = 0;
		// Tries seeds upward until one's first Range(0, 100) equals the wanted roll, stopping only
		// when it finds one. The cases 25, 26, 51 and 52 sit on the band edges.
		while (true) { Random.seed = seed; if (Random.Range(0, 100) == roll) break; seed++; }
		Random.seed = seed;
		WEATHER w = GameScene.Fill(new GameObject("WEATHER").AddComponent<WEATHER>());
		w.RAIN.SetActive(false); w.SNOW.SetActive(false);
		Scene.Frame();
		Assert.Equal(shown == "SNOW", w.SNOW.activeSelf);
		Assert.Equal(shown == "RAIN", w.RAIN.activeSelf);
	}

	[Fact]
	public void J11_App_sent_to_background_mutes_and_swaps_sound_toggle()
	{
		Scene.Reset();
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		AndroideHome home = Toggles<AndroideHome>("AndroideHome");
		Scene.Frame();
		Assert.False(AudioListener.pause);

		// Going to the background sets audiocount to 0, pauses the listener and swaps the toggle
		// to AOFF.
		Scene.Broadcast("OnApplicationPause", true);
		Scene.Frame();
		Assert.Equal(0, GameAudioListener.audiocount);
		Assert.True(AudioListener.pause);
		Assert.False(AON(home));
		Assert.True(AOFF(home));
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Resume_changes_nothing_and_next_scene_listener_starts_with_sound_on()
	{
		Scene.Reset();
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		AndroideHome home = Toggles<AndroideHome>("AndroideHome");
		Scene.Frame();
		// A resume alone changes nothing: audiocount stays 1 and sound stays on.
		Scene.Broadcast("OnApplicationPause", false);
		Scene.Frame();
		Assert.Equal(1, GameAudioListener.audiocount);
		Assert.False(AudioListener.pause);
		Assert.True(AON(home));

		// A pause then a resume leaves the sound muted, since the resume does not undo it.
		Scene.Broadcast("OnApplicationPause", true);
		Scene.Broadcast("OnApplicationPause", false);
		Scene.Frame();
		Assert.True(AudioListener.pause);
		Assert.True(AOFF(home));

		// After Clear, a new listener starts with sound on even though the last scene ended muted.
		Scene.Clear();
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		Scene.Frame();
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void J12_Play_Games_sign_in_logged_LOGIN_mutes_OUT_signs_out()
	{
		Scene.Reset();
		Play.SignOut();
		// Console output is captured while StartLogIn runs, and the finally block puts the old
		// writer back even if the frame throws.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			new GameObject("StartLogIn").AddComponent<StartLogIn>();
			Scene.Frame();
		}
		finally { Console.SetOut(console); }
		// StartLogIn makes the platform the active Social platform and signs in.
		Assert.Same(Play, Social.Active);
		Assert.True(Play.localUser.authenticated);
		Assert.Contains("You've successfully logged in", log.ToString());

		// Signed out again, so LOGIN has something to do. A successful LOGIN also mutes the sound
		// and swaps the toggle.
		Play.SignOut();
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		GoogleGame game = Toggles<GoogleGame>("GoogleGame");
		Scene.Frame();
		game.SendMessage("LOGIN");
		Scene.Frame();
		Assert.True(Play.localUser.authenticated);
		Assert.Equal(0, GameAudioListener.audiocount);
		Assert.True(AudioListener.pause);
		Assert.False(AON(game));
		Assert.True(AOFF(game));

		// OUT signs the user out.
		game.SendMessage("OUT");
		Assert.False(Play.localUser.authenticated);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J13_ACHI_shows_and_reports_five_score_thresholds_report_once()
	{
		Scene.Reset();
		GoogleGame game = Toggles<GoogleGame>("GoogleGame");
		Scene.Frame();
		game.SendMessage("LOGIN");
		// ACHI opens the achievements UI once and reports each of the five ids once, with only
		// ACHIEVEMENT_ID_1 at 100 and the rest at 0.
		int shown = Play.AchievementsUIShown;
		int[] before = new int[6];
		for (int i = 1; i <= 5; i++) before[i] = Reports("ACHIEVEMENT_ID_" + i);
		game.SendMessage("ACHI");
		Assert.Equal(shown + 1, Play.AchievementsUIShown);
		for (int i = 1; i <= 5; i++)
		{
			Assert.Equal(before[i] + 1, Reports("ACHIEVEMENT_ID_" + i));
			Assert.Equal(i == 1 ? 100.0 : 0.0, Play.Progress["ACHIEVEMENT_ID_" + i]);
		}

		// A camera and a red ship let score-driven achievements run. The ACHIEVEMENT_ID_0n keys
		// checked below are separate from the ACHIEVEMENT_ID_n keys above.
		GameScene.Camera();
		SCORECON.score = 0;
		GameScene.Ship();
		int a1 = Reports("ACHIEVEMENT_ID_01"), a2 = Reports("ACHIEVEMENT_ID_02"), a3 = Reports("ACHIEVEMENT_ID_03");
		Scene.Frame();
		Assert.Equal(a1, Reports("ACHIEVEMENT_ID_01"));
		// Three frames at 1200 add one report to ACHIEVEMENT_ID_01 and none to 02, so a passed
		// threshold is reported once and not every frame.
		SCORECON.score = 1200;
		Scene.Frames(3);
		Assert.Equal(a1 + 1, Reports("ACHIEVEMENT_ID_01"));
		Assert.Equal(a2, Reports("ACHIEVEMENT_ID_02"));
		// At 6000, ACHIEVEMENT_ID_02 is reported once at 100 and 01 is not reported again.
		SCORECON.score = 6000;
		Scene.Frames(3);
		Assert.Equal(a1 + 1, Reports("ACHIEVEMENT_ID_01"));
		Assert.Equal(a2 + 1, Reports("ACHIEVEMENT_ID_02"));
		Assert.Equal(a3, Reports("ACHIEVEMENT_ID_03"));
		Assert.Equal(100.0, Play.Progress["ACHIEVEMENT_ID_02"]);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Blue_boat_score_jump_reports_each_passed_threshold_once()
	{
		Scene.Reset();
		SignedIn(true);
		GameScene.Camera();
		SCORECON.score = 0;
		// The blue boat has its own score achievement ids, ACHIEVEMENT_ID_SCORE_ followed by the
		// threshold.
		GameScene.Fill(GameScene.Body(new GameObject("BlueShip"), 2.5f, 1, "Player", true).AddComponent<BlueBoatMove>());
		Scene.Frame();
		string[] ids = { "1000", "5000", "10000", "50000", "100000" };
		int[] before = Array.ConvertAll(ids, id => Reports("ACHIEVEMENT_ID_SCORE_" + id));
		// A jump from 0 to 60000 passes 1000, 5000, 10000 and 50000 but not 100000. Ten frames
		// must still give each passed id exactly one report.
		SCORECON.score = 60000;
		Scene.Frames(10);
		for (int i = 0; i < ids.Length; i++)
			Assert.Equal(before[i] + (i < 4 ? 1 : 0), Reports("ACHIEVEMENT_ID_SCORE_" + ids[i]));
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Reports_refused_while_signed_out_leave_sound_and_toggles_alone()
	{
		Scene.Reset();
		// While signed out, ACHI and RANK send no reports, but RANK still opens the board once,
		// and sound and toggles stay on.
		SignedIn(false);
		// Saved scores give RANK a value it could report.
		ObscuredPrefs.SetInt("SCORE", 555);
		ObscuredPrefs.SetInt("BESTSCORE", 666);
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		GoogleGame game = Toggles<GoogleGame>("GoogleGame");
		GoogleGameRank rank = Toggles<GoogleGameRank>("GoogleGameRank");
		RANKING ranking = new GameObject("RANKING").AddComponent<RANKING>();
		int achi = Reports("ACHIEVEMENT_ID_1"), board = Reports("LEADERBOARD_ID"), boards = Play.LeaderboardUIShown;
		Scene.Frame();
		game.SendMessage("ACHI");
		ranking.SendMessage("RANK");
		Scene.Frame();
		Assert.Equal(achi, Reports("ACHIEVEMENT_ID_1"));
		Assert.Equal(board, Reports("LEADERBOARD_ID"));
		Assert.Equal(boards + 1, Play.LeaderboardUIShown);
		Assert.Equal(1, GameAudioListener.audiocount);
		Assert.False(AudioListener.pause);
		Assert.True(AON(game) && AON(rank));
		Assert.False(AOFF(game) || AOFF(rank));
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J14_Saved_scores_reported_to_LEADERBOARD_ID_and_board_shown()
	{
		Scene.Reset();
		SignedIn(true);
		// The best score is the higher value, so the board can be checked to keep 4321 when 1234
		// is also sent.
		ObscuredPrefs.SetInt("BESTSCORE", 4321);
		ObscuredPrefs.SetInt("SCORE", 1234);
		int shown = Play.LeaderboardUIShown, board = Reports("LEADERBOARD_ID");
		// GoogleGameOver reports the best score to LEADERBOARD_ID and opens the board on its first
		// frame.
		new GameObject("GoogleGameOver").AddComponent<GoogleGameOver>();
		Scene.Frame();
		Assert.Equal(4321, Play.Scores["LEADERBOARD_ID"]);
		Assert.Equal(shown + 1, Play.LeaderboardUIShown);

		// GoogleGameRank adds one more report, two in all, and mutes the sound on its first frame.
		GoogleGameRank rank = Toggles<GoogleGameRank>("GoogleGameRank");
		Scene.Frame();
		Assert.Equal(4321, Play.Scores["LEADERBOARD_ID"]); // the board keeps the best
		Assert.Equal(2, Reports("LEADERBOARD_ID") - board);
		Assert.False(AON(rank));
		Assert.True(AOFF(rank));
		// Ranking opens the board again, on LEADERBOARD_ID.
		rank.SendMessage("Ranking");
		Assert.Equal(shown + 2, Play.LeaderboardUIShown);
		Assert.Equal("LEADERBOARD_ID", Play.LastLeaderboardShown);

		// RANK on RANKING reports again and opens the board a third time.
		RANKING ranking = new GameObject("RANKING").AddComponent<RANKING>();
		Scene.Frame();
		ranking.SendMessage("RANK");
		Assert.Equal(4321, Play.Scores["LEADERBOARD_ID"]);
		Assert.Equal(shown + 3, Play.LeaderboardUIShown);

		// GoogleGame's RANK only opens the board.
		GoogleGame game = Toggles<GoogleGame>("GoogleGame");
		Scene.Frame();
		game.SendMessage("RANK");
		Assert.Equal(shown + 4, Play.LeaderboardUIShown);
		Assert.Equal("LEADERBOARD_ID", Play.LastLeaderboardShown);

		// A board set in the inspector is the one reported to and shown.
		GoogleGameOver over = new GameObject("GoogleGameOver").AddComponent<GoogleGameOver>();
		// Each component then reports to and shows its own board instead of LEADERBOARD_ID.
		over.leaderboard = "BOARD_2"; ranking.leaderboard = "BOARD_3"; game.leaderboard = "BOARD_4";
		Scene.Frame();
		Assert.Equal(4321, Play.Scores["BOARD_2"]);
		ranking.SendMessage("RANK");
		Assert.Equal(4321, Play.Scores["BOARD_3"]);
		Assert.Equal("BOARD_3", Play.LastLeaderboardShown);
		game.SendMessage("RANK");
		Assert.Equal("BOARD_4", Play.LastLeaderboardShown);
		Assert.DoesNotContain("Cheater!", Scene.Gui);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J15_Interstitial_created_loaded_then_shown_muting_sound()
	{
		Scene.Reset();
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		new GameObject("AdStart").AddComponent<AdStart>();
		Scene.Frame();
		// AdStart keeps its interstitial in a static field, built with an ad unit id and loaded
		// but not yet shown.
		InterstitialAd ad = AdStart.interstitial;
		Assert.NotNull(ad.AdUnitId);
		Assert.True(ad.IsLoaded());
		Assert.Equal(0, ad.ShowCount);

		// ADFull shows the loaded ad within two frames and mutes the sound, swapping its toggle.
		ADFull full = Toggles<ADFull>("ADFull");
		Scene.Frames(2);
		Assert.Equal(1, ad.ShowCount);
		Assert.Equal(0, GameAudioListener.audiocount);
		Assert.True(AudioListener.pause);
		Assert.False(AON(full));
		Assert.True(AOFF(full));
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Interstitial_is_shown_only_once_and_later_frames_leave_sound_alone()
	{
		Scene.Reset();
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		new GameObject("AdStart").AddComponent<AdStart>();
		ADFull full = Toggles<ADFull>("ADFull");
		Scene.Frame();
		// ADFull is built before the first frame, so the ad is already shown after that frame.
		Assert.Equal(1, AdStart.interstitial.ShowCount);
		// The player turns the sound back on.
		GameAudioListener.audiocount = 1;
		// After 2 s the ad has not been shown again and the sound the player turned back on stays
		// on.
		full.AON.SetActive(true);
		full.AOFF.SetActive(false);
		Scene.Run(2);
		Assert.Equal(1, AdStart.interstitial.ShowCount);
		Assert.False(AudioListener.pause);
		Assert.True(AON(full));
		Assert.False(AOFF(full));
	}

	[Fact]
	public void J16_Banner_created_at_top_loaded_and_hidden()
	{
		Scene.Reset();
		new GameObject("AdmobScript").AddComponent<AdmobScript>();
		Scene.Frame();
		// The banner is a static field, placed at the top with the smart banner size, loaded but
		// hidden.
		BannerView banner = AdmobScript.bannerView;
		Assert.Equal(AdPosition.Top, banner.Position);
		Assert.Same(AdSize.SmartBanner, banner.Size);
		Assert.NotNull(banner.AdUnitId);
		Assert.True(banner.IsLoaded);
		Assert.False(banner.IsVisible);
		Assert.Empty(Scene.Errors);
	}

	static UILabel Label<T>(string name) where T : MonoBehaviour, new()
	{
		T c = GameScene.Fill(new GameObject(name).AddComponent<T>());
		// Returns the UILabel in the component's HScore field.
		return (UILabel)typeof(T).GetField("HScore").GetValue(c);
	}

	static GUIText BestScoreText()
	{
		GameObject g = new GameObject("BestScore");
		// BestScore writes to the GUIText on its own object.
		GUIText text = g.AddComponent<GUIText>();
		g.AddComponent<BestScore>();
		return text;
	}

	[Fact]
	public void J17_Saved_scores_shown_and_tampered_value_shows_Cheater()
	{
		Scene.Reset();
		// Two red-boat games scoring 2500 and then 700 leave 2500 as the best and 700 as the last
		// score.
		RedBoat.Game(2500);
		RedBoat.Game(700);
		// Clear keeps the saved scores, so the labels built next read them.
		Scene.Clear();
		UILabel hi = Label<HISCORE>("HISCORE");
		UILabel best = Label<BESTSCORE>("BESTSCORE");
		UILabel last = Label<BESTSCORE01>("BESTSCORE01");
		GUIText plain = BestScoreText();
		Scene.Frame();
		Assert.Equal("HI-SCORE :2500", hi.text);
		Assert.Equal("2500", best.text);
		Assert.Equal("700", last.text);
		Assert.Equal("HI SCORE : 2500", plain.text);
		Assert.DoesNotContain("Cheater!", Scene.Gui);

		// A raw PlayerPrefs write under BESTSCORE is read through ObscuredPrefs as altered: the
		// label shows the raw 99999 and Cheater! is drawn.
		PlayerPrefs.SetInt("BESTSCORE", 99999);
		Scene.Clear();
		hi = Label<HISCORE>("HISCORE");
		Scene.Frame();
		Assert.Equal("HI-SCORE :99999", hi.text);
		Assert.Contains("Cheater!", Scene.Gui);
		Assert.Empty(Scene.Errors);
	}

	// The handler is set before the read, so the read that finds the alteration flags it.
	[Theory]
	[InlineData(typeof(GoogleGameOver), "BESTSCORE")]
	[InlineData(typeof(GoogleGameRank), "SCORE")]
	public void Google_scores_altered_behind_ObscuredPrefs_show_Cheater(Type type, string key)
	{
		Scene.Reset();
		SignedIn(false);
		PlayerPrefs.SetInt(key, 99999);
		GameScene.Fill((MonoBehaviour)new GameObject(type.Name).AddComponent(type));
		Scene.Frame();
		Assert.Contains("Cheater!", Scene.Gui);
	}

	[Fact]
	public void Score_labels_with_nothing_saved_show_0_and_no_Cheater()
	{
		Scene.Reset();
		// With nothing saved, every label reads 0 and nothing is flagged.
		UILabel hi = Label<HISCORE>("HISCORE");
		UILabel best = Label<BESTSCORE>("BESTSCORE");
		UILabel last = Label<BESTSCORE01>("BESTSCORE01");
		GUIText plain = BestScoreText();
		Scene.Frame();
		Assert.Equal("HI-SCORE :0", hi.text);
		Assert.Equal("0", best.text);
		Assert.Equal("0", last.text);
		Assert.Equal("HI SCORE : 0", plain.text);
		Assert.DoesNotContain("Cheater!", Scene.Gui);
		Assert.Empty(Scene.Errors);
	}
}
