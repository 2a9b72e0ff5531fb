/*
 * Spawns minePrefab from local point (1.5, 0.7, 0.1), waiting a random time between fireTimeMin
 * and fireTimeMax between spawns.
 */
using UnityEngine;

public class BlueBombPosiLeft : MonoBehaviour {
	
	
	public float fireTimeMin;
	public float fireTimeMax;
	public Transform minePrefab;
	
	private float fireTime;
	private float localTime = 0.0f;
	
	Transform myTransform;
	void Start ()
	{	
		myTransform = transform;
		
		// The first delay is drawn here; each spawn then draws the next one.
		fireTime = Random.Range(fireTimeMin, fireTimeMax);	
	}
	
	
	void Update () 
	{	
		localTime += Time.deltaTime;
		
		if(localTime > fireTime)
		{
			// Resetting to 0 discards the time beyond fireTime, so each wait starts fresh.
			localTime = 0.0f;
			fireTime = Random.Range(fireTimeMin, fireTimeMax);	
			
			myTransform.localPosition=new Vector3 (1.5f,0.7f,0.1f);
			Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
		}
		
	}
	
}
