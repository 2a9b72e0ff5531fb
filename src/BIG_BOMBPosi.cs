/*
 * Runs a launcher with three rounds of six charges. Fire and Fire2 each spend one charge, and
 * Update refills the stock whenever it hits 0. The static BOOM counts the emptied rounds and picks
 * which drop prefab to spawn under the object named "ship". The third emptying also sets
 * BoatMove.WeaponItem to 0. Because the fields are static, every instance and MPbar_B share one
 * stock.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class BIG_BOMBPosi : MonoBehaviour {

	
	public Transform depthBomb;
	public Transform depthBomb2;
	/// <summary>
	/// Static, so all instances share one stock; MPbar_B shows it, and MPui resets it to 6 while
	/// this weapon is not selected.
	/// </summary>
	public static ObscuredInt chargeCount;

	/// <summary>
	/// Counts emptied rounds from 0 to 2, so 18 shots pass before it returns to 0.
	/// </summary>
	public static ObscuredInt BOOM;

	public Transform BOOMDrops;
	public Transform BOOMDrops_B;
	public Transform BOOMDrops_B02;
	Transform Ship;


	
	Transform myTransform;
	
	float StartTime;
	
	void Start()
	{
		StartTime = Time.time;
		myTransform = transform;

		BOOM = 0;
		chargeCount=6;

		ObscuredCheatingDetector.StartDetection (OnCheaterDetected);
	}
	
	bool cheaterDetected=false;
	
	void Update () 
	{

		// Each block refills chargeCount to 6, so the later checks fail in the same frame and only
		// one block runs per frame.
		if (BOOM == 0&& chargeCount == 0) {
			BOOM++;
			chargeCount=6;
			Ship = Instantiate (BOOMDrops_B02, myTransform.position, Quaternion.identity)as Transform;
			// GameObject.Find returns null when no object is named "ship", and reading .transform
			// then throws.
			Ship.parent = GameObject.Find ("ship").transform;	
		}

		if (BOOM == 1&& chargeCount == 0) {
			BOOM++;
			chargeCount=6;
			Ship = Instantiate (BOOMDrops_B, myTransform.position, Quaternion.identity)as Transform;
			Ship.parent = GameObject.Find ("ship").transform;	
		}

		// Reached when BOOM is 2. The weapon choice returns to 0, BOOM goes back to 0 and the stock
		// is refilled, so the first check does not run next frame.
		if (chargeCount == 0) {
			chargeCount=6;
			BoatMove.WeaponItem=0;


			BOOM--;
			BOOM--;
			Ship = Instantiate (BOOMDrops, myTransform.position, Quaternion.identity)as Transform;
			Ship.parent = GameObject.Find ("ship").transform;
		

		}




	}
	void Fire()
	{
		// StartTime is reset on every call that passes the gate, whether or not a charge was
		// spent, so calls less than 0.25 s apart are ignored.
		if(Time.time - StartTime > 0.25f)
		{
			if (chargeCount>0){
		
				// Moving the launcher before spawning puts this shot at local y +0.9; Fire2 uses
				// -0.9.
				myTransform.localPosition=new Vector3 (0.005f,0.9f,0.25f);
				Instantiate(depthBomb, myTransform.position, depthBomb.rotation);
				chargeCount--;
			}
			StartTime = Time.time;
		}
	}
	
	void Fire2()
	{
		if(Time.time - StartTime > 0.25f)
		{
			if (chargeCount>0){
			
				myTransform.localPosition=new Vector3 (0.005f,-0.9f,0.25f);
				Instantiate(depthBomb2, myTransform.position, depthBomb.rotation);
				chargeCount--;
			}
			StartTime = Time.time;
		}
	}

  private void OnGUI()
  {
    if (cheaterDetected)
    {
      GUILayout.Label("Cheater detected!");
    }
  }

  private void OnCheaterDetected()
  {
    cheaterDetected = true;
  }
}
