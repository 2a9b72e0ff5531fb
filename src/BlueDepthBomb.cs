/*
 * Moves a thrown bomb that needs a Rigidbody. It spins 180 degrees per second and gets one push
 * toward +x and up. Its drag then rises until it hits maxDragStep. Touching a Wave enables Water,
 * and touching MARIN, Mine or BossMine spawns DE_BOMB01. The bomb is destroyed below y -7 or when
 * no camera renders it.
 */
using UnityEngine;

public class BlueDepthBomb : MonoBehaviour
{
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
		
		// throwPower starts at 0.1 and loses 50 per second. At 60 fps the first frame subtracts
		// about 0.83, so the force is applied in a single frame unless frames are shorter than 2
		// ms.
		if(throwPower > 0.0f)
		{
			rigidbody.AddForce(150, 110, 0);

			throwPower -= Time.deltaTime * 50;
			if(throwPower < 0.0f)
			{
				throwPower = 0.0f;
			}
		}
		
		// Example: dragStep 2 adds 2 drag per second until drag reaches maxDragStep.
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
			
			// Only spawns the effect; the bomb is not destroyed here and carries on until it falls
			// or leaves view.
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
