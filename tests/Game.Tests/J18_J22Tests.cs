/*
 * Exercises the red boat (BoatMove) and the blue boat (BlueBoatMove) by rebuilding a scene for
 * each test and stepping it with Scene.Frame and Scene.Run. Each test then checks positions, hp,
 * score, saved prefs, active children and spawned clones. Touch makes contacts: it parks a tagged
 * body out of reach for one frame, then moves it onto the boat so the next step delivers the hit.
 * SeedFor picks a Random seed whose first 0-99 roll falls in a wanted band, so drop outcomes
 * repeat. hp, WeaponItem, score and the launchers' chargeCount are statics, so several tests set
 * them directly before acting.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// J18-J22: the red boat (BoatMove) and the blue boat (BlueBoatMove) in a small scene of camera,
// wave and boat; contacts come from the physics stand-in.
public class J18_J22Tests
{
	static BoatMove Red()
	{
		Scene.Reset();
		return RedBoat.Afloat();
	}

	/// <summary>
	/// Builds the blue boat by hand as a 2.5 × 1 body tagged Player at y 0.3 over the wave. Its
	/// Shield, laser, respawn and special children are assigned before GameScene.Fill is given the
	/// component.
	/// </summary>
	static BlueBoatMove Blue()
	{
		Scene.Reset();
		GameScene.Camera();
		GameScene.Wave();
		GameObject ship = GameScene.Body(new GameObject("BlueShip"), 2.5f, 1, "Player", true);
		ship.transform.position = new Vector3(0, 0.3f, 0);
		BlueBoatMove boat = ship.AddComponent<BlueBoatMove>();
		boat.Shield = GameScene.Child(ship, "Shield", false);
		boat.LAserfab = GameScene.Child(ship, "Laser", false);
		boat.BLUESpecialRespawn = GameScene.Child(ship, "Respawn", false);
		boat.BLUESpecial = GameScene.Child(ship, "Special", false);
		GameScene.Fill(boat);
		// One frame runs before the boat is handed back, so it has already updated once when a
		// test starts steering or touching it.
		Scene.Frame();
		return boat;
	}

	// A tagged body is moved onto the boat; the next physics step brings the contact. With a seed,
	// the boat's drop roll is the first random number of that step.
	static void Touch(Component boat, string tag, int seed = -1)
	{
		GameObject g = GameScene.Body(new GameObject(tag), 0.4f, 0.4f, tag, false);
		// Parked at y -30, out of the boat's reach, for one frame, so the body already exists in
		// the physics world when it is moved and the contact comes on the following step.
		g.transform.position = new Vector3(0, -30, 0);
		Scene.Frame();
		g.transform.position = boat.transform.position;
		// The seed is set after the move and right before the stepping frame, so nothing in
		// between uses up the roll; the default -1 leaves Random as it is.
		if (seed >= 0) Random.seed = seed;
		Scene.Frame();
		// The boat may already have destroyed the body, which Unity's == reports as null. A
		// survivor is moved out of reach before Destroy, which only takes effect later in the
		// frame, so it cannot touch the boat again.
		if (g != null) { g.transform.position = new Vector3(0, -30, 0); Object.Destroy(g); }
	}

	/// <summary>
	/// Tries seeds 0, 1, 2 and so on, and returns the first one whose first Random.Range(0, 100)
	/// roll falls in lo..hi inclusive; rolls run 0-99 because the int upper bound is exclusive.
	/// SeedFor(11, 11) asks for a roll of exactly 11, and a band no roll can reach, such as lo
	/// above 99, keeps it looping.
	/// </summary>
	static int SeedFor(int lo, int hi)
	{
		for (int s = 0; ; s++)
		{
			Random.seed = s;
			int roll = Random.Range(0, 100);
			if (roll >= lo && roll <= hi) return s;
		}
	}

	/// <summary>
	/// Matches Instantiate's "(Clone)" naming. When a component is given, only clones whose direct
	/// parent is that component's transform count, so effects spawned elsewhere or nested deeper
	/// are not found.
	/// </summary>
	static bool Spawned(string name, Component under)
	{
		foreach (GameObject g in Scene.Named(name + "(Clone)"))
			if (under == null || g.transform.parent == under.transform) return true;
		return false;
	}

	static float X(Component c) { return c.transform.position.x; }

	// ---- J18 ----
	[Fact]
	public void J18_Red_boat_steers_by_axis_and_stops_at_the_edges()
	{
		BoatMove boat = Red();
		Input.SetAxis("Horizontal", 1);
		Scene.Run(1);
		Assert.InRange(X(boat), 3.9f, 4.1f); // 2 x 2 units per second
		// 800 px wide, orthographic size 5: 10% from the right edge is world x 6.67
		Scene.Run(3);
		Assert.InRange(X(boat), 6.66f, 6.74f);
		Input.SetAxis("Horizontal", -1);
		Scene.Run(1);
		// From about x 6.7, one second at -1 gives 6.7 - 4 = 2.7, so the clamp held the boat at
		// the edge instead of letting input pile up past it.
		Assert.InRange(X(boat), 2.6f, 2.8f); // steers back inward from the edge
		Scene.Run(5);
		// Five more seconds would reach 2.7 - 20 = -17.3; the left clamp mirrors the right one at
		// -6.7.
		Assert.InRange(X(boat), -6.74f, -6.66f);
		Input.SetAxis("Horizontal", 0);
		// The buttons carry the boat past the axis limit: 100 LeftButton presses stop it between
		// -8.07 and -8, and 300 RightButton presses take it across to the matching right bound.
		for (int i = 0; i < 100; i++) boat.SendMessage("LeftButton");
		Assert.InRange(X(boat), -8.07f, -8f);
		for (int i = 0; i < 300; i++) boat.SendMessage("RightButton");
		Assert.InRange(X(boat), 8f, 8.07f);
		Assert.Empty(Scene.Errors);
	}

	// ---- J19 ----
	[Fact]
	public void J19_Red_boat_hit_by_mines_loses_hp_and_saves_score()
	{
		BoatMove boat = Red();
		SCORECON.score = 300;
		Transform cam = Camera.main.transform;
		Vector3 camHome = cam.position;
		Object.Instantiate(GameScene.MinePrefab(), new Vector3(0, -3, 0), Quaternion.identity);
		Scene.Run(4); // the mine rises into the boat
		// A fresh red boat is expected at 5 hp, and a mine costs 1 (5 - 1 = 4); the mine is gone
		// and the fire effect is still hidden.
		Assert.Equal(4, (int)BoatMove.hp);
		Assert.Empty(Scene.Named("Mine(Clone)"));
		Assert.False(boat.fire.activeSelf);

		Touch(boat, "BossMine");
		// A boss mine costs 2 (4 - 2 = 2) and shakes the camera, which is back exactly at its home
		// position a second later.
		Assert.Equal(2, (int)BoatMove.hp);
		Assert.NotEqual(camHome, cam.position); // shaking
		Scene.Run(1);
		Assert.Equal(camHome, cam.position);

		Touch(boat, "BossPower");
		// The boss power shot costs 1; at 1 hp the fire effect shows and the blast clip has
		// played.
		Assert.Equal(1, (int)BoatMove.hp);
		Assert.True(boat.fire.activeSelf);
		Assert.Contains(boat.BlastingEFF, Scene.Played);

		Touch(boat, "Mine");
		// The last hp destroys the boat, which Unity's == null detects. SCORE and BESTSCORE both
		// hold the 300 set at the start.
		Assert.Equal(0, (int)BoatMove.hp);
		Assert.True(boat == null);
		Assert.Equal(300, ObscuredPrefs.GetInt("SCORE"));
		Assert.Equal(300, ObscuredPrefs.GetInt("BESTSCORE"));
		Assert.Empty(Scene.Errors);
	}

	// Each killing hit saves SCORE; BESTSCORE only rises. A boss mine at 1 hp takes it to -1.
	[Theory]
	[InlineData("Mine", 500, 500)]
	[InlineData("BossMine", 200, 300)]
	[InlineData("BossPower", 300, 300)]
	public void Killing_hit_saves_score_and_keeps_a_higher_best(string tag, int best, int expectedBest)
	{
		// Rows: a Mine leaves a best of 500 alone because 300 is lower. A boss mine from 1 hp
		// reaches -1, which the <= 0 check accepts, and lifts a best of 200 to 300. A boss power
		// shot with an equal best keeps 300.
		BoatMove boat = Red();
		ObscuredPrefs.SetInt("BESTSCORE", best);
		SCORECON.score = 300;
		BoatMove.hp = 1;
		Touch(boat, tag);
		Assert.True(boat == null);
		Assert.True(BoatMove.hp <= 0);
		Assert.Equal(300, ObscuredPrefs.GetInt("SCORE"));
		Assert.Equal(expectedBest, ObscuredPrefs.GetInt("BESTSCORE"));
	}

	[Fact]
	public void Two_mines_in_one_step_cost_two_hp_and_one_blast_sound()
	{
		BoatMove boat = Red();
		Scene.Run(0.5f);
		// Both mines land on the boat in the same frame, without Touch's parking step, so their
		// contacts come in one physics step. Each still costs 1 (5 - 2 = 3), while the blast clip
		// plays once.
		GameScene.Body(new GameObject("m1"), 0.4f, 0.4f, "Mine", false).transform.position = boat.transform.position;
		GameScene.Body(new GameObject("m2"), 0.4f, 0.4f, "Mine", false).transform.position = boat.transform.position;
		Scene.Frame();
		Assert.Equal(3, (int)BoatMove.hp);
		Assert.Single(Scene.Played, c => c == boat.BlastingEFF);
		Assert.Empty(Scene.Named("m1"));
	}

	// ---- J20 ----
	[Fact]
	public void J20_Red_boat_pickups_give_shield_laser_and_weapons()
	{
		BoatMove boat = Red();
		SCORECON.score = 0;
		// A roll of 0 to 10 turns the speed drop into a 500-point bonus, with its D500 effect
		// under the boat.
		Touch(boat, "shipSpeed", SeedFor(0, 10));
		Assert.Equal(500, (int)SCORECON.score);
		Assert.True(Spawned("D500", boat));
		Touch(boat, "shield");
		Assert.True(boat.Shield.activeSelf);
		Touch(boat, "Laseritem");
		Assert.True(boat.LAserfab.activeSelf);

		// Index i pairs each pickup tag with WeaponItem i + 1 and the effect spawned under the
		// boat: BIG → 1, MISA → 2, FireBoll → 3.
		string[] tags = { "BIG", "MISA", "FireBoll" };
		string[] effects = { "BOOMDrops_P", "BOOMDrops_R", "BOOMDrops_F" };
		for (int i = 0; i < 3; i++)
		{
			Touch(boat, tags[i]);
			Assert.Equal(i + 1, BoatMove.WeaponItem);
			Assert.True(Spawned(effects[i], boat));
		}
		Touch(boat, "HPHEEL");
		Assert.True(Spawned("HpHeel", boat));

		Assert.Empty(Scene.Errors);
	}

	// The laser lasts 8 s (16 cycles of 0.4 s on, 0.1 s off); a pickup inside the window neither
	// extends nor restarts it; one after the window grants it again.
	[Fact]
	public void Laser_window_ignores_pickups_inside_it()
	{
		BoatMove boat = Red();
		Touch(boat, "Laseritem");
		Scene.Run(4);
		Touch(boat, "Laseritem");
		Scene.Run(3.5f);
		Assert.True(boat.LAserfab.activeSelf);
		Scene.Run(0.7f); // 8.1 s after the first grant
		Assert.False(boat.LAserfab.activeSelf);
		Touch(boat, "Laseritem");
		Scene.Run(4.5f); // a second timer from the ignored pickup would end it at 12 s
		Assert.True(boat.LAserfab.activeSelf);
	}

	// The 0-99 roll of a shipSpeed drop, one band per row; heal is capped at 5.
	[Theory]
	[InlineData(0, 10, 4, 4, 500, 0)]
	[InlineData(11, 11, 4, 5, 0, 0)]
	[InlineData(11, 11, 5, 5, 0, 0)]
	[InlineData(42, 47, 4, 4, 0, 2)]
	[InlineData(63, 63, 5, 5, 0, 0)]
	[InlineData(68, 69, 4, 4, -1000, 0)]
	[InlineData(70, 99, 4, 4, -500, 0)]
	public void Random_drop_follows_its_table(int lo, int hi, int hp, int hpAfter, int scoreDelta, int weapon)
	{
		// Each row gives a roll band, hp before and after, a score change from 2000 and the
		// WeaponItem expected. Roll 11 heals 4 to 5 and holds 5 at the cap, 42-47 gives weapon 2,
		// 63 keeps a full 5 and refills the bomb, and 68-69 and 70-99 take 2000 down to 1000 and
		// 1500.
		BoatMove boat = Red();
		SCORECON.score = 2000;
		BoatMove.hp = hp;
		// Starting the bomb at 1 charge makes row 63's refill show as 1 → 6.
		BombPosi.chargeCount = 1;
		Touch(boat, "shipSpeed", SeedFor(lo, hi));
		Assert.Equal(hpAfter, (int)BoatMove.hp);
		Assert.Equal(2000 + scoreDelta, (int)SCORECON.score);
		Assert.Equal(weapon, BoatMove.WeaponItem);
		if (lo == 63) Assert.Equal(6, (int)BombPosi.chargeCount); // heal plus refill
	}

	// Charging, second and first special come back after 60, 120 and 180 s: each ready effect
	// spawns and its button shows again, the others still hidden.
	static void Cooldowns(Component boat, GameObject first, GameObject second, GameObject charging)
	{
		// Each ready time is bracketed from both sides: nothing at 59 s and the charging special
		// at 61 s, then 119/121 s for the second special and 179/181 s for the first. Each effect
		// must therefore appear inside its two-second bracket, in this order.
		Scene.Run(59);
		Assert.False(Spawned("SP_ECH", boat) || charging.activeSelf);
		Scene.Run(2);
		Assert.True(Spawned("SP_ECH", boat) && charging.activeSelf);
		Scene.Run(58);
		Assert.False(Spawned("SP_E02", boat) || second.activeSelf);
		Scene.Run(2);
		Assert.True(Spawned("SP_E02", boat) && second.activeSelf);
		Scene.Run(58);
		Assert.False(Spawned("SP_E01", boat) || first.activeSelf);
		Scene.Run(2);
		Assert.True(Spawned("SP_E01", boat) && first.activeSelf);
	}

	// ---- J21 ----
	[Fact]
	public void J21_Red_weapons_and_specials_follow_their_cooldowns()
	{
		BoatMove boat = Red();
		// Before any weapon is chosen, the bomb launcher, its button and its mana bar show, and
		// the other launchers are hidden.
		Assert.True(boat.Bomb.activeSelf && boat.Bombbutton.activeSelf && boat.BOMBMANA.activeSelf);
		Assert.False(boat.Fireball.activeSelf || boat.Fireballbutton.activeSelf || boat.BIG.activeSelf || boat.MIssile.activeSelf);
		// Switching to weapon 3 takes one frame: the fireball launcher and both its buttons show,
		// the bomb's are hidden, and the bomb count of 2 comes back as 6.
		BoatMove.WeaponItem = 3;
		BombPosi.chargeCount = 2;
		Scene.Frame();
		Assert.True(boat.Fireball.activeSelf && boat.Fireballbutton.activeSelf && boat.Fireballbutton02.activeSelf);
		Assert.False(boat.Bomb.activeSelf || boat.Bombbutton.activeSelf || boat.BIG.activeSelf || boat.MIssilebutton.activeSelf);
		Assert.Equal(6, (int)BombPosi.chargeCount); // a weapon not equipped is kept full

		// The respawn object is hidden first, so its showing afterwards is caused by
		// RED_Special_02.
		boat.REDSpecialRespawn.SetActive(false);
		boat.SendMessage("RED_Special");
		Assert.True(Spawned("SP01EFF", boat) && Spawned("REDSpecial", null) && Spawned("REDSpecial_R", null));
		boat.SendMessage("RED_Special_02");
		Assert.True(Spawned("SP02EFF", boat) && boat.REDSpecialRespawn.activeSelf);
		// The frame with WeaponItem 0 equips the bomb before its count drops to 1. The 6 read
		// after RED_Special_Charging therefore comes from that special, not from an unequipped
		// weapon being kept full.
		BoatMove.WeaponItem = 0;
		Scene.Frame();
		BombPosi.chargeCount = 1;
		boat.SendMessage("RED_Special_Charging");
		Assert.Equal(6, (int)BombPosi.chargeCount);
		Assert.True(Spawned("BOOMDrops", boat));
		Assert.False(boat.SpecialBUTTON.activeSelf || boat.SpecialBUTTON02.activeSelf || boat.SpecialBUTTONCH.activeSelf);

		Cooldowns(boat, boat.SpecialBUTTON, boat.SpecialBUTTON02, boat.SpecialBUTTONCH);
		Assert.True(Spawned("SP_EFFCH", null) && Spawned("SP_EFF02", null) && Spawned("SP_EFF01", null));
		// Once the first special is back it can be used again: a second REDSpecial clone appears
		// and its button hides once more.
		boat.SendMessage("RED_Special");
		Assert.Equal(2, Scene.Named("REDSpecial(Clone)").Count);
		Assert.False(boat.SpecialBUTTON.activeSelf);
		Assert.Empty(Scene.Errors);
	}

	// ---- J22 ----
	[Fact]
	public void J22_Blue_boat_steers_takes_hits_picks_up_and_uses_specials()
	{
		BlueBoatMove boat = Blue();
		SCORECON.score = 300;
		Input.SetAxis("Horizontal", 1);
		Scene.Run(4);
		Assert.InRange(X(boat), 6.66f, 6.74f);
		Input.SetAxis("Horizontal", 0);
		// Starting at the axis limit near 6.7, 60 right-button presses are enough to reach the
		// button bound at about 8.
		for (int i = 0; i < 60; i++) boat.SendMessage("RightButton");
		Assert.InRange(X(boat), 8f, 8.07f);

		Vector3 camHome = Camera.main.transform.position;
		// Hits cost the blue boat what they cost the red one: Mine 1 (5 → 4), BossMine 2 (→ 2),
		// BossPower 1 (→ 1). The fire effect is still hidden at 2 hp and shows at 1.
		Touch(boat, "Mine");
		Assert.Equal(4, (int)BlueBoatMove.B_hp);
		Assert.NotEqual(camHome, Camera.main.transform.position);
		Touch(boat, "BossMine");
		Assert.Equal(2, (int)BlueBoatMove.B_hp);
		Assert.False(boat.fire.activeSelf);
		Touch(boat, "BossPower");
		Assert.Equal(1, (int)BlueBoatMove.B_hp);
		Assert.True(boat.fire.activeSelf);

		Touch(boat, "shield");
		Touch(boat, "Laseritem");
		Assert.True(boat.Shield.activeSelf && boat.LAserfab.activeSelf);
		// MISA equips weapon 2: the missile launcher and its button show, the other launchers
		// hide, and BOOMDrops_R appears under the boat.
		Touch(boat, "MISA");
		Assert.Equal(2, BlueBoatMove.WeaponItem);
		Assert.True(boat.MIssile.activeSelf && boat.MIssilebutton.activeSelf && Spawned("BOOMDrops_R", boat));
		Assert.False(boat.Bomb.activeSelf || boat.Bombbutton.activeSelf || boat.BIG.activeSelf || boat.Fireball.activeSelf);
		BlueBoatMove.B_hp = 4;
		// A roll of exactly 11 heals 4 → 5, as it does for the red boat.
		Touch(boat, "shipSpeed", SeedFor(11, 11));
		Assert.Equal(5, (int)BlueBoatMove.B_hp);

		boat.SendMessage("BLUE_Special");
		Assert.True(Spawned("NuclearUp", null) && boat.BLUESpecialRespawn.activeSelf);
		boat.SendMessage("BLUE_Special_02");
		Assert.True(Spawned("BLUESpecialEFF", boat) && boat.BLUESpecial.activeSelf);
		// The blue charging special refills BlueBIG_BOMBPosi, from 1 to 6.
		BlueBIG_BOMBPosi.chargeCount = 1;
		boat.SendMessage("BLUE_Special_Charging");
		Assert.Equal(6, (int)BlueBIG_BOMBPosi.chargeCount);
		Assert.False(boat.SpecialBUTTON.activeSelf || boat.SpecialBUTTON02.activeSelf || boat.SpecialBUTTONCH.activeSelf);
		// The blue specials return on the same 60, 120 and 180 s schedule, checked by the shared
		// helper.
		Cooldowns(boat, boat.SpecialBUTTON, boat.SpecialBUTTON02, boat.SpecialBUTTONCH);
		// Used again once ready, BLUE_Special_02 leaves two BLUESpecialEFF clones and hides its
		// button again.
		boat.SendMessage("BLUE_Special_02");
		Assert.Equal(2, Scene.Named("BLUESpecialEFF(Clone)").Count);
		Assert.False(boat.SpecialBUTTON02.activeSelf);

		// From 1 hp a mine destroys the blue boat, which saves the score of 300 as both SCORE and
		// BESTSCORE.
		BlueBoatMove.B_hp = 1;
		Touch(boat, "Mine");
		Assert.True(boat == null);
		Assert.Equal(300, ObscuredPrefs.GetInt("SCORE"));
		Assert.Equal(300, ObscuredPrefs.GetInt("BESTSCORE"));
		Assert.Empty(Scene.Errors);
	}
}
