// The start: runs the main game scene for the game time given on the command line, pressing Fire
// every half second, and prints hp, score and scene loads as they change.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 120;
		Scene.Reset();
		BoatMove boat = GameScene.Build();
		int lastHp = -1, lastScore = -1, loads = 0, frames = (int)(seconds / Scene.FrameTime);
		for (int frame = 1; frame <= frames; frame++)
		{
			if (frame % 30 == 0 && boat != null)
			{
				GameObject launcher = GameScene.ActiveLauncher(boat);
				if (launcher != null) launcher.SendMessage("Fire");
			}
			Scene.Frame();
			int hp = BoatMove.hp, score = SCORECON.score;
			if (hp != lastHp || score != lastScore)
			{
				Console.WriteLine("t={0,6:0.00}s  hp {1}  score {2}  submarines {3}  depth charges {4}  mines {5}",
					Time.time, hp, score, Scene.Named("SubMarine01(Clone)").Count, Scene.Named("DepthBomb(Clone)").Count, Scene.Named("Mine(Clone)").Count);
				lastHp = hp; lastScore = score;
			}
			for (; loads < Scene.LevelLoads.Count; loads++) Console.WriteLine("t={0,6:0.00}s  scene {1} loaded", Time.time, Scene.LevelLoads[loads]);
			if (Scene.LevelLoads.Contains(4))
			{
				Console.WriteLine("Game over. SCORE {0}, BESTSCORE {1}", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SCORE"),
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BESTSCORE"));
				return 0;
			}
		}
		Console.WriteLine("Time limit reached at {0:0.0}s: hp {1}, score {2}", Time.time, (int)BoatMove.hp, (int)SCORECON.score);
		return 0;
	}
}
