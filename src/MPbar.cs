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
		
		
		// Each shot left adds 0.16, except 6, which maps to a full 1.0. A count outside 0 to 6
		// leaves the slider where it was.
		if( BombPosi.chargeCount == 0 )
		{
			float totalTime = 0; silder.sliderValue = totalTime;
			
		}if( BombPosi.chargeCount == 1 )
			
		{
			float totalTime = 0.16f; silder.sliderValue = totalTime;
			
		}
		if( BombPosi.chargeCount == 2 )
		{
			float totalTime = 0.32f; silder.sliderValue = totalTime;
		}
		if( BombPosi.chargeCount == 3 )
		{
			float totalTime = 0.48f; silder.sliderValue = totalTime;
		}
		
		if( BombPosi.chargeCount == 4 )
		{
			float totalTime = 0.64f; silder.sliderValue = totalTime;
		}
		
		if( BombPosi.chargeCount == 5 )
		{
			float totalTime = 0.8f; silder.sliderValue = totalTime;
			
		}
		
		if( BombPosi.chargeCount == 6 )
		{
			float totalTime = 1.0f; silder.sliderValue = totalTime;
			
		}
		
		
	}
}
