/*
 * Runs a rising pickup that spins up to the "Wave" height, bobs until LifeTime expires and then
 * explodes. Touching a "Ship" tops up the static charge counters of four weapon classes, touching
 * a "Blueship" does the same for their Blue counterparts, and either contact removes the pickup.
 */
using UnityEngine;

public class Bomb : MonoBehaviour {

	public float speed;
	public float mxspeed;
	float Speed;
	public float LifeTime;

	bool isSurface;
	Transform wave;
	float curSpeed;
	public Transform exp;
	public GameObject Water;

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
			// Each counter is raised to at least 6 and never lowered: a count of 8 stays 8, and a
			// count of 3 becomes 6.
			if (BombPosi.chargeCount < 6) {
				BombPosi.chargeCount = 6;
			}
			// Because this check uses <=, a counter already at exactly 6 still gets BOOM reset to
			// 0, which the < checks for the other two classes do not do.
			if (BIG_BOMBPosi.chargeCount <= 6) {
				BIG_BOMBPosi.chargeCount = 6;
				BIG_BOMBPosi.BOOM = 0;
			}
			if (BombMissile.chargeCount <= 6) {
				BombMissile.chargeCount = 6;
				BombMissile.BOOM = 0;
			}
			if (BOmbPosi_Fireball.chargeCount < 6) {
				BOmbPosi_Fireball.chargeCount = 6;
			}
			Destroy(gameObject);
		}
		if (hit.CompareTag("Blueship"))
		{
			if (BlueBombPosi.chargeCount < 6) {
				BlueBombPosi.chargeCount = 6;
			}

			if (BlueBIG_BOMBPosi.chargeCount <= 6) {
				BlueBIG_BOMBPosi.chargeCount = 6;
				BlueBIG_BOMBPosi.BOOM = 0;
			}

			if (BlueBombMissile.chargeCount <= 6) {
				BlueBombMissile.chargeCount = 6;
				BlueBombMissile.BOOM = 0;
			}

			if (BlueBOmbPosi_Fireball.chargeCount < 6) {
				BlueBOmbPosi_Fireball.chargeCount = 6;
			}
			Destroy(gameObject);
		}
	}
}
