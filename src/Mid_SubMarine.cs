/*
 * Moves an object horizontally across the play area, drops mine prefabs at random intervals, loses
 * health to tagged trigger hits and, when killed, adds to the shared SCORECON.score and may spawn
 * one item prefab. Start draws the speed, mine interval and item depth once. Update moves the
 * object, switches on Fire01 at low health, runs the mine timer and removes the object past x =
 * ±14. Every kill path in OnTriggerEnter sets dead, which stops repeat kills before the deferred
 * Destroy runs. A detector callback registered in Start sets the flag that OnGUI reads.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class Mid_SubMarine : MonoBehaviour {

	/// <summary>
	/// Health is kept as an ObscuredInt, which holds the value encoded in memory; the code reads
	/// and changes it like a plain int through the library's implicit conversions. At 1 or less
	/// Update shows Fire01, and at 0 or less a damaging hit runs the kill path.
	/// </summary>
	public ObscuredInt Midhp;

	/// <summary>
	/// Bounds for the horizontal speed, drawn once in Start. The sign is then flipped for spawns on
	/// the right, so with positive bounds the object always moves toward the opposite side from
	/// where it spawned.
	/// </summary>
	public float speedMin;
	public float speedMax;
	/// <summary>
	/// Range in seconds for the gap between mine drops; a new value is drawn after every drop, so
	/// consecutive intervals differ.
	/// </summary>
	public ObscuredFloat fireTimeMin;
	public ObscuredFloat fireTimeMax;
	/// <summary>
	/// Update picks minePrefab on 90 of 100 rolls and minePrefab02 on the other 10.
	/// </summary>
	public Transform minePrefab;
	public Transform minePrefab02;
	/// <summary>
	/// expPrefab is spawned on damaging hits at most once per 0.5 s. scexpPrefab is spawned once on
	/// a kill, and for Special hits only if that same 0.5 s has passed.
	/// </summary>
	public Transform expPrefab;
	public Transform scexpPrefab;
	/// <summary>
	/// Item prefabs for the drop table in OnTriggerEnter; each is spawned at the object's x and y
	/// but at depth Z_Item.
	/// </summary>
	public Transform SCOREitem;
	public Transform HPitem;
	public Transform Bombitem;
	public Transform Fighterhelpitem;
	public Transform Battleshiphelpitem;
	public Transform Shielditem;
	public Transform Laseritem;
	public Transform Randomitem;
	public Transform Skullitem;
	public Transform Lightningitem;
	public Transform Poweritem;
	public Transform Fireitem;

	/// <summary>
	/// Signed value whose sign alone sets the direction Update moves in.
	/// </summary>
	float speed;
	float fireTime;
	/// <summary>
	/// Seconds since the last mine drop, compared against fireTime every frame.
	/// </summary>
	float localTime;
	Transform myTransform;
	int score;
	public AudioClip Blasting;
	public GameObject Fire01;
	/// <summary>
	/// Depth used for every dropped item, drawn once in Start from 24 to 28, so all items from this
	/// object share it.
	/// </summary>
	float Z_Item;
	public AudioClip BlastingEFF;
	/// <summary>
	/// Time of the last hit sound; a new one plays only when more than 0.2 s have passed since
	/// then.
	/// </summary>
	float StartTime;
	/// <summary>
	/// Time of the last explosion spawn; a new one spawns only when more than 0.5 s have passed
	/// since then.
	/// </summary>
	float BoomTime;
	float volume = 0.3f;
	float volumeEFF = 0.7f;
	/// <summary>
	/// Set by the detector callback and never cleared in this class.
	/// </summary>
	bool cheaterDetected;
	/// <summary>
	/// Set on every kill path so that trigger callbacks arriving before the deferred Destroy cannot
	/// score or drop items a second time.
	/// </summary>
	bool dead;
	void Start () {
		Z_Item = UnityEngine.Random.Range (24.0f, 28.0f);
		myTransform = transform;

		AudioSource.PlayClipAtPoint(Blasting, myTransform.position, volume);
		// The ObscuredFloat bounds convert to float here, and the float overload of Random.Range
		// can return either end value.
		fireTime = UnityEngine.Random.Range (fireTimeMin, fireTimeMax);
		speed = UnityEngine.Random.Range (speedMin, speedMax);
		// A spawn at x > 0 gets a negative speed and moves left. A spawn at or left of 0 keeps the
		// drawn sign and instead mirrors its scale on x. Example: a spawn at x = 12 with speed 3
		// ends up with speed -3.
		if (myTransform.position.x > 0) {
			speed *= -1;
		} else {
			myTransform.localScale = Vector3.Scale (myTransform.localScale, new Vector3 (-1, 1, 1));
		}
		// Both timers start at spawn time, so an early hit gets neither effect. Example: spawn at
		// t = 10 and hit at t = 10.1 gives 0.1, which fails both the 0.2 and the 0.5 check.
		StartTime = Time.time;
		BoomTime = Time.time;
		// Registers OnCheaterDetected with the library's detector, which calls it when the
		// detector reports that obscured values were tampered with.
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}

	void Update () {
		// Movement uses Time.smoothDeltaTime, while the mine timer below uses Time.deltaTime.
		myTransform.position += new Vector3 (speed * Time.smoothDeltaTime, 0, 0);
		// Checked every frame. Once health is 1 or less, Fire01 is switched on and nothing here
		// switches it off again.
		if (Midhp <= 1) {
			Fire01.SetActive (true);
		}
		// When the accumulated time passes fireTime, a mine drops, the timer returns to 0 and a
		// fresh interval is drawn.
		localTime += Time.deltaTime;
		if (localTime > fireTime) {
			// Resetting to 0 discards any overshoot. With fireTime 2 and localTime reaching 2.02,
			// the extra 0.02 s is not carried into the next interval.
			localTime = 0;
			fireTime = UnityEngine.Random.Range (fireTimeMin, fireTimeMax);
			// The int overload excludes its upper bound, so randNum runs from 0 to 99 and values 0
			// to 89 choose minePrefab.
			int randNum = UnityEngine.Random.Range (0, 100);
			if (randNum < 90) {
				Instantiate (minePrefab, myTransform.position, minePrefab.rotation);
			} else {
				Instantiate (minePrefab02, myTransform.position, minePrefab.rotation);
			}
		}
		// Removes the object once it is more than 14 units from x = 0 on either side. For example,
		// x = -14.1 or x = 14.1 is destroyed, but x = 14 is not.
		if (myTransform.position.x < 0) {
			if (myTransform.position.x < -14) {
				Destroy (gameObject);
			}
		}
		if (myTransform.position.x > 0) {
			if (myTransform.position.x > 14) {
				Destroy (gameObject);
			}
		}
	}

	void OnTriggerEnter (Collider hit) {
		// Destroy only takes effect at the end of the frame, so without this guard a second
		// trigger in the same frame could run the kill path again.
		if (dead) return;
		// Each damage branch follows the same order: lower health, spawn expPrefab if 0.5 s have
		// passed, play the hit sound if 0.2 s have passed, then kill at health 0 or less.
		// Flame_thrower costs 1 health.
		if (hit.CompareTag ("Flame_thrower")) {
			Midhp -= 1;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (Midhp <= 0) {
				// Score is added only while both BoatMove.hp and BlueBoatMove.B_hp are above 0;
				// the kill, explosion and item roll happen either way.
				if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					// The leading zero does not make 0500 octal in C#; it adds 500.
					SCORECON.score = SCORECON.score + 0500;
				}
				// Destroy is deferred, so myTransform is still valid for the explosion and item
				// spawns that follow.
				Destroy (gameObject);
				dead = true;
				Instantiate (scexpPrefab, myTransform.position, Quaternion.identity);
				// The drop table rolls 0 to 99. Values 0 to 20 give SCOREitem, then each other
				// item gets a band of two values with one value left between bands, from 21 to 22
				// for HPitem up to 51 to 52 for Skullitem. Values 23, 26, 29, 32, 35, 38, 41, 44,
				// 47, 50 and 53 to 99 match no branch, so 57 of 100 rolls spawn nothing and 43
				// spawn one item.
				int rand = UnityEngine.Random.Range (0, 100);
				if (rand >=0 && rand <21) {
					Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 21 && rand < 23) {
					// For example, rand = 22 spawns HPitem, while rand = 23 falls through every
					// branch.
					Instantiate (HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 24 && rand < 26) {
					Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 27 && rand < 29) {
					Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 30 && rand < 32) {
					Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 33 && rand < 35) {
					Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 36 && rand < 38) {
					Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 39 && rand < 41) {
					Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 42 && rand < 44) {
					Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 45 && rand < 47) {
					Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 48 && rand < 50) {
					Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 51 && rand < 53) {
					Instantiate (Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				}
			}
		} 
		// Meteo hits cost 1 health and use the same throttled effects, kill path and drop table as
		// above.
		if (hit.CompareTag ("Meteo")) {
			Midhp -= 1;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (Midhp <= 0) {
				if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score = SCORECON.score + 0500;
				}
				Destroy (gameObject);
				dead = true;
				Instantiate (scexpPrefab, myTransform.position, Quaternion.identity);
				int rand = UnityEngine.Random.Range (0, 100);
				if (rand >=0 && rand <21) {
					Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 21 && rand < 23) {
					Instantiate (HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 24 && rand < 26) {
					Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 27 && rand < 29) {
					Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 30 && rand < 32) {
					Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 33 && rand < 35) {
					Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 36 && rand < 38) {
					Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 39 && rand < 41) {
					Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 42 && rand < 44) {
					Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 45 && rand < 47) {
					Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 48 && rand < 50) {
					Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 51 && rand < 53) {
					Instantiate (Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				}
			}
		} 
		// DepthBomb hits cost 1 health, and the bomb itself is also destroyed.
		if (hit.CompareTag ("DepthBomb")) {
			Midhp -= 1;
			// This is the only branch that removes the colliding object; the other tags leave it
			// in place.
			Destroy (hit.gameObject);
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (Midhp <= 0) {
				if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score = SCORECON.score + 0500;
				}
				Destroy (gameObject);
				dead = true;
				Instantiate (scexpPrefab, myTransform.position, Quaternion.identity);
				int rand = UnityEngine.Random.Range (0, 100);
				if (rand >=0 && rand <21) {
					Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 21 && rand < 23) {
					Instantiate (HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 24 && rand < 26) {
					Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 27 && rand < 29) {
					Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 30 && rand < 32) {
					Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 33 && rand < 35) {
					Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 36 && rand < 38) {
					Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 39 && rand < 41) {
					Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 42 && rand < 44) {
					Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 45 && rand < 47) {
					Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 48 && rand < 50) {
					Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 51 && rand < 53) {
					Instantiate (Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				}
			}
		} 
		// Laser hits cost 1 health, with the same throttled effects and kill path.
		if (hit.CompareTag ("Laser")) {
			Midhp -= 1;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (Midhp <= 0) {
				if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score = SCORECON.score + 0500;
				}
				Destroy (gameObject);
				dead = true;
				Instantiate (scexpPrefab, myTransform.position, Quaternion.identity);
				int rand = UnityEngine.Random.Range (0, 100);
				if (rand >=0 && rand <21) {
					Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 21 && rand < 23) {
					Instantiate (HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 24 && rand < 26) {
					Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 27 && rand < 29) {
					Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 30 && rand < 32) {
					Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 33 && rand < 35) {
					Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 36 && rand < 38) {
					Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 39 && rand < 41) {
					Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 42 && rand < 44) {
					Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 45 && rand < 47) {
					Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 48 && rand < 50) {
					Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 51 && rand < 53) {
					Instantiate (Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				}
			}
		} 
		// Special kills outright without reading or changing health, then scores and rolls the
		// drop table whatever health remains.
		if (hit.CompareTag ("Special")) {
			Destroy (gameObject);
			dead = true;
			// The kill explosion here is throttled by BoomTime, so a Special hit within 0.5 s of
			// the last explosion, or of spawning, shows no scexpPrefab.
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (scexpPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			// The same two-boat condition as the other branches gates the 500 points.
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 0500;
			}
			// This is the same drop table as the health-based kill paths, run here without a
			// health check.
			int rand = UnityEngine.Random.Range (0, 100);
			if (rand >=0 && rand <21) {
				Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (rand >= 21 && rand < 23) {
				Instantiate (HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 24 && rand < 26) {
				Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 27 && rand < 29) {
				Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 30 && rand < 32) {
				Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 33 && rand < 35) {
				Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 36 && rand < 38) {
				Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 39 && rand < 41) {
				Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 42 && rand < 44) {
				Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 45 && rand < 47) {
				Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (rand >= 48 && rand < 50) {
				Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			} else if (rand >= 51 && rand < 53) {
				Instantiate (Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
			}
		} 
		// FireMeteo costs 3 health. For example, a hit at 2 health leaves -1, which passes the
		// kill check at once.
		if (hit.CompareTag ("FireMeteo")) {
			Midhp -= 3;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (Midhp <= 0) {
				if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score = SCORECON.score + 0500;
				}
				Destroy (gameObject);
				dead = true;
				Instantiate (scexpPrefab, myTransform.position, Quaternion.identity);
				int rand = UnityEngine.Random.Range (0, 100);
				if (rand >=0 && rand <21) {
					Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 21 && rand < 23) {
					Instantiate (HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 24 && rand < 26) {
					Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 27 && rand < 29) {
					Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 30 && rand < 32) {
					Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 33 && rand < 35) {
					Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 36 && rand < 38) {
					Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 39 && rand < 41) {
					Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 42 && rand < 44) {
					Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 45 && rand < 47) {
					Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 48 && rand < 50) {
					Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 51 && rand < 53) {
					Instantiate (Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				}
			}
		} 
		// SpecialFire also costs 3 health and otherwise matches the FireMeteo branch step for
		// step.
		if (hit.CompareTag ("SpecialFire")) {
			Midhp -= 3;
			if (Time.time - BoomTime > 0.5f) {
				Instantiate (expPrefab, myTransform.position, Quaternion.identity);
				BoomTime = Time.time;
			}
			if (Time.time - StartTime > 0.2f) {
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (Midhp <= 0) {
				if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score = SCORECON.score + 0500;
				}
				Destroy (gameObject);
				dead = true;
				Instantiate (scexpPrefab, myTransform.position, Quaternion.identity);
				int rand = UnityEngine.Random.Range (0, 100);
				if (rand >=0 && rand <21) {
					Instantiate (SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
				} else if (rand >= 21 && rand < 23) {
					Instantiate (HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 24 && rand < 26) {
					Instantiate (Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 27 && rand < 29) {
					Instantiate (Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 30 && rand < 32) {
					Instantiate (Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 33 && rand < 35) {
					Instantiate (Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 36 && rand < 38) {
					Instantiate (Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 39 && rand < 41) {
					Instantiate (Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 42 && rand < 44) {
					Instantiate (Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 45 && rand < 47) {
					Instantiate (Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 48 && rand < 50) {
					Instantiate (Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				} else if (rand >= 51 && rand < 53) {
					Instantiate (Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item),  Quaternion.identity);
				}
			}
		} 
	}

	/// <summary>
	/// Unity calls this on an object with a Renderer when no camera renders it any more. This gives
	/// a second removal path alongside the x bound in Update.
	/// </summary>
	void OnBecameInvisible () {
		Destroy (gameObject);
	}
	/// <summary>
	/// Draws the label on every GUI pass once the flag is set, for as long as this object exists.
	/// </summary>
	void OnGUI()
	{
		if(cheaterDetected)
			GUILayout.Label ("Cheater detected!");
	}
	/// <summary>
	/// The callback registered in Start only records the detection; movement, damage and scoring
	/// carry on unchanged.
	/// </summary>
	void OnCheaterDetected()
	{
		cheaterDetected = true;
	}
}
