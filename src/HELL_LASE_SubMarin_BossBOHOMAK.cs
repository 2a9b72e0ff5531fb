/*
 * Plays explosion effects and sound when objects with any of four tags touch it, and destroys each
 * such object. The first qualifying hit always gets an immediate explosion and sound. Later hits
 * are throttled to one explosion per second and one sound per half second through BoomTime and
 * StartTime, and other tags are ignored.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HELL_LASE_SubMarin_BossBOHOMAK : MonoBehaviour {

	public Transform expPrefab;

	private Transform myTransform;
	private float volume = 1.0f;

	private float BoomTime;

	public AudioClip BlastingEFF;
	private float volumeEFF = 0.7f;
	private float StartTime;
	
	/// <summary>
	/// This one-shot flag is cleared on the first hit, so the immediate effect plays once per
	/// instance.
	/// </summary>
	private bool EFFStart = true;

	void Start () {

		BoomTime = Time.time;
		StartTime = Time.time;

		myTransform = transform;
	}

	void OnTriggerEnter(Collider hit) {
		
		if (hit.CompareTag ("Flame_thrower")) 
		{
			// The first hit can also pass the timed checks below. A first hit 3 seconds after
			// Start spawns two explosions and plays the sound twice, while one within 0.5 seconds
			// of Start gets only the one-shot pair.
			if(EFFStart)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				
				EFFStart = false;
			}
		
			if(Time.time - BoomTime > 1.0f)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.5f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			// Every qualifying object is destroyed, even when its effects were throttled.
			Destroy(hit.gameObject);
		}

		if (hit.CompareTag ("Meteo")) 
		{
			if(EFFStart)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				
				EFFStart = false;
			}
			
			if(Time.time - BoomTime > 1.0f)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.5f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			Destroy(hit.gameObject);
		}

		if (hit.CompareTag ("DepthBomb")) 
		{
			if(EFFStart)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				
				EFFStart = false;
			}
			
			if(Time.time - BoomTime > 1.0f)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.5f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			Destroy(hit.gameObject);
		}

		if (hit.CompareTag ("FireMeteo")) 
		{
			if(EFFStart)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				
				EFFStart = false;
			}
			
			if(Time.time - BoomTime > 1.0f)
			{
				Instantiate(expPrefab, myTransform.position, myTransform.rotation);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.5f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			Destroy(hit.gameObject);
		}
	}
}
