/*
 * Shows BIG_BOMBPosi.chargeCount on a UISlider from the same object, refreshed every frame.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors; 

public class MPbar_B : MonoBehaviour {
	
	UISlider silder;

	
	// Use this for initialization
	void Start () {
		silder = GetComponent<UISlider>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Only values 0 to 6 change the slider. Example: 3 charges set 0.48 and 6 sets 1.0, while
		// other values keep the last one shown.
		if( BIG_BOMBPosi.chargeCount == 0 )
		{
			silder.sliderValue = 0;
			
		}if( BIG_BOMBPosi.chargeCount == 1 )
			
		{
			silder.sliderValue = 0.16f;
			
		}
		if( BIG_BOMBPosi.chargeCount == 2 )
		{
			silder.sliderValue = 0.32f;
		}
		if( BIG_BOMBPosi.chargeCount == 3 )
		{
			silder.sliderValue = 0.48f;
		}
		
		if( BIG_BOMBPosi.chargeCount == 4 )
		{
			silder.sliderValue = 0.64f;
		}
		
		if( BIG_BOMBPosi.chargeCount == 5 )
		{
			silder.sliderValue = 0.8f;
			
		}
		
		if( BIG_BOMBPosi.chargeCount == 6 )
		{
			silder.sliderValue = 1.0f;
			
		}
		
		
	}
}
