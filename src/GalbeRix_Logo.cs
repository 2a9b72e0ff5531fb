/*
 * Waits Londing seconds after the scene starts, then loads scene 10.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GalbeRix_Logo : MonoBehaviour {
	public float Londing;
	
	/// <summary>
	/// Making Start a coroutine lets it wait without an Update loop.
	/// </summary>
	IEnumerator Start () {
		
		yield return new WaitForSeconds(Londing);	
		
		Application.LoadLevel(10);
	}
}
