/*
 * Submits the saved SCORE value to a leaderboard as soon as the scene starts. When the submission
 * succeeds, it resets GameAudioListener.audiocount, hides AON, shows AOFF and forces a collection
 * and asset unload. Ranking opens that same leaderboard, and the anti-cheat callbacks set flags
 * that OnGUI turns into labels each frame.
 */
using UnityEngine;
using GooglePlayGames;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class GoogleGameRank : MonoBehaviour {
	
	public GameObject AON;
	public GameObject AOFF;
	public static ObscuredInt Score;
	private bool cheaterDetected;
	private bool cheated;
	
	void Start () {
		
		PlayGamesPlatform.Activate();
		
		ObscuredPrefs.onAlterationDetected = OnCheatingDetected;
		
		Score = ObscuredPrefs.GetInt("SCORE");
		
		Social.ReportScore(Score, "LEADERBOARD_ID", (bool success) => {
			
			if (success) 
			{
				GameAudioListener.audiocount = 0;
			
				AON.SetActive(false);
				AOFF.SetActive(true);
			
				System.GC.Collect();
				Resources.UnloadUnusedAssets();
			}
		});
		
		
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}

	void Ranking() {

		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID");
	}

	void OnGUI() {

		if(cheaterDetected)
		{
			GUILayout.Label("Cheater detected!");
		}
		if(cheated)
		{
			GUILayout.Label("Cheater!");
		}
	}
	private void OnCheaterDetected() {

		cheaterDetected = true;
	}
	private void OnCheatingDetected() {

		cheated = true;
	}
}
