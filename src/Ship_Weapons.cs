/*
 * Rises, surfaces, bobs and times out exactly as ShipSpeedMove does. On contact with a Ship-tagged
 * collider it sets BOOM to 0 and chargeCount to 6 on BIG_BOMBPosi, BOmbPosi_Fireball and
 * BombMissile. A Blueship-tagged collider gets the same reset on their Blue counterparts. In both
 * cases the object then destroys itself.
 */
using UnityEngine;

public class Ship_Weapons : MonoBehaviour {
	public float speed;
	public float mxspeed;
	private float Speed;
	public float LifeTime;
	private bool isSurface;
	private Transform wave;
	private float curSpeed;
	public Transform exp;
	public GameObject Water;
	void Start () {
		wave = GameObject.Find("Wave").transform;
		// Rise speed is fixed for the object's life, picked from the range speed to mxspeed.
		Speed = Random.Range(speed, mxspeed);		
	}
	
	// Update is called once per frame
	void Update () {
		if(isSurface){
			// The bobbing speed is 0.2·sin(3t) units per second, a cycle of about 2.1 seconds.
			transform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;
			// LifeTime counts down only after surfacing, so time spent rising does not count.
			if(LifeTime < 0){
				Destroy(gameObject);
				Instantiate(exp, transform.position, Quaternion.identity);
			}
		}else{
			transform.Rotate(Vector3.forward * Time.deltaTime * -180);
			transform.position += new Vector3(0, Speed * Time.deltaTime, 0);
		}
		if(wave.position.y < transform.position.y){
			isSurface = true;
		}
	}
		
	void OnTriggerEnter(Collider hit)
	{
		
		if(hit.CompareTag("Wave")){
			
			Water.SetActive(true);
			
		}	
		if(hit.CompareTag("Ship")){

			// Only the three classes that match the touching tag are reset; the other side's
			// values are left alone.
			BIG_BOMBPosi.BOOM = 0;
			BIG_BOMBPosi.chargeCount = 6;
			BOmbPosi_Fireball.BOOM = 0;
			BOmbPosi_Fireball.chargeCount = 6;
			BombMissile.BOOM = 0;
			BombMissile.chargeCount = 6;
			Destroy(gameObject);
		}

		if(hit.CompareTag("Blueship")){

			BlueBIG_BOMBPosi.BOOM = 0;
			BlueBIG_BOMBPosi.chargeCount = 6;
			BlueBOmbPosi_Fireball.BOOM = 0;
			BlueBOmbPosi_Fireball.chargeCount = 6;
			BlueBombMissile.BOOM = 0;
			BlueBombMissile.chargeCount = 6;
			Destroy(gameObject);
		}
	}
}
