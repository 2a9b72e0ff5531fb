/*
 * On wake, forces garbage collection and unloads unused assets, collecting again if the frame
 * number is a multiple of 30.
 */
using UnityEngine;
using System;

public class gavi : MonoBehaviour {
	void Awake()
	{
		GC.Collect();
		Resources.UnloadUnusedAssets();

		if (Time.frameCount % 30 == 0) {
			 GC.Collect();
		}


		  
	}
	
}
