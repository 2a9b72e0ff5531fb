/*
 * Picks the scene's weather once at start: snow, rain, or neither.
 */
using UnityEngine;

public class WEATHER : MonoBehaviour {
	
	public GameObject RAIN;
	public GameObject SNOW;
	int weather;
	// Use this for initialization
	void Start () {
		// Integer Range excludes 100, so 0–25 turns on snow, 26–51 rain, and 52–99 leaves both
		// off.
		weather = Random.Range(0,100);
		if(0<=weather && weather <= 25)
		{
			SNOW.SetActive(true);
		}
		else if(26<=weather && weather <= 51)
		{
			RAIN.SetActive(true);
		}
		
	}
}
