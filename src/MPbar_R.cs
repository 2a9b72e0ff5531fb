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
		
		
		// Only the counts 0 to 6 move the bar: 0.16 per shot, with 6 shown as a full 1.0. Any
		// other count keeps the last value.
		if(  BombMissile.chargeCount == 0 )
		{
			float totalTime = 0; silder.sliderValue = totalTime;
			
		}if(  BombMissile.chargeCount == 1 )
			
		{
			float totalTime = 0.16f; silder.sliderValue = totalTime;
			
		}
		if( BombMissile.chargeCount == 2 )
		{
			float totalTime = 0.32f; silder.sliderValue = totalTime;
		}
		if( BombMissile.chargeCount == 3 )
		{
			float totalTime = 0.48f; silder.sliderValue = totalTime;
		}
		
		if( BombMissile.chargeCount == 4 )
		{
			float totalTime = 0.64f; silder.sliderValue = totalTime;
		}
		
		if( BombMissile.chargeCount == 5 )
		{
			float totalTime = 0.8f; silder.sliderValue = totalTime;
			
		}
		
		if( BombMissile.chargeCount == 6 )
		{
			float totalTime = 1.0f; silder.sliderValue = totalTime;
			
		}
		
		
	}
}
