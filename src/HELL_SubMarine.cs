/*
 * A Unity enemy crosses the screen horizontally, dropping mines on a random timer, and dies when a
 * trigger with one of seven projectile tags touches it. Start picks a speed, a first drop interval
 * and a drop depth, and sets its travel direction from the side it spawned on. Update moves it,
 * counts time toward the next mine and destroys it once it is more than 14 units from x = 0.
 * OnTriggerEnter spawns the explosion, throttles the blast sound through StartTime, adds score and
 * rolls one pickup from a fixed table, with dead blocking a second kill in the same step. Start
 * also registers a cheat-detector callback whose flag OnGUI reads.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class HELL_SubMarine : MonoBehaviour {

	
	/// <summary>
	/// Range for the speed's magnitude in units per second; Start decides the sign, so both values
	/// should be non-negative.
	/// </summary>
	public float speedMin;
	public float speedMax;
	/// <summary>
	/// Bounds for the seconds between regular mine drops; being ObscuredFloat, they are converted
	/// to float when passed to Random.Range in Start and Update.
	/// </summary>
	public ObscuredFloat fireTimeMin;
	public ObscuredFloat fireTimeMax;
	/// <summary>
	/// Used both for the regular drop and by PlayDeath; minePrefab02 is only spawned by
	/// PlayDeath02.
	/// </summary>
	public Transform minePrefab; 
	public Transform minePrefab02; 
	/// <summary>
	/// Spawned at identity rotation on every kill, whatever the tag.
	/// </summary>
	public Transform expPrefab;
	
	/// <summary>
	/// Pickup prefabs for the kill drop table; at most one of them is spawned per kill, and the
	/// order here does not match the order of the bands (Skullitem has the last band).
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
	/// Signed after Start: negative moves left, positive moves right.
	/// </summary>
	private float speed;
	/// <summary>
	/// Current interval that localTime must exceed before the next mine drop; it is re-rolled after
	/// each drop.
	/// </summary>
	private float fireTime;
	/// <summary>
	/// Seconds since the last regular drop, reset to 0 on each drop.
	/// </summary>
	private float localTime;
	private Transform myTransform;
	int score; 
	public AudioClip Blasting;
	/// <summary>
	/// Volume for the spawn clip; volumeEFF below is for the blast clip.
	/// </summary>
	float volume = 0.15f;
	/// <summary>
	/// Depth given to every pickup this submarine drops, fixed once per instance in Start.
	/// </summary>
	float Z_Item;
	public AudioClip BlastingEFF;
	float volumeEFF = 0.7f;
	/// <summary>
	/// Starts at spawn time and moves forward each time the blast clip plays; the 0.2 s sound
	/// throttle in OnTriggerEnter compares against it.
	/// </summary>
	float StartTime;

	/// <summary>
	/// Set only by OnCheaterDetected and never cleared, so the label stays once shown.
	/// </summary>
	private bool cheaterDetected = false;
	/// <summary>
	/// Set in every kill branch so that later triggers processed before the deferred Destroy takes
	/// effect return early.
	/// </summary>
	private bool dead;

	void Start () {
		// The float overload of Random.Range includes both ends, so Z_Item lies in [24, 28].
		Z_Item = Random.Range(24f, 28f);
		StartTime = Time.time;
		myTransform = transform;
		
		// PlayClipAtPoint makes a temporary source at the spawn position, so the sound does not
		// depend on this object staying alive.
		AudioSource.PlayClipAtPoint(Blasting, myTransform.position, volume);
		
		// First interval; Update rolls each later one after a drop.
		fireTime = Random.Range(fireTimeMin, fireTimeMax);
		speed = Random.Range (speedMin, speedMax);
		
		// A submarine spawned right of centre moves left; one at x <= 0 keeps a positive speed and
		// is mirrored on x. Example: spawn at x = 12 with speed 3 gives -3, and it travels toward
		// -14.
		if (myTransform.position.x > 0) {
			speed = speed * -1;
		} else {
			myTransform.localScale = Vector3.Scale(myTransform.localScale, new Vector3(-1,1,1) );
		}

		// OnCheaterDetected is handed to the detector here and sets the flag shown by OnGUI.
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}



	void Update () {
		// Movement uses smoothDeltaTime, while the drop timer below uses deltaTime, so a long
		// frame moves the object less than the timer advances.
		myTransform.position += new Vector3 (speed*Time.smoothDeltaTime, 0, 0);

		localTime += Time.deltaTime;

		// The int overload excludes the maximum, so both rolls fall in 0..99; they are rolled
		// every frame but only read when a mine drops.
		int PlayDeathCheck = UnityEngine.Random.Range(0,100);
		int PlayDeath02Check = UnityEngine.Random.Range (0, 100);

		// Leftover time past fireTime is discarded on reset. Example: fireTime 2, localTime
		// reaching 2.04 drops a mine and restarts the count at 0, not at 0.04.
		if (localTime > fireTime) {
			localTime = 0;
			fireTime = Random.Range(fireTimeMin, fireTimeMax);
			Instantiate (minePrefab, myTransform.position, minePrefab.rotation);
			// Values 0..9 are 10 of the 100, so a drop is followed by an extra delayed mine 10% of
			// the time. The second roll splits that evenly, giving each coroutine a 5% chance per
			// drop.
			if (PlayDeathCheck >= 0 && PlayDeathCheck <= 9) {
				
				if (PlayDeath02Check < 50) {
					// Started by name, so renaming PlayDeath or PlayDeath02 breaks this call
					// without a compile error.
					StartCoroutine ("PlayDeath");
				} else{
					StartCoroutine ("PlayDeath02");
				}
			}
			
		}  

		// Removal at 14 units either side covers both directions. Example: moving left from x =
		// 12, the object is destroyed on the first frame x drops below -14.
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
	/// <summary>
	/// Waits 0.3 s and spawns at the current position, so the extra mine lands about 0.3 × |speed|
	/// further along the path (0.9 units at speed 3). Destroying the GameObject first stops the
	/// coroutine, and then no mine is spawned.
	/// </summary>
	IEnumerator PlayDeath02(){
		yield return new WaitForSeconds (0.3f);
		Instantiate (minePrefab02, myTransform.position, minePrefab02.rotation);
		yield return null;
	}
	/// <summary>
	/// Same delay and placement as PlayDeath02, but it spawns the regular minePrefab.
	/// </summary>
	IEnumerator PlayDeath(){
		yield return new WaitForSeconds (0.3f);
		Instantiate (minePrefab, myTransform.position, minePrefab.rotation);
		yield return null;
	}

	void OnTriggerEnter(Collider hit) {
		// After the first kill the object remains until the end of the frame, so without this
		// guard a second trigger could award score and drop an item again.
		if (dead) return;
		
		// Each of the seven tags (Flame_thrower, Meteo, DepthBomb, Laser, Special, FireMeteo,
		// SpecialFire) runs the same sequence: explosion, throttled sound, score, item roll. A
		// collider has one tag, so at most one branch runs per call. Changing the sequence means
		// changing every branch.
		if (hit.CompareTag ("Flame_thrower")) 

		{
			// Destroy is deferred until the end of the frame, so myTransform is still readable for
			// the explosion, sound and item positions below. dead keeps another trigger in the
			// same step from running its branch as well.
			Destroy (gameObject);
			dead = true;
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);



			// The clip plays only if more than 0.2 s have passed since StartTime, which starts at
			// spawn. Example: spawned at t = 5.0 and hit at t = 5.15 gives 0.15, so the kill is
			// silent.
			if (Time.time - StartTime > 0.2f)
			{
				
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			// The 300 points are added only while both static hp values are above zero.
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 300;
			} 

			// 0..20 gives SCOREitem (21%). Eleven other pickups have two-value bands (2% each)
			// separated by one-value gaps at 23, 26, 29 and so on to 50. The gaps plus 53..99 make
			// 57 values with no drop, so 43% of kills drop something.
			int itemSetting = Random.Range(0,100);
			if (itemSetting >= 0 && itemSetting <= 20 ) {
				
				// Pickups keep the submarine's x and y but take the per-instance Z_Item depth, not
				// the submarine's own z.
				Instantiate (SCOREitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 21 && itemSetting <= 22) {    
				
				Instantiate (HPitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 24 && itemSetting <= 25) { 
							
				Instantiate (Bombitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 27 && itemSetting <= 28) {  
				
				Instantiate (Fighterhelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 30 && itemSetting <= 31) {     
				
				Instantiate (Battleshiphelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 33 && itemSetting <= 34) {     
				
				Instantiate (Shielditem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 36 && itemSetting <= 37) {     
				
				Instantiate (Laseritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 39 && itemSetting <= 40) {    
				
				Instantiate (Randomitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 42 && itemSetting <= 43) {      
				
				Instantiate (Lightningitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 45 && itemSetting <= 46) {      
				
				Instantiate (Poweritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 48 && itemSetting <= 49) {      
				
				Instantiate (Fireitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 51 && itemSetting <= 52) {      
				
				Instantiate (Skullitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} 



			


		}
		
		// Same kill sequence as the Flame_thrower branch, for the Meteo tag.
		if (hit.CompareTag ("Meteo")) 
		{
			Destroy (gameObject);
			dead = true;
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);



			if (Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 300;
			} 
			// Same bands as the first table; any change to the odds must be repeated in all seven
			// tables.
			int itemSetting = Random.Range(0,100);
			if (itemSetting >= 0 && itemSetting <= 20 ) {
				
				Instantiate (SCOREitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 21 && itemSetting <= 22) { 
				
				Instantiate (HPitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 24 && itemSetting <= 25) {  
				
				Instantiate (Bombitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 27 && itemSetting <= 28) {     
				
				Instantiate (Fighterhelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 30 && itemSetting <= 31) {      
				
				Instantiate (Battleshiphelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 33 && itemSetting <= 34) {     
				
				Instantiate (Shielditem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 36 && itemSetting <= 37) {    
				
				Instantiate (Laseritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 39 && itemSetting <= 40) {      
				
				Instantiate (Randomitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 42 && itemSetting <= 43) {      
				
				Instantiate (Lightningitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 45 && itemSetting <= 46) {      
				
				Instantiate (Poweritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 48 && itemSetting <= 49) {      
				
				Instantiate (Fireitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 51 && itemSetting <= 52) {      
				
				Instantiate (Skullitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} 
			
			
			
			
		}
		// Kill sequence for DepthBomb; unlike the other six tags, this branch also removes the
		// projectile.
		if (hit.CompareTag ("DepthBomb")) 
		{
			Destroy (gameObject);
			dead = true;
			// The depth bomb is used up by this hit; for the other tags the projectile is left
			// alone.
			Destroy (hit.gameObject);
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);


			if (Time.time - StartTime > 0.2f) 
			{
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 300;
			} 
			int itemSetting = Random.Range(0,100);
			if (itemSetting >= 0 && itemSetting <= 20 ) {
				
				Instantiate (SCOREitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 21 && itemSetting <= 22) { 
				
				Instantiate (HPitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 24 && itemSetting <= 25) {   
				
				Instantiate (Bombitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 27 && itemSetting <= 28) {     
				
				Instantiate (Fighterhelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 30 && itemSetting <= 31) {      
				
				Instantiate (Battleshiphelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 33 && itemSetting <= 34) {    
				
				Instantiate (Shielditem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 36 && itemSetting <= 37) {     
				
				Instantiate (Laseritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 39 && itemSetting <= 40) {    
				
				Instantiate (Randomitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 42 && itemSetting <= 43) {     
				
				Instantiate (Lightningitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 45 && itemSetting <= 46) {      
				
				Instantiate (Poweritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 48 && itemSetting <= 49) {      
				
				Instantiate (Fireitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 51 && itemSetting <= 52) {      
				
				Instantiate (Skullitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} 

		}

		// Kill sequence for the Laser tag, identical to the Meteo one.
		if (hit.CompareTag ("Laser")) 
		{
			Destroy (gameObject);
			dead = true;
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);


			
			if (Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 300;
			} 
			int itemSetting = Random.Range(0,100);
			if (itemSetting >= 0 && itemSetting <= 20 ) {
				
				Instantiate (SCOREitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 21 && itemSetting <= 22) { 
				
				Instantiate (HPitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 24 && itemSetting <= 25) {      
				
				Instantiate (Bombitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 27 && itemSetting <= 28) {    
				
				Instantiate (Fighterhelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 30 && itemSetting <= 31) {     
				
				Instantiate (Battleshiphelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 33 && itemSetting <= 34) {     
				
				Instantiate (Shielditem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 36 && itemSetting <= 37) {     
				
				Instantiate (Laseritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 39 && itemSetting <= 40) {     
				
				Instantiate (Randomitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 42 && itemSetting <= 43) {     
				
				Instantiate (Lightningitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 45 && itemSetting <= 46) {     
				
				Instantiate (Poweritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 48 && itemSetting <= 49) {     
				
				Instantiate (Fireitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 51 && itemSetting <= 52) {     
				
				Instantiate (Skullitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} 

		}
		
		// Kill sequence for the Special tag, identical to the Meteo one.
		if (hit.CompareTag ("Special")) 
		{
			Destroy (gameObject);
			dead = true;
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);


			
			if (Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 300;
			} 
			int itemSetting = Random.Range(0,100);
			if (itemSetting >= 0 && itemSetting <= 20 ) {
				
				Instantiate (SCOREitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 21 && itemSetting <= 22) { 
				
				Instantiate (HPitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 24 && itemSetting <= 25) { 
				
				Instantiate (Bombitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 27 && itemSetting <= 28) {     
				
				Instantiate (Fighterhelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 30 && itemSetting <= 31) {      
				
				Instantiate (Battleshiphelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 33 && itemSetting <= 34) {      
				
				Instantiate (Shielditem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 36 && itemSetting <= 37) {     
				
				Instantiate (Laseritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 39 && itemSetting <= 40) {    
			
				Instantiate (Randomitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 42 && itemSetting <= 43) {     
				
				Instantiate (Lightningitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 45 && itemSetting <= 46) {     
				
				Instantiate (Poweritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 48 && itemSetting <= 49) {     
				
				Instantiate (Fireitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 51 && itemSetting <= 52) {     
				
				Instantiate (Skullitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} 

		}
		// Kill sequence for the FireMeteo tag, identical to the Meteo one.
		if (hit.CompareTag ("FireMeteo")) {
			Destroy (gameObject);
			dead = true;
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);



			if (Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 300;
			} 
			int itemSetting = Random.Range(0,100);
			if (itemSetting >= 0 && itemSetting <= 20 ) {
				
				Instantiate (SCOREitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 21 && itemSetting <= 22) { 
				
				Instantiate (HPitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 24 && itemSetting <= 25) { 
				
				Instantiate (Bombitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 27 && itemSetting <= 28) {     
				
				Instantiate (Fighterhelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 30 && itemSetting <= 31) {      
				
				Instantiate (Battleshiphelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 33 && itemSetting <= 34) {     
				
				Instantiate (Shielditem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 36 && itemSetting <= 37) {        

				Instantiate (Laseritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 39 && itemSetting <= 40) {      
				
				Instantiate (Randomitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 42 && itemSetting <= 43) {      
				
				Instantiate (Lightningitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 45 && itemSetting <= 46) {      
				
				Instantiate (Poweritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 48 && itemSetting <= 49) {      
				
				Instantiate (Fireitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 51 && itemSetting <= 52) {      
				
				Instantiate (Skullitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} 

		}
		// Kill sequence for the SpecialFire tag, the last of the seven, identical to the Meteo
		// one.
		if (hit.CompareTag ("SpecialFire")) 
		{
			Destroy (gameObject);
			dead = true;
			Instantiate (expPrefab, myTransform.position, Quaternion.identity);

			
			
			if (Time.time - StartTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint (BlastingEFF, myTransform.position, volumeEFF);
				StartTime = Time.time;
			}
			if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0) {
				SCORECON.score = SCORECON.score + 300;
			}  
			int itemSetting = Random.Range(0,100);
			if (itemSetting >= 0 && itemSetting <= 20 ) {
				
				Instantiate (SCOREitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 21 && itemSetting <= 22) {  
				
				Instantiate (HPitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 24 && itemSetting <= 25) {   
				
				Instantiate (Bombitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 27 && itemSetting <= 28) {      
				
				Instantiate (Fighterhelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 30 && itemSetting <= 31) {      
				
				Instantiate (Battleshiphelpitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 33 && itemSetting <= 34) {     
				
				Instantiate (Shielditem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 36 && itemSetting <= 37) {    
				
				Instantiate (Laseritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 39 && itemSetting <= 40) {     
				
				Instantiate (Randomitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 42 && itemSetting <= 43) {     
				
				Instantiate (Lightningitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 45 && itemSetting <= 46) {      
				
				Instantiate (Poweritem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 48 && itemSetting <= 49) {      
				
				Instantiate (Fireitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} else if (itemSetting >= 51 && itemSetting <= 52) {      
				
				Instantiate (Skullitem, new Vector3 (myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
			} 

		}

		


		
    }
	/// <summary>
	/// Unity calls this when no camera renders the object any longer; it destroys the object, as
	/// does the |x| &gt; 14 check in Update, whichever comes first.
	/// </summary>
	void OnBecameInvisible() {
		Destroy (gameObject);
	}

	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event; the label is laid out with
	/// GUILayout's automatic placement whenever the flag is set.
	/// </summary>
	void OnGUI() {
		if (cheaterDetected)
			GUILayout.Label("Cheater detected!");
	}

	/// <summary>
	/// Callback registered in Start; it only raises the flag and does not stop or change gameplay.
	/// </summary>
	void OnCheaterDetected() {
		cheaterDetected = true;
	}
}
