using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A red boat in a small scene of camera and wave, hit by tagged bodies through the physics stand-in.
static class RedBoat
{
	public static BoatMove Afloat()
	{
		GameScene.Camera();
		GameScene.Wave();
		BoatMove boat = GameScene.Ship();
		Scene.Frame();
		return boat;
	}

	public static void Hit(BoatMove boat, string tag, int count)
	{
		for (int i = 0; i < count; i++)
			GameScene.Body(new GameObject(tag), 0.4f, 0.4f, tag, false).transform.position = boat.transform.position;
		Scene.Frame();
	}

	// A game that ends with this score: the boat at 1 hp meets a mine and saves SCORE and BESTSCORE.
	public static void Game(int score)
	{
		Scene.Clear();
		BoatMove boat = Afloat();
		SCORECON.score = score;
		BoatMove.hp = 1;
		Hit(boat, "Mine", 1);
	}
}
