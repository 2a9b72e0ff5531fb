/*
 * A spawner that waits a random delay, then jumps to a random depth on its own side of the scene.
 * There it releases one of two submarine prefabs and parents it under the SubMarine object.
 */
using UnityEngine;

public class EnemyRespawn : MonoBehaviour {
	
	public Transform Marine01;
	public Transform Marine02;
	public float respawnTimeMin;
	public float respawnTimeMax;
	private float localTime;
	private float respawnTime;
	private float Location;
	private float Zlocation;
	private Transform myTransform;

	void Start()
	{
		myTransform = transform;
		respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
	}
	void Update()
	{
		localTime += Time.smoothDeltaTime;
		if(localTime > respawnTime)
		{	Transform Ship;
			int misa = Random.Range(0, 100);
			localTime = 0;
			Location = Random.Range(0.3f, -5);
			Zlocation = Random.Range(20f, -30f);
			// The spawner keeps its side: one at positive x goes to x 13, and any other goes to x
			// -13.
			if(myTransform.position.x > 0)
			{
				myTransform.position = new Vector3(13, Location, Zlocation);
			}else{
				myTransform.position = new Vector3(-13, Location, Zlocation);
			}
			// misa runs from 0 to 99, so each prefab has an even chance.
			if( misa < 50 ) Ship = Instantiate (Marine01, myTransform.position, Marine01.rotation) as Transform;
			else Ship = Instantiate (Marine02, myTransform.position, Marine02.rotation) as Transform;
			respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
			Ship.parent = GameObject.Find("SubMarine").transform;
		}
	}
}
