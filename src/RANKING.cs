/*
 * RANK activates Play Games, reloads the tamper-protected best score, opens one leaderboard and
 * submits that score. Start only starts the anti-cheat detector and registers the alteration
 * callback, and OnGUI shows the resulting flags as labels.
 */
using UnityEngine;
using GooglePlayGames;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;

public class RANKING : MonoBehaviour {
	
	public string leaderboard = "LEADERBOARD_ID";	
	public static ObscuredInt bestScore;
	private bool cheaterDetected;
	private bool cheated;

	void Start () {
	
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
		ObscuredPrefs.onAlterationDetected = OnCheatingDetected;
	}

	void RANK() {

		PlayGamesPlatform.Activate();

		bestScore = ObscuredPrefs.GetInt("BESTSCORE");

		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);

		// The success flag is not checked, so a failed submission leaves no trace here.
		Social.ReportScore(bestScore, leaderboard, (bool success) => {
		});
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
