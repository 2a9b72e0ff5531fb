/*
 * After each random delay, drops one random pickup at a random x between -9 and 9, at y -6 and z
 * 24 to 28. Score items are weighted far above the rest.
 */
using UnityEngine;

public class ITEMRespawn : MonoBehaviour {
	
	public Transform SCOREITEM;
	public Transform HPITEM;
	public Transform LIGHTNINGITEM;
	public Transform POWERITEM;
	public Transform FIREITEM;
	public float respawnTimeMin;
	public float respawnTimeMax;
	private float localTime;
	private float respawnTime;
	private float Location;
	private float Z_Item;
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
		{
			int ITEM = Random.Range(0, 100);
			Z_Item = Random.Range(24f, 28f);
			localTime = 0;
			Location = Random.Range(-9f, 9f);
			myTransform.position = new Vector3(Location, -6, Z_Item);

			// ITEM runs from 0 to 99. Values 0-2, 3-5, 6-8 and 9-11 give fire, lightning, power
			// and HP items, 3% each, so 7 yields POWERITEM. Values of 12 and up, 88% of draws,
			// yield SCOREITEM.
			if(ITEM >= 0 && ITEM <= 2)
				Instantiate(FIREITEM, myTransform.position, Quaternion.identity);
			
			else if(ITEM >= 3 && ITEM <= 5)
				Instantiate(LIGHTNINGITEM, myTransform.position, Quaternion.identity);
			
			else if(ITEM >= 6 && ITEM <= 8)
				Instantiate(POWERITEM, myTransform.position, Quaternion.identity);
			
			else if(ITEM >= 9 && ITEM <= 11)
				Instantiate(HPITEM, myTransform.position, Quaternion.identity);
			
			else if(ITEM >= 12 && ITEM <= 100)
				Instantiate(SCOREITEM, myTransform.position, Quaternion.identity);
			
			respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
		}
	}
}
