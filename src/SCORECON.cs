using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SCORECON : MonoBehaviour {

	public UILabel Score;

	public static ObscuredInt score;

	// Use this for initialization
	void Start () {
		// score is static and outlives scene loads, so each game starts it again at 0.
		score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		Score.text = "SCORE :" +score;
	}
}
