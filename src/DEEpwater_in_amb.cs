/*
 * Plays the DEE clip once at this object's position when the object wakes.
 */
using UnityEngine;

public class DEEpwater_in_amb : MonoBehaviour {
	
	public  AudioClip	DEE;
	private Transform	myTransform;
	
	//=====================================================
	void Awake () {
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE, myTransform.position);
	}
}
