using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors; 

public class MPbar_F : MonoBehaviour {

	UISlider silder;
	
	
	// Use this for initialization
	void Start () {
		silder = GetComponent<UISlider>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Each charge adds 0.16 up to 0.8 at 5, and a full stock of 6 shows 1.0. A count outside 0
		// to 6 changes nothing.
		if( BOmbPosi_Fireball.chargeCount == 0 )
		{
			float totalTime = 0; silder.sliderValue = totalTime;
			
		}if( BOmbPosi_Fireball.chargeCount == 1 )
			
		{
			float totalTime = 0.16f; silder.sliderValue = totalTime;
			
		}
		if( BOmbPosi_Fireball.chargeCount == 2 )
		{
			float totalTime = 0.32f; silder.sliderValue = totalTime;
		}
		if( BOmbPosi_Fireball.chargeCount == 3 )
		{
			float totalTime = 0.48f; silder.sliderValue = totalTime;
		}
		
		if( BOmbPosi_Fireball.chargeCount == 4 )
		{
			float totalTime = 0.64f; silder.sliderValue = totalTime;
		}
		
		if( BOmbPosi_Fireball.chargeCount == 5 )
		{
			float totalTime = 0.8f; silder.sliderValue = totalTime;
			
		}
		
		if( BOmbPosi_Fireball.chargeCount == 6 )
		{
			float totalTime = 1.0f; silder.sliderValue = totalTime;
			
		}
		
		
	}
	
	
}
