/*
 * A heavy bomb thrown right and up. It spins and drags harder over time. On touching a MARIN, Mine
 * or BossMine collider, it releases both DE_BOMB prefabs at its position.
 */
using UnityEngine;

public class DepthBomb_BIG2 : MonoBehaviour {

	public float dragStep;
	public float maxDragStep;

	public Transform DE_BOMB01;
	public Transform DE_BOMB02;
	private float throwPower = 0.1f;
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
			rigidbody.AddForce(150, 110, 0);
			throwPower -= Time.deltaTime * 50;
			if(throwPower < 0)
			{
				throwPower = 0;
			}
		}
		// Drag rises by dragStep each second. For example, with dragStep 2 and maxDragStep 5, drag
		// reaches the cap after 2.5 s.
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

		// A collider carries one tag, so at most one of these branches runs per contact, and none
		// of them destroys the bomb.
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
