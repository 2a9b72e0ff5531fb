/*
 * Runs a rising pickup that spins up to the "Wave" height, bobs until LifeTime expires and then
 * explodes. Touching a "Ship" spawns the Airplane prefab at a fixed point plus the call effect at
 * the pickup, while touching a "Blueship" spawns only the call effect.
 */
using UnityEngine;

public class Fighterhelp : MonoBehaviour {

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
	public Transform Airplane;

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


		// Checked after the move, so the crossing frame already flips isSurface. Nothing clears
		// the flag, so bobbing continues even if the pickup dips back below the wave.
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
			Instantiate (Airplane, new Vector3 (-6f, 4f, 3f), Quaternion.identity);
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
