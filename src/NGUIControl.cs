using UnityEngine;
using System.Collections;

/// <summary>
/// Pause and game-over handling keyed to BoatMove.hp. It matches BlueNGUIControl, which follows
/// BlueBoatMove.B_hp.
/// </summary>
public class NGUIControl : MonoBehaviour {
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
	/// 0 while playing, 1 while paused. Static, and also changed by Resume and Lobbygo.
	/// </summary>
	public static int count;
	public AudioClip BackButton;
	private Transform myTransform;
	public GameObject pause;
	public GameObject AUDIOL;
	private float StartTime;
	bool AndroidBack = true;
	void Start() {
	
	
	System.GC.Collect();
	Resources.UnloadUnusedAssets();
	
	myTransform = transform;
	// Both counters outlive scene loads, so Start clears them before any input is read.
	BlueNGUIControl.count = 0;
	count = 0;
	
	StartTime = Time.time;
	}

	void Update() {
	if(AndroidBack)
	{
	// No back-key handling in the first 2.1 seconds after Start.
	if(Time.time - StartTime>2.1f)
	{
	if(count==0)
	{
	
	// Only Android maps its back key to Escape here, so the menu never opens from the keyboard
	// elsewhere.
	if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape))
	{
	AudioSource.PlayClipAtPoint(BackButton, myTransform.position);
	Time.timeScale=0; 
	pause.SetActive(true);
	this.Resume.SetActive(true);
	this.Lobbygo.SetActive(true);
	BackGround.SetActive(true);
	Button.SetActive(false);
	AUDIOL.SetActive(true);
	// Both mode numbers are checked. Either one at 0 hides MoveButton, and either at 1 hides
	// joystick.
	if(MOVEMOVE.number==0){MoveButton.SetActive(false);}if(HELLMove.number==0){MoveButton.SetActive(false);}
	if(MOVEMOVE.number==1){joystick.SetActive(false);}if(HELLMove.number==1){joystick.SetActive(false);}
	SpecialButton.SetActive(false);
	count = 1;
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
	// Reverses the pause branch: it restores the hidden controls and returns count to 0.
	if(MOVEMOVE.number==0){MoveButton.SetActive(true);}if(HELLMove.number==0){MoveButton.SetActive(true);}
	if(MOVEMOVE.number==1){joystick.SetActive(true);}if(HELLMove.number==1){joystick.SetActive(true);}
	SpecialButton.SetActive(true);
	count = 0;
	return;
	}
	}
	
	}
	
	}
	// Once hp is 0 or less, AndroidBack stays false, so the back key cannot open pause over the
	// game-over panel.
	if(BoatMove.hp<=0)
	{
	AndroidBack = false;
	}
	
	
	// Game-over panel replaces all controls. PlayDeath loads scene 4 after three seconds.
	if(BoatMove.hp<=0)
	{
	StartCoroutine("PlayDeath");
	this.GAMEOVER.SetActive(true);
	BackGround.SetActive(true);
	Button.SetActive(false);
	NGUICONTROL.SetActive(false);
	MoveButton.SetActive(false);
	SpecialButton.SetActive(false);
	joystick.SetActive(false);
	}
	
	
	}
	
	/// <summary>
	/// Button-driven pause. It acts only when count is 0 and plays no sound.
	/// </summary>
	public void stop ()
	{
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

	/// <summary>
	/// Scaled-time wait, so it stalls while timeScale is 0.
	/// </summary>
	IEnumerator PlayDeath(){
		yield return new WaitForSeconds(3.0f);
		Application.LoadLevel(4);
		yield return null;
	}

	
}
