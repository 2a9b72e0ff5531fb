/*
 * Mine that spins about its vertical axis and rises until it passes the height of the scene object
 * named Wave. It then floats there bobbing until LifeTime runs out and blows up with exp. Update
 * drives the two phases through isSurface, which is never cleared once set. Hits reuse the
 * throttled effects of the boss line mine: expPrefab at most every 0.5 s and the blast sound at
 * most every 0.2 s. Laser and Special destroy it, DepthBomb is consumed, and Wave only activates
 * Water.
 */
using UnityEngine;

public class Mine_Boss : MonoBehaviour {
	
	public float speed;			
	public float mxspeed;	
	float Speed;		
	/// <summary>
	/// Seconds the mine lasts after surfacing; counted down only in the surface phase.
	/// </summary>
	public float LifeTime;		
	bool isSurface;				
	Transform wave;
	float curSpeed;			
	public Transform expPrefab;
	public Transform exp;
	public GameObject Water;
	public AudioClip DEE;
	Transform myTransform;  
	public AudioClip BlastingEFF;
	float StartTime;			// удар (чтобы эффекты не наскакивали друг на друга)
	float BoomTime;
	float volume = 0.7f;		// громкость звука появления мины
	float volumeEFF = 0.7f;     // громкость эффекта от взрыва (волна, огнемет и т.д.)
	
	void Start () {
		StartTime = Time.time;
		BoomTime = Time.time;
		myTransform = transform;
		AudioSource.PlayClipAtPoint (DEE, myTransform.position, volume);
		// Needs an object named Wave in the scene; its height is read every frame as the surface
		// line.
		wave = GameObject.Find("Wave").transform;
		Speed = Random.Range(speed, mxspeed);
	}
	
	void Update () {
		
		if (isSurface) {
			myTransform.position +=
				Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;
			if (LifeTime < 0) {
				// Destroy takes effect at the end of the frame, so myTransform is still readable
				// for the explosion below.
				Destroy(gameObject);
				Instantiate(exp, myTransform.position, Quaternion.identity);//взрыв
			}
		} else {
			// Turns at 180 degrees per second while rising.
			myTransform.Rotate (Vector3.up * Time.deltaTime *-180);
			myTransform.position += new Vector3 (0, Speed * Time.deltaTime, 0);
		}
		
		// Checked after moving, so surfacing starts on the next frame.
		if(wave.position.y < myTransform.position.y) 
			isSurface = true;
	}
	
	void OnTriggerEnter (Collider hit) {
		
		if (hit.CompareTag ("Flame_thrower")){
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
		}
		
		if (hit.CompareTag ("Meteo")){
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
		}
		
		if (hit.CompareTag ("Wave")) {
			Water.SetActive(true);
		}
		
		if (hit.CompareTag ("DepthBomb")){
			Destroy (hit.gameObject);
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}

		}
		
		if (hit.CompareTag ("Laser")){
			// Removal is deferred until the frame ends, so the effect checks below still run on
			// this hit.
			Destroy (gameObject);
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
		}	
		
		if (hit.CompareTag ("Special")){
			Destroy (gameObject);
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
		}	
		
		if (hit.CompareTag("FireMeteo")){
			if (Time.time - BoomTime > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			
		}
		
		if (hit.CompareTag ("SpecialFire")){
			if (Time.time - BoomTime > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
		}	
	}
}
