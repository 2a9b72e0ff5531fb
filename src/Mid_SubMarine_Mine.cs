/*
 * Drives a floating mine that bobs in place, counts down LifeTime and then explodes, and meanwhile
 * drops a new minePrefab at random intervals. OnTriggerEnter lowers mine_hp by an amount set by
 * the kind of hit. Explosions and sounds from hits are throttled so that rapid hits don't stack
 * them.
 */
using UnityEngine;

public class Mid_SubMarine_Mine : MonoBehaviour {

	public float LifeTime;
	public Transform expPrefab;
	public Transform exp;
	public int mine_hp;
	public float fireTimeMin;
	public float fireTimeMax;
	public Transform minePrefab;
	float fireTime;
	float localTime;

	Transform myTransform;

	public AudioClip DEE;
    public AudioClip BlastingEFF;
	float StartTime;
	float BoomTime;
	float volume = 0.8f;
	float volumeEFF = 0.7f;

    // Use this for initialization
    void Start () {
		// Starting both timers at spawn time means hits in the first 0.2 s play no sound and hits
		// in the first 0.5 s spawn no explosion.
		StartTime=Time.time;
		BoomTime=Time.time;
        fireTime = Random.Range(fireTimeMin, fireTimeMax);
		myTransform = transform;
		AudioSource.PlayClipAtPoint( DEE , myTransform.position, volume );
    }


	void Update()
	{
        myTransform.position += Vector3.up * Mathf.Sin(Time.time * 3) * 0.2f * Time.deltaTime;
        LifeTime -= Time.deltaTime;
		if (LifeTime < 0) {
			Destroy (gameObject);
			Instantiate (exp, myTransform.position, Quaternion.identity);
		}
        localTime += Time.deltaTime;
        if (localTime > fireTime)
        {
            // Resetting to 0 drops any overshoot, and a fresh interval is drawn each time: with
            // fireTimeMin 1 and fireTimeMax 3, each gap falls anywhere from 1 to 3 seconds.
            localTime = 0;
            fireTime = Random.Range(fireTimeMin, fireTimeMax);
            Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
        }
	}

	void OnTriggerEnter (Collider hit)
	{
		if (hit.CompareTag ("Flame_thrower")) 
		{
			// Each tag has its own if, but a collider carries one tag, so at most one branch runs
			// per contact.
			mine_hp--;
			// The explosion and sound timers are separate: with both at 0.4, hits at 1.0, 1.3 and
			// 1.6 s spawn explosions at 1.0 and 1.6 but play sound at all three.
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (mine_hp <= 0) {
				Destroy (gameObject);
			}
		}
		if (hit.CompareTag ("Meteo")) 
		{
			mine_hp--;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (mine_hp <= 0) {
				Destroy (gameObject);
			}
		}
		if (hit.CompareTag ("DepthBomb")) 
		{
			
			mine_hp--;
			// Only this branch also destroys the object that hit the mine.
			Destroy (hit.gameObject);
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (mine_hp <= 0) {
				Destroy (gameObject);
			}
		}
		if (hit.CompareTag ("Laser")) 
		{
			mine_hp--;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (mine_hp <= 0) {
				Destroy (gameObject);
			}
		}
		if (hit.CompareTag ("Special")) 
		{
			// Special removes the mine whatever mine_hp is, and leaves mine_hp unchanged.
			Destroy (gameObject);		
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
		}
		if (hit.CompareTag ("FireMeteo")) 
		{
			// The <= 0 check below still destroys the mine on overshoot: 2 hp minus 3 leaves -1.
			mine_hp-=3;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (mine_hp <= 0) {
				Destroy (gameObject);
			}
		}
		if (hit.CompareTag ("SpecialFire")) 
		{
			mine_hp-=3;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (mine_hp <= 0) {
				Destroy (gameObject);
			}
		}
	}
}
