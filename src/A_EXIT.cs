/*
 * Button handlers for the exit window that ANDROIDEXIT opens: resume play, load scene 1, or quit
 * the app; resume and scene load first set Time.timeScale back to 1.
 */
using UnityEngine;

public class A_EXIT : MonoBehaviour {
	
	public GameObject		EXITButton;

	//=====================================================
	void 	Start () {
		//	사용되지 않는 메모리를 정리한다.
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
	}

	//=====================================================
	void 	Continue () {
		Time.timeScale = 1;
		EXITButton.SetActive(false);
		// Resetting the counter lets the next Escape press in ANDROIDEXIT open the window again.
		ANDROIDEXIT.count = 0;
	}
	
	//=====================================================
	void	Lobby () {
		Time.timeScale = 1;
		Application.LoadLevel(1);
	}
	
	//=====================================================
	void 	gameout() {
		Application.Quit();
	}
}
