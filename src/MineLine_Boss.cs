/*
 * Same rising mine as the ordinary line mine, with the same spawn sound, speed range and removal
 * above y 7 or when unseen, but tougher under fire. Every hit tag except Wave spawns expPrefab at
 * most once per 0.5 s (BoomTime) and the blast sound at most once per 0.2 s (StartTime), both
 * timed from spawn. Only Laser and Special destroy the mine. The other attacks just show effects
 * while it keeps moving, and a DepthBomb is consumed.
 */
using UnityEngine;

public class MineLine_Boss : MonoBehaviour {
	
	public float speed;
	public float mxspeed;
	float curSpeed;
	public Transform expPrefab;
	public GameObject Water;
	public AudioClip DEE;
	Transform myTransform;  // this transform
	public AudioClip BlastingEFF;
	float StartTime;			// удар (чтобы эффекты не наскакивали друг на друга)
	/// <summary>
	/// Separate clock for explosion effects: with hits at 0.3, 0.6 and 0.9 s after spawn, only the
	/// 0.6 s hit spawns one, since 0.3 and 0.9 minus 0.6 are not above 0.5.
	/// </summary>
	float BoomTime;
	float volume = 0.8f;		// громкость звука появления мины
	float volumeEFF = 0.7f;     // громкость эффекта от взрыва (волна, огнемет и т.д.)
	
	void Start () {
		StartTime = Time.time;
		// Both clocks start at spawn, so hits right after spawning show no explosion and play no
		// sound.
		BoomTime = Time.time;
		myTransform = transform;
		AudioSource.PlayClipAtPoint (DEE, myTransform.position, volume);
		curSpeed = Random.Range(speed, mxspeed);
	}
	void Update () {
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
			// There is no Destroy here, so each new trigger entry of the flame yields more
			// throttled effects while the mine survives.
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
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}

			// The bomb is consumed while the mine survives.
			Destroy (hit.gameObject);
		}
		
		if (hit.CompareTag ("Laser")){
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			// Laser finishes the mine even when both timers suppressed its effects.
			Destroy (gameObject);
		}	
		
		if (hit.CompareTag ("Special")){
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {		
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);		
				StartTime = Time.time;
			}
			Destroy (gameObject);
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
