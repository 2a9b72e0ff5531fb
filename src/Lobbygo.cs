/*
 * Loads scene 1 with the pause state cleared.
 */
using UnityEngine;

public class Lobbygo : MonoBehaviour {

	void Start() {
	System.GC.Collect();
	Resources.UnloadUnusedAssets();
	}
	public void lobbygo ()
    {
    // Both counts and timeScale are reset because statics and timeScale outlive the scene load.
    BlueNGUIControl.count = 0;
    NGUIControl.count = 0;
    Time.timeScale = 1;
	Application.LoadLevel(1);
    }
}
