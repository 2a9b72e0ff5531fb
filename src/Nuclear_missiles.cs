/*
 * Plays a launch sound, grows drag up to maxDragStep, shows WATER on touching a Wave trigger,
 * spawns one effect per mine hit, and is destroyed below y -9 or once off screen.
 */
using UnityEngine;

[AddComponentMenu("Control Script/Torpedo Control")]
public class Nuclear_missiles : MonoBehaviour 
{
	public float dragStep;
	public float maxDragStep;
	float throwPower = 0.1f;
	public AudioClip DEE;
	
	Transform myTransform;
	
	public GameObject WATER;
	public Transform DE_BOMB01;
	
	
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
		rigidbody.drag +=dragStep*Time.deltaTime;
		
		if(rigidbody.drag>maxDragStep)
		{
			rigidbody.drag = maxDragStep;
		}
		
		if(myTransform.position.y<-9)
		{
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider hit)
	{
		if(hit.CompareTag("Wave"))
		{
			// WATER is only switched on here; this script never turns it off again.
			WATER.SetActive(true);
		}
		//水雷 
		if(hit.CompareTag("MARIN"))
		{
			Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
		}
		if(hit.CompareTag("Mine"))
		{
			Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
		}
		//BOSS水雷 
		if(hit.CompareTag("BossMine"))
		{
			Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
		}
	}
	void OnBecameInvisible() 
	{
		Destroy(gameObject);
	}
}
