/*
 * Runs a GC pass and unloads unused assets, then loads scene 3 when restart is called.
 */
using UnityEngine;

public class Restart : MonoBehaviour {
	
	public void restart ()
    {
    System.GC.Collect();
	Resources.UnloadUnusedAssets();
	Application.LoadLevel(3);
    }
}
