/*
 * Shows the shared BombPosi.chargeCount on a UISlider from the same object, refreshed every frame.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors; 

public class MPbar : MonoBehaviour {

	UISlider silder;

	
	// Use this for initialization
	void Start () {
		silder = GetComponent<UISlider>();
	}
	
	// Update is called once per frame
	void Update () {
		
		bomb ();
		
		
	}
	void bomb()
	{
		
		
		// Exact matches mean at most one branch runs. Counts 0 to 5 map to steps of 0.16, but 6
		// maps to 1.0 rather than 0.96. Any count outside 0 to 6 leaves the slider where it was.
		if( BombPosi.chargeCount == 0 )
		{
			silder.sliderValue = 0;
			
		}if( BombPosi.chargeCount == 1 )
			
		{
			silder.sliderValue = 0.16f;
			
		}
		if( BombPosi.chargeCount == 2 )
		{
			silder.sliderValue = 0.32f;
		}
		if( BombPosi.chargeCount == 3 )
		{
			silder.sliderValue = 0.48f;
		}
		
		if( BombPosi.chargeCount == 4 )
		{
			silder.sliderValue = 0.64f;
		}
		
		if( BombPosi.chargeCount == 5 )
		{
			silder.sliderValue = 0.8f;
			
		}
		
		if( BombPosi.chargeCount == 6 )
		{
			silder.sliderValue = 1.0f;
			
		}
		
		
	}
}
