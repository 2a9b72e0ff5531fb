/*
 * Plays a launch sound, grows drag up to maxDragStep, reveals WATER on a Wave trigger, and on its
 * first mine hit drops one FireArms copy from the top at a random x; it is destroyed below y -9 or
 * off screen.
 */
using UnityEngine;

[AddComponentMenu("Control Script/Torpedo Control")]
public class Ship_BlueFire : MonoBehaviour 
{
	public float dragStep;
	public float maxDragStep;
	float throwPower = 0.1f;
	public AudioClip DEE;
	
	Transform myTransform;
	
	public GameObject WATER;
	public Transform FireArms;
	/// <summary>
	/// Cleared after the first spawn, so each instance spawns FireArms at most once, however many
	/// mines it touches.
	/// </summary>
	bool FireA = true;
	float Location;
	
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
			WATER.SetActive(true);
		}
		//水雷 
		if(hit.CompareTag("MARIN")&&FireA == true)
		{
			//随机生出一枚水雷
			Location = Random.Range(-8.5f,8.5f);
			// Example: Location 3.2 places the copy at (3.2, 8.7, 8); the float Range gives x from
			// -8.5 to 8.5.
			Instantiate(FireArms,new Vector3(Location,8.7f,8),FireArms.rotation);
			FireA = false;
		}
		if(hit.CompareTag("Mine")&&FireA == true)
		{
			//随机生出一枚水雷
			Location = Random.Range(-8.5f,8.5f);
			Instantiate(FireArms,new Vector3(Location,8.7f,8),FireArms.rotation);
			FireA = false;
		}
		//BOSS水雷 
		if(hit.CompareTag("BossMine")&&FireA == true)
		{
			//随机生出一枚水雷
			Location = Random.Range(-8.5f,8.5f);
			Instantiate(FireArms,new Vector3(Location,8.7f,8),FireArms.rotation);
			FireA = false;
		}
		
	}
	void OnBecameInvisible() 
	{
		Destroy(gameObject);
	}
}
