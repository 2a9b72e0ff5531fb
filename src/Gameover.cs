/*
 * On wake, starts a coroutine that waits 0.3 seconds, then plays the game-over clip once at this
 * object's position at 0.8 volume.
 */
using UnityEngine;
using System.Collections;

public class GAMEover : MonoBehaviour {
	
	public  AudioClip	GAMEOVER;
	private Transform 	myTransform;
	private float		volume = 0.8f;
	
	//=====================================================
	void Awake () {
		//	자신의 위치를 가지고 온다.
        myTransform = transform;

        //	게임이 끝났다는 음향을 코루틴으로 실행한다.
		StartCoroutine("PlayDeath");		
	}
	
	//=====================================================
	IEnumerator PlayDeath() { 
		//	0.3초를 기다린다.
		yield return new WaitForSeconds(0.3f);
		// The wait counts scaled time, so while Time.timeScale is 0 this line is not reached.
		AudioSource.PlayClipAtPoint(GAMEOVER, myTransform.position, volume);
	    yield return null;
	}
}
