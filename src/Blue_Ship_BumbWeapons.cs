/*
 * Launches a body with one random push, spins it, raises its drag toward a random cap, spawns an
 * effect on mine hits, and removes it once no camera sees it.
 */
using UnityEngine;
[AddComponentMenu("Control Script/Torpedo Control")]
public class Blue_Ship_BumbWeapons : MonoBehaviour 
{
	float dragStep;
	float maxDragStep;
	float throwPower = 0.1f;
	public int XMIN;
	public int XMAX;
	
	int XShaft;
	int Yshaft;
	
	public GameObject Water;
	public AudioClip DEE;
	public float volume;
	
	Transform myTransform;
	
	public Transform DE_BOMB01;
	
	void Start()
	{
		//创建变换组件 
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE,myTransform.position,volume);
		// Integer Random.Range excludes the top, so XShaft lies in XMIN..XMAX-1 and Yshaft in
		// 100..349.
		XShaft = Random.Range(XMIN,XMAX);
		Yshaft = Random.Range(100,350);
		dragStep = Random.Range(3.0f,5.0f);
		maxDragStep = Random.Range(3.0f,6.0f);
	}
	
	void Update()
	{
		//延Y轴旋转 
		myTransform.Rotate(Vector3.up*Time.deltaTime*180f);
		//速度变化 
		if(throwPower>0)
		{
			rigidbody.AddForce(XShaft ,Yshaft,0);
			throwPower-=Time.deltaTime*50;
			
			if(throwPower<0)
			{
				throwPower = 0;
			}
		}
		
		//阻力变化
		rigidbody.drag +=dragStep*Time.deltaTime;
		
		// Drag rises by dragStep per second until it reaches the random maxDragStep.
		if(rigidbody.drag>maxDragStep)
		{
			rigidbody.drag = maxDragStep;
		}
		
	}
	
	void OnTriggerEnter(Collider hit)
	{
		if(hit.CompareTag("Wave"))
		{
			Water.SetActive(true);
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
