/*
 * Loads scene index 0 whenever back is called, replacing the current scene.
 */
using UnityEngine;

public class BACK : MonoBehaviour {

	public void back () {
	Application.LoadLevel(0);
	}	
}
