/*
 * Rises, surfaces, bobs and times out like ShipSpeedMove. When a Ship or Blueship collider touches
 * it, it takes 300 off the shared SCORECON.score, spawns Drops at its position and destroys
 * itself. Touching Wave only shows the Water object.
 */
using UnityEngine;

public class Skull : MonoBehaviour {
	public float speed;
	public float mxspeed;
	private float Speed;
	public float LifeTime;
	private bool isSurface;
	private Transform wave;
	private float curSpeed;
	public Transform exp;
	public GameObject Water;
	public Transform Drops;
	
	void Start () {
		wave = GameObject.Find("Wave").transform;
		// Speed is chosen once per object, so different instances rise at different rates.
		Speed = Random.Range(speed, mxspeed);		
	}
	
	// Update is called once per frame
	void Update () {
		if(isSurface){
			transform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;
			// LifeTime runs down only while surfaced; a negative inspector value makes it
			// disappear on its first surfaced frame.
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
			
			// No lower limit is applied here: a score of 200 becomes -100.
			SCORECON.score -= 300;
			// Drops is spawned before Destroy, while the transform still holds the impact
			// position.
			Instantiate(Drops, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		if(hit.CompareTag("Blueship")){
			
			SCORECON.score -= 300;
			Instantiate(Drops, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
