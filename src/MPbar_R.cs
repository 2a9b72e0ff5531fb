/*
 * Shows BombMissile.chargeCount on a UISlider taken from the same object, refreshed every frame
 * through misail.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors; 

public class MPbar_R : MonoBehaviour {
	//UI SLIDER
	UISlider silder;
	private float timehp;
	
	// Use this for initialization
	void Start () {
		silder = GetComponent<UISlider>();
	}
	
	// Update is called once per frame
	void Update () {
		
		misail ();
		
		
	}
	void misail()
	{
		
		
		// Each count from 0 to 6 has its own value, 0.16 per charge and 1.0 at six. Example: 2
		// charges give 0.32. Counts outside that range leave the bar unchanged.
		if(  BombMissile.chargeCount == 0 )
		{
			silder.sliderValue = 0;
			
		}if(  BombMissile.chargeCount == 1 )
			
		{
			silder.sliderValue = 0.16f;
			
		}
		if( BombMissile.chargeCount == 2 )
		{
			silder.sliderValue = 0.32f;
		}
		if( BombMissile.chargeCount == 3 )
		{
			silder.sliderValue = 0.48f;
		}
		
		if( BombMissile.chargeCount == 4 )
		{
			silder.sliderValue = 0.64f;
		}
		
		if( BombMissile.chargeCount == 5 )
		{
			silder.sliderValue = 0.8f;
			
		}
		
		if( BombMissile.chargeCount == 6 )
		{
			silder.sliderValue = 1.0f;
			
		}
		
		
	}
}
