/*
 * Tests that build small scenes with the Scene and GameScene helpers, advance them frame by frame
 * or by seconds of game time, and then check positions, clone counts, active flags, the score and
 * the camera. Every test first calls Scene.Reset, so statics and objects from a previous test
 * cannot leak in, and most end by asserting that Scene.Errors stayed empty. Shared helpers place
 * objects (At), count prefab copies by their "(Clone)" name, fill spawner timers, and read the
 * stage schedule's groups by reflection. The other assertions depend on the fixed Random seeds and
 * on the timings below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class J32_J36Tests
{
	/// <summary>
	/// Instantiated copies carry the prefab name plus "(Clone)", so this finds every live copy of
	/// one prefab.
	/// </summary>
	static List<GameObject> Clones(string name) { return Scene.Named(name + "(Clone)"); }

	static GameObject At(float x, float y, string name = "obj")
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static Shield02 Shield()
	{
		// A 2 by 2 body centred at (5, -2). The mines in the first test are placed inside it so
		// that they overlap the shield.
		Shield02 s = GameScene.Body(At(5, -2, "Shield"), 2, 2, "Untagged", true).AddComponent<Shield02>();
		// Without expPrefab the shield would have nothing to spawn when it clears a mine. The
		// first test expects one Exp copy per cleared mine.
		s.expPrefab = Scene.Prefab("Exp").transform;
		return s;
	}

	// ---------------- J32 helpers ----------------

	[Fact]
	public void J32_Helpers_plane_bombs_effects_rise_or_expire_shield_clears_mines_BossPower_drops_mines()
	{
		// Reset clears objects and statics, so the clone counts below start at zero.
		Scene.Reset();
		AirplaneMove plane = GameScene.Fill(At(-12, 3, "Airplane").AddComponent<AirplaneMove>());
		plane.speedMin = plane.speedMax = 4;
		plane.fireTimeMin = plane.fireTimeMax = 1;
		Call call = At(0, 0, "Call").AddComponent<Call>();
		call.Callspeed = 3;
		Clone effect = At(1, 1, "Effect").AddComponent<Clone>();
		effect.DeletionTime = 2;
		BossPower boss = At(3, -4, "BossPower").AddComponent<BossPower>();
		boss.fireTimeMin = 2;
		boss.minePrefab = Scene.Prefab("BossMine").transform;
		Shield02 shield = Shield();
		Scene.Frame();
		// Both mines lie inside the shield box. After one frame both are gone and two Exp copies
		// stand at the shield's centre.
		GameObject mine = GameScene.Body(At(5.5f, -2, "Mine"), 0.6f, 0.6f, "Mine", false);
		GameObject bossMine = GameScene.Body(At(4.5f, -2.5f, "BossMine"), 0.6f, 0.6f, "BossMine", false);
		Scene.Frame();
		Assert.True(mine == null && bossMine == null);
		Assert.Equal(2, Clones("Exp").Count);
		Assert.All(Clones("Exp"), e => Assert.True(e.transform.position == new Vector3(5, -2, 0)));
		Assert.Contains(plane.FLY, Scene.Played);

		// Two frames have already run, so the total elapsed time is 1.1 s. The plane moves from x
		// -12 at speed 4 to -12 + 4 * 1.1 = -7.6, and the Call rises 3 * 1.1 = 3.3.
		Scene.Run(1.1f - 2 * Scene.FrameTime);
		Assert.Equal(-7.6f, plane.transform.position.x, 1);
		Assert.Single(Clones("minePrefab"));
		Assert.Equal(3.3f, call.transform.position.y, 1);

		Scene.Run(0.8f); // 1.9 s
		Assert.True(effect != null && call != null);
		// BossPower fires every 2 s, so at 1.9 s it has dropped nothing yet.
		Assert.Empty(Clones("BossMine"));

		Scene.Run(0.6f); // 2.5 s: Clone expired after 2 s, Call passed y 7
		Assert.True(effect == null && call == null);
		// Call passes y 7 at 7 / 3 ≈ 2.33 s.
		Assert.Single(Clones("BossMine"), m => m.transform.position == new Vector3(3, -4, 0));

		// Crossing from -12 to 13 at speed 4 takes 25 / 4 = 6.25 s. Bombs at about 1 s intervals
		// give 6 mines, and BossPower has fired at 2, 4 and 6 s.
		Scene.Run(4); // 6.5 s: the plane passed x 13 at 6.25 s after a bomb about every second
		Assert.True(plane == null);
		Assert.Equal(6, Clones("minePrefab").Count);
		Assert.Equal(3, Clones("BossMine").Count);

		// The shield hides itself 10 s after it starts, so it is still shown at 9.9 s and hidden
		// by 10.1 s.
		Scene.Run(3.4f); // 9.9 s
		Assert.True(shield.gameObject.activeSelf);
		Scene.Run(0.2f);
		Assert.False(shield.gameObject.activeSelf);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Rule_shield_ignores_other_tags_and_gets_a_fresh_10_s_when_shown_again()
	{
		Scene.Reset();
		Shield02 shield = Shield();
		Scene.Run(10.1f);
		Assert.False(shield.gameObject.activeSelf);

		// Showing the shield again must restart its full 10 s. A body tagged Player must neither
		// be destroyed nor produce an Exp copy.
		shield.gameObject.SetActive(true);
		GameObject boat = GameScene.Body(At(5, -2, "ship"), 1, 1, "Player", false);
		Scene.Run(9.9f);
		Assert.True(shield.gameObject.activeSelf);
		Assert.True(boat != null);
		Assert.Empty(Clones("Exp"));
		Scene.Run(0.2f);
		Assert.False(shield.gameObject.activeSelf);
	}

	// ---------------- J33 spawners ----------------

	static T Spawner<T>(float x) where T : MonoBehaviour, new()
	{
		// Spawners sit at y -3 and at the given x, so each spawner's place is known before it
		// moves itself.
		T s = At(x, -3, typeof(T).Name).AddComponent<T>();
		// Every public float field is set to 1, so each timer, minimum and maximum is 1 s and the
		// first spawn comes at 1 s. That is why nothing exists at 0.9 s and each round adds one
		// set.
		foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(float))) f.SetValue(s, 1f);
		return GameScene.Fill(s);
	}

	// Exactly one clone of one of these prefabs stands at p, under this parent.
	static void One(Vector3 p, Transform parent, params string[] names)
	{
		// Matches by exact position and by any of the given prefab names. This picks the copy
		// spawned at the spawner's current spot.
		List<GameObject> found = Scene.Objects.FindAll(g => g.transform.position == p && names.Any(n => g.name == n + "(Clone)"));
		Assert.Single(found);
		// Marine-type copies must be children of the SubMarine holder, while the boss visuals,
		// effects and items must have no parent.
		Assert.Same(parent, found[0].transform.parent);
	}

	[Fact]
	public void J33_Spawners_spawn_on_their_timers_at_their_places_under_SubMarine()
	{
		Scene.Reset();
		// A fixed seed makes the random spawn points and prefab choices repeat on every run.
		Random.seed = 33;
		Transform holder = new GameObject("SubMarine").transform;
		EnemyRespawn right = Spawner<EnemyRespawn>(0.1f);
		EnemyRespawn left = Spawner<EnemyRespawn>(0);
		EnemyRespawnBoss boss = Spawner<EnemyRespawnBoss>(4);
		HELL_LAST_SubMarine_Resoawn last = Spawner<HELL_LAST_SubMarine_Resoawn>(0);
		HELL_LAST_SubMarine_BossMisail misail = Spawner<HELL_LAST_SubMarine_BossMisail>(2);
		ITEMRespawn items = Spawner<ITEMRespawn>(0);

		Scene.Run(0.9f);
		Assert.Empty(Scene.Objects.FindAll(g => g.name.EndsWith("(Clone)")));

		for (int round = 1; round <= 2; round++)
		{
			// Round 1 ends at 1.1 s and round 2 at 2.1 s, so each round sits just after one spawn
			// tick.
			Scene.Run(round == 1 ? 0.2f : 1);
			Vector3 p = right.transform.position;
			Assert.Equal(13, p.x);
			Assert.InRange(p.y, -5, 0.3f);
			Assert.InRange(p.z, -30, 20);
			One(p, holder, "Marine01", "Marine02");
			p = left.transform.position;
			Assert.Equal(-13, p.x);
			One(p, holder, "Marine01", "Marine02");
			p = boss.transform.position;
			Assert.Equal(15, p.x);
			Assert.InRange(p.y, -5, -2);
			One(p, holder, "Marine01", "Marine02");
			One(p, null, "Boss_Aussehen");
			p = last.transform.position;
			Assert.InRange(p.x, -5, 5);
			Assert.Equal(-8, p.y);
			One(p, holder, "LastBoss");
			One(p, null, "LastEfft");
			// Mines from the missile spawner appear at its own place (2, -3) with no parent, one
			// more per round.
			Assert.Equal(round, Scene.Objects.Count(g => g.name.StartsWith("minePrefab") && g.transform.position == new Vector3(2, -3, 0) && g.transform.parent == null));
			p = items.transform.position;
			Assert.InRange(p.x, -9, 9);
			Assert.Equal(-6, p.y);
			Assert.InRange(p.z, 24, 28);
			One(p, null, "SCOREITEM", "HPITEM", "LIGHTNINGITEM", "POWERITEM", "FIREITEM");
			// Each round parents four copies: the right, left and boss marines and LastBoss.
			// Adding Boss_Aussehen, LastEfft, the mine and the item gives 8 copies per round.
			Assert.Equal(4 * round, holder.childCount);
			Assert.Equal(8 * round, Scene.Objects.FindAll(g => g.name.EndsWith("(Clone)")).Count);
		}
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Rule_picks_items_3_percent_each_else_score_and_submarines_half_and_half()
	{
		Scene.Reset();
		Random.seed = 7;
		new GameObject("SubMarine");
		ITEMRespawn items = Spawner<ITEMRespawn>(0);
		// Zero respawn and fire times make each of these spawners produce one copy every frame.
		items.respawnTimeMin = items.respawnTimeMax = 0;
		EnemyRespawn subs = Spawner<EnemyRespawn>(5);
		subs.respawnTimeMin = subs.respawnTimeMax = 0;
		HELL_LAST_SubMarine_BossMisail misail = Spawner<HELL_LAST_SubMarine_BossMisail>(0);
		misail.fireTimeMin = misail.fireTimeMax = 0;

		var n = new Dictionary<string, int>();
		// 200 batches of 20 frames give 4000 draws of each kind. At 3% each, a rare item expects
		// about 120, which leaves about 3520 for SCORE. A half-and-half split of submarines
		// expects 2000 each.
		for (int batch = 0; batch < 200; batch++)
		{
			Scene.Frames(20); // one of each per frame, counted and cleared every 20 frames
			foreach (GameObject g in Scene.Objects.Where(g => g.name.EndsWith("(Clone)")))
			{
				n[g.name] = n.GetValueOrDefault(g.name) + 1;
				// Destroying the counted copies keeps each copy from being counted again in a
				// later batch.
				Object.Destroy(g);
			}
		}
		Assert.InRange(n["SCOREITEM(Clone)"], 3440, 3600);
		foreach (string rare in new[] { "HPITEM", "LIGHTNINGITEM", "POWERITEM", "FIREITEM" })
			Assert.InRange(n[rare + "(Clone)"], 95, 145);
		Assert.InRange(n["Marine01(Clone)"], 1900, 2100);
		Assert.Equal(4000, n["Marine01(Clone)"] + n["Marine02(Clone)"]);
		Assert.InRange(n["minePrefab(Clone)"], 1900, 2100);
	}

	// ---------------- J34 stage schedule ----------------

	static readonly string[] Groups = { "left", "right", "leftS", "rightS", "MidL", "MidR", "MidL01", "MidR02", "Line",
		"BossL", "BossR", "LEFTH", "RUGHTH", "LEFTMIDHI", "RIGHTMIDHI", "LEFTHH", "RUGHTHH", "BossL_H", "BossR_H", "ITEM" };

	static Dictionary<string, GameObject> Schedule()
	{
		SubTime st = GameScene.Fill(new GameObject("SubTime").AddComponent<SubTime>());
		// Reads the SubTime public GameObject field whose name equals each group name.
		var map = Groups.ToDictionary(n => n, n => (GameObject)typeof(SubTime).GetField(n).GetValue(st));
		// Only leftS and rightS start active. The schedule test reads this as its starting state.
		foreach (var kv in map) kv.Value.SetActive(kv.Key == "leftS" || kv.Key == "rightS");
		return map;
	}

	static string On(Dictionary<string, GameObject> map) { return string.Join(" ", Groups.Where(n => map[n].activeSelf)); }
	/// <summary>
	/// Reorders the given names into Groups order, so an expected string can be compared directly
	/// with On(map).
	/// </summary>
	static string On(string names) { return string.Join(" ", Groups.Where(n => names.Split(' ').Contains(n))); }

	[Fact]
	public void J34_SubTime_switches_spawner_groups_at_60_120_and_each_stage_up_to_1500_s()
	{
		Scene.Reset();
		var map = Schedule();
		const string w1 = "left right MidL MidR MidL01 MidR02", w5 = "left right LEFTMIDHI RIGHTMIDHI LEFTHH RUGHTHH";
		// Each stage k starts at 125 + 170k. Stage 0, for example, turns ITEM on at 125,
		// everything off at 135, the wave on at 140, and all off at 290. The last stage (k = 8)
		// starts its wave at 1500 and is never switched off.
		string[] waves = { w1, w1 + " Line", w1 + " Line LEFTH RUGHTH", w1 + " Line LEFTH RUGHTH BossL BossR",
			w5, w5 + " BossL_H", w5 + " BossL_H BossR_H", w5 + " BossL_H BossR_H", w5 + " BossL_H BossR_H" };
		var expected = new List<Tuple<float, string>> { Tuple.Create(60f, On("leftS rightS MidL MidR")), Tuple.Create(120f, "") };
		for (int k = 0; k < waves.Length; k++)
		{
			float t = 125 + 170 * k; // item window, a quiet moment, the wave, then all off
			expected.Add(Tuple.Create(t, "ITEM"));
			expected.Add(Tuple.Create(t + 10, ""));
			expected.Add(Tuple.Create(t + 15, On(waves[k])));
			if (k < waves.Length - 1) expected.Add(Tuple.Create(t + 165, ""));
		}

		// Assuming 60 frames per second, each frame is 1/6 s of game time, and the 1600 s loop
		// takes 9,600 frames.
		Time.timeScale = 10; // each frame is 1/6 s of game time: the whole game in 9,600 frames
		var seen = new List<Tuple<float, string>>();
		string last = On(map);
		Assert.Equal("leftS rightS", last);
		while (Time.time < 1600)
		{
			Scene.Frame();
			string now = On(map);
			// Records only changes, with the game time at which they were first seen.
			if (now != last) seen.Add(Tuple.Create(Time.time, now));
			last = now;
		}
		Assert.Equal(expected.Select(e => e.Item2), seen.Select(s => s.Item2));
		Assert.InRange(seen[0].Item1, 60, 60.5f);
		for (int i = 1; i < seen.Count; i++) // each step waits its time, late by less than a frame
		{
			float want = expected[i].Item1 - expected[i - 1].Item1;
			// The upper bound of +0.18 s exceeds one 1/6 s frame, and the lower bound of -0.01 s
			// allows for float rounding.
			Assert.InRange(seen[i].Item1 - seen[i - 1].Item1, want - 0.01f, want + 0.18f);
		}
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Rule_schedule_waits_in_game_time_so_a_pause_holds_it()
	{
		Scene.Reset();
		var map = Schedule();
		// 30 s of play plus 29 s after the pause is 59 s of game time, so MidL is still off. The
		// next 2 s reach 61 s, past the 60 s switch.
		Scene.Run(30);
		Time.timeScale = 0;
		Scene.Run(60);
		Time.timeScale = 1;
		Scene.Run(29);
		Assert.False(map["MidL"].activeSelf);
		Scene.Run(2);
		Assert.True(map["MidL"].activeSelf && map["leftS"].activeSelf);
	}

	// ---------------- J35 score ----------------

	static UILabel ScoreLabel()
	{
		// The label is taken from the SCORECON on the first object named Score that has one.
		return Scene.Named("Score").Select(g => g.GetComponent<SCORECON>()).First(s => s != null).Score;
	}

	// A still submarine under the red boat, sunk by the boat's own depth charge.
	static void SinkASubmarine(BoatMove boat)
	{
		Transform sub = GameScene.SubmarinePrefab();
		SubMarine s = sub.GetComponent<SubMarine>();
		// Zero speed and a 100 s fire delay keep the submarine in place and harmless until the
		// depth charge arrives.
		s.speedMin = s.speedMax = 0;
		s.fireTimeMin = s.fireTimeMax = 100;
		GameObject copy = ((Transform)Object.Instantiate(sub, new Vector3(-1.7f, -2.5f, 0), Quaternion.identity)).gameObject;
		GameScene.ActiveLauncher(boat).SendMessage("Fire");
		Scene.Run(2);
		Assert.True(copy == null);
	}

	[Fact]
	public void J35_Score_starts_at_0_each_game_shows_on_its_label_and_a_sunk_submarine_adds_100()
	{
		Scene.Reset();
		Random.seed = 35;
		// The score and B_hp are static, so a new game has to reset them itself. Within 30 frames
		// the score must be back at 0.
		SCORECON.score = 999; // left over from the last game, as is a sunk blue boat
		BlueBoatMove.B_hp = 0;
		BoatMove boat = GameScene.Build();
		UILabel label = ScoreLabel();
		Scene.Frames(30);
		Assert.Equal(0, (int)SCORECON.score);
		Assert.Equal("SCORE :0", label.text);

		SinkASubmarine(boat);
		Assert.Equal(100, (int)SCORECON.score);
		Assert.Equal("SCORE :100", label.text);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Rule_no_points_once_the_boat_has_no_hp()
	{
		Scene.Reset();
		Random.seed = 35;
		BoatMove boat = GameScene.Build();
		Scene.Frames(30);
		// With the boat at 0 hp, the same sinking must add no points.
		BoatMove.hp = 0;
		SinkASubmarine(boat);
		Assert.Equal(0, (int)SCORECON.score);
		Assert.Equal("SCORE :0", ScoreLabel().text);
	}

	// ---------------- J36 camera shake ----------------

	static void AssertAt(Vector3 home, Transform t)
	{
		// Compares each coordinate exactly, so any leftover shake offset, however small, fails.
		Assert.Equal(home.x, t.position.x);
		Assert.Equal(home.y, t.position.y);
		Assert.Equal(home.z, t.position.z);
	}

	[Fact]
	public void J36_A_mine_hit_shakes_the_camera_briefly_and_it_returns_exactly()
	{
		Scene.Reset();
		Random.seed = 36;
		BoatMove boat = GameScene.Build();
		Scene.Frames(2);
		Transform cam = Camera.main.transform;
		Vector3 home = cam.position;
		Object.Instantiate(GameScene.MinePrefab(), boat.transform.position + new Vector3(0, -3, 0), Quaternion.identity);
		// Runs at most 600 frames and stops as soon as the mine's hit takes the boat from 5 to 4
		// hp.
		for (int i = 0; i < 600 && BoatMove.hp == 5; i++) Scene.Frame();
		Assert.Equal(4, (int)BoatMove.hp);

		Assert.True(cam.position != home);
		Assert.InRange(cam.position.x - home.x, -0.1f, 0.1f);
		Assert.InRange(cam.position.y - home.y, -0.1f, 0.1f);
		Assert.Equal(home.z, cam.position.z);
		Scene.Run(0.35f);
		AssertAt(home, cam);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Rule_a_hit_during_a_shake_restarts_it_and_still_returns_to_the_first_place()
	{
		Scene.Reset();
		Transform cam = GameScene.Camera().transform;
		// A home away from the origin makes the exact-return check meaningful.
		cam.position = new Vector3(2, 1, -10);
		Vector3 home = cam.position;
		Scene.Frame();
		cam.SendMessage("SetShake");
		Scene.Run(0.2f);
		// The second shake restarts at 0.2 s. The camera is still off home at 0.4 s and exactly
		// back at 0.55 s, its first home and not the shaken spot where the restart began.
		cam.SendMessage("SetShake");
		Scene.Run(0.2f);
		Assert.True(cam.position != home);
		Scene.Run(0.15f);
		AssertAt(home, cam);
	}
}
