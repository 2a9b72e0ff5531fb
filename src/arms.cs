/*
 * A projectile that plays its sound when spawned and slows as its drag climbs by dragStep per
 * second up to maxDragStep. It is removed below y -7 or when no camera sees it.
 */
using UnityEngine;

public class arms : MonoBehaviour {

	public float dragStep;
	public float maxDragStep;
	public AudioClip DEE;

	private float throwPower = 0.1f;
	private Transform myTransform;

	void Start () 
	{
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE, myTransform.position);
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
