/*
 * A mine that rises, spinning, at a random speed until it passes the wave's height. It then bobs
 * at the surface until its LifeTime runs out and it explodes. Hits from tagged weapons blow it up
 * early with an explosion prefab and a sound, and a depth bomb that hits it is destroyed along
 * with it.
 */
using UnityEngine;

public class Mine : MonoBehaviour {

	public float speed;
	public float mxspeed;
	private float Speed;	
	public float LifeTime;
	private bool isSurface;
	private Transform wave;	
	private float curSpeed;	
	public Transform expPrefab;
	public Transform exp;
	public GameObject waterr;	
	public AudioClip DEE;
	private Transform myTransform;
	public AudioClip BlastingEFF;
	/// <summary>
	/// Holds the time of spawn or of the last blast sound. The sound plays only when more than 0.2
	/// s have passed since then.
	/// </summary>
	private float StartTime;
	private float volume = 0.7f;
	private float volumeEFF = 0.7f;
	
	void Start () 
	{
		StartTime = Time.time;
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE, myTransform.position,volume);
		wave = GameObject.Find("Wave").transform;
		// The rise speed is drawn once per mine, between speed and mxspeed.
		Speed = Random.Range(speed, mxspeed);
	}
	void Update () 
	{
		if(isSurface) 
		{
			// Vertical velocity follows 0.2 times sin(3t), so the mine oscillates about 0.07 units
			// around its surfaced height.
			myTransform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
			LifeTime -= Time.deltaTime;
			if(LifeTime < 0)
			{
				// Destroy is deferred to the end of the frame, so the position read on the next
				// line is still valid.
				Destroy(gameObject);
				Instantiate(exp, myTransform.position, Quaternion.identity);
			}
		}else{
			myTransform.Rotate(Vector3.up * Time.deltaTime * -180);
			myTransform.position +=  new Vector3 (0, Speed * Time.deltaTime, 0);
		}
		// This check runs after moving. Once true, isSurface is never cleared, so a surfaced mine
		// stops rising for good.
		if(wave.position.y < myTransform.position.y)
		{
		isSurface = true;
		}
	}
    void OnTriggerEnter(Collider hit)
    {
	   
		
	    if (hit.CompareTag("Flame_thrower"))
		{
			Destroy(gameObject);
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if(Time.time - StartTime > 0.2f)
  			{
					AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
					StartTime = Time.time;
			}
		}

	    if (hit.CompareTag("Meteo"))
		{
			Destroy(gameObject);
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if(Time.time - StartTime > 0.2f)
  			{
					AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
					StartTime = Time.time;
			}
		}
		
	    if (hit.CompareTag("Wave"))
		{			
			waterr.SetActive(true);
		}


	    // Unlike the other weapon tags, a depth bomb is destroyed together with the mine.
	    if (hit.CompareTag("DepthBomb"))
		{			
			Destroy(gameObject);
			Destroy(hit.gameObject);
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if(Time.time - StartTime > 0.2f)
  			{
					AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
					StartTime = Time.time;
			}
		}
		
		if (hit.CompareTag("Laser"))
		{
			Destroy(gameObject);
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if(Time.time - StartTime > 0.2f)
  			{
					AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
					StartTime = Time.time;
			}
		}

		if (hit.CompareTag("Special"))
		{
			Destroy(gameObject);
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if(Time.time - StartTime > 0.2f)
  			{
					AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
					StartTime = Time.time;
			}
		}

		if (hit.CompareTag("FireMeteo"))
		{
			Destroy(gameObject);
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if(Time.time - StartTime > 0.2f)
  			{
					AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
					StartTime = Time.time;
			}
		}
		
		if (hit.CompareTag("SpecialFire"))
		{
			Destroy(gameObject);
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);
			if(Time.time - StartTime > 0.2f)
  			{
					AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
					StartTime = Time.time;
			}
		}			
		
	}
}
