/*
 * Moves a thrown bomb that mirrors the other depth bomb but is pushed toward -x. It spins, gets
 * one upward push, and has drag that grows to a cap. Touching a Wave enables Water, and touching
 * MARIN, Mine or BossMine spawns DE_BOMB01. It is removed below y -7 or when no camera renders it.
 */
using UnityEngine;

public class BlueDepthBombRight : MonoBehaviour {


	public float dragStep;			
	public float maxDragStep;		
	
	public GameObject Water;
	private float throwPower = 0.1f;

	
	Transform myTransform;
	
	public AudioClip DEE;


	public Transform DE_BOMB01;
	
	void Start()
	{
		myTransform = transform;
		
		AudioSource.PlayClipAtPoint (DEE, myTransform.position);
		
	}
	
	void Update()
	{
		myTransform.Rotate (Vector3.up * Time.deltaTime * 180);
		
		// With throwPower at 0.1 and a drain of 50 per second, the push lasts only one frame at
		// ordinary frame rates.
		if(throwPower > 0.0f)
		{
			rigidbody.AddForce(-150, 110, 0);
			
			throwPower -= Time.deltaTime * 50;
			if(throwPower < 0.0f)
			{
				throwPower = 0.0f;
			}
		}
		
		// Drag grows by dragStep per second and is clamped to maxDragStep just below.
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

		if (hit.CompareTag ("MARIN")) {	
			// The bomb survives the hit; only the effect prefab is spawned.
			Instantiate(DE_BOMB01, myTransform.position, DE_BOMB01.rotation);

		} 
		
		
		if (hit.CompareTag ("Mine")) {
			
			Instantiate(DE_BOMB01, myTransform.position, DE_BOMB01.rotation);
			
		} 
		
		if (hit.CompareTag ("BossMine")) {
			
			Instantiate(DE_BOMB01, myTransform.position, DE_BOMB01.rotation);

			
		} 
		
	}

	void OnBecameInvisible(){

		Destroy(gameObject);
	}
}
