// J23-J27: launchers, HUD bars, thrown depth charges and missiles.
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class J23_J27Tests
{
	/// <summary>
	/// Launcher types in WeaponItem order (0 bomb, 1 BIG, 2 missile, 3 fireball), the same order
	/// Boat returns launchers in, so Red[item] and l[item] name the same weapon.
	/// </summary>
	static readonly Type[] Red = { typeof(BombPosi), typeof(BIG_BOMBPosi), typeof(BombMissile), typeof(BOmbPosi_Fireball) };
	static readonly Type[] Blue = { typeof(BlueBombPosi), typeof(BlueBIG_BOMBPosi), typeof(BlueBombMissile), typeof(BlueBOmbPosi_Fireball) };

	/// <summary>
	/// chargeCount is a public static ObscuredInt, which reflection returns boxed, so it is unboxed
	/// as ObscuredInt before converting to int. For a type without the field, GetField returns null
	/// and the call throws.
	/// </summary>
	static int Count(Type t) { return (ObscuredInt)t.GetField("chargeCount").GetValue(null); }
	/// <summary>
	/// Reflection applies no implicit conversion, so the int is wrapped in an ObscuredInt before
	/// SetValue; a plain int would be rejected with an ArgumentException.
	/// </summary>
	static void SetCount(Type t, int v) { t.GetField("chargeCount").SetValue(null, (ObscuredInt)v); }
	static int Item(bool blue) { return blue ? BlueBoatMove.WeaponItem : BoatMove.WeaponItem; }

	// A fresh scene with the red boat (GameScene.Ship) or its blue twin "BlueShip"; returns the
	// launchers Bomb, BIG, MIssile, Fireball.
	static GameObject[] Boat(bool blue)
	{
		Scene.Reset();
		GameScene.Camera();
		if (!blue)
		{
			BoatMove red = GameScene.Ship();
			return new[] { red.Bomb, red.BIG, red.MIssile, red.Fireball };
		}
		GameObject ship = GameScene.Body(new GameObject("BlueShip"), 2.5f, 1, "Player", true);
		// Components added to an inactive GameObject do not run Awake until it is activated. The
		// boat and its launchers are therefore wired completely before any of them start, and
		// activation comes last.
		ship.SetActive(false);
		BlueBoatMove boat = ship.AddComponent<BlueBoatMove>();
		// One depth charge prefab is shared by all four launchers, and only the depthBomb and
		// depthBomb2 fields a launcher type declares are set.
		Transform charge = GameScene.DepthCharge();
		GameObject[] l = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			l[i] = GameScene.Child(ship, Blue[i].Name, true);
			Component c = l[i].AddComponent(Blue[i]);
			foreach (string f in new[] { "depthBomb", "depthBomb2" })
				if (Blue[i].GetField(f) != null) Blue[i].GetField(f).SetValue(c, charge);
			GameScene.Fill(c);
		}
		// A 2 s recharge gives the blue bomb the refill timing that BombCycle checks.
		l[0].GetComponent<BlueBombPosi>().chargeTime = 2;
		boat.Bomb = l[0]; boat.BIG = l[1]; boat.MIssile = l[2]; boat.Fireball = l[3];
		GameScene.Fill(boat);
		ship.SetActive(true);
		return l;
	}

	/// <summary>
	/// Waiting 0.3 s before each message is longer than the 0.25 s gap between shots, so each press
	/// made through Shoot can be accepted.
	/// </summary>
	static void Shoot(GameObject launcher, string message)
	{
		Scene.Run(0.3f);
		launcher.SendMessage(message);
	}

	// The recharging bomb: one charge per shot, a press on empty plays CountOut, then it refills
	// one at a time up to 6 (chargeTime 2).
	static void BombCycle(GameObject bomb, Type type)
	{
		Shoot(bomb, "Fire");
		Assert.Single(Scene.Named("DepthBomb(Clone)"));
		Assert.Equal(5, Count(type));
		// Alternating Fire2 and Fire shows that both spend charges: six accepted shots take the
		// count from 6 to 0, one DepthBomb clone each.
		for (int i = 0; i < 5; i++) Shoot(bomb, i % 2 == 0 ? "Fire2" : "Fire");
		Assert.Equal(6, Scene.Named("DepthBomb(Clone)").Count);
		Assert.Equal(0, Count(type));
		// A press on empty spawns nothing and makes CountOut the last clip recorded.
		Shoot(bomb, "Fire");
		Assert.Equal("CountOut", Scene.Played[Scene.Played.Count - 1].name);
		Assert.Equal(6, Scene.Named("DepthBomb(Clone)").Count);
		// Refills come one at a time: the first is in 0.5 s later, and 14 s more covers the other
		// five at one per 2 s (10 s).
		Scene.Run(0.5f);
		Assert.Equal(1, Count(type));
		Scene.Run(14);
		Assert.Equal(6, Count(type));
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J23_Red_bomb_launcher_fires_one_charge_per_shot_plays_CountOut_when_empty_and_recharges()
	{
		GameObject[] l = Boat(false);
		Scene.Frame();
		Assert.True(l[0].activeSelf);
		BombCycle(l[0], typeof(BombPosi));
	}

	[Fact]
	public void J24_Blue_bomb_launcher_fires_and_recharges_and_side_droppers_drop_on_their_timer()
	{
		GameObject[] l = Boat(true);
		GameObject ship = l[0].transform.parent.gameObject;
		Transform drop = Scene.Prefab("Drop").transform;
		// Both side droppers fire on a fixed 1 s timer (min equals max) and drop the plain Drop
		// prefab.
		BlueBombPosiLeft left = GameScene.Child(ship, "Left", true).AddComponent<BlueBombPosiLeft>();
		left.fireTimeMin = left.fireTimeMax = 1; left.minePrefab = drop;
		BlueBombPosiRight right = GameScene.Child(ship, "Right", true).AddComponent<BlueBombPosiRight>();
		right.fireTimeMin = right.fireTimeMax = 1; right.minePrefab = drop;
		// Nothing has dropped at 0.95 s. By 1.05 s each side has dropped once, the first clone
		// listed 1.5 right of the ship and the second 1.5 left, and one more second brings the
		// total to four.
		Scene.Run(0.95f);
		Assert.Empty(Scene.Named("Drop(Clone)"));
		Scene.Run(0.1f);
		List<GameObject> drops = Scene.Named("Drop(Clone)");
		Assert.Equal(2, drops.Count);
		float x = ship.transform.position.x;
		Assert.Equal(x + 1.5f, drops[0].transform.position.x, 3);
		Assert.Equal(x - 1.5f, drops[1].transform.position.x, 3);
		Scene.Run(1);
		Assert.Equal(4, Scene.Named("Drop(Clone)").Count);
		Assert.True(l[0].activeSelf);
		Assert.False(l[1].activeSelf);
		BombCycle(l[0], typeof(BlueBombPosi));
	}

	// The 0.25 s between shots (shared by Fire and Fire2, not restarted by a refused press), then
	// each stage's six shots: the launcher moves up a stage with a drop under the boat, and after
	// the last stage the boat falls back to the bomb (WeaponItem 0).
	[Theory]
	[InlineData(false, 1, "BOOMDrops_B02 BOOMDrops_B BOOMDrops")]
	[InlineData(false, 2, "BOOMDrops_R02 BOOMDrops_R BOOMDrops")]
	[InlineData(false, 3, "BOOMDrops")]
	[InlineData(true, 1, "BOOMDrops_B02 BOOMDrops_B BOOMDrops")]
	[InlineData(true, 2, "BOOMDrops_R02 BOOMDrops_R BOOMDrops")]
	[InlineData(true, 3, "BOOMDrops")]
	public void Staged_launchers_keep_a_quarter_second_move_up_when_empty_and_fall_back_to_the_bomb(bool blue, int item, string drops)
	{
		// The first frame starts the launchers and the second applies the WeaponItem change, after
		// which only the chosen launcher shows.
		GameObject[] l = Boat(blue);
		Type type = (blue ? Blue : Red)[item];
		GameObject ship = l[0].transform.parent.gameObject, launcher = l[item];
		Scene.Frame();
		if (blue) BlueBoatMove.WeaponItem = item; else BoatMove.WeaponItem = item;
		Scene.Frame();
		Assert.True(launcher.activeSelf);
		Assert.False(l[0].activeSelf);

		// A Fire after 0.3 s is taken (6 → 5), then an immediate Fire2 and a Fire 0.2 s later are
		// refused. 0.1 s after that, 0.3 s since the accepted shot, Fire2 is taken (5 → 4); had
		// the refused press restarted the gap, it would have been refused too.
		Shoot(launcher, "Fire");
		launcher.SendMessage("Fire2");
		Assert.Equal(5, Count(type));
		Scene.Run(0.2f);
		launcher.SendMessage("Fire");
		Assert.Equal(5, Count(type));
		Scene.Run(0.1f);
		launcher.SendMessage("Fire2");
		Assert.Equal(4, Count(type));

		// drops lists each stage's effect, last stage last, and shots keeps counting from 2 so
		// that stage s ends at shot 6(s + 1). For item 1, four more shots finish the first six and
		// bring BOOMDrops_B02, shots 7-12 bring BOOMDrops_B, and shots 13-18 bring BOOMDrops and
		// the fall-back.
		string[] names = drops.Split(' ');
		int shots = 2;
		for (int s = 0; s < names.Length; s++)
		{
			for (; shots < 6 * (s + 1); shots++) Shoot(launcher, "Fire");
			Scene.Frame();
			List<GameObject> d = Scene.Named(names[s] + "(Clone)");
			Assert.Single(d);
			Assert.Same(ship.transform, d[0].transform.parent);
			// Before the last stage, each emptying refills the launcher to 6 and keeps its weapon
			// selected.
			if (s < names.Length - 1)
			{
				Assert.Equal(6, Count(type));
				Assert.Equal(item, Item(blue));
			}
		}
		Assert.Equal(0, Item(blue));
		// Three frames let the boat swap back to the bomb launcher; the count stays full and
		// BOOMDrops stays a single clone.
		Scene.Frames(3);
		Assert.True(l[0].activeSelf);
		Assert.False(launcher.activeSelf);
		Assert.Equal(6, Count(type));
		Assert.Single(Scene.Named("BOOMDrops(Clone)"));
		Assert.Empty(Scene.Errors);
	}

	// Run empty on its last stage, a launcher drops once and refills, even before a boat turns it off.
	[Theory]
	[InlineData(false, 1)]
	[InlineData(false, 2)]
	[InlineData(false, 3)]
	[InlineData(true, 1)]
	[InlineData(true, 2)]
	[InlineData(true, 3)]
	public void Launchers_empty_on_their_last_stage_drop_once_and_refill(bool blue, int item)
	{
		Scene.Reset();
		Type type = (blue ? Blue : Red)[item];
		// The launcher sits under a bare parent with no boat script, so any drop or refill seen
		// comes from the launcher itself.
		GameObject launcher = GameScene.Child(new GameObject(blue ? "BlueShip" : "ship"), type.Name, true);
		GameScene.Fill(launcher.AddComponent(type));
		Scene.Frame();
		// BOOM is also a static ObscuredInt; 2 with a count of 1 leaves one shot to empty the
		// launcher on its last stage.
		type.GetField("BOOM").SetValue(null, (ObscuredInt)2);
		SetCount(type, 1);
		Shoot(launcher, "Fire");
		Scene.Frames(3);
		// Exactly one object named BOOMDrops-something exists, and it is the plain BOOMDrops clone
		// rather than a staged one.
		Assert.Equal("BOOMDrops(Clone)", Assert.Single(Scene.Objects, g => g.name.StartsWith("BOOMDrops")).name);
		Assert.Equal(6, Count(type));
	}

	[Theory]
	[InlineData("BIG", 1)]
	[InlineData("MISA", 2)]
	[InlineData("FireBoll", 3)]
	public void MPui_pickup_shows_only_its_launcher_and_refills_the_others(string tag, int item)
	{
		Scene.Reset();
		// The pickup body made later also sits at the origin, overlapping this Player body, so the
		// next frame brings the contact.
		MPui ui = GameScene.Fill(GameScene.Body(new GameObject("ship"), 2, 1, "Player", true).AddComponent<MPui>());
		GameObject[] l = { ui.Bomb, ui.BIG, ui.MIssile, ui.Fireball };
		Scene.Frame();
		Assert.True(l[0].activeSelf && !l[1].activeSelf && !l[2].activeSelf && !l[3].activeSelf);
		// Every launcher starts at 2, so the picked launcher's untouched 2 can be told from the
		// others' refill to 6, the bomb included.
		foreach (Type t in Red) SetCount(t, 2);
		GameScene.Body(new GameObject("pickup"), 1, 1, tag, false);
		Scene.Frame();
		Assert.Equal(item, MPui.WeaponItem);
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(i == item, l[i].activeSelf);
			Assert.Equal(i == item ? 2 : 6, Count(Red[i]));
		}
	}

	static UISlider Bar<T>() where T : MonoBehaviour, new()
	{
		GameObject g = new GameObject(typeof(T).Name);
		UISlider s = g.AddComponent<UISlider>();
		g.AddComponent<T>();
		return s;
	}

	[Fact]
	public void J25_Hud_bars_follow_hp_and_each_launchers_count()
	{
		Scene.Reset();
		UISlider hp = Bar<HPbar>(), mp = Bar<MPbar>(), big = Bar<MPbar_B>(), fire = Bar<MPbar_F>(), mis = Bar<MPbar_R>();
		BoatMove.hp = 3; BombPosi.chargeCount = 1; BIG_BOMBPosi.chargeCount = 2; BOmbPosi_Fireball.chargeCount = 5; BombMissile.chargeCount = 6;
		Scene.Frame();
		// hp 3 of 5 gives 0.6; counts 1, 2 and 5 give 0.16, 0.32 and 0.8, which is 0.16 per
		// charge, while 6 reads as 1. The floats are compared exactly.
		Assert.Equal(new[] { 0.6f, 0.16f, 0.32f, 0.8f, 1f }, new[] { hp.sliderValue, mp.sliderValue, big.sliderValue, fire.sliderValue, mis.sliderValue });
		// Second round: hp 0 empties its bar, BIG 4 → 0.64 and missile 3 → 0.48 follow the 0.16
		// step, fireball 0 → 0, and the bomb count of 7 keeps the earlier 0.16.
		BoatMove.hp = 0; BombPosi.chargeCount = 7; BIG_BOMBPosi.chargeCount = 4; BOmbPosi_Fireball.chargeCount = 0; BombMissile.chargeCount = 3;
		Scene.Frame();
		// A count outside 0..6 leaves the bar where it was.
		Assert.Equal(new[] { 0f, 0.16f, 0.64f, 0f, 0.48f }, new[] { hp.sliderValue, mp.sliderValue, big.sliderValue, fire.sliderValue, mis.sliderValue });
		Assert.Empty(Scene.Errors);
	}

	[Theory]
	[InlineData(-2, 0f)]
	[InlineData(1, 0.2f)]
	[InlineData(5, 1f)]
	[InlineData(8, 1f)]
	public void Hp_bar_is_empty_at_or_below_0_and_full_from_5_up(int hp, float value)
	{
		Scene.Reset();
		UISlider bar = Bar<HPbar>();
		// No row expects 0.5, so a frame that leaves the bar untouched fails. Unlike the launcher
		// counts, hp outside the range is clamped (-2 → 0, 8 → 1), and 1 → 0.2 is hp / 5.
		bar.sliderValue = 0.5f;
		BoatMove.hp = hp;
		Scene.Frame();
		Assert.Equal(value, bar.sliderValue);
	}

	// A prefab of a thrown charge or missile: box, falling rigidbody, the script with dragStep 2 up
	// to 3, a hidden "Water" child for its splash field, other refs blank.
	static Component Charge(Type t)
	{
		GameObject p = GameScene.Body(Scene.Prefab(t.Name), 0.5f, 0.5f, "Weapon", false);
		p.AddComponent<Rigidbody>();
		Component c = p.AddComponent(t);
		if (t.GetField("dragStep") != null) { t.GetField("dragStep").SetValue(c, 2f); t.GetField("maxDragStep").SetValue(c, 3f); }
		foreach (string w in new[] { "Water", "WATER" })
			if (t.GetField(w) != null) t.GetField(w).SetValue(c, GameScene.Child(p, "Water", false));
		return GameScene.Fill(c);
	}

	static GameObject Water(Component c)
	{
		// Types spell the splash field Water or WATER; null means neither exists, and the splash
		// check is skipped.
		System.Reflection.FieldInfo f = c.GetType().GetField("Water") ?? c.GetType().GetField("WATER");
		return f == null ? null : (GameObject)f.GetValue(c);
	}

	[Theory]
	[InlineData(typeof(DepthBomb), -1, -7)]
	[InlineData(typeof(DepthBomb2), 1, -7)]
	[InlineData(typeof(DepthBomb_BIG), -1, -7)]
	[InlineData(typeof(DepthBomb_BIG2), 1, -7)]
	[InlineData(typeof(BlueDepthBomb), 1, -7)]
	[InlineData(typeof(BlueDepthBombRight), -1, -7)]
	[InlineData(typeof(BlueShipHelp), 1, -7)]
	[InlineData(typeof(BlueShipHelpRight), -1, -7)]
	[InlineData(typeof(AirplaneDepthBomb), 0, -9)]
	[InlineData(typeof(BlueAirplaneDepthBomb), 0, -7)]
	[InlineData(typeof(arms), 0, -7)]
	[InlineData(typeof(arms2), 0, -7)]
	[InlineData(typeof(Nuclear_missiles), 0, -9)]
	[InlineData(typeof(Nuclear_missiles_FireArms), 0, -7)]
	[InlineData(typeof(RED_Ship_Missile), 0, -7)]
	[InlineData(typeof(Blue_Ship_R), 0, -7)]
	[InlineData(typeof(Ship_BlueFire), 0, -9)]
	[InlineData(typeof(Ship_FireItem), 0, -7)]
	public void J26_Thrown_charges_are_pushed_once_sink_under_rising_drag_splash_at_the_wave_and_go_below_their_depth(Type t, int push, float depth)
	{
		Scene.Reset();
		GameScene.Wave();
		Component c = (Component)UnityEngine.Object.Instantiate(Charge(t), new Vector3(0, 1, 0), Quaternion.identity);
		Rigidbody rb = c.rigidbody;
		GameObject water = Water(c);
		Scene.Frame();
		// The first frame plays DEE and applies the sideways push. The expected x speed is push ×
		// 150 / 60: -2.5 for push -1, 2.5 for 1, and 0 for the types that fall straight.
		Assert.Equal("DEE", Scene.Played[0].name);
		float vx = rb.velocity.x;
		Assert.Equal(push * 150 / 60f, vx, 3);
		Scene.Frame();
		// The second frame must not add to that speed, so the push is given only once.
		Assert.True(Math.Abs(rb.velocity.x) <= Math.Abs(vx));
		Scene.Frames(28);
		Assert.Equal(1f, rb.drag, 2);
		// Before each frame the loop records the height, the drag, and the height where the splash
		// child first shows. It stops once the charge is destroyed, with 1200 frames as the upper
		// bound.
		float lastY = 0, splashY = float.NaN, drag = 0;
		for (int i = 0; i < 1200 && c != null; i++)
		{
			lastY = c.transform.position.y;
			drag = rb.drag;
			if (float.IsNaN(splashY) && water != null && water.activeSelf) splashY = lastY;
			Scene.Frame();
		}
		Assert.True(c == null);
		// The charge vanishes within 0.2 below-side of its depth (-7 or -9 by type), with drag
		// capped at maxDragStep 3, and its splash showed within 0.4 of y 0.
		Assert.InRange(lastY, depth, depth + 0.2f);
		Assert.Equal(3f, drag);
		if (water != null) Assert.InRange(splashY, -0.4f, 0.4f);
		Assert.Empty(Scene.Errors);
	}

	// Drops the weapon through a MARIN, a Mine and a BossMine and counts the copies spawned.
	static void Strike(Type t, string blast, int n, string blast2, int n2, float y = float.NaN)
	{
		Scene.Reset();
		string[] tags = { "MARIN", "Mine", "BossMine" };
		for (int i = 0; i < 3; i++)
			GameScene.Body(new GameObject(tags[i]), 20, 0.3f, tags[i], false).transform.position = new Vector3(0, -1.5f * (i + 1), 0);
		UnityEngine.Object.Instantiate(Charge(t), Vector3.zero, Quaternion.identity);
		Scene.Run(8);
		if (blast != null) Assert.Equal(n, Scene.Named(blast + "(Clone)").Count);
		if (blast2 != null) Assert.Equal(n2, Scene.Named(blast2 + "(Clone)").Count);
		// When a height is given, only the first blast clone's y is compared.
		if (!float.IsNaN(y)) Assert.Equal(y, Scene.Named(blast + "(Clone)")[0].transform.position.y, 3);
		Assert.Empty(Scene.Errors);
	}

	/// <summary>
	/// Counts are totals over the three targets: for example, RED_Ship_Missile leaves six DE_BOMB01
	/// clones, and Blue_Ship_R three of each blast.
	/// </summary>
	[Theory]
	[InlineData(typeof(Nuclear_missiles), "DE_BOMB01", 3, null, 0, float.NaN)]
	[InlineData(typeof(RED_Ship_Missile), "DE_BOMB01", 6, null, 0, float.NaN)]
	[InlineData(typeof(Blue_Ship_R), "DE_BOMB01", 3, "DE_BOMB02", 3, float.NaN)]
	[InlineData(typeof(Blue_Ship_BumbWeapons), "DE_BOMB01", 3, null, 0, float.NaN)]
	[InlineData(typeof(Ship_BlueFire), "FireArms", 1, null, 0, 8.7f)]
	[InlineData(typeof(Ship_FireItem), "FireArms", 1, null, 0, 7f)]
	public void J27_Missiles_touching_mines_spawn_their_blast_or_weapon_pickup(Type t, string blast, int n, string blast2, int n2, float y)
	{
		Strike(t, blast, n, blast2, n2, y);
	}

	[Theory]
	[InlineData(typeof(DepthBomb_BIG), "DE_BOMB01", 3, "DE_BOMB02", 3)]
	[InlineData(typeof(DepthBomb_BIG2), "DE_BOMB01", 3, "DE_BOMB02", 3)]
	[InlineData(typeof(BlueDepthBomb), "DE_BOMB01", 3, null, 0)]
	[InlineData(typeof(BlueDepthBombRight), "DE_BOMB01", 3, null, 0)]
	public void Big_and_blue_depth_charges_burst_on_every_mine_they_pass(Type t, string blast, int n, string blast2, int n2)
	{
		Strike(t, blast, n, blast2, n2);
	}

	[Fact]
	public void Rising_nuclear_missile_is_removed_above_y_8()
	{
		Scene.Reset();
		Nuclear_missiles_UP up = GameScene.Fill(new GameObject("UP").AddComponent<Nuclear_missiles_UP>());
		up.UPSpeed = 10;
		// Starting from y 0 at UPSpeed 10, 0.75 s reaches 7.5 and the missile is kept; 0.1 s more
		// takes it past 8 and it is gone.
		Scene.Run(0.75f);
		Assert.InRange(up.transform.position.y, 7.4f, 7.6f);
		Scene.Run(0.1f);
		Assert.True(up == null);
	}
}
