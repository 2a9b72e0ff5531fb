/*
 * resume reverses the pause layout set by NGUIControl.stop or BlueNGUIControl.stop. It sets
 * timeScale back to 1, hides the pause panels and shows the chosen move button or joystick again.
 */
using UnityEngine;

public class Resume : MonoBehaviour {
	public GameObject RESUME;
	public GameObject LOBBOY;
	public GameObject Background;
	public GameObject Button;
	public GameObject SpecialButton;
	public GameObject MoveButton;
	public GameObject Joystick;
	public GameObject pause;
	public GameObject AUDIOL;
	void Start() {
	
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
	}
	
	public void resume ()
    {
    Time.timeScale=1; 
    pause.SetActive(false);
	RESUME.SetActive(false);
	LOBBOY.SetActive(false);
	Background.SetActive(false);
	Button.SetActive(true);
	SpecialButton.SetActive(true);
	// The same checks on both statics that the controllers use decide which control comes back.
	if(MOVEMOVE.number==0){MoveButton.SetActive(true);}if(HELLMove.number==0){MoveButton.SetActive(true);}
	if(MOVEMOVE.number==1){Joystick.SetActive(true);}if(HELLMove.number==1){Joystick.SetActive(true);}
	AUDIOL.SetActive(false);
	// Both counts are decremented because either controller may be running; from the paused value
	// 1, the active one returns to 0.
	NGUIControl.count--;
	BlueNGUIControl.count--;
	
	
	}
}
