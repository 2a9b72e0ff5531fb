/*
 * Shows BOmbPosi_Fireball.chargeCount on a UISlider from the same object, refreshed every frame.
 */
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
		
		// One equality branch matches for counts 0 to 6. Example: 5 shows 0.8 and 6 shows a full
		// bar, while any other count leaves the slider unchanged.
		if( BOmbPosi_Fireball.chargeCount == 0 )
		{
			silder.sliderValue = 0;
			
		}if( BOmbPosi_Fireball.chargeCount == 1 )
			
		{
			silder.sliderValue = 0.16f;
			
		}
		if( BOmbPosi_Fireball.chargeCount == 2 )
		{
			silder.sliderValue = 0.32f;
		}
		if( BOmbPosi_Fireball.chargeCount == 3 )
		{
			silder.sliderValue = 0.48f;
		}
		
		if( BOmbPosi_Fireball.chargeCount == 4 )
		{
			silder.sliderValue = 0.64f;
		}
		
		if( BOmbPosi_Fireball.chargeCount == 5 )
		{
			silder.sliderValue = 0.8f;
			
		}
		
		if( BOmbPosi_Fireball.chargeCount == 6 )
		{
			silder.sliderValue = 1.0f;
			
		}
		
		
	}
	
	
}
