/*
 * A timed spawner that waits a random delay, then moves to x 15 or -15 on its current side, at a
 * random depth between -2 and -5. There it spawns Boss_Aussehen together with one of two marine
 * prefabs.
 */
using UnityEngine;

public class EnemyRespawnBoss : MonoBehaviour {
	
	public Transform Marine01;
	public Transform Marine02;
	public float respawnTimeMin;
	public float respawnTimeMax;
	private float localTime;
	private float respawnTime;
	private float Location;
	private float Zlocation;
	private Transform myTransform;
	public Transform Boss_Aussehen;

	void Start()
	{
		myTransform = transform;
		respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
	}
	void Update()
	{
		localTime += Time.smoothDeltaTime;
		if(localTime > respawnTime)
		{
			Transform Ship;
			int misa = Random.Range(0, 100);
			localTime = 0;
			Location = Random.Range(-2f, -5f);
			Zlocation = Random.Range(20f, -30f);
			if(myTransform.position.x > 0)
			{
				myTransform.position = new Vector3(15, Location, Zlocation);
			}else{
				myTransform.position = new Vector3(-15, Location, Zlocation);
			}
			
			// Both branches create Boss_Aussehen unparented and with no rotation; only the marine
			// is placed under the SubMarine object.
			if( misa < 50 ) 

			{Instantiate(Boss_Aussehen, myTransform.position, Quaternion.identity);
            Ship = Instantiate(Marine01, myTransform.position, Marine01.rotation) as Transform; }
			
			else
			{
			Instantiate(Boss_Aussehen, myTransform.position, Quaternion.identity);			
			Ship = Instantiate(Marine02, myTransform.position, Marine02.rotation) as Transform;
			}
			// The next delay is drawn fresh each time, between respawnTimeMin and respawnTimeMax.
			respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
			Ship.parent = GameObject.Find("SubMarine").transform;
		}
	}
}
