using UnityEngine;
using System;

/// <summary>
/// Escape on Android toggles the exit panel. The static count is 0 when the panel is closed and 1
/// when it is open. Back must be true for any of this to run.
/// </summary>
public class ANDROIDEXIT : MonoBehaviour {
	
	public  GameObject		exitbutton;
	public  AudioClip		BackButton;
	
	public  static int		count;
	public  static bool 	Back;

	private Transform		myTransform;
	
	
	//=====================================================
	void Start () {
		//	사용되지 않는 메모리를 정리한다.
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		
		//	자신의 태크를 가져 온다.
		myTransform = transform;
		
		//	카운터를 초기화 한다.
		count = 0;
		
		//	백버튼이 동작 하도록 한다.
		Back = true;
	}
	
	
	//=====================================================
	void  Update () {
		//	뒤로가기 버튼이 동작하게  할 것인가?
		if (Back == true) {					
			//	종료 창이 닫혀 있는 중이라면?
			if (count == 0  && Application.platform == RuntimePlatform.Android  && Input.GetKeyDown(KeyCode.Escape)) {
				//	효과음이 나게 한다.
				AudioSource.PlayClipAtPoint(BackButton, myTransform.position);

				// Scale 0 freezes deltaTime-driven motion, but Update still runs, so the next
				// Escape press is still seen.
				Time.timeScale = 0;
				
				//	종료 창을 위한 버튼이 작동하도록 한다.
				exitbutton.SetActive(true);
				count ++;
				// Returning keeps this same key press from reaching the count == 1 branch and
				// closing the panel at once.
				return;
			}
			
			//	종료 창이 작동하는 중이라면?
			if (count == 1  && Application.platform == RuntimePlatform.Android  && Input.GetKeyDown(KeyCode.Escape)) {
				//	효과음이 나게 한다.
				AudioSource.PlayClipAtPoint(BackButton, myTransform.position);

				Time.timeScale = 1;
				
				//	종료 창을 위한 버튼이 작동하지 않도록 한다.
				exitbutton.SetActive(false);
				count --;
				return;				
			}
		}
	}
}
