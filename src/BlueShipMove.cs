/*
 * Plays SHIP once at volume 0.2 and bobs the object up and down.
 */
using UnityEngine;

public class BlueShipMove : MonoBehaviour {

    public AudioClip SHIP;
	Transform myTransform;
	
	private float volume = 0.2f;
	
	void Start()
	{
	
		myTransform = transform;
		AudioSource.PlayClipAtPoint (SHIP, myTransform.position, volume);
	}
	
	void Update()
	{
		
		// Scaling by deltaTime makes this a velocity of 0.01·sin(2t), so the height swings about
		// 0.01 units peak to peak.
		float move = Mathf.Sin(Time.time*2) * 0.01f * Time.deltaTime;
   
		myTransform.position += new Vector3 (0,move ,0);
			
			
	}
}
