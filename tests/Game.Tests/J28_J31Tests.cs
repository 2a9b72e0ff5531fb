// J28-J31: submarines, bosses, mines and pickups, driven from their scripts in the engine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class J28_J31Tests
{
	static Transform mine, drop;

	// A fresh game: wave and LastBossWave at y 0, both boats alive, score 0, repeatable rolls;
	// "Mine" and "Drop" are the blank prefabs every enemy lays and drops here.
	static void Fresh()
	{
		Scene.Reset();
		UnityEngine.Random.seed = 7;
		GameScene.Wave();
		new GameObject("LastBossWave");
		BoatMove.hp = 5; BlueBoatMove.B_hp = 5; SCORECON.score = 0;
		mine = Scene.Prefab("Mine").transform;
		drop = Scene.Prefab("Drop").transform;
	}

	// An enemy at (x, y) with speed 2 and a fire time of `fire` s; its GameObject parts are inactive
	// children, the rest of its references blank placeholders.
	static MonoBehaviour Enemy(Type kind, float x, float y, float fire)
	{
		GameObject g = GameScene.Body(new GameObject(kind.Name), 3, 1, "SubMarine", false);
		g.transform.position = new Vector3(x, y, 0);
		MonoBehaviour c = (MonoBehaviour)g.AddComponent(kind);
		foreach (FieldInfo f in kind.GetFields())
		{
			string n = f.Name;
			if (n.StartsWith("speedM")) f.SetValue(c, 2f);
			else if (n.StartsWith("fireTimeM")) f.SetValue(c, f.FieldType == typeof(float) ? (object)fire : (ObscuredFloat)fire);
			else if (n.StartsWith("minePrefab")) f.SetValue(c, mine);
			else if (f.FieldType == typeof(Transform) && (n.EndsWith("item", StringComparison.OrdinalIgnoreCase) || n == "Money")) f.SetValue(c, drop);
			else if (f.FieldType == typeof(GameObject)) f.SetValue(c, GameScene.Child(g, n, false));
		}
		return GameScene.Fill(c);
	}

	static T Enemy<T>(float x, float y, float fire) where T : MonoBehaviour { return (T)Enemy(typeof(T), x, y, fire); }

	// A mine or pickup at (x, y) rising at `speed`, living `life` s on the surface, its splash child
	// inactive; kinematic so it meets the wave and the boats.
	static MonoBehaviour Float(Type kind, float x, float y, float life, float speed)
	{
		GameObject g = GameScene.Body(new GameObject(kind.Name), 0.6f, 0.6f, "Mine", true);
		g.transform.position = new Vector3(x, y, 0);
		MonoBehaviour c = (MonoBehaviour)g.AddComponent(kind);
		foreach (FieldInfo f in kind.GetFields())
		{
			if (f.Name == "speed" || f.Name == "mxspeed") f.SetValue(c, speed);
			else if (f.Name == "LifeTime") f.SetValue(c, life);
			else if (f.FieldType == typeof(GameObject)) f.SetValue(c, GameScene.Child(g, f.Name, false));
		}
		return GameScene.Fill(c);
	}

	// A player weapon with this tag appears on the target; Hit then runs one frame.
	static GameObject Aim(string tag, Component target)
	{
		GameObject w = GameScene.Body(new GameObject(tag), 0.5f, 0.5f, tag, true);
		w.transform.position = target.transform.position;
		return w;
	}

	static GameObject Hit(string tag, Component target)
	{
		GameObject w = Aim(tag, target);
		Scene.Frame();
		return w;
	}

	static GameObject Boat(string tag, float x)
	{
		GameObject g = GameScene.Body(new GameObject(tag), 2.5f, 1, tag, true);
		g.transform.position = new Vector3(x, 0.5f, 0);
		return g;
	}

	static int Count(string name) { return Scene.Named(name).Count; }

	[Fact]
	public void J28_Submarines_cross_lay_mines_die_to_weapons_score_and_drop_items()
	{
		Fresh();
		SubMarine sub = Enemy<SubMarine>(10, -2, 1);
		HELL_SubMarine hell = Enemy<HELL_SubMarine>(-12, -2, 9);
		Mid_SubMarine mid = Enemy<Mid_SubMarine>(4, -4, 9);
		mid.Midhp = 2;
		HELL_ITEM_SubMarine itemSub = Enemy<HELL_ITEM_SubMarine>(-4, -6, 1);
		Mid_SubMarine_Mine layer = Enemy<Mid_SubMarine_Mine>(0, 1, 1);
		layer.LifeTime = 1.1f;
		AudioClip blast = sub.BlastingEFF;

		Scene.Run(1.2f);
		// Right-hand subs head left, left-hand ones head right facing that way.
		Assert.InRange(sub.transform.position.x, 7.55f, 7.65f);
		Assert.InRange(hell.transform.position.x, -9.65f, -9.55f);
		Assert.Equal(-1, hell.transform.localScale.x);
		// The sub and the mine layer each laid a mine after 1 s; the layer then expired in a blast.
		Assert.Equal(2, Count("Mine(Clone)"));
		Assert.True(layer == null);
		Assert.Single(Scene.Named("exp(Clone)"));
		// The item sub fired once and dropped one item at its item depth.
		Assert.Single(Scene.Named("Firing(Clone)"));
		Assert.InRange(Assert.Single(Scene.Named("Drop(Clone)")).transform.position.z, 24f, 28f);

		// A second weapon in the same step finds each sub already dead.
		GameObject bomb = Aim("DepthBomb", sub);
		Hit("Laser", sub);
		Assert.True(sub == null);
		Assert.True(bomb == null);
		Assert.Single(Scene.Named("expPrefab(Clone)"));
		Assert.Contains(blast, Scene.Played);
		Assert.Equal(100, (int)SCORECON.score);

		Aim("Meteo", hell);
		Hit("Laser", hell);
		Assert.True(hell == null);
		Assert.Equal(400, (int)SCORECON.score);

		// The mid sub takes two hits; fire shows at 1 hp.
		Hit("Flame_thrower", mid);
		Assert.False(mid == null);
		Assert.True(mid.Fire01.activeSelf);
		Aim("Flame_thrower", mid);
		Hit("Laser", mid);
		Assert.True(mid == null);
		Assert.Single(Scene.Named("scexpPrefab(Clone)"));
		Assert.Equal(900, (int)SCORECON.score);

		// The item sub survives hits, scoring each; past x 14 it is removed.
		Hit("Laser", itemSub);
		Assert.Equal(1200, (int)SCORECON.score);
		itemSub.transform.position = new Vector3(14.1f, -6, 0);
		Scene.Frame();
		Assert.True(itemSub == null);
		Assert.Empty(Scene.Errors);
	}

	[Theory]
	[InlineData(5, 5, 1500)]
	[InlineData(0, 5, 0)]
	[InlineData(5, 0, 0)]
	public void Sub_kills_score_only_while_both_boats_live_yet_always_blast_and_drop(int hp, int blueHp, int score)
	{
		Fresh();
		for (int i = 0; i < 12; i++) Enemy<SubMarine>(5, -2, 99);
		MonoBehaviour last = Enemy<HELL_SubMarine>(5, -2, 99);
		Scene.Frame();
		BoatMove.hp = hp; BlueBoatMove.B_hp = blueHp;
		Hit("Meteo", last);
		Assert.Equal(score, (int)SCORECON.score);
		Assert.Empty(Scene.Named("SubMarine").Concat(Scene.Named("HELL_SubMarine")));
		Assert.Equal(13, Count("expPrefab(Clone)"));
		List<GameObject> drops = Scene.Named("Drop(Clone)");
		Assert.NotEmpty(drops);
		Assert.All(drops, d => Assert.InRange(d.transform.position.z, 24f, 28f));
	}

	[Theory]
	[InlineData(typeof(HELL_SubMarine))]
	[InlineData(typeof(Mid_SubMarine))]
	public void Sub_kills_can_drop_the_HP_item(Type kind)
	{
		Fresh();
		Transform hp = Scene.Prefab("HPitem").transform;
		MonoBehaviour sub = null;
		for (int i = 0; i < 200; i++) kind.GetField("HPitem").SetValue(sub = Enemy(kind, 5, -2, 99), hp);
		Scene.Frame();
		Hit("Flame_thrower", sub);
		Assert.Empty(Scene.Named(kind.Name));
		Assert.NotEmpty(Scene.Named("HPitem(Clone)"));
	}

	[Fact]
	public void J29_Boss_loses_hp_per_hit_lays_mines_and_dies_with_score_and_a_drop()
	{
		Fresh();
		SubMarineBoss boss = Enemy<SubMarineBoss>(10, -3, 1);
		boss.Bosshp = 4;
		Scene.Run(1.2f);
		Assert.InRange(boss.transform.position.x, 7.55f, 7.65f);
		Assert.Single(Scene.Named("Mine(Clone)"));
		Assert.False(boss.Fire01.activeSelf);

		GameObject bomb = Hit("DepthBomb", boss);
		Assert.Equal(3, (int)boss.Bosshp);
		Assert.True(bomb == null);
		Assert.True(boss.Fire01.activeSelf);
		Hit("Laser", boss);
		Hit("Meteo", boss);
		Assert.Equal(1, (int)boss.Bosshp);
		Assert.True(boss.Fire02.activeSelf);
		// One blast per half second, however many hits.
		Assert.Single(Scene.Named("expPrefab(Clone)"));
		Assert.Equal(0, (int)SCORECON.score);

		Hit("Flame_thrower", boss);
		Assert.True(boss == null);
		Assert.Equal(700, (int)SCORECON.score);
		Assert.Single(Scene.Named("SC(Clone)"));
		Assert.Single(Scene.Named("Mines(Clone)"));
		Assert.Single(Scene.Named("Drop(Clone)"));
		Assert.Empty(Scene.Errors);
	}

	[Theory]
	[InlineData(typeof(SubMarineBoss), 700)]
	[InlineData(typeof(SubMarineBoss_Misail), 700)]
	[InlineData(typeof(HELL_SubMarine_Boss), 2000)]
	[InlineData(typeof(HELL_SubMarine_Boss_Misail), 2000)]
	[InlineData(typeof(HELL_LAST_SubMarine_Boss), 1500)]
	public void Bosses_lose_three_hp_to_fire_one_to_other_hits_and_die_at_zero(Type kind, int score)
	{
		Fresh();
		MonoBehaviour boss = Enemy(kind, 0, -3, 99);
		FieldInfo hp = kind.GetField("Bosshp");
		hp.SetValue(boss, (ObscuredInt)4);
		FieldInfo scores = kind.GetField("SCORES");
		if (scores != null) scores.SetValue(boss, (ObscuredInt)2000);
		Scene.Frame();

		Hit("FireMeteo", boss);
		Assert.Equal(1, (int)(ObscuredInt)hp.GetValue(boss));
		Assert.False(boss == null);
		// A second weapon in the same step finds the boss already dead.
		Aim("Flame_thrower", boss);
		Hit("Laser", boss);
		Assert.True(boss == null);
		Assert.Equal(score, (int)SCORECON.score);
		Assert.Single(Scene.Named("SC(Clone)"));
		Assert.Single(Scene.Named("Mines(Clone)"));
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void Boss_special_attacks_run_on_their_timers()
	{
		// A charge roll shows PowerEFF for 2 s, then the missile for 4 s, laying no mines meanwhile.
		Fresh();
		SubMarineBoss_Misail boss = Enemy<SubMarineBoss_Misail>(0, -3, 0.2f);
		boss.speedMin = boss.speedMax = 0;
		GameScene.Body(boss.PowerMisail, 1, 1, "BossPower", false);
		for (int i = 0; i < 6000 && !boss.PowerEFF.activeSelf; i++) Scene.Frame();
		Assert.True(boss.PowerEFF.activeSelf);
		int mines = Count("Mine(Clone)");
		Scene.Run(2.05f);
		Assert.False(boss.PowerEFF.activeSelf);
		Assert.True(boss.PowerMisail.activeSelf);
		Scene.Run(3.9f);
		Assert.True(boss.PowerMisail.activeSelf);
		Assert.Equal(mines, Count("Mine(Clone)"));
		Scene.Run(0.1f);
		Assert.False(boss.PowerMisail.activeSelf);

		// The last boss rises to LastBossWave, patrols within x +-8 and shows Bohomak from 4 s to 8 s.
		Fresh();
		HELL_LAST_SubMarine_Boss last = Enemy<HELL_LAST_SubMarine_Boss>(0, -3, 99);
		float widest = 0;
		for (int i = 1; i <= 540; i++)
		{
			Scene.Frame();
			widest = Math.Max(widest, Math.Abs(last.transform.position.x));
			if (i == 180) Assert.InRange(last.transform.position.y, 0f, 0.05f);
			if (i % 180 == 0) Assert.Equal(i == 360, last.Bohomak.activeSelf);
		}
		Assert.InRange(widest, 7.9f, 8.05f);

		// Bohomak swallows the player's shots and gives no score.
		HELL_LASE_SubMarin_BossBOHOMAK shield = GameScene.Fill(new GameObject("Bohomak").AddComponent<HELL_LASE_SubMarin_BossBOHOMAK>());
		GameScene.Body(shield.gameObject, 1, 1, "Untagged", false).transform.position = new Vector3(20, 20, 0);
		Scene.Frame();
		GameObject bomb = Hit("DepthBomb", shield);
		Assert.True(bomb == null);
		Assert.Contains(Scene.Named("expPrefab(Clone)"), e => e.transform.position.x == 20);
		Assert.Equal(0, (int)SCORECON.score);
		Assert.Empty(Scene.Errors);
	}

	[Fact]
	public void J30_Mine_rises_bobs_at_the_wave_and_blasts_after_its_LifeTime_or_a_hit()
	{
		Fresh();
		Mine m = (Mine)Float(typeof(Mine), 0, -2, 1, 2);
		MonoBehaviour struck = Float(typeof(Mine), 6, -4, 9, 0);
		MonoBehaviour line = Float(typeof(MineLine), -6, 6.5f, 0, 2);
		Scene.Run(0.9f);
		Assert.InRange(m.transform.position.y, -0.25f, -0.15f);
		Assert.True(m.waterr.activeSelf);
		Assert.True(line == null);
		Scene.Run(0.3f);
		// Surfaced: it bobs instead of rising on.
		Assert.InRange(m.transform.position.y, -0.05f, 0.12f);
		Scene.Run(0.7f);
		Assert.False(m == null);
		Scene.Run(0.2f);
		Assert.True(m == null);
		Assert.Single(Scene.Named("exp(Clone)"));

		GameObject bomb = Hit("DepthBomb", struck);
		Assert.True(struck == null);
		Assert.True(bomb == null);
		Assert.Single(Scene.Named("expPrefab(Clone)"));
		Assert.Empty(Scene.Errors);
	}

	[Theory]
	[InlineData(typeof(Mine))]
	[InlineData(typeof(Mine_Boss))]
	[InlineData(typeof(HP))]
	public void LifeTime_runs_only_on_the_surface_then_ends_in_a_blast(Type kind)
	{
		Fresh();
		MonoBehaviour c = Float(kind, 0, -3, 0.5f, 2);
		Scene.Run(1.4f);
		Assert.False(c == null);
		Scene.Run(0.5f);
		Assert.False(c == null);
		Scene.Run(0.3f);
		Assert.True(c == null);
		Assert.Single(Scene.Named("exp(Clone)"));
	}

	[Theory]
	[InlineData(typeof(Mine), "Flame_thrower", true)]
	[InlineData(typeof(Mine_Boss), "DepthBomb", false)]
	[InlineData(typeof(Mine_Boss), "Laser", true)]
	[InlineData(typeof(MineLine), "Meteo", true)]
	[InlineData(typeof(MineLine_Boss), "FireMeteo", false)]
	[InlineData(typeof(MineLine_Boss), "Special", true)]
	public void Weapons_destroy_mines_but_boss_mines_only_to_laser_and_special(Type kind, string weapon, bool dies)
	{
		Fresh();
		MonoBehaviour c = Float(kind, 0, -3, 9, 0);
		Scene.Run(0.6f);
		GameObject w = Hit(weapon, c);
		Assert.Equal(dies, c == null);
		Assert.Single(Scene.Named("expPrefab(Clone)"));
		if (weapon == "DepthBomb") Assert.True(w == null);
	}

	[Fact]
	public void J31_Pickups_rise_to_the_wave_and_act_on_the_ship()
	{
		Fresh();
		BoatMove.hp = 3;
		Boat("Ship", 0);
		MonoBehaviour heal = Float(typeof(HP), 0, -3, 10, 2);
		Scene.Run(1.2f);
		Assert.Equal(3, (int)BoatMove.hp);
		Scene.Run(0.3f);
		Assert.True(heal == null);
		Assert.Equal(4, (int)BoatMove.hp);

		BombPosi.chargeCount = 0; BIG_BOMBPosi.chargeCount = 1; BIG_BOMBPosi.BOOM = 2;
		BOmbPosi_Fireball.chargeCount = 0; BOmbPosi_Fireball.BOOM = 2;
		Type[] kinds = { typeof(SCORE), typeof(HellScore), typeof(Skull), typeof(Bomb), typeof(Shield), typeof(Laser),
			typeof(Ship_Weapons), typeof(ShipSpeedMove), typeof(BOMBPosi_BIG), typeof(Fighterhelp), typeof(Battleshiphelp) };
		List<MonoBehaviour> items = kinds.Select(k => Float(k, 20, 0.5f, 10, 0)).ToList();
		Scene.Frame();
		Boat("Ship", 20);
		Scene.Frame();
		Assert.All(items, i => Assert.True(i == null));
		// +100, +300, -300
		Assert.Equal(100, (int)SCORECON.score);
		Assert.Equal(3, Count("Drops(Clone)"));
		Assert.Equal(6, (int)BombPosi.chargeCount);
		Assert.Equal(6, (int)BIG_BOMBPosi.chargeCount);
		Assert.Equal(0, (int)BIG_BOMBPosi.BOOM);
		Assert.Equal(0, (int)BOmbPosi_Fireball.BOOM);
		// Laser, Fighterhelp and Battleshiphelp call help: a plane from (-6, 4, 3), a side ship.
		Assert.Equal(3, Count("call(Clone)"));
		Assert.Equal(new Vector3(-6, 4, 3), Assert.Single(Scene.Named("Airplane(Clone)")).transform.position);
		Assert.Single(Scene.Named("Ship02L(Clone)").Concat(Scene.Named("Ship02R(Clone)")));
		Assert.Empty(Scene.Errors);
	}

	[Theory]
	[InlineData("Ship", 4, 5)]
	[InlineData("Ship", 5, 5)]
	[InlineData("Blueship", 1, 2)]
	[InlineData("Blueship", 5, 5)]
	public void Heal_pickup_gives_the_touching_boat_one_hp_up_to_five(string boat, int before, int after)
	{
		Fresh();
		BoatMove.hp = before; BlueBoatMove.B_hp = before;
		MonoBehaviour heal = Float(typeof(HP), 0, 0.5f, 10, 0);
		Scene.Frame();
		Boat(boat, 0);
		Scene.Frame();
		Assert.True(heal == null);
		Assert.Equal(after, boat == "Ship" ? (int)BoatMove.hp : (int)BlueBoatMove.B_hp);
		Assert.Equal(before, boat == "Ship" ? (int)BlueBoatMove.B_hp : (int)BoatMove.hp);
	}
}
