/*
 * Drives one enemy that crosses the screen, drops mines on a timer and, when struck by any of
 * seven weapon tags, explodes, may award score and rolls a random pickup drop. Start picks a
 * random speed, fire interval and drop depth, and sets the travel direction from which side of x =
 * 0 the object spawned on. Update moves it, drops mines on the interval with an occasional delayed
 * extra mine from one of the two coroutines, and destroys it past x = ±14, and OnBecameInvisible
 * can also destroy it. OnTriggerEnter is guarded by dead so a destroyed instance reacts to only
 * one hit, and a detector callback sets a flag that OnGUI reads to draw a warning label.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class SubMarine : MonoBehaviour {
	
	/// <summary>
	/// Bounds for the crossing speed in units per second. Start takes a value between them as a
	/// magnitude and negates it for spawns at positive x, so positive bounds make the object head
	/// toward x = 0 from either side.
	/// </summary>
	public float speedMin;
	public float speedMax;
	/// <summary>
	/// Bounds in seconds for the delay between mines, held as ObscuredFloat so the stored values
	/// are masked in memory. Each mine drop draws a new delay between them.
	/// </summary>
	public ObscuredFloat fireTimeMin;
	public ObscuredFloat fireTimeMax;
	
	/// <summary>
	/// minePrefab is spawned on every fire tick and by PlayDeath, while minePrefab02 is spawned
	/// only by PlayDeath02.
	/// </summary>
	public Transform minePrefab;
	public Transform minePrefab02;
	/// <summary>
	/// Spawned at the submarine's position on any of the seven tagged hits.
	/// </summary>
	public Transform expPrefab;
	/// <summary>
	/// Pickup prefabs chosen by the percent roll in OnTriggerEnter. Each is placed at the
	/// submarine's x and y, with z set to Z_Item.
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
    /// Signed horizontal speed, where a negative value moves toward negative x. It is set once in
    /// Start.
    /// </summary>
    private float speed;
	/// <summary>
	/// Current delay before the next mine, redrawn after each drop. localTime counts up toward it
	/// and is reset to 0 on each drop.
	/// </summary>
	private float fireTime;
	private float localTime = 0f; 
	private Transform myTransform;
    private int score = 0;

	/// <summary>
	/// Volume for the Blasting clip played once at spawn. volumeEFF is used for the explosion clip
	/// on a hit.
	/// </summary>
	float volume = 0.085f;
	float volumeEFF = 0.7f;

	public AudioClip Blasting;
	/// <summary>
	/// Depth for dropped pickups, drawn once per submarine in Start from 24 to 28, so every drop
	/// from this instance shares it.
	/// </summary>
	float Z_Item;

	// effect
	public AudioClip BlastingEFF;
	/// <summary>
	/// Time of the last explosion sound, initialized to the spawn time. A hit within 0.2 s of it
	/// plays no sound, so a submarine killed in its first 0.2 s explodes silently.
	/// </summary>
	private float StartTime = 0.0f;
    
    void Start () {
        
		Z_Item = Random.Range (24.0f, 28.0f);  
	
		StartTime = Time.time; 

		// Cached Transform read by Update, both coroutines and every hit block.
		myTransform = transform;
	
		AudioSource.PlayClipAtPoint (Blasting, myTransform.position, volume);

		// The ObscuredFloat bounds convert to float here, and the float overload of Random.Range
		// can return either end.
		fireTime = Random.Range(fireTimeMin, fireTimeMax);
		speed  = Random.Range(speedMin, speedMax);  
		
		// When spawned at x > 0, the speed is negated so it travels left; for example, a speed of
		// 3 at x = 12 becomes -3. When spawned at x <= 0, it keeps its positive speed and its x
		// scale is negated, which mirrors the model horizontally to face its travel direction.
		if (myTransform.position.x > 0){
			speed *= -1f;  
		}else {
			myTransform.localScale = Vector3.Scale(myTransform.localScale, new Vector3(-1, 1, 1));
		}

        // Registers OnCheaterDetected as the detector's callback, which only sets the flag that
        // OnGUI shows.
        ObscuredCheatingDetector.StartDetection (OnCheaterDetected);
    }

    void Update () {
		// Movement uses smoothDeltaTime, which damps frame-time spikes, while the mine timer below
		// accumulates raw deltaTime.
		myTransform.position += new Vector3(speed * Time.smoothDeltaTime, 0, 0);
		localTime += Time.deltaTime;

		// Both rolls are drawn every frame but read only on a frame where a mine drops. The int
		// overload excludes 100, so each roll is 0 to 99.
		int ItemPercent = Random.Range (0, 100);
		int MinicornPercent = Random.Range (0, 100);
		// Once the timer passes fireTime, it resets, draws a new interval and drops one mine at
		// the current position.
		if (localTime > fireTime){
            localTime = 0;
            fireTime = Random.Range(fireTimeMin, fireTimeMax);
			Instantiate(minePrefab, myTransform.position, minePrefab.rotation);

			// Values 0 to 9 give a 10% chance of a second mine 0.3 s later. MinicornPercent below
			// 50 picks minePrefab and 50 or more picks minePrefab02, so each is 5% per drop.
			if (ItemPercent >= 0 && ItemPercent < 10) {
				if (MinicornPercent < 50) {
					// The coroutines are started by name, so these strings must match the method
					// names exactly.
					StartCoroutine("PlayDeath");
				} else {
					StartCoroutine("PlayDeath02");
				}
			}
		}
		// Leaving the band from -14 to 14 destroys the object whichever side it started on. An
		// object at exactly x = 0 is checked by neither branch that frame.
		if (myTransform.position.x < 0) {
			if (myTransform.position.x < -14) {
				Destroy (gameObject);
			}
		}
		if (myTransform.position.x > 0) 
		{
			if (myTransform.position.x > 14)
			{
				Destroy (gameObject);
			}
		}
	}

	/// <summary>
	/// Spawns minePrefab02 0.3 s after starting, at the submarine's position at that moment, which
	/// has moved on since the drop was rolled. If the object is destroyed during the wait, Unity
	/// stops the coroutine and no mine appears.
	/// </summary>
	IEnumerator PlayDeath02(){
		yield return new WaitForSeconds (0.3f);	
		Instantiate(minePrefab02, myTransform.position, minePrefab02.rotation);
		yield return null;
	}

	/// <summary>
	/// The same delayed drop as PlayDeath02, but with minePrefab.
	/// </summary>
	IEnumerator PlayDeath()
	{
		yield return new WaitForSeconds (0.3f);	
		Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
		yield return null;
	}

    /// <summary>
    /// Each of the seven tagged blocks runs the same sequence: destroy self, set dead, spawn
    /// expPrefab, play the rate-limited explosion sound, add 100 score when both boats have hp,
    /// then roll one pickup. A collider carries one tag, so a single call runs at most one block.
    /// </summary>
    void OnTriggerEnter (Collider hit) {
		// A second trigger in the same frame, before Destroy takes effect, returns here without
		// scoring or dropping again.
		if (dead) return;
		if (hit.CompareTag ("Flame_thrower")) { 
         // Destroy is deferred to the end of the frame, so myTransform stays readable for the rest
         // of the handler. dead stops a second trigger in the same frame from scoring and rolling
         // items again.
         Destroy(gameObject);
         dead = true;
         Instantiate(expPrefab, myTransform.position , Quaternion.identity );

		 // The sound plays only if more than 0.2 s has passed since StartTime. For example, a
		 // spawn at 5.0 and a hit at 5.15 gives 0.15, so no sound plays.
		 if(Time.time - StartTime > 0.2f) { AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);  
			 StartTime = Time.time;}
			     
         int percent = Random.Range(0, 100);

			// Score is added only while BoatMove.hp and BlueBoatMove.B_hp are both above 0, so
			// once either reaches 0, kills no longer raise SCORECON.score.
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score += 100;}
			
			// Drop table over percent 0 to 99: 0 to 19 gives SCOREitem (20%), 21 gives HPitem
			// (1%), and each later item takes two values (24 to 25, 27 to 28, and so on to 51 to
			// 52), 2% each. The value 20, the single values between bands and 53 to 99 spawn
			// nothing, so 59% of kills drop no pickup. The same table is repeated in all seven
			// blocks, so changing the odds means editing each one.
			if(percent >=0 && percent <20)
			Instantiate(SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 21 && percent < 22)
			Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );			
			else if(percent >= 24 && percent < 26)
			Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 27 && percent < 29)
			Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 30 && percent < 32)
			Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );             
			else if(percent >= 33 && percent < 35)
			Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 36 && percent < 38)
			Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 39 && percent < 41)
			Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 42 && percent < 44)
			Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
            else if (percent >= 45 && percent < 47)
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 48 && percent < 50)
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 51 && percent < 53)
                Instantiate(Skullitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
        }

                // Meteo
		if (hit.CompareTag ("Meteo")) { 
			// The Meteo hit runs the same sequence and drop table as the Flame_thrower block.
			Destroy(gameObject);
			dead = true;
			Instantiate(expPrefab, myTransform.position , Quaternion.identity );
			       
			if(Time.time - StartTime > 0.2f) { AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);  
			    StartTime = Time.time;}
				
			int percent = Random.Range(0, 100);

			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score += 100;}
			
			if(percent >=0 && percent <20)
			Instantiate(SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 21 && percent < 22)
			Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );			
			else if(percent >= 24 && percent < 26)
			Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 27 && percent < 29)
			Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 30 && percent < 32)
			Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );             
			else if(percent >= 33 && percent < 35)
			Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 36 && percent < 38)
			Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 39 && percent < 41)
			Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 42 && percent < 44)
			Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
            else if (percent >= 45 && percent < 47)
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 48 && percent < 50)
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			else if (percent >= 51 && percent < 53) Instantiate (Skullitem, 
				new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
		}
		
		// Depth_Bomb
		if (hit.CompareTag ("DepthBomb")) { 
			Destroy(gameObject);
			dead = true;
			// Only DepthBomb hits also destroy the object that hit, so one depth bomb is used up
			// on one submarine.
			Destroy(hit.gameObject);
			
			// After this the block matches the others: explosion, rate-limited sound, conditional
			// score and the shared drop table.
			Instantiate(expPrefab, myTransform.position , Quaternion.identity );
			if(Time.time - StartTime > 0.2f) { 
			AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);  
			 StartTime = Time.time; }
			
			int percent = Random.Range(0, 100);
			
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score += 100;}
			
			if(percent >=0 && percent <20)
			Instantiate(SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 21 && percent < 22)
			Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );			
			else if(percent >= 24 && percent < 26)
			Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 27 && percent < 29)
			Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 30 && percent < 32)
			Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );             
			else if(percent >= 33 && percent < 35)
			Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 36 && percent < 38)
			Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 39 && percent < 41)
			Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 42 && percent < 44)
			Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
            else if (percent >= 45 && percent < 47)
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 48 && percent < 50)
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 51 && percent < 53) Instantiate (Skullitem, 
				new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
		}
            
		// The Laser hit runs the same sequence and drop table as the Flame_thrower block.
		if (hit.CompareTag ("Laser")) { 
			Destroy(gameObject);
			dead = true;
			Instantiate(expPrefab, myTransform.position , Quaternion.identity );
			
			if(Time.time - StartTime > 0.2f) { 
                AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);  
			 StartTime = Time.time; }

			int percent = Random.Range(0, 100);

			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score += 100;}
						
			if(percent >=0 && percent <20)
			Instantiate(SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 21 && percent < 22)
			Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );			
			else if(percent >= 24 && percent < 26)
			Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 27 && percent < 29)
			Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 30 && percent < 32)
			Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );             
			else if(percent >= 33 && percent < 35)
			Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 36 && percent < 38)
			Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 39 && percent < 41)
			Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 42 && percent < 44)
			Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
            else if (percent >= 45 && percent < 47)
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 48 && percent < 50)
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 51 && percent < 53) Instantiate (Skullitem, 
				new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
		}

		if (hit.CompareTag ("Special")) { 
			Destroy(gameObject);
			dead = true;
			Instantiate(expPrefab, myTransform.position , Quaternion.identity );
			
			if(Time.time - StartTime > 0.2f) { AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);  
				StartTime = Time.time; }

			// Here the score check comes before the percent roll, and the order changes neither
			// result.
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score += 100;}
			
			int percent = Random.Range(0, 100);
			
			if(percent >=0 && percent <20)
			Instantiate(SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 21 && percent < 22)
			Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );			
			else if(percent >= 24 && percent < 26)
			Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 27 && percent < 29)
			Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 30 && percent < 32)
			Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );             
			else if(percent >= 33 && percent < 35)
			Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 36 && percent < 38)
			Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 39 && percent < 41)
			Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 42 && percent < 44)
			Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
            else if (percent >= 45 && percent < 47)
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 48 && percent < 50)
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 51 && percent < 53) Instantiate (Skullitem, 
				new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
		}
    
		// Meteo
		if (hit.CompareTag ("FireMeteo")) { 
			// The FireMeteo hit runs the same sequence and drop table as the Flame_thrower block.
			Destroy(gameObject);
			dead = true;
			Instantiate(expPrefab, myTransform.position , Quaternion.identity );
			       
			if(Time.time - StartTime > 0.2f) { 
                AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);  
			 StartTime = Time.time;}
				
			int percent = Random.Range(0, 100);

			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score += 100;}
			
			if(percent >=0 && percent <20)
			Instantiate(SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 21 && percent < 22)
			Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );			
			else if(percent >= 24 && percent < 26)
			Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 27 && percent < 29)
			Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 30 && percent < 32)
			Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );             
			else if(percent >= 33 && percent < 35)
			Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 36 && percent < 38)
			Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 39 && percent < 41)
			Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 42 && percent < 44)
			Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
            else if (percent >= 45 && percent < 47)
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 48 && percent < 50)
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 51 && percent < 53) Instantiate (Skullitem, 
				new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
		}

		if (hit.CompareTag ("SpecialFire")) { 
			Destroy(gameObject);
			dead = true;
			Instantiate(expPrefab, myTransform.position , Quaternion.identity );
			
			if(Time.time - StartTime > 0.2f) { 
                AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);  
			 StartTime = Time.time; }

			// As in the Special block, score is added before the roll, and the drop table is the
			// same as in the others.
			if(BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
					SCORECON.score += 100;}
			
			int percent = Random.Range(0, 100);
			
			if(percent >=0 && percent <20)
			Instantiate(SCOREitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 21 && percent < 22)
			Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );			
			else if(percent >= 24 && percent < 26)
			Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 27 && percent < 29)
			Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 30 && percent < 32)
			Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );             
			else if(percent >= 33 && percent < 35)
			Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
			else if(percent >= 36 && percent < 38)
			Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 39 && percent < 41)
			Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );      
			else if(percent >= 42 && percent < 44)
			Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity );
            else if (percent >= 45 && percent < 47)
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 48 && percent < 50)
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            else if (percent >= 51 && percent < 53) Instantiate (Skullitem, 
				new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
		}
    }
   
	/// <summary>
	/// This can destroy the object before it reaches x = ±14 if it leaves every camera's view
	/// first. In the editor, the Scene view also counts as a camera.
	/// </summary>
	void OnBecameInvisible () {
		Destroy(gameObject);
	}
         
    #region AntiCheat
        /// <summary>
        /// Set only by OnCheaterDetected and never cleared, so once set the label stays for this
        /// object's lifetime.
        /// </summary>
        bool cheaterDetected;
        /// <summary>
        /// Set by the first tagged hit and checked at the top of OnTriggerEnter.
        /// </summary>
        bool dead;

    /// <summary>
    /// OnGUI can run several times per frame, and the label is drawn in each pass while the flag is
    /// set.
    /// </summary>
    private void OnGUI()
    {
        if ( cheaterDetected )
        { 

            GUILayout.Label( "Cheater detected!" );
        }
    }

    /// <summary>
    /// The callback passed to StartDetection in Start, which only records that detection happened.
    /// </summary>
    void OnCheaterDetected()
    {
        cheaterDetected = true;
    }
#endregion

}
