/*
 * Activates Play Games at scene start and attempts sign-in, logging only whether it succeeded or
 * failed.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class StartLogIn : MonoBehaviour {
	
	void Start() {

		PlayGamesPlatform.Activate();

		Social.localUser.Authenticate((bool success) => {

			if(success) {

				Debug.Log("You've successfully logged in");

			} else {

				Debug.Log("Login failed for some reason");

			}
		});
	}
}
