/*
 * Moves straight up at UPSpeed units per second, using smoothDeltaTime to even out frame spikes,
 * and is destroyed above y 8 or off screen.
 */
using UnityEngine;
[AddComponentMenu("Control Script/Torpedo Control")]
public class Nuclear_missiles_UP : MonoBehaviour 
{
	Transform myTransform;
	public int UPSpeed;
	public AudioClip DEE;
	void Start()
	{
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE,myTransform.position);
	}
	
	void Update()
	{
		myTransform.position += new Vector3 (0, UPSpeed*Time.smoothDeltaTime, 0);
		if(myTransform.position.y > 8)
		{
			Destroy(gameObject);
		}
		
	}
	void OnBecameInvisible() 
	{
		Destroy(gameObject);
	}
}
