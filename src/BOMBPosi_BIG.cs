/*
 * Moves a floating object that spins upward until it rises above the "Wave" object, then bobs
 * there until LifeTime runs out and an explosion replaces it. Start caches the wave and rolls the
 * rise speed, and touching a "Ship" removes it.
 */
using UnityEngine;

public class BOMBPosi_BIG : MonoBehaviour {

	public float speed;
	public float mxspeed;
	float Speed;
	public float LifeTime;

	bool isSurface;
	Transform wave;
	float curSpeed;
	public Transform exp;
	public Transform water;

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
			// Vertical velocity peaks at 0.2 units per second, so the bob swings only about 0.07
			// units either side of the surfacing height.
			myTransform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;

			if (LifeTime < 0)
			{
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
			Instantiate (water, myTransform.position, Quaternion.identity);
		}
		if (hit.CompareTag("Ship"))
		{
			Destroy(gameObject);
		}
	}
}
