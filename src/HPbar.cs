/*
 * Shows BoatMove.hp on a UISlider found on the same object, in steps of 0.2 per point up to 5.
 */
using UnityEngine;

public class HPbar : MonoBehaviour {
	//UI SLIDER
	UISlider silder;
	private float timehp;
	
	// Use this for initialization
	void Start () {
		silder = GetComponent<UISlider>();
	}
	
	// Update is called once per frame
	void Update () {
		
		hap ();
		
		
	}
	void hap()
	{
		
		
		// Checks run in rising order, so later matches overwrite earlier ones. Example: hp 3 sets
		// 0.2, then 0.4, then 0.6. Any hp of 5 or more shows 1.0.
		if( BoatMove.hp <= 0 )
		{
			silder.sliderValue = 0;
			
		}if( BoatMove.hp >= 1 )
			
		{
			silder.sliderValue = 0.2f;
			
		}
		if( BoatMove.hp >= 2 )
		{
		silder.sliderValue = 0.4f;
		}
		if( BoatMove.hp >= 3 )
		{
		silder.sliderValue = 0.6f;
		}
		
		if( BoatMove.hp >= 4 )
		{
		silder.sliderValue = 0.8f;
		}
		
		if( BoatMove.hp >= 5 )
		{
		silder.sliderValue = 1.0f;
			
		}
		
		
	}
}
