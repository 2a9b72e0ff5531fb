/*
 * Runs a rising pickup that spins up to the "Wave" height, bobs until LifeTime expires and then
 * explodes. Reaching the wave reveals the Water object. Touching a "Ship" spawns the call effect
 * and one of two ship prefabs, while touching a "Blueship" spawns only the call effect.
 */
using UnityEngine;

public class Battleshiphelp : MonoBehaviour {

	public float speed;
	public float mxspeed;
	float Speed;
	public float LifeTime;

	bool isSurface;
	Transform wave;
	float curSpeed;
	public Transform exp;
	public GameObject Water;

	public Transform call;
	public Transform Ship02L;
	public Transform Ship02R;

	Transform myTransform;


	// Use this for initialization
	void Start () {
		myTransform = transform;
		wave = GameObject.Find("Wave").transform;
		Speed = Random.Range (speed, mxspeed);

	}
	
	// Update is called once per frame
	void Update () {

		if (isSurface)
		{
			myTransform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;

			if (LifeTime < 0)
			{
				// Destroy takes effect after this frame, so myTransform.position is still readable
				// for the explosion spawned below.
				Destroy(gameObject);
				Instantiate(exp, myTransform.position, Quaternion.identity);
			}
		}
		else
		{
			myTransform.Rotate(Vector3.forward * Time.deltaTime * (-180));
			myTransform.position += new Vector3(0, Speed * Time.deltaTime, 0);
		}


		if (wave.position.y < myTransform.position.y)
		{
			isSurface = true;
		}




	}

	void OnTriggerEnter (Collider hit)
	{
		if (hit.CompareTag ("Wave")) 
		{
			Water.SetActive (true);
		}
		if (hit.CompareTag("Ship"))
		{
			Instantiate (call, myTransform.position, Quaternion.identity);

			// The int overload excludes 100, so i runs from 0 to 99 and i < 50 gives each side
			// exactly 50 of the 100 outcomes.
			int i=Random.Range(0,100);

			if (i < 50) {
				Instantiate (Ship02L, new Vector3 (-12.5f, 1.7f, 2.8f), Quaternion.identity);
			} else {
				Instantiate (Ship02R, new Vector3 (12.5f, 1.7f, 5f), Quaternion.identity);
			}

			Destroy(gameObject);
		}
		if (hit.CompareTag("Blueship"))
		{
			Instantiate (call, myTransform.position, Quaternion.identity);


			Destroy(gameObject);
		}
	}
}
