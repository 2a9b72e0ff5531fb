/*
 * Plays a launch sound, grows drag up to maxDragStep, spawns two DE_BOMB01 copies at its position
 * on each mine hit, and is destroyed below y -7 or off screen.
 */
using UnityEngine;

[AddComponentMenu("Control Script/Torpedo Control")]
public class RED_Ship_Missile : MonoBehaviour 
{
	public float dragStep;
	public float maxDragStep;
	float throwPower = 0.1f;
	public AudioClip DEE;
	
	Transform myTransform;
	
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
		rigidbody .drag +=dragStep*Time.deltaTime;
		
		// Example: dragStep 3 with maxDragStep 6 reaches the cap two seconds after drag was zero.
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
		//水雷 
		if(hit.CompareTag("MARIN"))
		{
			// Both copies get the same position and rotation, so they overlap exactly.
			for(int i=0;i<2;i++)
			{
				Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
			}
		}
		if(hit.CompareTag("Mine"))
		{
			for(int i=0;i<2;i++)
			{
				Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
			}
		}
		//BOSS水雷 
		if(hit.CompareTag("BossMine"))
		{
			for(int i=0;i<2;i++)
			{
				Instantiate(DE_BOMB01,myTransform.position,DE_BOMB01.rotation);
			}
		}
	}
	void OnBecameInvisible() 
	{
		Destroy(gameObject);
	}
}
