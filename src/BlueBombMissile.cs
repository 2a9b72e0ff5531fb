/*
 * Runs the blue-side launcher with three rounds of six charges. It follows the same BOOM round
 * cycle as the red launcher. Drops are parented to the object named "BlueShip", and the third
 * round clears BlueBoatMove.WeaponItem. Fire and Fire2 both spawn from the same local point
 * (0.005, 0, -0.5). Both fields are static, so all instances share them.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class BlueBombMissile : MonoBehaviour
{

	public Transform depthBomb;
	public Transform depthBomb2;
	/// <summary>
	/// Round counter from 0 to 2. Start sets it to 0, and Update moves it up by one for each of the
	/// first two emptied rounds.
	/// </summary>
	public static ObscuredInt BOOM;
	public static ObscuredInt chargeCount = 6;

	public Transform BOOMDrops;
	public Transform BOOMDrops_R;
	public Transform BOOMDrops_R02;
	Transform Ship;
	
	
	Transform myTransform;
	
	float StartTime;
	
	void Start()
	{
		StartTime = Time.time;
		myTransform = transform;
		
		BOOM = 0;
		chargeCount = 6;
		
		ObscuredCheatingDetector.StartDetection (OnCheaterDetected);
	}

	bool cheaterDetected=false;
	
	void Update () 
	{
		// A refill inside a block makes chargeCount 6, so the blocks after it skip this frame.
		// Tracing from a fresh start: the first empty gives BOOM 1 and spawns BOOMDrops_R02; the
		// second gives BOOM 2 and spawns BOOMDrops_R; the third spawns BOOMDrops.
		if (BOOM == 0&& chargeCount == 0) {
			BOOM++;
			chargeCount=6;
			Ship = Instantiate (BOOMDrops_R02, myTransform.position, Quaternion.identity)as Transform;
			// Needs an object named "BlueShip" in the scene; otherwise Find returns null and
			// .transform throws.
			Ship.parent = GameObject.Find ("BlueShip").transform;	
		}
		
		if (BOOM == 1&& chargeCount == 0) {
			BOOM++;
			chargeCount=6;
			Ship = Instantiate (BOOMDrops_R, myTransform.position, Quaternion.identity)as Transform;
			Ship.parent = GameObject.Find ("BlueShip").transform;	
		}
		
		// Reached when BOOM is already 2. The two decrements bring it back to 0, the weapon
		// choice returns to 0 and the stock is refilled.
		if (chargeCount == 0) {
			chargeCount=6;
			BlueBoatMove.WeaponItem=0;
			
			
			BOOM--;
			BOOM--;
			Ship = Instantiate (BOOMDrops, myTransform.position, Quaternion.identity)as Transform;
			Ship.parent = GameObject.Find ("BlueShip").transform;
			// Also refills the shared stock of BlueBombPosi, the weapon that becomes active again.
			BlueBombPosi.chargeCount=6;
		}
		
		
		
		
		
	}
	void Fire()
	{
		// The 0.25 s gate restarts even on an empty stock, so repeated calls cannot fire faster
		// than four per second.
		if(Time.time - StartTime > 0.25f)
		{
			if (chargeCount>0){
				myTransform.localPosition=new Vector3 (0.005f,0f,-0.5f);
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
				myTransform.localPosition=new Vector3 (0.005f,0f,-0.5f);
				Instantiate(depthBomb, myTransform.position, depthBomb.rotation);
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
