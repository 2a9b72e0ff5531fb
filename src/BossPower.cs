/*
 * Spawns a mine prefab at this object's position on a fixed interval, and removes the spawner once
 * no camera sees it.
 */
using UnityEngine;

public class BossPower : MonoBehaviour {

	public float fireTimeMin;
	public Transform minePrefab;
	private float fireTime;
	private float  localTime;
	private Transform myTransform;

	void Start()
	{
		myTransform = transform;
		fireTime = fireTimeMin;
	}
	void Update()
	{
		localTime += Time.deltaTime;
		if(localTime > fireTime)
		{
			localTime = 0;
			fireTime = fireTimeMin;
			Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
		}
	}
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}

}
