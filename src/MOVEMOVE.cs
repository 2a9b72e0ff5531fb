/*
 * Two seconds into the scene it freezes time and shows a choice between button and joystick
 * controls. button or joystick then hides the choice, shows the chosen control along with the fire
 * and special buttons, and restarts time. The choice is stored in the static number, 0 for buttons
 * and 1 for the joystick, and copied to HELLMove.number. The pause and resume scripts read it to
 * know which control to hide and restore.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MOVEMOVE : MonoBehaviour {
	public GameObject MoveButton;
	public GameObject JOYSTICK;
	public GameObject buttonleft;
	public GameObject buttonright;
	public GameObject BackGround;
	public GameObject FIREBUTTON;
	public GameObject NGUICON;
	public GameObject moveselectl;
	public GameObject movebutton;
	public GameObject joystickUI;
	public GameObject SpecialBT;
	/// <summary>
	/// Static, so a choice made in one scene stays set in later scenes until a new choice replaces
	/// it.
	/// </summary>
	public static int number;
	IEnumerator Start () {
		
	// WaitForSeconds counts scaled time, so this wait finishes only because timeScale is still
	// running at this point.
	yield return new WaitForSeconds(2);
	
	
	buttonleft.SetActive(true);
	buttonright.SetActive(true);
	BackGround.SetActive(true);
	moveselectl.SetActive(true);
	movebutton.SetActive(true);
	joystickUI.SetActive(true);
	// Time stays frozen until button or joystick is called.
	Time.timeScale = 0;
	yield return null;
	}
	
	void button(){
		MoveButton.SetActive(true);
		JOYSTICK.SetActive(false);
		buttonleft.SetActive(false);
		buttonright.SetActive(false);
		BackGround.SetActive(false);
		moveselectl.SetActive(false);
		movebutton.SetActive(false);
		joystickUI.SetActive(false);
		FIREBUTTON.SetActive(true);
		NGUICON.SetActive(true);
		SpecialBT.SetActive(true);
		Time.timeScale = 1;
		number = 0;
		// Kept in step with number because the pause scripts test both fields separately.
		HELLMove.number = 0;
	}
	
	void joystick(){
		MoveButton.SetActive(false);
		JOYSTICK.SetActive(true);
		buttonleft.SetActive(false);
		buttonright.SetActive(false);
		BackGround.SetActive(false);
		moveselectl.SetActive(false);
		movebutton.SetActive(false);
		joystickUI.SetActive(false);
		FIREBUTTON.SetActive(true);
		NGUICON.SetActive(true);
		SpecialBT.SetActive(true);
		Time.timeScale = 1;
		number = 1;
		HELLMove.number = 1;
	}
	
}
