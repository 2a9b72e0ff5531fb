/*
 * Moves an object horizontally across the screen, spawning the Firing prefab at random intervals
 * and one randomly chosen item prefab with each shot. Start picks speed, direction, fire interval
 * and item depth. Update moves it, runs the fire timer and destroys it beyond 14 units from
 * centre. OnTriggerEnter reacts to a set of tags with throttled explosion and sound effects and
 * adds to SCORECON.score, but only while both BoatMove.hp and BlueBoatMove.B_hp are positive.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class HELL_ITEM_SubMarine : MonoBehaviour {

	public float speedMin;
	public float speedMax;
	/// <summary>
	/// These are the bounds for the random interval between shots, measured in seconds of
	/// accumulated deltaTime.
	/// </summary>
	public ObscuredFloat fireTimeMin;
	public ObscuredFloat fireTimeMax;
	public Transform expPrefab;
	public Transform Firing;
	public Transform SCOREitem;
	public Transform Bombitem;
	public Transform Fighterhelpitem;
	public Transform Battleshiphelpitem;
	public Transform Shielditem;
	public Transform Laseritem;
	public Transform Randomitem;
	public Transform Lightningitem;
	public Transform Poweritem;
	public Transform Fireitem;
	public Transform HPItem;

	private float speed;
	private Transform myTransform;
	private float localTime;
	private float fireTime;
	private int score;
	private float volume = 0.085f;
	public AudioClip Blasting;
	/// <summary>
	/// This is the depth at which dropped items spawn, rerolled between 24 and 28 before each drop.
	/// </summary>
	private float Z_Item;
	private float volumeEFF = 1.0f;
	public AudioClip BlastingEFF;

	/// <summary>
	/// StartTime and BoomTime hold the last time a hit sound or explosion played, so that each
	/// repeats at most every 0.2 seconds.
	/// </summary>
	private float StartTime;
	private float BoomTime;
	private bool cheaterDetected;

	void Start () {

		Z_Item = Random.Range(24f, 28f);

		// Both throttles start at spawn time, so hits in the first 0.2 seconds play no explosion
		// or sound.
		BoomTime = Time.time;
		StartTime = Time.time;

		myTransform = transform;
		AudioSource.PlayClipAtPoint (Blasting, myTransform.position, volume);	
		speed = Random.Range (speedMin, speedMax);	
		// Spawned right of centre, it moves left. Otherwise it moves right and its x scale is
		// flipped to face that way. For example, a speed of 3 at x = 10 becomes -3.
		if (myTransform.position.x > 0) 
		{
			speed *= -1;
		}
		else 
		{
			myTransform.localScale = Vector3.Scale(myTransform.localScale, new Vector3(-1, 1, 1));
		}
		fireTime = Random.Range (fireTimeMin, fireTimeMax);

		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}
	
	void Update () {

		// Movement uses smoothDeltaTime, while the fire timer below uses raw deltaTime.
		myTransform.position += new Vector3(speed * Time.smoothDeltaTime, 0, 0);
		localTime += Time.deltaTime;
		if (localTime > fireTime) 
		{
			// Resetting to 0 drops any overshoot, so the new interval counts from this frame.
			localTime = 0;
			fireTime = Random.Range(fireTimeMin, fireTimeMax);
			Z_Item = Random.Range(24f, 28f);

			Instantiate(Firing, myTransform.position, myTransform.rotation);

			// Integer Random.Range excludes 100, giving 0 to 99. Values 0 to 9 give Bombitem,
			// which is 10 chances. Each of the next nine items covers 9 values, such as 11 to 19.
			// The values 10, 20 and so on up to 90 match no range and reach the else branch, so
			// SCOREitem also gets 9 chances.
			int random = Random.Range(0, 100);

			if(random >= 0 && random < 10)
			{
				Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 11 && random < 20)
			{
				Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 21 && random < 30)
			{
				Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 31 && random < 40)
			{
				Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 41 && random < 50)
			{
				Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 51 && random < 60)
			{
				Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 61 && random < 70)
			{
				Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 71 && random < 80)
			{
				Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 81 && random < 90)
			{
				Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else if(random >= 91 && random < 100)
			{
				Instantiate (HPItem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
			else
			{
				Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			}
		}

		// The object is removed once it passes 14 units either side of centre, for example at x =
		// -14.5 or x = 14.5.
		if(myTransform.position.x < 0)
		{
			if(myTransform.position.x < -14)
			{
				Destroy(gameObject);
			}
		}
		if(myTransform.position.x > 0)
		{
			if(myTransform.position.x > 14)
			{
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// Each listed tag runs the same steps, and only DepthBomb also destroys the object that hit.
	/// This object itself is not destroyed here. Every hit adds 300 even when the explosion and
	/// sound are throttled, so two Laser hits 0.1 seconds apart give one explosion, one sound and
	/// 600 points.
	/// </summary>
	void OnTriggerEnter(Collider hit) {
		
		if (hit.CompareTag ("Flame_thrower")) 
		{
			if(Time.time - BoomTime > 0.2f)
			{
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			
			if(Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			
			// No score is added once either BoatMove.hp or BlueBoatMove.B_hp reaches 0.
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)		
				SCORECON.score += 300;
		}

		if (hit.CompareTag ("Meteo")) 
		{
			if(Time.time - BoomTime > 0.2f)
			{
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			
			if(Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)		
				SCORECON.score += 300;
		}

		if (hit.CompareTag ("DepthBomb")) 
		{
			Destroy(hit.gameObject);

			if(Time.time - BoomTime > 0.2f)
			{
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			
			if(Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)		
				SCORECON.score += 300;
		}

		if (hit.CompareTag ("Laser")) 
		{
			if(Time.time - BoomTime > 0.2f)
			{
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			
			if(Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)		
				SCORECON.score += 300;
		}

		if (hit.CompareTag ("Special")) 
		{
			if(Time.time - BoomTime > 0.2f)
			{
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			
			if(Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)		
				SCORECON.score += 300;
		}

		if (hit.CompareTag ("FireMeteo")) 
		{
			if(Time.time - BoomTime > 0.2f)
			{
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			
			if(Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)		
				SCORECON.score += 300;
		}

		if (hit.CompareTag ("SpecialFire")) 
		{
			if(Time.time - BoomTime > 0.2f)
			{
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			
			if(Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)		
				SCORECON.score += 300;
		}
	}

	/// <summary>
	/// The object is destroyed as soon as no camera renders it, in addition to the 14-unit check in
	/// Update.
	/// </summary>
	void OnBecameInvisible () {
		
		Destroy(gameObject);
	}

	/// <summary>
	/// Shows a label each frame once the anti-cheat detector has fired.
	/// </summary>
	void OnGUI() {
		
		if(cheaterDetected)
		{
			GUILayout.Label("Cheater detected!");
		}
	}

	private void OnCheaterDetected() {
		
		cheaterDetected = true;
	}
}
