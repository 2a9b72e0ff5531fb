/*
 * On start, activates Play Games, loads the tamper-protected best score, opens the leaderboard
 * screen and submits that score without checking the result. It then starts the anti-cheat
 * detector, and OnGUI turns either detector flag into an on-screen label.
 */
using UnityEngine;
using GooglePlayGames;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;

public class GoogleGameOver : MonoBehaviour {

	public string leaderboard = "LEADERBOARD_ID";
	public static ObscuredInt bestScore;
	private bool cheaterDetected;
	private bool cheated;
	
	void Start(){
		
		PlayGamesPlatform.Activate();
		
		// This is hooked before the GetInt read below so that a tampered saved value can raise the
		// cheated flag.
		ObscuredPrefs.onAlterationDetected = OnCheatingDetected;
		
		bestScore = ObscuredPrefs.GetInt("BESTSCORE");
		
		Social.ShowLeaderboardUI ();
		
		Social.ReportScore(bestScore, leaderboard, (bool success) => {
		});
		
		
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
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
