/*
 * Plays the blast clip once at this object's position as soon as it wakes, through a temporary
 * one-shot audio source.
 */
using UnityEngine;

public class Big_Blasting_Audio : MonoBehaviour {
	
	public  AudioClip	Big_Blasting;
	
	private Transform 	myTransform;
	
	//=====================================================
	void Awake () {
		//	위치 좌표를 가져온다.
		myTransform = transform;
		
		//	폭발음이 나도록 한다.
		AudioSource.PlayClipAtPoint(Big_Blasting, myTransform.position);
	}
}
