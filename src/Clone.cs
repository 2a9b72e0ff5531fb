/*
 * Destroys its own game object DeletionTime seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class Clone : MonoBehaviour {
	public float DeletionTime;
	
	IEnumerator Start(){
  	   yield return new WaitForSeconds(DeletionTime);
       Destroy(gameObject);
       yield return null; 
	}
}
