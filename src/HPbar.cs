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
		
		
		// These checks are not exclusive, and the last one passed wins. hp 3 gives 0.6, and any hp
		// above 5 stays at 1.0.
		if( BoatMove.hp <= 0 )
		{
			float totalTime = 0; silder.sliderValue = totalTime;
			
		}if( BoatMove.hp >= 1 )
			
		{
			float totalTime = 0.2f; silder.sliderValue = totalTime;
			
		}
		if( BoatMove.hp >= 2 )
		{
		float totalTime = 0.4f; silder.sliderValue = totalTime;
		}
		if( BoatMove.hp >= 3 )
		{
		float totalTime = 0.6f; silder.sliderValue = totalTime;
		}
		
		if( BoatMove.hp >= 4 )
		{
		float totalTime = 0.8f; silder.sliderValue = totalTime;
		}
		
		if( BoatMove.hp >= 5 )
		{
		float totalTime = 1.0f; silder.sliderValue = totalTime;
			
		}
		
		
	}
}
