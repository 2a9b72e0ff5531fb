/*
 * Runs a rising pickup that spins up to the "Wave" height, bobs until LifeTime expires and then
 * explodes. On contact it adds one point to the static hp of whichever ship touched it.
 */
using UnityEngine;

public class HP : MonoBehaviour {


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
			// Raises hp by one only while it is below 5, so 4 becomes 5 and 5 stays 5; the
			// Blueship branch applies the same cap to B_hp.
			if (BoatMove.hp < 5) {
				BoatMove.hp += 1;
			}
			Destroy(gameObject);
		}
		if (hit.CompareTag("Blueship"))
		{
			if (BlueBoatMove.B_hp < 5) {
				BlueBoatMove.B_hp += 1;
			}
			Destroy(gameObject);
		}
	}
}
