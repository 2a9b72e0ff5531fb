/*
 * Drives a boss that crosses the screen horizontally, drops mines on a random timer, takes damage
 * from tagged trigger colliders and drops loot when it dies. Start picks a random speed, fire
 * interval and item depth, and sets the direction of travel from the side of the screen the boss
 * starts on. Update moves the boss, fires mines when localTime passes fireTime, shows damage fire
 * effects as Bosshp falls, and removes the boss once it is past x = ±15. OnTriggerEnter lowers
 * Bosshp and throttles explosion effects and sound through the shared BoomTime and StartTime
 * stamps. At zero HP it spawns death objects, may add score and rolls one item drop. The dead flag
 * stops a second death within the same frame, and an anti-cheat callback sets a flag that OnGUI
 * shows as a label.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class SubMarineBoss : MonoBehaviour {
	/// <summary>
	/// Boss hit points as an ObscuredInt from the anti-cheat library. Update reads it to turn on
	/// the fire effects at 3 and 1, and OnTriggerEnter lowers it by 1 or 3 per hit and kills the
	/// boss at 0 or below.
	/// </summary>
	public ObscuredInt Bosshp;
	public float speedMin;
	public float speedMax;
	public Transform expPrefab;
	public Transform SC;
	/// <summary>
	/// Bounds for the random delay between mine drops. Start rolls the delay once, and Update rolls
	/// it again after every drop, so each interval is drawn on its own.
	/// </summary>
	public ObscuredFloat fireTimeMin;
	public ObscuredFloat fireTimeMax;
	public Transform minePrefab;
	public Transform minePrefab02;
	public Transform Mines;
	/// <summary>
	/// Current drop delay and the time built up toward it. Update adds deltaTime to localTime and
	/// fires once localTime is greater than fireTime.
	/// </summary>
	private float fireTime;
	private float localTime=0;
	public AudioClip BossGo;
	private float speed;
	private float volume = 1f;
	/// <summary>
	/// Loot prefabs. OnTriggerEnter picks exactly one of these, Money included, from a single 0–99
	/// roll when the boss dies.
	/// </summary>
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
	/// <summary>
	/// Damage effects that stay hidden until Bosshp falls to 3 (Fire01) and then to 1 (Fire02).
	/// Nothing shown here turns them off again.
	/// </summary>
	public GameObject Fire01;
	public GameObject Fire02;
	Transform myTransform;
	/// <summary>
	/// Z depth for dropped items, fixed once in Start at a value from 24 to 28. Every drop uses the
	/// boss's current x and y with this z.
	/// </summary>
	private float Z_Item;
	public AudioClip BlastingEFF;
	/// <summary>
	/// Time the hit sound last played. A new hit plays the sound only if more than 0.2 s have
	/// passed since then.
	/// </summary>
	private float StartTime;
	/// <summary>
	/// Time the hit explosion last spawned. A new hit spawns one only if more than 0.5 s have
	/// passed since then.
	/// </summary>
	private float BoomTime;
	private float volumeEFF = 0.7f;
	/// <summary>
	/// Rolled from 0 to 99 every frame, but only read on the frame that drops a mine.
	/// </summary>
	private int PowerMine;

	/// <summary>
	/// Both throttle stamps start at spawn time, so a hit within the first 0.2 s plays no sound and
	/// a hit within the first 0.5 s spawns no explosion.
	/// </summary>
	void Start () {
		Z_Item = Random.Range(24f, 28f);
		StartTime = Time.time;
		BoomTime = Time.time;
		myTransform = transform;
		AudioSource.PlayClipAtPoint(BossGo, myTransform.position, volume);
		// Random.Range with float bounds can return either bound. The ObscuredFloat fields are
		// converted to plain floats for the call.
		fireTime = Random.Range(fireTimeMin, fireTimeMax);
		speed = Random.Range(speedMin, speedMax);
		
		// A boss that spawns right of centre moves left because its speed is negated. Otherwise it
		// moves right and is mirrored by flipping the sign of x scale. A spawn at exactly x = 0
		// counts as the left side.
		if(myTransform.position.x>0){
			speed = speed*(-1);
		}
		else{
			myTransform.localScale = Vector3.Scale(transform.localScale, new Vector3(-1, 1, 1));
		}
		// Registers OnCheaterDetected as the callback the detector calls when it reports cheating;
		// the callback only sets the flag that OnGUI reads.
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}

	/// <summary>
	/// Runs every frame. Order is movement, mine timer, damage effects, then the off-screen removal
	/// check.
	/// </summary>
	void Update(){

		// smoothDeltaTime keeps the frame step smooth; speed is in units per second and its sign
		// carries the direction set in Start.
		transform.position += new Vector3 (speed * Time.smoothDeltaTime, 0f, 0f);
		PowerMine = Random.Range (0, 100);
		localTime += Time.deltaTime;
		// The timer resets to 0 and drops any overshoot. For example, with fireTime 2.0 and a
		// frame landing at 2.03, the extra 0.03 s is discarded, so real intervals run slightly
		// long.
		if(localTime > fireTime){
			localTime=0;
			fireTime = Random.Range(fireTimeMin, fireTimeMax);
			// Values 0–74 (75 of 100) drop minePrefab, and 75–99 (25 of 100) drop minePrefab02.
			if(PowerMine<75){
				Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
			}
			else{
				Instantiate(minePrefab02, myTransform.position, minePrefab.rotation);
			}

		}

		// Both checks run every frame once reached, and a FireMeteo hit for 3 can pass both
		// thresholds at once. For example, hp 4 falling to 1 turns on both effects in the next
		// Update.
		if (Bosshp <= 3) {
			Fire01.SetActive(true);}

		if (Bosshp <= 1) {
			Fire02.SetActive(true);}

		// Together the two nested checks remove the boss once |x| is greater than 15, whichever
		// way it is moving.
		if (myTransform.position.x < 0){
			if(myTransform.position.x <-15){
				Destroy(gameObject);
			}
		}
		if (myTransform.position.x > 0){
			if(myTransform.position.x >15){
				Destroy(gameObject);
			}
		}

	}

	/// <summary>
	/// Each tag has its own damage block. A collider has one tag, so at most one block runs per
	/// contact. Flame_thrower, Meteo, DepthBomb and Laser deal 1, FireMeteo and SpecialFire deal 3,
	/// and Special kills at once whatever Bosshp is.
	/// </summary>
	void OnTriggerEnter(Collider hit){
		// Destroy only takes effect at the end of the frame, so more trigger contacts can arrive
		// in the same frame. Without this guard each contact would rerun the death drops and the
		// score bonus.
		if (dead) return;
		if (hit.CompareTag ("Flame_thrower")) {
			Bosshp = Bosshp-1;
			// Explosion and sound use separate stamps. For example, hits at t = 1.0 and t = 1.3
			// both play the sound (0.3 > 0.2), but only the first spawns an explosion (0.3 < 0.5).
			if(Time.time - BoomTime > 0.5){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime >0.2){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			// Destroy is deferred, so myTransform is still usable for the spawns below. dead is
			// set right away to block repeats.
			if(Bosshp <= 0){
				Destroy(gameObject);
				dead = true;
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines, myTransform.position, Mines.rotation);
				// The 700 bonus is added only when both BoatMove.hp and BlueBoatMove.B_hp are
				// above zero.
				if(BoatMove.hp >0 && BlueBoatMove.B_hp >0){
					SCORECON.score = SCORECON.score + 700;}
				// With int arguments the upper bound is excluded, so the roll is 0–99 and exactly
				// one branch always matches.
				int Randomitemmap = Random.Range(0,100);
				// Money covers 0–8, which is 9 values or 9%.
				if(Randomitemmap >= 0 && Randomitemmap <=8){
					Instantiate(Money, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=9 && Randomitemmap <=10){
					// HPitem covers only 9–10, 2%. Each later range up to Poweritem covers 10
					// values, 10% each.
					Instantiate(HPitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=11 && Randomitemmap <=20){
					Instantiate(Bombitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=21 && Randomitemmap <=30){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=31 && Randomitemmap <=40){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=41 && Randomitemmap <=50){
					Instantiate(Shielditem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=51 && Randomitemmap <=60){
					Instantiate(Laseritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=61 && Randomitemmap <=70){
					Instantiate(Randomitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=71 && Randomitemmap <=80){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=81 && Randomitemmap <=90){
					Instantiate(Poweritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=91 && Randomitemmap <=100){
					// 100 is never rolled, so Fireitem covers 91–99, 9%. All buckets add up to 9 +
					// 2 + 80 + 9 = 100.
					Instantiate(Fireitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}}
		}
		// Same damage, throttling, death and loot path as Flame_thrower; only the order of the
		// Mines and SC spawns differs.
		if (hit.CompareTag ("Meteo")) {
			Bosshp = Bosshp - 1;
			if(Time.time - BoomTime > 0.5){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime >0.2){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if(Bosshp <= 0){
				Destroy(gameObject);
				dead = true;
				Instantiate(Mines, myTransform.position, Mines.rotation);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				if(BoatMove.hp >0 && BlueBoatMove.B_hp >0){
					SCORECON.score = SCORECON.score + 700;}
				int Randomitemmap = Random.Range(0,100);
				if(Randomitemmap >= 0 && Randomitemmap <=8){
					Instantiate(Money, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=9 && Randomitemmap <=10){
					Instantiate(HPitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=11 && Randomitemmap <=20){
					Instantiate(Bombitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=21 && Randomitemmap <=30){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=31 && Randomitemmap <=40){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=41 && Randomitemmap <=50){
					Instantiate(Shielditem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=51 && Randomitemmap <=60){
					Instantiate(Laseritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=61 && Randomitemmap <=70){
					Instantiate(Randomitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=71 && Randomitemmap <=80){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=81 && Randomitemmap <=90){
					Instantiate(Poweritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=91 && Randomitemmap <=100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			}
		}
		// Unlike the other hits, the depth bomb object is destroyed on contact, so each bomb hits
		// once.
		if (hit.CompareTag ("DepthBomb")) {
			Bosshp = Bosshp - 1;
			Destroy(hit.gameObject);
			if(Time.time - BoomTime > 0.5){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime >0.2){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if(Bosshp <= 0){
				Destroy(gameObject);
				dead = true;
				// Repeats the Destroy already called on the bomb above; the death path is
				// otherwise the same as for the other one-damage hits.
				Destroy(hit.gameObject);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines, myTransform.position, Mines.rotation);
				if(BoatMove.hp >0 && BlueBoatMove.B_hp >0){
					SCORECON.score = SCORECON.score + 700;}
				int Randomitemmap = Random.Range(0,100);
				if(Randomitemmap >= 0 && Randomitemmap <=8){
					Instantiate(Money, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=9 && Randomitemmap <=10){
					Instantiate(HPitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=11 && Randomitemmap <=20){
					Instantiate(Bombitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=21 && Randomitemmap <=30){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=31 && Randomitemmap <=40){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=41 && Randomitemmap <=50){
					Instantiate(Shielditem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=51 && Randomitemmap <=60){
					Instantiate(Laseritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=61 && Randomitemmap <=70){
					Instantiate(Randomitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=71 && Randomitemmap <=80){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=81 && Randomitemmap <=90){
					Instantiate(Poweritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=91 && Randomitemmap <=100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			}
		}
		// Deals 1 damage, and the bomb-free death path is the same as for Flame_thrower. The laser
		// object is left in place.
		if (hit.CompareTag ("Laser")) {
			Bosshp = Bosshp - 1;
			if(Time.time - BoomTime > 0.5){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime >0.2){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if(Bosshp <= 0){
				Destroy(gameObject);
				dead = true;
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines, myTransform.position, Mines.rotation);
				if(BoatMove.hp >0 && BlueBoatMove.B_hp >0){
					SCORECON.score = SCORECON.score + 700;}
				int Randomitemmap = Random.Range(0,100);
				if(Randomitemmap >= 0 && Randomitemmap <=8){
					Instantiate(Money, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=9 && Randomitemmap <=10){
					Instantiate(HPitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=11 && Randomitemmap <=20){
					Instantiate(Bombitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=21 && Randomitemmap <=30){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=31 && Randomitemmap <=40){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=41 && Randomitemmap <=50){
					Instantiate(Shielditem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=51 && Randomitemmap <=60){
					Instantiate(Laseritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=61 && Randomitemmap <=70){
					Instantiate(Randomitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=71 && Randomitemmap <=80){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=81 && Randomitemmap <=90){
					Instantiate(Poweritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=91 && Randomitemmap <=100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			}
		}
		// Kills at once with no HP check. This path spawns no Mines and no expPrefab, and SC uses
		// the 0.5 s explosion stamp, so SC is skipped if an explosion spawned within the last 0.5
		// s.
		if (hit.CompareTag ("Special")) {
			Destroy(gameObject);
			dead = true;
			if(Time.time - BoomTime > 0.5){
				Instantiate(SC, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime >0.2){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if(BoatMove.hp >0 && BlueBoatMove.B_hp >0){
				SCORECON.score = SCORECON.score + 700;}
			// Same 0–99 loot table as the HP-based deaths, so a Special kill still always drops
			// one item.
			int Randomitemmap = Random.Range(0,100);
			if(Randomitemmap >= 0 && Randomitemmap <=8){
				Instantiate(Money, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=9 && Randomitemmap <=10){
				Instantiate(HPitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=11 && Randomitemmap <=20){
				Instantiate(Bombitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=21 && Randomitemmap <=30){
				Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=31 && Randomitemmap <=40){
				Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=41 && Randomitemmap <=50){
				Instantiate(Shielditem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=51 && Randomitemmap <=60){
				Instantiate(Laseritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=61 && Randomitemmap <=70){
				Instantiate(Randomitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=71 && Randomitemmap <=80){
				Instantiate(Lightningitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=81 && Randomitemmap <=90){
				Instantiate(Poweritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			else if(Randomitemmap >=91 && Randomitemmap <=100){
				Instantiate(Fireitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
		}
		// Deals 3 damage. For example, Bosshp 2 becomes -1, which passes the <= 0 check and kills
		// the boss on this hit.
		if (hit.CompareTag ("FireMeteo")) {
			Bosshp = Bosshp -3;
			if(Time.time - BoomTime > 0.5){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime >0.2){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if(Bosshp <= 0){
				Destroy(gameObject);
				dead = true;
				Instantiate(Mines, myTransform.position, Mines.rotation);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				if(BoatMove.hp >0 && BlueBoatMove.B_hp >0){
					SCORECON.score = SCORECON.score + 700;}
				int Randomitemmap = Random.Range(0,100);
				if(Randomitemmap >= 0 && Randomitemmap <=8){
					Instantiate(Money, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=9 && Randomitemmap <=10){
					Instantiate(HPitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=11 && Randomitemmap <=20){
					Instantiate(Bombitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=21 && Randomitemmap <=30){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=31 && Randomitemmap <=40){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=41 && Randomitemmap <=50){
					Instantiate(Shielditem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=51 && Randomitemmap <=60){
					Instantiate(Laseritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=61 && Randomitemmap <=70){
					Instantiate(Randomitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=71 && Randomitemmap <=80){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=81 && Randomitemmap <=90){
					Instantiate(Poweritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=91 && Randomitemmap <=100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			}
		}

		// Same 3 damage and death path as FireMeteo.
		if (hit.CompareTag ("SpecialFire")) {
			Bosshp = Bosshp -3;
			if(Time.time - BoomTime > 0.5){
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if(Time.time - StartTime >0.2){
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if(Bosshp <= 0){
				Destroy(gameObject);
				dead = true;
				Instantiate(Mines, myTransform.position, Mines.rotation);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				if(BoatMove.hp >0 && BlueBoatMove.B_hp >0){
					SCORECON.score = SCORECON.score + 700;}
				int Randomitemmap = Random.Range(0,100);
				if(Randomitemmap >= 0 && Randomitemmap <=8){
					Instantiate(Money, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=9 && Randomitemmap <=10){
					Instantiate(HPitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=11 && Randomitemmap <=20){
					Instantiate(Bombitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=21 && Randomitemmap <=30){
					Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=31 && Randomitemmap <=40){
					Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=41 && Randomitemmap <=50){
					Instantiate(Shielditem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=51 && Randomitemmap <=60){
					Instantiate(Laseritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=61 && Randomitemmap <=70){
					Instantiate(Randomitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=71 && Randomitemmap <=80){
					Instantiate(Lightningitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=81 && Randomitemmap <=90){
					Instantiate(Poweritem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
				else if(Randomitemmap >=91 && Randomitemmap <=100){
					Instantiate(Fireitem, new Vector3(myTransform.position.x ,myTransform.position.y, Z_Item),Quaternion.identity);}
			}
		}

	}

	/// <summary>
	/// Unity calls this when the renderer stops being visible to every camera, so leaving the view
	/// also removes the boss, in addition to the ±15 check in Update.
	/// </summary>
	void OnBecameInvisible() {
		Destroy(gameObject);
	}

	/// <summary>
	/// Set only by OnCheaterDetected and never cleared, so the label stays for the rest of this
	/// object's life.
	/// </summary>
	private bool cheaterDetected = false;
	/// <summary>
	/// Set on the death paths in OnTriggerEnter and checked at its start; nothing clears it.
	/// </summary>
	private bool dead;
	/// <summary>
	/// Draws the cheater label on each GUI pass once the detector has reported.
	/// </summary>
	void OnGUI(){
		if(cheaterDetected)
			GUILayout.Label("Cheater detected!");
	}
	/// <summary>
	/// Callback passed to ObscuredCheatingDetector.StartDetection in Start.
	/// </summary>
	void OnCheaterDetected(){
		cheaterDetected = true;
	}


}
