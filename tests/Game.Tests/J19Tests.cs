using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class J19Tests
{
	[Fact]
	public void J19_Red_boat_hit_by_mines_loses_hp_and_saves_score()
	{
		Scene.Reset();
		BoatMove boat = GameScene.Build();
		Scene.Frames(2);
		SCORECON.score = 300;
		Transform mine = GameScene.MinePrefab();
		for (int i = 0; i < 5; i++)
		{
			Object.Instantiate(mine, boat.transform.position + new Vector3(0, -3, 0), Quaternion.identity);
			Scene.Run(3);
		}
		Assert.Equal(0, (int)BoatMove.hp);
		Assert.True(boat == null);
		Assert.Equal(300, ObscuredPrefs.GetInt("SCORE"));
		Assert.Equal(300, ObscuredPrefs.GetInt("BESTSCORE"));
	}
}
