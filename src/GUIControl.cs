/*
 * Draws an immediate-mode pause and game-over overlay. A click inside the attached GUITexture sets
 * the static pause flag, and OnGUI then freezes time and shows RESUME and EXIT. When BoatMove.hp
 * falls to 0 or below, gameOver shows SCORECON.score with RESTART, which loads scene 1, and EXIT,
 * which loads scene 0.
 */
using UnityEngine;

public class GUIControl : MonoBehaviour {
	public static bool pause;
	public static bool gameOver;
	
	void Update () {
		// HitTest limits the click to the texture's screen area.
		if (Input.GetButtonUp("Fire1") && guiTexture.HitTest(Input.mousePosition)) {
			pause = true;
		}
		if (BoatMove.hp <= 0) gameOver = true;
	}
	
	void OnGUI () {
		if (pause) {
			// This runs on every OnGUI pass while paused, and those passes keep running while time
			// is frozen.
			Time.timeScale = 0;
			GUI.Label (new Rect (Screen.width * 0.5f - 100, Screen.height * 0.5f - 40, 200, 80),"PAUSE", "button");
			if (GUI.Button (new Rect (Screen.width * 0.5f - 50, Screen.height * 0.6f + 40, 100, 40), "RESUME")) {
				pause = false;
				Time.timeScale = 1;
			} else if (GUI.Button (new Rect (Screen.width * 0.5f - 50, Screen.height * 0.7f + 40, 100, 40), "EXIT")) {
				pause = false;
				// timeScale carries over between scene loads, so it is reset before leaving.
				Time.timeScale = 1;
				Application.LoadLevel(0);
			}
			
		} else if (gameOver) {
			GUI.Label (new Rect (Screen.width * 0.5f - 100, Screen.height * 0.5f - 40, 200, 80),"-GAME OVER-\n\n Your score is " + SCORECON.score, "button");
			if (GUI.Button (new Rect (Screen.width * 0.5f - 50, Screen.height * 0.6f + 40, 100, 40), "RESTART")) {
				// Statics outlive the scene load; Update sets the flag again only if BoatMove.hp
				// is still at or below 0.
				gameOver = false;
				Application.LoadLevel(1);
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.5f - 50, Screen.height * 0.7f + 40, 100, 40), "EXIT")) {
				gameOver = false;
				Application.LoadLevel(0);
			}
		}
	}
	/// <summary>
	/// The pause flag follows the app going to the background and coming back.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
        pause = pauseStatus;
    }
}
