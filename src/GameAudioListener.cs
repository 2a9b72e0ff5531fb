using UnityEngine;

public class GameAudioListener : MonoBehaviour {

	// 1 while the game's sound is on. ADFull, AndroideHome, GoogleGame and GoogleGameRank set 0 to
	// turn it off.
	public static int audiocount = 1;

	void Awake () {
		// Each scene with the listener starts with the sound on. Awake runs before any caller can
		// set 0 in this scene.
		audiocount = 1;
	}
	
	void Update () {
		AudioListener.pause = audiocount == 0;
	}
}
