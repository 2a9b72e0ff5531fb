/*
 * Runs a rising pickup that spins up to the "Wave" height, bobs until LifeTime expires and then
 * explodes. Contact with either a "Ship" or a "Blueship" spawns the call prefab where the pickup
 * was and removes it.
 */
using UnityEngine;

public class Laser : MonoBehaviour {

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

	// Use this for initialization
	void Start () {

		wave = GameObject.Find("Wave").transform;
		Speed = Random.Range (speed, mxspeed);

	}
	
	// Update is called once per frame
	void Update () {

		if (isSurface)
		{
			// Vertical velocity is 0.2·sin(3t) units per second, so the pickup drifts about 0.07
			// units above and below its surfacing height.
			transform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;

			if (LifeTime < 0)
			{
				Destroy(gameObject);
				Instantiate(exp, transform.position, Quaternion.identity);
			}
		}
		else
		{
			transform.Rotate(Vector3.forward * Time.deltaTime * (-180));
			transform.position += new Vector3(0, Speed * Time.deltaTime, 0);
		}


		if (wave.position.y < transform.position.y)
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
			Instantiate (call, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		if (hit.CompareTag("Blueship"))
		{
			Instantiate (call, transform.position, Quaternion.identity);

			Destroy(gameObject);
		}
	}
}
