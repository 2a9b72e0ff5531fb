/*
 * Plays the blast clip once at this object's position on wake at 0.7 volume, needing no
 * AudioSource component here.
 */
using UnityEngine;

public class Blasting_Audio : MonoBehaviour {
	
	public  AudioClip	Blasting;
	
	private Transform 	myTransform;
	private float		volume = 0.7f;

	
	//=====================================================
	void Awake () {
		//	위치 좌표를 가져온다.
		myTransform = transform;
		
		//	폭발음이 나도록 한다.
		AudioSource.PlayClipAtPoint(Blasting, myTransform.position, volume);
	}
}
