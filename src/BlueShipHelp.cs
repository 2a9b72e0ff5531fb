/*
 * Launches an object toward +x. It plays DEE at volume 0.8 on Start, spins, and gets one push. Its
 * drag then grows up to maxDragStep. A Wave trigger enables Water, and the object is destroyed
 * below y -7 or when off screen.
 */
using UnityEngine;

public class BlueShipHelp : MonoBehaviour {

	public float dragStep;			
	public float maxDragStep;		
	
	public GameObject Water;
	
	
	private float throwPower = 0.1f;
	private float volume = 0.8f;
	
	Transform myTransform;
	
	public AudioClip DEE;
	
	
	void Start()
	{
		myTransform = transform;
		
		AudioSource.PlayClipAtPoint (DEE, myTransform.position, volume);
		
	}
	
	void Update()
	{
		myTransform.Rotate (Vector3.up * Time.deltaTime * 180);
		
		// throwPower 0.1 minus 50 per second is used up after one frame at 60 fps, so this push is
		// applied once.
		if(throwPower > 0.0f)
		{
			rigidbody.AddForce(150, 110, 0);
			
			throwPower -= Time.deltaTime * 50;
			if(throwPower < 0.0f)
			{
				throwPower = 0.0f;
			}
		}
		
		// Example: dragStep 1 and maxDragStep 3 reach the cap after three seconds.
		rigidbody.drag += dragStep * Time.deltaTime;
		
		if(rigidbody.drag > maxDragStep)
		{
			rigidbody.drag = maxDragStep;
		}
		
		
		
		if(myTransform.position.y < -7.0f )
		{
			Destroy(gameObject);
		}
		
	}
	void OnTriggerEnter(Collider hit)
	{
		if (hit.CompareTag ("Wave")) {
			Water.SetActive(true);


		}
	}
	void OnBecameInvisible(){
		
		Destroy(gameObject);
	}
}
