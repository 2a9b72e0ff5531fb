/*
 * An enemy that drifts horizontally across the play area, now and then either drops a mine or runs
 * a timed power attack, and on defeat grants score and spawns one random pickup. Start picks a
 * speed, a facing and the first fire delay, and starts cheat detection. Update moves the object
 * and runs a fire timer that only counts while Lpower is true; the power branch clears Lpower and
 * starts the PlayDeath coroutine, which sets it back when it ends. OnTriggerEnter lowers Bosshp
 * according to the tag of whatever it touches, and the dead flag stops any further handling once
 * the object has been destroyed.
 */
using UnityEngine;
using System.Collections;

public class SubMarineBoss_Misail : MonoBehaviour {

	/// <summary>
	/// Remaining hit points, held in an anti-cheat obscured int; the decrement and comparison
	/// operators used below work on it directly. Update reads it to switch on the damage fire
	/// effects, and each damaging tag in OnTriggerEnter checks it for death.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Bosshp;
	public float speedMin;
	public float speedMax;
	public Transform expPrefab;
	public Transform SC;
	/// <summary>
	/// Bounds in seconds of the random gap between shots. They are read again after every shot, so
	/// changes made in the Inspector while the game runs take effect from the next interval.
	/// </summary>
	public  CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat fireTimeMin;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat fireTimeMax;
	public Transform minePrefab;
	public Transform Mines;
	/// <summary>
	/// Seconds to wait before the current shot; it is re-rolled after each shot.
	/// </summary>
	private float fireTime; 
	/// <summary>
	/// Time gathered toward fireTime. It only grows while Lpower is true, so it stays frozen for as
	/// long as a power attack runs.
	/// </summary>
	private float localTime;
	public AudioClip BossGo;
	private float volume =1f;
	private float volumeEFF =0.7f;
	private float speed;
	public Transform HPitem;
	public Transform Bombitem;
	public Transform Fighterhelpitem;
	public Transform Battleshiphelpitem;
	public Transform Shielditem;
	public Transform Laseritem;
	public Transform Randomitem;
	public Transform Lightningitem;
	public Transform Poweritem;
	public Transform Fireitem;
	public Transform Money;
	public GameObject Fire01;
	public GameObject Fire02;
	private Transform myTransform;
	/// <summary>
	/// Z depth at which dropped pickups appear, rolled once per object, so every drop from this
	/// enemy shares the same z.
	/// </summary>
	private float Z_Item;
	public AudioClip BlastingEFF;
	/// <summary>
	/// Time of the last hit sound, used to space that sound at least 0.2 s apart.
	/// </summary>
	private float StartTime;
	/// <summary>
	/// Time of the last explosion spawn, used to space explosions at least 0.5 s apart.
	/// </summary>
	private float BoomTime;
	public GameObject PowerMisail;
	public GameObject PowerEFF;
	/// <summary>
	/// Value from 0 to 99 that decides between a mine and a power attack when the fire timer runs
	/// out.
	/// </summary>
	private int Lidx;
	/// <summary>
	/// True while the normal fire timer is running; false while PlayDeath is active.
	/// </summary>
	private bool Lpower = true;

	void Start () {
		// The float overload is inclusive, so the depth falls anywhere from 24 to 28.
		Z_Item = Random.Range(24f,28f);
		// Both throttle timestamps begin at spawn time, so no explosion appears for a hit in the
		// first 0.5 s, and no hit sound plays in the first 0.2 s.
		StartTime = Time.time;
		BoomTime = Time.time;
		myTransform = transform; 
		AudioSource.PlayClipAtPoint(BossGo, myTransform.position, volume);
		// The obscured floats convert to plain floats here, so the float overload of Random.Range
		// is the one used.
		fireTime = Random.Range(fireTimeMin, fireTimeMax);
		speed = Random.Range(speedMin, speedMax);
		// An enemy that spawns on the right (x > 0) gets a negative speed and travels left. One
		// that spawns at x <= 0 keeps a positive speed and travels right.
		if(myTransform.position.x > 0f){
			speed = speed*-1;
		}else{
			// Mirrors the sprite on x so that the right-moving variant faces the way it travels;
			// the left-moving one keeps its authored scale.
			myTransform.localScale =Vector3.Scale(transform.localScale, new Vector3(-1,1,1));
		}
		// OnCheaterDetected becomes the callback, and it only sets a flag that OnGUI shows.
		CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}
	
	
	void Update () {
		// Moves by speed units per second, scaled by the smoothed frame delta, so the speed does
		// not depend on frame rate.
		transform.position += new Vector3 (speed * Time.smoothDeltaTime, 0, 0);
		if(Lpower){
			// Rolled on every frame but only read on a frame where the timer runs out.
			Lidx = Random.Range(0,100); 
			localTime += Time.deltaTime; 
			// Example: if fireTime is 3, then after about 3 s of frames the timer resets to 0, a
			// new delay is rolled, and a shot is chosen. The reset comes before the branch, so the
			// power path also starts from zero when Lpower comes back.
			if(localTime > fireTime){
				localTime = 0;
				fireTime = Random.Range(fireTimeMin, fireTimeMax); 
				// Values 0 to 74 drop a mine (75%) and 75 to 99 start the power attack (25%).
				if(Lidx<75){  
					Instantiate(minePrefab, myTransform.position, minePrefab.rotation);  
				}else{
					// Clearing Lpower first stops the timer, so no mine or second power attack can
					// start while the coroutine is running.
					Lpower = false; 
					StartCoroutine("PlayDeath"); 
				}
			}
		}
		// These effects are switched on once the threshold is crossed and nothing here turns them
		// off. Fire01 appears at 3 or fewer hit points and Fire02 joins it at 1 or fewer.
		if(Bosshp <=3){
			Fire01.SetActive(true);
		}
		if(Bosshp <=1){
			Fire02.SetActive(true);
		}
		// Together with the next check, this removes the object once |x| goes past 15, on
		// whichever side it is heading toward. OnBecameInvisible can remove it sooner.
		if(myTransform.position.x <0){
			if(myTransform.position.x <-15f){
				Object.Destroy(gameObject);
			}
		}
		if(myTransform.position.x >0){
			if(myTransform.position.x >15f){
				Object.Destroy(gameObject);
			}
		}
	}
	
	/// <summary>
	/// Power attack sequence, about 6 s in total: the warning effect shows for 2 s, then
	/// PowerMisail stays active for two cycles of 1.9 s on and 0.1 s with its collider off. After
	/// that it is hidden and the normal fire timer in Update resumes.
	/// </summary>
	IEnumerator PlayDeath()
	{
		// The warning effect is on by itself before the attack object appears.
		PowerEFF.SetActive(true);
		yield return new WaitForSeconds(2f);
		PowerEFF.SetActive(false);
		PowerMisail.SetActive(true);
		// Turning the collider off and on again lets triggers already overlapping PowerMisail
		// register a fresh entry, so a target that stays inside can be hit again roughly every 2
		// s.
		for (int i = 0; i < 2; i++) {
			yield return new WaitForSeconds(1.9f); 
			// Uses the legacy collider shortcut on the transform to get the attached Collider.
			PowerMisail.transform.collider.enabled = false;
			yield return new WaitForSeconds (0.1f); 
			PowerMisail.transform.collider.enabled = true;
		}
		// The attack object goes away before Lpower is restored, so it is never visible while a
		// new timer is counting.
		PowerMisail.SetActive(false);
		Lpower = true;
		yield return null;
	}
	
	/// <summary>
	/// Each tag below is tested in its own if, not else-if, so only the tag of the incoming
	/// collider decides which block runs. Every block that reaches death repeats the same steps:
	/// destroy self, set dead, spawn SC and Mines, award 700 score, then roll one pickup.
	/// </summary>
	void OnTriggerEnter (Collider hit){
		// Destroy only takes effect at the end of the frame, so this flag is what keeps a second
		// trigger in that same frame from granting score or a pickup again.
		if (dead) return;
		if (hit.CompareTag ("Flame_thrower")) {
			// Each flame contact costs one hit point no matter how long it lasts; only the entry
			// event counts.
			Bosshp --;
			// Example: with BoomTime at 10.0, a hit at 10.3 shows no explosion, while a hit at
			// 10.6 shows one and moves BoomTime to 10.6.
			if(Time.time - BoomTime > 0.5f){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			// The hit sound has its own throttle, shorter than the explosion's, so sound can be
			// heard on hits that show no explosion.
			if(Time.time - StartTime > 0.2f){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time ;
			}
			// Uses <= 0 rather than == 0, so death still happens if several hits, or a hit of 3,
			// take the value below zero.
			if(Bosshp <=0){
				// Code after this line still runs in this call because destruction is deferred;
				// myTransform is still valid for the spawns below.
				Destroy (this.gameObject);
				dead = true;
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines, myTransform.position, Mines.rotation);
				// The 700 points are only added while both of these static hit point values are
				// positive.
				if(BoatMove.hp >0){
					if(BlueBoatMove.B_hp>0){
						SCORECON.score += (700);
					}
				}
				int itemRoll = Random.Range(0,100);
				// itemRoll is 0 to 99 because the int overload of Random.Range excludes its upper
				// bound. The shares are Money 9%, HPitem 2%, and 10% each for the next eight
				// items, with Fireitem taking 91 to 99, so 9%.
				if(itemRoll>= 000 && itemRoll<= 008){
				    Instantiate(Money, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 009 && itemRoll<= 010){
					Instantiate(HPitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 011 && itemRoll<= 020){
					Instantiate(Bombitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 021 && itemRoll<= 030){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 031 && itemRoll<= 040){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 041 && itemRoll<= 050){
					Instantiate(Shielditem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 051 && itemRoll<= 060){
					Instantiate(Laseritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 061 && itemRoll<= 070){
					Instantiate(Randomitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 071 && itemRoll<= 080){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 081 && itemRoll<= 090){
					Instantiate(Poweritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 091 && itemRoll<= 100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}
			}
		}
		
		
		// Same handling as the flame block: one hit point, throttled effects, and the shared death
		// and drop sequence.
		if (hit.CompareTag ("Meteo")) {
			Bosshp--;
			if(Time.time - BoomTime > 0.5f){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.2f){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time ;
			}
			// This death block spawns Mines before SC; the flame and laser blocks spawn them in
			// the opposite order.
			if(Bosshp <=0){
				Destroy (this.gameObject);
				dead = true;
				Instantiate(Mines, myTransform.position, Mines.rotation);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				if(BoatMove.hp >0){
					if(BlueBoatMove.B_hp>0){
						SCORECON.score += (700);
					}
				}
				int itemRoll = Random.Range(0,100);
				if(itemRoll>= 000 && itemRoll<= 008){
					Instantiate(Money, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 009 && itemRoll<= 010){
					Instantiate(HPitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 011 && itemRoll<= 020){
					Instantiate(Bombitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 021 && itemRoll<= 030){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 031 && itemRoll<= 040){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 041 && itemRoll<= 050){
					Instantiate(Shielditem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 051 && itemRoll<= 060){
					Instantiate(Laseritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 061 && itemRoll<= 070){
					Instantiate(Randomitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 071 && itemRoll<= 080){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 081 && itemRoll<= 090){
					Instantiate(Poweritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 091 && itemRoll<= 100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}
			}
		}
		// Unlike the other damaging tags, this one also destroys the object that made the contact.
		if (hit.CompareTag ("DepthBomb")) {
			Bosshp--;
			// The projectile is removed on every contact, not only on the killing one.
			Destroy (hit.gameObject);
			if(Time.time - BoomTime > 0.5f){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.2f){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time ;
			}
			if(Bosshp <=0){
				Destroy (this.gameObject);
				dead = true;
				Destroy(hit.gameObject);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines, myTransform.position, Mines.rotation);
				if(BoatMove.hp >0){
					if(BlueBoatMove.B_hp>0){
						SCORECON.score += (700);
					}
				}
				int itemRoll = Random.Range(0,100);
				if(itemRoll>= 000 && itemRoll<= 008){
					Instantiate(Money, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 009 && itemRoll<= 010){
					Instantiate(HPitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 011 && itemRoll<= 020){
					Instantiate(Bombitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 021 && itemRoll<= 030){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 031 && itemRoll<= 040){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 041 && itemRoll<= 050){
					Instantiate(Shielditem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 051 && itemRoll<= 060){
					Instantiate(Laseritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 061 && itemRoll<= 070){
					Instantiate(Randomitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 071 && itemRoll<= 080){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 081 && itemRoll<= 090){
					Instantiate(Poweritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 091 && itemRoll<= 100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}
			}
		}
		
		// Same handling as the flame block: one hit point for each trigger entry.
		if (hit.CompareTag ("Laser")) {
			Bosshp--;
			if(Time.time - BoomTime > 0.5f){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.2f){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time ;
			}
			if(Bosshp <=0){
				Destroy (this.gameObject);
				dead = true;
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines, myTransform.position, Mines.rotation);
				if(BoatMove.hp >0){
					if(BlueBoatMove.B_hp>0){
						SCORECON.score += (700);
					}
				}
				int itemRoll = Random.Range(0,100);
				if(itemRoll>= 000 && itemRoll<= 008){
					Instantiate(Money, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 009 && itemRoll<= 010){
					Instantiate(HPitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 011 && itemRoll<= 020){
					Instantiate(Bombitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 021 && itemRoll<= 030){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 031 && itemRoll<= 040){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 041 && itemRoll<= 050){
					Instantiate(Shielditem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 051 && itemRoll<= 060){
					Instantiate(Laseritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 061 && itemRoll<= 070){
					Instantiate(Randomitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 071 && itemRoll<= 080){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 081 && itemRoll<= 090){
					Instantiate(Poweritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 091 && itemRoll<= 100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}
			}
		}
		
		// Destroys the enemy at once whatever Bosshp is, without lowering it, and always awards
		// score and a pickup. The Mines prefab is not spawned here.
		if (hit.CompareTag ("Special")) {
			// Marking dead right after this stops the other tag blocks and later triggers in the
			// same frame from running.
			Destroy (this.gameObject);
			dead = true;
			// Here SC is spawned inside the 0.5 s throttle, unlike the other death paths where it
			// always appears; a kill within 0.5 s of spawn or of the last explosion spawns no SC.
			if(Time.time - BoomTime > 0.5f){
				Instantiate(SC, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.2f){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time ;
			}
			// Same gate on the two static hit point values as in the other death paths.
			if(BoatMove.hp >0){
				if(BlueBoatMove.B_hp>0){
					SCORECON.score += (700);
				}
			}
			int itemRoll = Random.Range(0,100);
			if(itemRoll>= 000 && itemRoll<= 008){
				Instantiate(Money, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 009 && itemRoll<= 010){
				Instantiate(HPitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 011 && itemRoll<= 020){
				Instantiate(Bombitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 021 && itemRoll<= 030){
				Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 031 && itemRoll<= 040){
				Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 041 && itemRoll<= 050){
				Instantiate(Shielditem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 051 && itemRoll<= 060){
				Instantiate(Laseritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 061 && itemRoll<= 070){
				Instantiate(Randomitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 071 && itemRoll<= 080){
				Instantiate(Lightningitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 081 && itemRoll<= 090){
				Instantiate(Poweritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}else if(itemRoll>= 091 && itemRoll<= 100){
				Instantiate(Fireitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
			}
		}
		
		// Heavy hit that costs 3 hit points per contact.
		if (hit.CompareTag ("FireMeteo")) {
			// Example: with Bosshp at 2, this gives -1, and the <= 0 check below still treats the
			// enemy as dead.
			Bosshp-=3;
			if(Time.time - BoomTime > 0.5f){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.2f){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time ;
			}
			if(Bosshp <=0){
				Destroy (this.gameObject);
				dead = true;
				Instantiate(Mines, myTransform.position, Mines.rotation);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				if(BoatMove.hp >0){
					if(BlueBoatMove.B_hp>0){
						SCORECON.score += (700);
					}
				}
				int itemRoll = Random.Range(0,100);
				if(itemRoll>= 000 && itemRoll<= 008){
					Instantiate(Money, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 009 && itemRoll<= 010){
					Instantiate(HPitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 011 && itemRoll<= 020){
					Instantiate(Bombitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 021 && itemRoll<= 030){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 031 && itemRoll<= 040){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 041 && itemRoll<= 050){
					Instantiate(Shielditem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 051 && itemRoll<= 060){
					Instantiate(Laseritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 061 && itemRoll<= 070){
					Instantiate(Randomitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 071 && itemRoll<= 080){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 081 && itemRoll<= 090){
					Instantiate(Poweritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 091 && itemRoll<= 100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}
			}
		}
		// Handled the same way as FireMeteo: 3 hit points per contact, then the shared death
		// sequence.
		if (hit.CompareTag ("SpecialFire")) {
			Bosshp-=3;
			if(Time.time - BoomTime > 0.5f){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime > 0.2f){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time ;
			}
			if(Bosshp <=0){
				Destroy (this.gameObject);
				dead = true;
				Instantiate(Mines, myTransform.position, Mines.rotation);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				if(BoatMove.hp >0){
					if(BlueBoatMove.B_hp>0){
						SCORECON.score += (700);
					}
				}
				int itemRoll = Random.Range(0,100);
				if(itemRoll>= 000 && itemRoll<= 008){
					Instantiate(Money, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 009 && itemRoll<= 010){
					Instantiate(HPitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 011 && itemRoll<= 020){
					Instantiate(Bombitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 021 && itemRoll<= 030){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 031 && itemRoll<= 040){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 041 && itemRoll<= 050){
					Instantiate(Shielditem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 051 && itemRoll<= 060){
					Instantiate(Laseritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 061 && itemRoll<= 070){
					Instantiate(Randomitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 071 && itemRoll<= 080){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 081 && itemRoll<= 090){
					Instantiate(Poweritem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}else if(itemRoll>= 091 && itemRoll<= 100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);	
				}
			}
		}
	}
	
	/// <summary>
	/// Removes the enemy as soon as no camera renders it, in addition to the |x| &gt; 15 check in
	/// Update.
	/// </summary>
	void OnBecameInvisible(){
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Set by OnCheaterDetected and never cleared, so once a cheat is detected the label shows
	/// until the object is destroyed.
	/// </summary>
	bool cheaterDetected = false;
	/// <summary>
	/// Starts false and is set on every death path in OnTriggerEnter; checked at the top of that
	/// method.
	/// </summary>
	bool dead;
	/// <summary>
	/// Draws the warning label on every GUI pass while the flag is set.
	/// </summary>
	void OnGUI()
	{
		if( cheaterDetected )
			GUILayout.Label("Cheater detected!");
	}
	/// <summary>
	/// Callback given to the obscured-types cheat detector in Start; its only effect is to raise
	/// the flag that OnGUI reads.
	/// </summary>
	void OnCheaterDetected()
	{
		cheaterDetected = true;
	}
}
