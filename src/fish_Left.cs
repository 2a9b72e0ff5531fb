/*
 * Spawner that, after a random delay between respawnTimeMin and respawnTimeMax, jumps to its
 * side's edge (x 10 or -10, z 6) at a height drawn from 0 to -4.5. There it creates Marine01 or
 * Marine02 and parents the clone under the scene object named fish.
 */
using UnityEngine;

public class fish_Left : MonoBehaviour {
	
	public Transform Marine01;
	public Transform Marine02;
	public float respawnTimeMin;
	public float respawnTimeMax;
	
	private float localTime;
	private float respawnTime;
	
	private float Location;
	void Start () {
		
		respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
		
	}
	
	void Update () {
		
		// The timer runs on smoothed frame time and resets to 0 on each spawn.
		localTime += Time.smoothDeltaTime;
		if(localTime > respawnTime)
		{
			Transform clone;
			int vv = Random.Range(0,100);
			float y = 6.0f;
			localTime = 0;
			Location = Random.Range(0f, -4.5f);
			
			if(transform.position.x > 0)
			{
				transform.position = new Vector3(10,Location,y);
			}else
			{
				transform.position = new Vector3(-10,Location,y);
			}
			// vv is 0–99, so values below 50 give each prefab an even chance.
			if(vv < 50)
			{
				clone = Instantiate(Marine01,
				                    transform.position,
				                    Marine01.rotation)as Transform;
			}else
			{
				clone = Instantiate(Marine02,
				                    transform.position,
				                    Marine02.rotation)as Transform;
			}
			// A fresh delay is drawn after every spawn, so intervals vary.
			respawnTime = Random.Range(respawnTimeMin,respawnTimeMax);
			clone.parent = GameObject.Find("fish").transform;
		}
	}
	void OnBecameInvisible() {
		Destroy(gameObject);
	}
}
