/*
 * Button handlers for the close window that ANDROIDITEMEXIT opens: resume, load scene 1, or quit;
 * resume and scene load restore Time.timeScale to 1 first.
 */
using UnityEngine;

public class A_ITEMEXIT : MonoBehaviour {
	
	public GameObject		EXITButton;
	public GameObject		SCROLL;
	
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
		// Resuming must also re-enable the item list that ANDROIDITEMEXIT hid, and reset its
		// counter so Escape reopens the window.
		SCROLL.SetActive(true);
		ANDROIDITEMEXIT.count = 0;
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
