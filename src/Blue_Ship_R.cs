/*
 * Plays a launch sound, lets drag grow each frame up to maxDragStep, spawns two effects on mine
 * hits, and is destroyed below y -7 or when off screen.
 */
using UnityEngine;

[AddComponentMenu("Control Script/Torpedo Control")]
public class Blue_Ship_R : MonoBehaviour 
{
	public float dragStep;
	public float maxDragStep;
	float throwPower = 0.1f;
	public AudioClip DEE;
	
	Transform myTransform;
	
	public Transform DE_BOMB01;
	public Transform DE_BOMB02;
	
	void Start()
	{
		//创建变换组件 
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE,myTransform.position);
	}
	
	void Update()
	{
		//速度变化 
		throwPower-=Time.deltaTime*50;
		//阻力变化
		rigidbody .drag +=dragStep*Time.deltaTime;
		
		// Drag climbs by dragStep per second; with dragStep 2 and maxDragStep 4 it caps two
		// seconds after starting from zero drag.
		if(rigidbody.drag>maxDragStep)
		{
			rigidbody.drag = maxDragStep;
		}
		// Whichever comes first removes the object, this height check or OnBecameInvisible.
		if(myTransform.position.y<-7)
		{
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider hit)
	{
		//水雷 
		if(hit.CompareTag("MARIN"))
		{
			Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
			// Both spawns take DE_BOMB01's rotation.
			Instantiate(DE_BOMB02,myTransform.position,DE_BOMB01.rotation);
		}
		if(hit.CompareTag("Mine"))
		{
			Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
			Instantiate(DE_BOMB02,myTransform.position,DE_BOMB01.rotation);
		}
		//BOSS水雷 
		if(hit.CompareTag("BossMine"))
		{
			Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
			Instantiate(DE_BOMB02,myTransform.position,DE_BOMB01.rotation);
		}
	}
	void OnBecameInvisible() 
	{
		Destroy(gameObject);
	}
}
