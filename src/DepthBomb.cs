/*
 * A thrown bomb that plays its sound on spawn. It gets a one-off push left and up, spins while it
 * falls, and slows as its drag ramps up.
 */
using UnityEngine;

public class DepthBomb : MonoBehaviour {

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
		// throwPower starts at 0.1 and drops by 50 per second, so the push lasts only 0.002 s,
		// which in practice is a single frame.
		if(throwPower > 0)
		{
			rigidbody.AddForce(-150, 110, 0);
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
		
		if(myTransform.position.y < -7)
			Destroy(gameObject);
	}
	
    void OnTriggerEnter(Collider hit) 
    {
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
