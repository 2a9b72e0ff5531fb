/*
 * Puts Google Play Games sign-in, sign-out, achievement reporting and the leaderboard screen
 * behind parameterless methods. Start activates the Play Games platform, and OUT and RANK rely on
 * that having happened because they cast Social.Active to PlayGamesPlatform. A successful sign-in
 * and each successful achievement report reset GameAudioListener.audiocount, hide AON, show AOFF,
 * and force a garbage collection plus an asset unload.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System;

public class GoogleGame : MonoBehaviour {

	public string leaderboard = "LEADERBOARD_ID";
	/// <summary>
	/// AON and AOFF are swapped on each successful callback, with AON hidden and AOFF shown, and
	/// repeating the swap leaves the same state.
	/// </summary>
	public GameObject AON;
	public GameObject AOFF;

	void Start() {
		
		System.GC.Collect();
		Resources.UnloadUnusedAssets();

		PlayGamesPlatform.Activate();
	}
	void LOGIN() {

		Social.localUser.Authenticate ((bool success) => {

			if (success) 
			{
				GameAudioListener.audiocount = 0;
			
				AON.SetActive(false);
				AOFF.SetActive(true);
			
				System.GC.Collect();
				Resources.UnloadUnusedAssets();
			}
		});
	}
	void OUT() {

		((PlayGamesPlatform)Social.Active).SignOut();
	}
	void ACHI() {

		Social.ShowAchievementsUI ();

		// Only the first achievement is reported with 100 progress and the next four with 0. Each
		// of the five callbacks runs the same success handler on its own.
		Social.ReportProgress("ACHIEVEMENT_ID_1", 100, (bool success) => {

			if (success) 
			{
				GameAudioListener.audiocount = 0;
			
				AON.SetActive(false);
				AOFF.SetActive(true);
			
				System.GC.Collect();
				Resources.UnloadUnusedAssets();
			}
		});

		Social.ReportProgress("ACHIEVEMENT_ID_2", 0, (bool success) => {
			
			if (success) 
			{
				GameAudioListener.audiocount = 0;
			
				AON.SetActive(false);
				AOFF.SetActive(true);
			
				System.GC.Collect();
				Resources.UnloadUnusedAssets();
			}
		});
		
		Social.ReportProgress("ACHIEVEMENT_ID_3", 0, (bool success) => {
			
			if (success) 
			{
				GameAudioListener.audiocount = 0;
			
				AON.SetActive(false);
				AOFF.SetActive(true);
			
				System.GC.Collect();
				Resources.UnloadUnusedAssets();
			}
		});
		
		Social.ReportProgress("ACHIEVEMENT_ID_4", 0, (bool success) => {
			
			if (success) 
			{
				GameAudioListener.audiocount = 0;
			
				AON.SetActive(false);
				AOFF.SetActive(true);
			
				System.GC.Collect();
				Resources.UnloadUnusedAssets();
			}
		});
		
		Social.ReportProgress("ACHIEVEMENT_ID_5", 0, (bool success) => {
			
			if (success) 
			{
				GameAudioListener.audiocount = 0;
			
				AON.SetActive(false);
				AOFF.SetActive(true);
			
				System.GC.Collect();
				Resources.UnloadUnusedAssets();
			}
		});
	}
	void RANK() {

		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
	}
}
