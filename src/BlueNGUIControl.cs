/*
 * Runs the pause menu and game-over screen in the scene whose health is BlueBoatMove.B_hp. The
 * static count holds the pause state, 0 running and 1 paused. The Android back key toggles it
 * here, stop only pauses, and Resume.resume decrements it. MOVEMOVE.number or HELLMove.number
 * picks which control is hidden and restored: 0 for the move button, 1 for the joystick. When B_hp
 * reaches 0 the back key stops working, the game-over panel is shown and scene 4 loads three
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class BlueNGUIControl : MonoBehaviour {
	public GameObject Resume;
	public GameObject Lobbygo;
	public GameObject BackGround;
	public GameObject Button;
	public GameObject joystick;
	public GameObject NGUICONTROL;
	public GameObject GAMEOVER;
	public GameObject MoveButton;
	public GameObject SpecialButton;
	/// <summary>
	/// Static so that Resume and Lobbygo can reset it from other objects.
	/// </summary>
	public static int count;
	public AudioClip BackButton;
	private Transform myTransform;
	public GameObject pause;
	public GameObject AUDIOL;
	private float StartTime;
	/// <summary>
	/// Cleared once health is gone, which stops the back key from pausing or resuming a finished
	/// game.
	/// </summary>
	bool AndroidBack = true;
	void Start() {
	
	
	System.GC.Collect();
	Resources.UnloadUnusedAssets();
	
	myTransform = transform;
	// Zeroes the other controller's static as well, so a paused value left over from an earlier
	// scene cannot block stop or the back key.
	NGUIControl.count = 0;
	count = 0;
	
	StartTime = Time.time;
	}

	void Update() {
	if(AndroidBack)
	{
	// The back key is ignored for the first 2.1 seconds after Start.
	if(Time.time - StartTime>2.1f)
	{
	if(count==0)
	{
	
	if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape))
	{
	AudioSource.PlayClipAtPoint(BackButton, myTransform.position);
	// With timeScale at 0, scaled time and physics halt until something sets it back to 1.
	Time.timeScale=0; 
	pause.SetActive(true);
	this.Resume.SetActive(true);
	this.Lobbygo.SetActive(true);
	BackGround.SetActive(true);
	Button.SetActive(false);
	AUDIOL.SetActive(true);
	// Either static can hide the move button, so a value of 0 left in just one of the two static
	// fields is enough to hide it.
	if(MOVEMOVE.number==0){MoveButton.SetActive(false);}if(HELLMove.number==0){MoveButton.SetActive(false);}
	if(MOVEMOVE.number==1){joystick.SetActive(false);}if(HELLMove.number==1){joystick.SetActive(false);}
	SpecialButton.SetActive(false);
	count = 1;
	// Returning ends the frame here, so the resume branch below needs a fresh key press on a later
	// frame.
	return;
	}
	}
	else if(count==1)
	{
	if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape))
	{
	AudioSource.PlayClipAtPoint(BackButton, myTransform.position);
	Time.timeScale = 1;
	pause.SetActive(false);
	this.Resume.SetActive(false);
	this.Lobbygo.SetActive(false);
	BackGround.SetActive(false);
	Button.SetActive(true);
	AUDIOL.SetActive(false);
	if(MOVEMOVE.number==0){MoveButton.SetActive(true);}if(HELLMove.number==0){MoveButton.SetActive(true);}
	if(MOVEMOVE.number==1){joystick.SetActive(true);}if(HELLMove.number==1){joystick.SetActive(true);}
	SpecialButton.SetActive(true);
	count = 0;
	return;
	}
	}
	
	}
	
	}
	
	
	// Checked every frame, so these panel changes repeat for as long as health stays at or below
	// 0.
	if(BlueBoatMove.B_hp<=0)
	{
	AndroidBack = false;
	}
	
	
	if(BlueBoatMove.B_hp<=0)
	{
	// Started by name again on each frame with B_hp at or below 0; scene 4 loads 3 seconds after
	// the first start.
	StartCoroutine("PlayDeath");
	this.GAMEOVER.SetActive(true);
	BackGround.SetActive(true);
	Button.SetActive(false);
	NGUICONTROL.SetActive(false);
	joystick.SetActive(false);
	MoveButton.SetActive(false);
	SpecialButton.SetActive(false);
	}
	
	
	}
	
	public void stop ()
	{
	// Acts only when not already paused and never unpauses; that is left to Resume.resume or the
	// back key.
	if(count==0)
	{
	Time.timeScale=0; 
	pause.SetActive(true);
	this.Resume.SetActive(true);
	this.Lobbygo.SetActive(true);
	BackGround.SetActive(true);
	Button.SetActive(false);
	SpecialButton.SetActive(false);
	if(MOVEMOVE.number==0){MoveButton.SetActive(false);}if(HELLMove.number==0){MoveButton.SetActive(false);}
	if(MOVEMOVE.number==1){joystick.SetActive(false);}if(HELLMove.number==1){joystick.SetActive(false);}
	
	
	
	AUDIOL.SetActive(true);
	
	count = 1;
	
	}
	
	}

	IEnumerator PlayDeath(){
		// WaitForSeconds counts scaled time, so a timeScale of 0 would hold the load back.
		yield return new WaitForSeconds(3.0f);
		Application.LoadLevel(4);
		yield return null;
	}

	
}
