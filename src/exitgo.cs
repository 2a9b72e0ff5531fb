using UnityEngine;

public class exitgo : MonoBehaviour {

	public void exitGO ()
    {
    // Loads scene 1 only when hp truncates to exactly 0. Any other value does nothing.
    if((int)BoatMove.hp==0)
    {
	Application.LoadLevel(1);
    }
    }
}
