/*
 * A thrown bomb that is pushed right and up on its first frame and spins as it falls. Its drag
 * grows by dragStep per second up to maxDragStep.
 */
using UnityEngine;

public class DepthBomb2 : MonoBehaviour {

	public float dragStep;
	public float maxDragStep;
	public GameObject Water;
	private float throwPower = 0.1f;
	private Transform myTransform;
	public AudioClip DEE;
	public float volume; 

	void Start () 
	{
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE, myTransform.position,volume);
	}
	
	void Update () 
	{
		myTransform.Rotate(Vector3.up * Time.deltaTime * 180);
		if(throwPower > 0)
		{
			rigidbody.AddForce(150, 110, 0);
			throwPower -= Time.deltaTime * 50;
			if(throwPower < 0)
			{
				throwPower = 0;
			}
		}
		rigidbody.drag += dragStep * Time.deltaTime;
		if(rigidbody.drag > maxDragStep)
		{
			rigidbody.drag = maxDragStep;
		}
		
		// The bomb is removed once it is below y -7, or through OnBecameInvisible when no camera
		// sees it.
		if(myTransform.position.y < -7)
			Destroy(gameObject);
	}
	
    void OnTriggerEnter(Collider hit) 
    {
	    // Entering a collider tagged Wave turns on the assigned Water object.
	    if (hit.CompareTag("Wave"))
		{			
			Water.SetActive(true);
		}
	}
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
}
