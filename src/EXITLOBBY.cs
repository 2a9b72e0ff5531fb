/*
 * Runs a GC pass and unloads unused assets, then loads scene 1 when EXITLO is called.
 */
using UnityEngine;

public class EXITLOBBY : MonoBehaviour {	
	public void EXITLO ()
    {
    System.GC.Collect();
	Resources.UnloadUnusedAssets();
	Application.LoadLevel(1);
    }
}
