/*
 * Two seconds after start, pauses play to show a control-selection screen where the player chooses
 * between on-screen buttons and a joystick. Start reveals the selection widgets, hides Hellmode
 * and sets Time.timeScale to 0. Both button and joystick hide those widgets, show the fire,
 * special and NGUICON objects, restore timeScale to 1 and record the choice in number and in
 * MOVEMOVE.number.
 */
using UnityEngine;
using System.Collections;

public class HELLMove : MonoBehaviour {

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
	public GameObject Hellmode;
	public GameObject SpecialBT;

	/// <summary>
	/// This is 0 after button and 1 after joystick, and it stays at the default 0 until one of them
	/// runs.
	/// </summary>
	public static int number;

	IEnumerator Start () {

		yield return new WaitForSeconds (2f);

		buttonleft.SetActive (true);
		buttonright.SetActive (true);
		BackGround.SetActive (true);
		moveselectl.SetActive (true);
		movebutton.SetActive (true);
		joystickUI.SetActive (true);
		Hellmode.SetActive(false);	
	
		Time.timeScale = 0.0f;

		yield return null;
	}

	void button () {

		MoveButton.SetActive (true);
		JOYSTICK.SetActive (false);

		buttonleft.SetActive (false);
		buttonright.SetActive (false);
		BackGround.SetActive (false);
		moveselectl.SetActive (false);
		movebutton.SetActive (false);
		joystickUI.SetActive (false);

		FIREBUTTON.SetActive(true);
		NGUICON.SetActive(true);
		SpecialBT.SetActive(true);

		Time.timeScale = 1.0f;

		number = 0;
		MOVEMOVE.number = 0;
	}

	void joystick () {

		MoveButton.SetActive (false);
		JOYSTICK.SetActive (true);
	
		buttonleft.SetActive (false);
		buttonright.SetActive (false);
		BackGround.SetActive (false);
		moveselectl.SetActive (false);
		movebutton.SetActive (false);
		joystickUI.SetActive (false);

		FIREBUTTON.SetActive(true);
		NGUICON.SetActive(true);
		SpecialBT.SetActive(true);

		Time.timeScale = 1.0f;

		number = 1;
		MOVEMOVE.number = 1;
	}
}
