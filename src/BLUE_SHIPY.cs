/*
 * Bobs the object vertically every frame and also moves it forward at curSpeed once the shared
 * ShipStart flag is set.
 */
using UnityEngine;

public class BLUE_SHIPY : MonoBehaviour {
	
	public float curSpeed = 13.0f;
	public static bool ShipStart = false;
	void Start(){
		// Start overrides any inspector value for curSpeed and clears a ShipStart left set by an
		// earlier scene.
		curSpeed = 13.0f;
		ShipStart = false;
	}
	
	void Update () {
		// The vertical speed is 0.3·sin(2t) units per second, which gives a cycle of about 3.14
		// seconds.
		float move2 = Mathf.Sin(Time.time * 2) * 0.3f * Time.deltaTime;
		this.transform.position += new Vector3(0, move2, 0);
		if (ShipStart)
		{
			float moveDelta = curSpeed * Time.smoothDeltaTime;
			transform.Translate(Vector3.forward * moveDelta);		
		}
	}
}
