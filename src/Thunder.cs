/*
 * Hides its GameObject 8 seconds after its first Update.
 */
using UnityEngine;
using System.Collections;

public class Thunder : MonoBehaviour {
	
	private Transform myTransform;
	void Awake(){
		myTransform = transform;
	}

	// Update is called once per frame
	void Update () {			
	// A new coroutine starts every frame. The first one ends after 8 seconds and deactivates the
	// object, which also stops the later ones.
	StartCoroutine("PlayDeath");	
	}
	
	IEnumerator PlayDeath(){
		yield return new WaitForSeconds(8.0f);
		gameObject.SetActive(false);
		yield return null;
	}
}
