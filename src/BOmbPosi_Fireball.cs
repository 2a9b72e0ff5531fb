using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

/// <summary>
/// Six-shot launcher with no recharge. When its stock runs out the weapon falls back to the bomb
/// and the stock is refilled for the next pickup.
/// </summary>
public class BOmbPosi_Fireball : MonoBehaviour {
	
	
	public Transform depthBomb;
	
	//爆弾のストック数
	public static ObscuredInt chargeCount=6;
	public static ObscuredInt BOOM;
	Transform Ship;	
	public Transform BOOMDrops;
	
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
		// Empty: the weapon choice returns to 0 and the stock is refilled, so this block runs once.
		if (chargeCount == 0) {
			
			BoatMove.WeaponItem=0;
			
			BOOM--;
			chargeCount=6;
			Ship = Instantiate (BOOMDrops, myTransform.position, Quaternion.identity)as Transform;
			Ship.parent = GameObject.Find ("ship").transform;
	
		}
		
	}
	void Fire()
	{
		// Fire and Fire2 share StartTime and the same spawn offset, so they act alike with a 0.25
		// s spacing.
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
