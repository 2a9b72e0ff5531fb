using UnityEngine;

public class exitgo : MonoBehaviour {

	public void exitGO ()
    {
    // Loads scene 1 once the red boat is sunk (hp 0 or less). Otherwise it does nothing.
    if(BoatMove.hp<=0)
    {
	Application.LoadLevel(1);
    }
    }
}
