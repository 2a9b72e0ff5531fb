using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

	
/// <summary>
/// Three-stage depth-charge launcher. BOOM is the upgrade stage and chargeCount the shots left.
/// Both are static, so all instances share them and each Start resets them.
/// </summary>
public class BombMissile : MonoBehaviour {
	
	public Transform depthBomb;
	public Transform depthBomb2;
	public static ObscuredInt BOOM;	
	public static ObscuredInt chargeCount = 6;
	public Transform BOOMDrops;
	public Transform BOOMDrops_R;
	public Transform BOOMDrops_R02;
	private Transform Ship;
	private Transform myTransform;
	private float StartTime;
	
	// for AntiCheat Engine usage info check this http://www.codestage.ru/articles/anticheat-engine-usage/
	
	private bool cheaterDetected = false;

	
	void Start() {		
		StartTime = Time.time;
		myTransform = transform;
		BOOM = 0;
		chargeCount = 6;
		
		// start ACTk cheating detection
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}
    void Update()
    {
		// Each stage block refills chargeCount to 6 before the next check runs, so an empty count
		// moves up only one stage per frame.
		if( BOOM == 0)
		{
			if(chargeCount == 0)
			{
				BOOM++;
				chargeCount = 6;
				Ship = Instantiate (BOOMDrops_R02, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("ship").transform;
			}
		}
		if(BOOM == 1)
		{
			if (chargeCount == 0 ) 
			{
				BOOM++;
				chargeCount = 6;
				Ship = Instantiate (BOOMDrops_R, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("ship").transform;
			}
		}
		// A zero count reaches this block only when the stage was neither 0 nor 1 on entry. The
		// two decrements take stage 2 back to 0 and the count is refilled.
		if( chargeCount == 0)
		{
			chargeCount = 6;
			BoatMove.WeaponItem = 0;
			BOOM--;
			BOOM--;			
			Ship = Instantiate (BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find("ship").transform;
		}
	}//void Update() end
	
	void Fire()
	{
	   	// This is a 0.25 s cooldown. StartTime restarts even when no charge is left, so a press on
	   	// empty also delays the next shot.
	   	if(Time.time - StartTime > 0.25f)
  		{
		  	if( chargeCount > 0)
			{
		     		myTransform.localPosition = new Vector3(0.005f, 0.7f, -0.5f);
				Instantiate(depthBomb, myTransform.position, depthBomb.rotation);
				chargeCount--;
		  	}
		StartTime = Time.time;
		}
	}// void Fire End

	void Fire2()
	{
	   	
		if(Time.time - StartTime > 0.25f)
  		{
		  	if( chargeCount > 0)
			{	
		     	// Same as Fire but at negative y, so the charge drops on the other side.
		     	myTransform.localPosition = new Vector3(0.005f, -0.7f, -0.5f);
				Instantiate(depthBomb, myTransform.position, depthBomb.rotation);
				chargeCount--;
		  	}
		StartTime = Time.time;
		}
	}// void Fire End

	
	
	// start of ACTk-related code

	void OnGUI()
	{
		// The detector callback sets this flag and nothing clears it, so the label stays until the
		// object is gone.
		if( cheaterDetected )
			GUILayout.Label( "Cheater detected!" );
	}
	
	void OnCheaterDetected()
	{
		cheaterDetected = true;
	}

	// end of ACTk-related code
}

/// <summary>
/// Recharging launcher. Its static chargeCount is separate from BombMissile's.
/// </summary>
public class BombPosi : MonoBehaviour
{
	
	public Transform depthBomb;
	public Transform depthBomb2;
	public static ObscuredInt chargeCount = 6;
	public ObscuredFloat chargeTime;	
	private float chargeDeltaTime;
	private Transform myTransform;
	private float StartTime;
	public AudioClip CountOut;
	
	// for AntiCheat Engine usage info check this http://www.codestage.ru/articles/anticheat-engine-usage/
	
	private bool cheaterDetected = false;

	
	void Start()
	{		
		StartTime = Time.time;
		myTransform = transform;
		chargeCount = 6;
		// start ACTk cheating detection
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}
	
	void Update()
	{
	// Recharging runs only below 6 and adds one charge at a time, so the count never goes past 6.
	if( chargeCount < 6 )ChargeUpdate();	
	}
	
	void Fire()
	{
	   
		if(Time.time - StartTime > 0.25f)
  		{
			if( chargeCount > 0)
			{
		     	myTransform.localPosition = new Vector3(0.005f, 0.9f, 0.1f);
				Instantiate(depthBomb, myTransform.position, depthBomb.rotation);
				chargeCount--;
		  	}
			else if( chargeCount <= 0)
			{
				// When empty, the press plays CountOut instead of firing and still restarts the
				// cooldown.
				AudioSource.PlayClipAtPoint(CountOut, myTransform.position);
			}
		StartTime = Time.time;
		}
	}// void Fire End
	
	void Fire2()
	{
	   
		if(Time.time - StartTime > 0.25f)
  		{
			if( chargeCount > 0)
			{
		     	myTransform.localPosition = new Vector3(0.005f, -0.9f, 0.1f);
				Instantiate(depthBomb2, myTransform.position, depthBomb.rotation);
				chargeCount--;
		  	}
			
			else if( chargeCount <= 0)
			{
				AudioSource.PlayClipAtPoint(CountOut, myTransform.position);
			}
		StartTime = Time.time;
		}
	}// void Fire End
	
	
	void ChargeUpdate()
	{
		// Resetting to zero drops the overshoot, so each charge takes at least chargeTime. With
		// chargeTime 2, an empty rack refills in a little over 12 s.
		chargeDeltaTime += Time.deltaTime;
		if(chargeDeltaTime > chargeTime)
		{
			chargeDeltaTime = 0.0f;
			chargeCount++;
		}
	}// ChargeUpdate end
	
	// start of ACTk-related code

	void OnGUI()
	{
		if( cheaterDetected )
			GUILayout.Label( "Cheater detected!" );
	}
	
	void OnCheaterDetected()
	{
		cheaterDetected = true;
	}

	// end of ACTk-related code	
}
