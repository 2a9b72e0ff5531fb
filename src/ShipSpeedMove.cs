/*
 * Sends the object upward, spinning, until it is above the object named "Wave". It then bobs in
 * place and, after LifeTime seconds, is destroyed and leaves an exp instance. Touching a
 * Wave-tagged trigger shows Water, and touching Ship or Blueship destroys it at once.
 */
using UnityEngine;

public class ShipSpeedMove : MonoBehaviour {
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
		// The rise speed is drawn once, between speed and mxspeed.
		Speed = Random.Range(speed, mxspeed);		
	}
	
	// Update is called once per frame
	void Update () {
		if(isSurface){
			transform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;
			if(LifeTime < 0){
				// Destroy takes effect at the end of the frame, so the position is still valid for
				// the Instantiate below.
				Destroy(gameObject);
				Instantiate(exp, transform.position, Quaternion.identity);
			}
		}else{
			// Spins at 180 degrees per second about the z axis while rising.
			transform.Rotate(Vector3.forward * Time.deltaTime * -180);
			transform.position += new Vector3(0, Speed * Time.deltaTime, 0);
		}
		// Once the object is above the wave, isSurface is never cleared, so it stays in the
		// surface branch.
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
			Destroy(gameObject);
		}
		if(hit.CompareTag("Blueship")){
			Destroy(gameObject);
		}
	}
}
