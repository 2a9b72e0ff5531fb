/*
 * A heavy bomb thrown left and up. Besides showing Water on the wave, it spawns two follow-up
 * prefabs when it meets a target-tagged collider. Its motion matches the plain bombs: a short
 * push, a constant spin and drag that climbs to a cap.
 */
using UnityEngine;

public class DepthBomb_BIG : MonoBehaviour {

	public float dragStep;
	public float maxDragStep;

	public Transform DE_BOMB01;
	public Transform DE_BOMB02;
	private float throwPower = 0.1f;
	private int misa_R;
	private Transform myTransform;
	public GameObject Water;
	public AudioClip DEE;	

	void Start () 
	{
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE, myTransform.position);
	}
	void Update () 
	{
		myTransform.Rotate(Vector3.up * Time.deltaTime * 180);
		if(throwPower > 0)
		{
			// The force is applied only while throwPower stays positive. Falling from 0.1 at 50
			// units per second, that lasts about 0.002 s.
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

	    // MARIN, Mine and BossMine each spawn both DE_BOMB prefabs at this position, and the bomb
	    // itself stays alive after the hit.
	    if (hit.CompareTag("MARIN"))
		{			
			Instantiate(DE_BOMB01, myTransform.position, DE_BOMB01.rotation);
			Instantiate(DE_BOMB02, myTransform.position, DE_BOMB02.rotation);
		}		

	    if (hit.CompareTag("Mine"))
		{			
			Instantiate(DE_BOMB01, myTransform.position, DE_BOMB01.rotation);
			Instantiate(DE_BOMB02, myTransform.position, DE_BOMB02.rotation);
		}
	    
		if (hit.CompareTag("BossMine"))
		{			
			Instantiate(DE_BOMB01, myTransform.position, DE_BOMB01.rotation);
			Instantiate(DE_BOMB02, myTransform.position, DE_BOMB02.rotation);
		}

	
	}	

	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}

}
