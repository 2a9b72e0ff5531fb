/*
 * Runs a rising pickup that spins up to the "Wave" height, bobs until LifeTime expires and then
 * explodes. Reaching the wave reveals the Water object, and contact with a "Ship" or a "Blueship"
 * only removes the pickup.
 */
using UnityEngine;

public class Shield : MonoBehaviour {
	public float speed;
	public float mxspeed;
	float Speed;
	public float LifeTime;

	bool isSurface;
	Transform wave;
	float curSpeed;
	public Transform exp;
	public GameObject Water;

	// Use this for initialization
	void Start () {

		wave = GameObject.Find("Wave").transform;
		Speed = Random.Range (speed, mxspeed);

	}
	
	// Update is called once per frame
	void Update () {

		if (isSurface)
		{
			transform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;

			// LifeTime counts down only after surfacing, so the time spent rising does not shorten
			// the bobbing phase.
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
			Destroy(gameObject);
		}
		if (hit.CompareTag("Blueship"))
		{
			Destroy(gameObject);
		}
	}
}
