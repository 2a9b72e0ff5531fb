/*
 * A projectile that plays its sound at Volume when spawned, then loses speed as its drag climbs by
 * dragStep per second up to maxDragStep. It is removed below y -7 or once no camera sees it.
 */
using UnityEngine;

public class arms2 : MonoBehaviour {

	public float dragStep;
	public float maxDragStep;
	public AudioClip DEE;	
	public float  Volume = 0.8f;
	private float throwPower = 0.1f;
	private Transform myTransform;

	void Start () 
	{
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE, myTransform.position, Volume);
	}
	void Update () 
	{
		throwPower -= Time.deltaTime * 50;

		rigidbody.drag += dragStep * Time.deltaTime;
		if(rigidbody.drag > maxDragStep)
		{
			rigidbody.drag = maxDragStep;
		}
		
		if(myTransform.position.y < -7)
			Destroy(gameObject);
	}

	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
}
