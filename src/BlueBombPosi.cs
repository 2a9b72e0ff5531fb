/*
 * Runs a recharging launcher with a static stock of up to six charges. Fire and Fire2 each spend
 * one charge at opposite sides (local y +0.7 or -0.7). With no charge left, they play the CountOut
 * clip instead. Update adds charges back over time, one per chargeTime seconds, while the stock is
 * below 6.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class BlueBombPosi : MonoBehaviour {

	
	//爆弾1発発射に必要な時間
	public Transform depthBomb;
	public Transform depthBomb2;

	/// <summary>
	/// Seconds of accumulated frame time needed to regain one charge.
	/// </summary>
	public ObscuredFloat chargeTime;
	/// <summary>
	/// Frame time accumulated toward the next charge; it only grows while the stock is below 6.
	/// </summary>
	private float  chargeDeltaTime;
	
	//爆弾のストック数
	public static ObscuredInt chargeCount=6;
	
	Transform myTransform;
	
	float StartTime;


	public AudioClip CountOut;
	
	void Start()
	{
		StartTime = Time.time;
		myTransform = transform;
		chargeCount=6;
		
		ObscuredCheatingDetector.StartDetection (OnCheaterDetected);
	}

  bool cheaterDetected = false;

	
	void Update () 
	{
		// The cap comes from this check, because ChargeUpdate adds at most one charge per call.
		if(chargeCount < 6){
			ChargeUpdate();
		}	
	}

	void Fire(){
		if(Time.time - StartTime > 0.25f)
		{
			if (chargeCount>0){
				
				myTransform.localPosition=new Vector3 (0.005f,0.7f,-0.5f);
				Instantiate(depthBomb, myTransform.position, depthBomb.rotation);
				chargeCount--;
			}     else if(chargeCount <= 0) {
				// The empty sound follows the same 0.25 s gate, so it plays at most four times a
				// second.
				AudioSource.PlayClipAtPoint(CountOut,myTransform.position );
			}
			StartTime = Time.time;
		}
	}

	
	void Fire2()
	{
		if(Time.time - StartTime > 0.25f)
		{
			
			if (chargeCount>0){
				myTransform.localPosition=new Vector3 (0.005f,-0.7f,-0.5f);
				
				Instantiate(depthBomb2, myTransform.position, depthBomb.rotation);
				chargeCount--;
			}
			else if(chargeCount <= 0) {
				AudioSource.PlayClipAtPoint(CountOut,myTransform.position );
			}
			StartTime = Time.time;
		}
	}
	
	void ChargeUpdate()
	{
		chargeDeltaTime += Time.deltaTime;
		// Example: chargeTime 2 at 60 fps adds one charge after about 121 frames. Resetting to 0
		// drops the overshoot, so recharge runs slightly slower than exactly chargeTime.
		if(chargeDeltaTime > chargeTime){
			chargeDeltaTime = 0.0f;
			chargeCount++;
			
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
