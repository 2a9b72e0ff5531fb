/*
 * Spawns minePrefab from local point (-1.5, 0.7, 0.1), waiting a random time between fireTimeMin
 * and fireTimeMax between spawns.
 */
using UnityEngine;

public class BlueBombPosiRight : MonoBehaviour {
	
	
	public float fireTimeMin;
	public float fireTimeMax;
	public Transform minePrefab;
	
	private float fireTime;
	private float localTime = 0.0f;
	
	Transform myTransform;
	void Start ()
	{	
		myTransform = transform;
		
		// The first delay is drawn at Start; each spawn draws a new one.
		fireTime = Random.Range(fireTimeMin, fireTimeMax);	
	}
	
	
	void Update () 
	{	
		localTime += Time.deltaTime;
		
		if(localTime > fireTime)
		{
			// Overshoot past fireTime is dropped when the timer restarts.
			localTime = 0.0f;
			fireTime = Random.Range(fireTimeMin, fireTimeMax);	
			myTransform.localPosition=new Vector3 (-1.5f,0.7f,0.1f);
			Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
			
		}
		
	}
	
}
