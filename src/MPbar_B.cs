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
		
		
		// Exact matches only. 0 to 5 shots map to steps of 0.16, and 6 maps to 1.0. Other counts
		// leave the slider unchanged.
		if( BIG_BOMBPosi.chargeCount == 0 )
		{
			float totalTime = 0; silder.sliderValue = totalTime;
			
		}if( BIG_BOMBPosi.chargeCount == 1 )
			
		{
			float totalTime = 0.16f; silder.sliderValue = totalTime;
			
		}
		if( BIG_BOMBPosi.chargeCount == 2 )
		{
			float totalTime = 0.32f; silder.sliderValue = totalTime;
		}
		if( BIG_BOMBPosi.chargeCount == 3 )
		{
			float totalTime = 0.48f; silder.sliderValue = totalTime;
		}
		
		if( BIG_BOMBPosi.chargeCount == 4 )
		{
			float totalTime = 0.64f; silder.sliderValue = totalTime;
		}
		
		if( BIG_BOMBPosi.chargeCount == 5 )
		{
			float totalTime = 0.8f; silder.sliderValue = totalTime;
			
		}
		
		if( BIG_BOMBPosi.chargeCount == 6 )
		{
			float totalTime = 1.0f; silder.sliderValue = totalTime;
			
		}
		
		
	}
}
