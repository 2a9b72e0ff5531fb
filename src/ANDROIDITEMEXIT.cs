using UnityEngine;
using System;

/// <summary>
/// Works like ANDROIDEXIT, with its own static count. A_ITEMEXIT.Continue resets it to 0, so count
/// stays at 0 or 1.
/// </summary>
public class ANDROIDITEMEXIT : MonoBehaviour {
	
	public  GameObject		exitbutton;
	public  GameObject		SCROLL;
	
	public  static int		count;
	
	public  AudioClip		BackButton;
	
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
	}
	
	
	//=====================================================
	void  Update () {
		//	닫기 창이 닫혀 있는 중이라면?
		if (count == 0  && Application.platform == RuntimePlatform.Android  && Input.GetKeyDown(KeyCode.Escape)) {
			//	효과음이 나게 한다.
			AudioSource.PlayClipAtPoint(BackButton, myTransform.position);

			Time.timeScale = 0;
			
			//	집계 표시 창을 위한 버튼이 작동하도록 한다.
			exitbutton.SetActive(true);
			
			//	아이템 리스트가 작동하지 않게 한다.
			SCROLL.SetActive(false);
			count ++;
			// Returning keeps this one key press from reaching the closing branch in the same
			// frame.
			return;
		}
		
		//	닫기 창이 작동하는 중이라면?
		if (count == 1  && Application.platform == RuntimePlatform.Android  && Input.GetKeyDown(KeyCode.Escape)) {
			//	효과음이 나게 한다.
			AudioSource.PlayClipAtPoint(BackButton, myTransform.position);

			Time.timeScale = 1;
			
			//	집계 표시 창을 위한 버튼이 작동하지 않도록 한다.
			exitbutton.SetActive(false);
			
			//	아이템 리스트가 작동하도록 한다.
			SCROLL.SetActive(true);
			count --;
			return;
		}
	}
}
