// The host's part of the main game scene: Unity would load it from the scene file, which is not
// written here, so the objects are built from the real classes, and art and unset references are
// blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

public static class GameScene
{
	// Fills every unset public reference of a component with a blank placeholder: a prefab for a
	// Transform, a scene object for a GameObject or a component, an empty asset otherwise.
	public static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type t = f.FieldType;
			if (!typeof(UnityEngine.Object).IsAssignableFrom(t) || (UnityEngine.Object)f.GetValue(component) != null) continue;
			object blank;
			if (t == typeof(Transform)) blank = Scene.Prefab(f.Name).transform;
			else if (t == typeof(GameObject)) blank = new GameObject(f.Name);
			else if (typeof(Component).IsAssignableFrom(t)) blank = new GameObject(f.Name).AddComponent(t);
			else { UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(t); asset.name = f.Name; blank = asset; }
			f.SetValue(component, blank);
		}
		return component;
	}

	// An object with a box collider, deep on z as the game's side view ignores depth.
	public static GameObject Body(GameObject g, float width, float height, string tag, bool rigid)
	{
		g.tag = tag;
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 200);
		if (rigid) g.AddComponent<Rigidbody>().isKinematic = true;
		return g;
	}

	public static GameObject Child(GameObject parent, string name, bool active)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	public static GameObject Camera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraShake>();
		return cam;
	}

	public static GameObject Wave()
	{
		GameObject wave = Body(new GameObject("Wave"), 60, 0.2f, "Wave", false);
		return wave;
	}

	// A depth charge that sinks and splashes at the wave.
	public static Transform DepthCharge()
	{
		GameObject bomb = Body(Scene.Prefab("DepthBomb"), 0.5f, 0.5f, "DepthBomb", false);
		Rigidbody rb = bomb.AddComponent<Rigidbody>();
		DepthBomb d = bomb.AddComponent<DepthBomb>();
		d.dragStep = 3; d.maxDragStep = 8; d.volume = 0.5f;
		d.Water = Child(bomb, "Water", false);
		return Fill(d).transform;
	}

	public static Transform MinePrefab()
	{
		GameObject mine = Body(Scene.Prefab("Mine"), 0.6f, 0.6f, "Mine", false);
		Mine m = mine.AddComponent<Mine>();
		m.speed = 0.8f; m.mxspeed = 1.5f; m.LifeTime = 6;
		m.waterr = Child(mine, "Water", false);
		return Fill(m).transform;
	}

	public static Transform SubmarinePrefab()
	{
		GameObject sub = Body(Scene.Prefab("SubMarine01"), 3, 1, "SubMarine", false);
		SubMarine s = sub.AddComponent<SubMarine>();
		s.speedMin = 1; s.speedMax = 2; s.fireTimeMin = 1.5f; s.fireTimeMax = 3;
		s.minePrefab = s.minePrefab02 = MinePrefab();
		return Fill(s).transform;
	}

	// The red boat "ship" with BoatMove and its four launchers.
	public static BoatMove Ship()
	{
		GameObject ship = Body(new GameObject("ship"), 2.5f, 1, "Ship", true);
		ship.transform.position = new Vector3(0, 0.3f, 0);
		ship.SetActive(false);
		BoatMove boat = ship.AddComponent<BoatMove>();
		Transform charge = DepthCharge();
		boat.Bomb = Launcher<BombPosi>(ship, "Bomb", charge);
		boat.BIG = Launcher<BIG_BOMBPosi>(ship, "BIG", charge);
		boat.MIssile = Launcher<BombMissile>(ship, "MIssile", charge);
		boat.Fireball = Launcher<BOmbPosi_Fireball>(ship, "Fireball", charge);
		boat.Bomb.GetComponent<BombPosi>().chargeTime = 2;
		boat.fire = Child(ship, "fire", false);
		boat.Shield = Child(ship, "Shield", false);
		boat.LAserfab = Body(Child(ship, "Laser", false), 1, 12, "Laser", false);
		Fill(boat);
		ship.SetActive(true);
		return boat;
	}

	static GameObject Launcher<T>(GameObject ship, string name, Transform charge) where T : MonoBehaviour, new()
	{
		GameObject g = Child(ship, name, true);
		T launcher = g.AddComponent<T>();
		foreach (string field in new[] { "depthBomb", "depthBomb2" })
		{
			FieldInfo f = typeof(T).GetField(field);
			if (f != null) f.SetValue(launcher, charge);
		}
		Fill(launcher);
		return g;
	}

	// The main game scene: camera, wave, the red boat, submarines that lay mines, pickups, score and HUD.
	public static BoatMove Build()
	{
		Camera();
		Wave();
		BoatMove boat = Ship();
		new GameObject("SubMarine");
		Transform sub = SubmarinePrefab();
		GameObject spawner = new GameObject("EnemyRespawn");
		spawner.transform.position = new Vector3(13, 0, 0);
		EnemyRespawn respawn = spawner.AddComponent<EnemyRespawn>();
		respawn.Marine01 = respawn.Marine02 = sub;
		respawn.respawnTimeMin = 4; respawn.respawnTimeMax = 8;
		GameObject left = new GameObject("EnemyRespawnLeft");
		left.transform.position = new Vector3(-13, 0, 0);
		EnemyRespawn respawnLeft = left.AddComponent<EnemyRespawn>();
		respawnLeft.Marine01 = respawnLeft.Marine02 = sub;
		respawnLeft.respawnTimeMin = 6; respawnLeft.respawnTimeMax = 10;
		ITEMRespawn items = Fill(new GameObject("ITEMRespawn").AddComponent<ITEMRespawn>());
		items.respawnTimeMin = 5; items.respawnTimeMax = 10;
		Fill(new GameObject("Score").AddComponent<SCORECON>());
		Fill(new GameObject("NGUIControl").AddComponent<NGUIControl>());
		GameObject hpBar = new GameObject("HPbar");
		hpBar.AddComponent<UISlider>();
		hpBar.AddComponent<HPbar>();
		new GameObject("GameAudioListener").AddComponent<GameAudioListener>();
		return boat;
	}

	// The launcher that the fire button of the equipped weapon points at.
	public static GameObject ActiveLauncher(BoatMove boat)
	{
		foreach (GameObject g in new[] { boat.Bomb, boat.BIG, boat.MIssile, boat.Fireball })
			if (g.activeInHierarchy) return g;
		return null;
	}
}
