/*
 * Plays its launch sound at half volume, grows drag to a cap, reveals WATER on a Wave trigger,
 * spawns nothing, and is destroyed below y -7 or off screen.
 */
using UnityEngine;

[AddComponentMenu("Control Script/Torpedo Control")]
public class Nuclear_missiles_FireArms : MonoBehaviour 
{
	public float dragStep;
	public float maxDragStep;
	float throwPower = 0.1f;
	public AudioClip DEE;
	
	Transform myTransform;
	
	public GameObject WATER;
	/// <summary>
	/// Fixed at 0.5 and private, so this volume cannot be changed in the Inspector.
	/// </summary>
	float volume = 0.5f;
	
	
	void Start()
	{
		//创建变换组件 
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE,myTransform.position,volume);
	}
	
	void Update()
	{
		//速度变化 
		throwPower-=Time.deltaTime*50;
		//阻力变化
		rigidbody .drag +=dragStep*Time.deltaTime;
		
		if(rigidbody.drag>maxDragStep)
		{
			rigidbody.drag = maxDragStep;
		}
		
		if(myTransform.position.y<-7)
		{
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider hit)
	{
		if(hit.CompareTag("Wave"))
		{
			WATER.SetActive(true);
		}
	}
	void OnBecameInvisible() 
	{
		Destroy(gameObject);
	}
}
