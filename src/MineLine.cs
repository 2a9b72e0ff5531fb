/*
 * Mine that rises straight up at a speed picked once at spawn, plays an appear sound, and removes
 * itself once above y 7 or off every camera. Most tagged triggers make it spawn expPrefab and
 * destroy itself. A DepthBomb is destroyed along with it, while a Wave only switches on the Water
 * object. StartTime is shared by every explosion branch, so the blast sound plays at most once per
 * 0.2 seconds, counted from spawn.
 */
using UnityEngine;

public class MineLine : MonoBehaviour {

	public float speed;
	public float mxspeed;
	float curSpeed;
	public Transform expPrefab;
	public GameObject Water;
	public AudioClip DEE;
	Transform myTransform;  // this transform
	public AudioClip BlastingEFF;
	float StartTime;			// удар (чтобы эффекты не наскакивали друг на друга)
	float volume = 0.75f;		// громкость звука появления мины
	float volumeEFF = 0.7f;     // громкость эффекта от взрыва (волна, огнемет и т.д.)

	void Start () {
		// Starting the clock at spawn means a hit in the first 0.2 s explodes silently: spawned at
		// 10.0 and hit at 10.1 gives 0.1, which is not above 0.2.
		StartTime = Time.time;
		myTransform = transform;
		AudioSource.PlayClipAtPoint (DEE, myTransform.position, volume);
		// Speed is fixed for the mine's life, somewhere between speed and mxspeed.
		curSpeed = Random.Range(speed, mxspeed);
	}
	void Update () {
		// Moves along +y in world units per second; smoothDeltaTime evens out frame spikes.
		myTransform.position += new Vector3(0, curSpeed * Time.smoothDeltaTime,0);
		if (myTransform.position.y > 7) {
			Destroy(gameObject);
		}
	}
	
	void OnBecameInvisible() {		// если объект стал невидимый то удаляем его
		Destroy(gameObject);
	}

	void OnTriggerEnter (Collider hit) {
		
		if (hit.CompareTag ("Flame_thrower")){
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy (gameObject);
		}

		if (hit.CompareTag ("Meteo")){
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy (gameObject);
		}
		
		// Only activates Water; the mine keeps rising.
		if (hit.CompareTag ("Wave")) {
			Water.SetActive(true);
		}

		if (hit.CompareTag ("DepthBomb")){
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy (gameObject);
			// Both objects are removed here, while the other branches leave the hitting object
			// alone.
			Destroy (hit.gameObject);
		}
		
		if (hit.CompareTag ("Laser")){
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy (gameObject);
		}	
		
		if (hit.CompareTag ("Special")){
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy (gameObject);
		}	
		
		if (hit.CompareTag("FireMeteo")){
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy(gameObject);
		}	
		
		if (hit.CompareTag ("SpecialFire")){
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy(gameObject);
		}	
	}
}
