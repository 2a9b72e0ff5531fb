/*
 * Drives a boss that rises until its height passes a wave marker, then sweeps left and right
 * between x = -8 and 8, dropping one of two mine prefabs at random intervals. Update handles the
 * movement, the damage flames, the mine timer and a repeating on/off cycle of the Bohomak object
 * through the PlayDeath coroutine. OnTriggerEnter takes hit points per projectile tag. When they
 * reach zero it spawns effects, adds score if both boats are alive and rolls one item drop.
 * BoomTime and StartTime are shared by every hit branch to throttle explosions and sound, and the
 * dead flag stops handling once the boss is destroyed.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

public class HELL_LAST_SubMarine_Boss : MonoBehaviour
{

	/// <summary>
	/// Hit points are held as ObscuredInt and compared as a plain int. FireMeteo
	/// and SpecialFire take 3 at once, so the value can pass below zero, which is why every check
	/// uses &lt;= 0.
	/// </summary>
	public  ObscuredInt Bosshp;		
	/// <summary>
	/// Bounds for the random delay between mine drops; a fresh delay is drawn in Start and again
	/// after every drop.
	/// </summary>
	public  ObscuredFloat fireTimeMin;
	public  ObscuredFloat fireTimeMax;
	
	/// <summary>
	/// The two mine prefabs are picked with even odds on each drop.
	/// </summary>
	public  Transform minePrefab;
	public  Transform minePrefab02;
	/// <summary>
	/// expPrefab is the per-hit explosion, limited to one per 0.5 s; SC is spawned on death, and
	/// the Special branch spawns it in place of expPrefab.
	/// </summary>
	public  Transform expPrefab;
	public  Transform SC;
	/// <summary>
	/// Spawned once at death with the prefab's own rotation.
	/// </summary>
	public  Transform Mines;
	public AudioClip BossGo;
	/// <summary>
	/// False while rising. Set true once the boss is higher than BossWave and never reset, so the
	/// boss never rises again after that.
	/// </summary>
	private bool isSurface = false;
	/// <summary>
	/// fireTime is the current delay and localTime the seconds summed since the last mine drop.
	/// </summary>
	private float fireTime;
	private float localTime = 0.0f;
	
	/// <summary>
	/// Each drop prefab is spawned at the boss's x and y but at depth Z_Item.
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
	/// Range for MoveSpeed, the horizontal sweep speed, drawn once in Start.
	/// </summary>
	public  float speedMin;
	public  float speedMax;
	float MoveSpeed;
	/// <summary>
	/// Vertical rise speed, fixed at 2.5 units per second in Start.
	/// </summary>
	float Speed;
	/// <summary>
	/// Found by name in Start, so the scene needs an object named LastBossWave; GameObject.Find
	/// returns null otherwise and reading .transform throws.
	/// </summary>
	Transform BossWave;
	/// <summary>
	/// Sweep direction: true moves toward +x, false toward -x.
	/// </summary>
	bool BOSSMOVEX = true;
	bool BOSSMOVE_X = true;
	/// <summary>
	/// Roll of 0..99 used only in Start to pick the first sweep direction.
	/// </summary>
	int BOSSidxx;

	Transform myTransform;
	public GameObject Fire01;
	public GameObject Fire02;
	/// <summary>
	/// Starts at 26 but is replaced in Start by a random value in 24..28, so every boss drops its
	/// item at a slightly different depth.
	/// </summary>
	float Z_Item=26.0f;
	public  AudioClip BlastingEFF;
	/// <summary>
	/// StartTime is the time the hit sound last played and BoomTime the time of the last explosion.
	/// Both start at spawn time, so a hit within 0.2 s or 0.5 s of spawning gets no sound or
	/// explosion.
	/// </summary>
	float StartTime;
	float BoomTime;

	/// <summary>
	/// Shown for 4 s by PlayDeath, and hidden early by contact with a LastBossWave collider.
	/// </summary>
	public GameObject Bohomak;
	/// <summary>
	/// Time the Bohomak wait last restarted; Update compares against it to decide when to start
	/// PlayDeath.
	/// </summary>
	float BohomakTime;

	void  Start ()
	{
		// The float overload of Random.Range includes both ends, so Z_Item lies in [24, 28].
		Z_Item=Random.Range(24.0f,28.0f);
		StartTime=Time.time;
		BoomTime=Time.time;
		BohomakTime=Time.time;
		BossWave=GameObject.Find("LastBossWave").transform;
		Speed=2.5f;
		MoveSpeed=Random.Range(speedMin, speedMax);
		// The first mine waits a random delay too, so the boss does not fire at the moment it
		// spawns.
		fireTime = Random.Range(fireTimeMin,fireTimeMax);
		myTransform = transform;
		// Uses the volume field (1.0), which its initializer has already set before Start runs.
		AudioSource.PlayClipAtPoint(BossGo, myTransform.position,volume);
		// The int overload of Random.Range excludes the upper end, so this gives 0..99 and the
		// test below picks each direction with 50 of 100 values.
		BOSSidxx=Random.Range(0,100);
		if(BOSSidxx<50){
			BOSSMOVEX=true;
		}else{
			BOSSMOVEX=false;
		}

		// The callback only sets cheaterDetected; OnGUI is what makes the detection visible.
		ObscuredCheatingDetector.StartDetection(delegate() { OnCheaterDetected(); });
		



	}


	void  Update ()
	{
		if (isSurface) {

			
			
			// Ping-pong sweep. For example, at x = 7.9 moving right with MoveSpeed 3 and deltaTime
			// 0.05, x becomes 8.05; next frame the x < 8 test fails and the direction flips. The
			// boss can therefore pass ±8 by up to one frame's step.
			if(BOSSMOVEX==true){
				if(myTransform.position.x<8.0){
					myTransform.position +=  new Vector3(MoveSpeed * Time.deltaTime,0, 0);
				}
				else{
					BOSSMOVEX=false;
				}
				
			}
			else if(BOSSMOVEX==false){
				if(myTransform.position.x>-8.0){
					myTransform.position +=  new Vector3(-MoveSpeed * Time.deltaTime,0, 0);
				}
				else{
					BOSSMOVEX=true;
				}
			}
			
		} else {
			// Rises by Speed times deltaTime, about 0.05 units at 2.5 units per second and 0.02 s
			// per frame.
			myTransform.position += new Vector3(0, Speed * Time.deltaTime, 0);
		}
		


		// Checked every frame, including after surfacing, but it only ever sets the flag true.
		if (BossWave.position.y < myTransform.position.y) {
			
			
			isSurface = true;
		}

		// The flames switch on at 4 and at 1 hit points and are never switched off here. The <=
		// tests still catch a 3-point hit that skips past the exact value.
		if(Bosshp<=4){Fire01.SetActive(true);}
		if(Bosshp<=1){Fire02.SetActive(true);}
		
		localTime += Time.deltaTime;
		// Drawn every frame but only read when the timer fires, where values below 50 pick the
		// first mine prefab.
		int a = Random.Range(0,100);
		// The timer resets to zero instead of subtracting fireTime, so the overshoot is dropped.
		// For example, with fireTime 2.0 and localTime at 2.01, a mine spawns and the count
		// restarts from 0.
		if (localTime > fireTime) {
			localTime = 0.0f;
			fireTime = Random.Range(fireTimeMin,fireTimeMax);
			if(a<50){
			Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
			}else{

				Instantiate(minePrefab02, myTransform.position, minePrefab02.rotation);
			}
		}
		// Once 4 s have passed since BohomakTime, PlayDeath is started. BohomakTime only moves
		// forward when PlayDeath finishes or a LastBossWave trigger arrives.
		if ((Time.time-BohomakTime) > 4.0f) {
			StartCoroutine("PlayDeath");

			
		}
	}

	/// <summary>
	/// Shows Bohomak and waits 4 s of scaled time, then stamps BohomakTime and hides it. The next
	/// cycle therefore comes at least 4 s after this one ends.
	/// </summary>
	IEnumerator PlayDeath(){
		Bohomak.SetActive(true);
		yield return new WaitForSeconds(4.0f); 
		
		BohomakTime=Time.time;
		Bohomak.SetActive(false);
		
	}
	
	
	// 감지됬으면 파괴한다

	void  OnTriggerEnter ( Collider hit ){
		// Destroy is deferred to the end of the frame, so more triggers can arrive in the same
		// frame. This guard keeps score and drops from being given twice.
		if (dead) return;
		// Contact with the wave hides Bohomak and restarts its 4 s wait, so PlayDeath keeps being
		// held off while the boss touches the wave.
		if(hit.CompareTag("LastBossWave")){
			Bohomak.SetActive(false);
			BohomakTime=Time.time;
		}
		// Each tag is tested in its own if, and a collider has one tag, so one contact runs at
		// most one damage branch.
		if(hit.CompareTag("Flame_thrower")) {
			Bosshp--;
			
			// Explosion throttle: hits at t = 10.0 and 10.3 give one explosion, and a hit at 10.6
			// gives another, because 0.6 s has passed since 10.0.
			if ((Time.time-BoomTime) > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime=Time.time;
			}
			// Sound throttle of 0.2 s, kept separately from the explosion throttle so sound can
			// play on hits that show no explosion.
			if ((Time.time-StartTime) > 0.2f) {
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position,volumeEFF);			
				StartTime=Time.time;
			}
			if(Bosshp<=0){
				// Destroy takes effect at the end of the frame, so myTransform is still valid for
				// the spawns that follow.
				Destroy(gameObject);
				dead = true;
				
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines,myTransform.position,Mines.rotation);
				// BoatMove.hp and BlueBoatMove.B_hp are static fields on other classes. The 1500
				// bonus is only added while both are above zero.
				if(BoatMove.hp>0&&BlueBoatMove.B_hp>0){
					SCORECON.score=SCORECON.score+1500;}
				// a is 0..99. For example, 0..8 is 9 values for a 9% chance of Money, 9..10 is
				// 2% for HPitem, and each ten-value band such as 11..20 is 10%.
				int a = Random.Range(0, 100);
				if(a>=0 && a<=8){/*Money*/		Instantiate(Money,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				else if(a>=9 && a<=10){/*HPitem*/		Instantiate(HPitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=11 && a<=20){/*Bomb*/		Instantiate(Bombitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				
				else if(a>=21 && a<=30){/*Fighterhelp*/	Instantiate(Fighterhelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=31 && a<=40){/*Battleship*/	Instantiate(Battleshiphelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=41 && a<=50){/*Shield*/		Instantiate(Shielditem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=51 && a<=60){/*Laser*/		Instantiate(Laseritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=61 && a<=70){/*Random*/		Instantiate(Randomitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=71 && a<=80){/*lightning*/	Instantiate(Lightningitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=81 && a<=90){/*Power*/		Instantiate(Poweritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=91 && a<=100){/*Fire*/		Instantiate(Fireitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			}
			
		}
		
		
		// Meteo hits follow the same path as the flame thrower and also leave the projectile in
		// place.
		if(hit.CompareTag("Meteo")){
			Bosshp--;
			
			if ((Time.time-BoomTime) > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime=Time.time;
			}
			if ((Time.time-StartTime) > 0.2f) {
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position,volumeEFF);		
				StartTime=Time.time;
			}
			if(Bosshp<=0){
				Destroy(gameObject);
				dead = true;
				
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines,myTransform.position,Mines.rotation);
				if(BoatMove.hp>0&&BlueBoatMove.B_hp>0){
					SCORECON.score=SCORECON.score+1500;}
				int a = Random.Range(0, 100);
				if(a>=0 && a<=8){/*Money*/		Instantiate(Money,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				else if(a>=9 && a<=10){/*HPitem*/		Instantiate(HPitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=11 && a<=20){/*Bomb*/		Instantiate(Bombitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				
				else if(a>=21 && a<=30){/*Fighterhelp*/	Instantiate(Fighterhelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=31 && a<=40){/*Battleship*/	Instantiate(Battleshiphelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=41 && a<=50){/*Shield*/		Instantiate(Shielditem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=51 && a<=60){/*Laser*/		Instantiate(Laseritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=61 && a<=70){/*Random*/		Instantiate(Randomitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=71 && a<=80){/*lightning*/	Instantiate(Lightningitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=81 && a<=90){/*Power*/		Instantiate(Poweritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=91 && a<=100){/*Fire*/		Instantiate(Fireitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			}
			
		}
		
		// Unlike the Flame_thrower, Meteo and Laser branches, this one destroys the depth bomb on
		// contact, so each bomb counts once.
		if(hit.CompareTag("DepthBomb")){
			Bosshp--;
			Destroy(hit.gameObject);
			if ((Time.time-BoomTime) > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime=Time.time;
			}
			if ((Time.time-StartTime) > 0.2f) {
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position,volumeEFF);			
				StartTime=Time.time;
			}
			if(Bosshp<=0){
				Destroy(gameObject);
				dead = true;
				Destroy(hit.gameObject);
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines,myTransform.position,Mines.rotation);
				if(BoatMove.hp>0&&BlueBoatMove.B_hp>0){
					SCORECON.score=SCORECON.score+1500;}
				int a = Random.Range(0, 100);
				if(a>=0 && a<=8){/*Money*/		Instantiate(Money,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				else if(a>=9 && a<=10){/*HPitem*/		Instantiate(HPitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=11 && a<=20){/*Bomb*/		Instantiate(Bombitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=21 && a<=30){/*Fighterhelp*/	Instantiate(Fighterhelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=31 && a<=40){/*Battleship*/	Instantiate(Battleshiphelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=41 && a<=50){/*Shield*/		Instantiate(Shielditem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=51 && a<=60){/*Laser*/		Instantiate(Laseritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=61 && a<=70){/*Random*/		Instantiate(Randomitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=71 && a<=80){/*lightning*/	Instantiate(Lightningitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=81 && a<=90){/*Power*/		Instantiate(Poweritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=91 && a<=100){/*Fire*/		Instantiate(Fireitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			}
			
		}
		
		
		// Laser hits take one point and leave the laser object alive, so every new trigger entry
		// by a laser counts again.
		if(hit.CompareTag("Laser")){
			Bosshp--;
			
			if ((Time.time-BoomTime) > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime=Time.time;
			}
			if ((Time.time-StartTime) > 0.2f) {
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position,volumeEFF);		
				StartTime=Time.time;
			}
			if(Bosshp<=0){
				Destroy(gameObject);
				dead = true;
				
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines,myTransform.position,Mines.rotation);
				if(BoatMove.hp>0&&BlueBoatMove.B_hp>0){
					SCORECON.score=SCORECON.score+1500;}
				int a = Random.Range(0, 100);
				if(a>=0 && a<=8){/*Money*/		Instantiate(Money,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				else if(a>=9 && a<=10){/*HPitem*/		Instantiate(HPitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=11 && a<=20){/*Bomb*/		Instantiate(Bombitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				
				else if(a>=21 && a<=30){/*Fighterhelp*/	Instantiate(Fighterhelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=31 && a<=40){/*Battleship*/	Instantiate(Battleshiphelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=41 && a<=50){/*Shield*/		Instantiate(Shielditem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=51 && a<=60){/*Laser*/		Instantiate(Laseritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=61 && a<=70){/*Random*/		Instantiate(Randomitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=71 && a<=80){/*lightning*/	Instantiate(Lightningitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=81 && a<=90){/*Power*/		Instantiate(Poweritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=91 && a<=100){/*Fire*/		Instantiate(Fireitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			}
			
		}
		// Kills at once whatever Bosshp is and does not decrement it. It spawns SC only if 0.5 s
		// have passed since the last explosion, and it spawns no Mines.
		if(hit.CompareTag("Special")){
			Destroy(gameObject);
			dead = true;
			
			if ((Time.time-BoomTime) > 0.5f) {
				Instantiate(SC, myTransform.position, Quaternion.identity);
				BoomTime=Time.time;
			}
			if ((Time.time-StartTime) > 0.2f) {
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position,volumeEFF);		
				StartTime=Time.time;
			}

			
			
			// Uses the same score rule and the same drop table as the hit-point deaths.
			if(BoatMove.hp>0&&BlueBoatMove.B_hp>0){
				SCORECON.score=SCORECON.score+1500;}
			int a = Random.Range(0, 100);
			if(a>=0 && a<=8){/*Money*/		Instantiate(Money,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			
			else if(a>=9 && a<=10){/*HPitem*/		Instantiate(HPitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=11 && a<=20){/*Bomb*/		Instantiate(Bombitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			
			
			else if(a>=21 && a<=30){/*Fighterhelp*/	Instantiate(Fighterhelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=31 && a<=40){/*Battleship*/	Instantiate(Battleshiphelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=41 && a<=50){/*Shield*/		Instantiate(Shielditem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=51 && a<=60){/*Laser*/		Instantiate(Laseritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=61 && a<=70){/*Random*/		Instantiate(Randomitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=71 && a<=80){/*lightning*/	Instantiate(Lightningitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=81 && a<=90){/*Power*/		Instantiate(Poweritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			else if(a>=91 && a<=100){/*Fire*/		Instantiate(Fireitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			
		}
		
		
		// Takes 3 points. For example, at 2 hit points this leaves -1, which still meets the death
		// test.
		if(hit.CompareTag("FireMeteo")){
			Bosshp=Bosshp-3;
			
			if ((Time.time-BoomTime) > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime=Time.time;
			}
			if ((Time.time-StartTime) > 0.2f) {
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position,volumeEFF);		
				StartTime=Time.time;
			}
			if(Bosshp<=0){
				Destroy(gameObject);
				dead = true;
				
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines,myTransform.position,Mines.rotation);
				if(BoatMove.hp>0&&BlueBoatMove.B_hp>0){
					SCORECON.score=SCORECON.score+1500;}
				int a = Random.Range(0, 100);
				if(a>=0 && a<=8){/*Money*/		Instantiate(Money,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				else if(a>=9 && a<=10){/*HPitem*/		Instantiate(HPitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=11 && a<=20){/*Bomb*/		Instantiate(Bombitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				
				else if(a>=21 && a<=30){/*Fighterhelp*/	Instantiate(Fighterhelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=31 && a<=40){/*Battleship*/	Instantiate(Battleshiphelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=41 && a<=50){/*Shield*/		Instantiate(Shielditem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=51 && a<=60){/*Laser*/		Instantiate(Laseritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=61 && a<=70){/*Random*/		Instantiate(Randomitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=71 && a<=80){/*lightning*/	Instantiate(Lightningitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=81 && a<=90){/*Power*/		Instantiate(Poweritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=91 && a<=100){/*Fire*/		Instantiate(Fireitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
			}
			
		}
		// Same 3-point damage and death path as FireMeteo.
		if(hit.CompareTag("SpecialFire")){
			Bosshp=Bosshp-3;
			
			if ((Time.time-BoomTime) > 0.5f) {
				Instantiate(expPrefab, myTransform.position, Quaternion.identity);
				BoomTime=Time.time;
			}
			if ((Time.time-StartTime) > 0.2f) {
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position,volumeEFF);		
				StartTime=Time.time;
			}
			if(Bosshp<=0){
				Destroy(gameObject);
				dead = true;
				
				Instantiate(SC, myTransform.position, Quaternion.identity);
				Instantiate(Mines,myTransform.position,Mines.rotation);
				if(BoatMove.hp>0&&BlueBoatMove.B_hp>0){
					SCORECON.score=SCORECON.score+1500;}
				int a = Random.Range(0, 100);
				if(a>=0 && a<=8){/*Money*/		Instantiate(Money,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				else if(a>=9 && a<=10){/*HPitem*/		Instantiate(HPitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=11 && a<=20){/*Bomb*/		Instantiate(Bombitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				
				else if(a>=21 && a<=30){/*Fighterhelp*/	Instantiate(Fighterhelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=31 && a<=40){/*Battleship*/	Instantiate(Battleshiphelpitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=41 && a<=50){/*Shield*/		Instantiate(Shielditem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=51 && a<=60){/*Laser*/		Instantiate(Laseritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=61 && a<=70){/*Random*/		Instantiate(Randomitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=71 && a<=80){/*lightning*/	Instantiate(Lightningitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=81 && a<=90){/*Power*/		Instantiate(Poweritem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				else if(a>=91 && a<=100){/*Fire*/		Instantiate(Fireitem,new Vector3(myTransform.position.x,myTransform.position.y,Z_Item), Quaternion.identity);}
				
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Fires when no camera renders the boss, and in the editor the Scene view counts as a camera.
	/// Leaving view this way gives no score and no drop.
	/// </summary>
	void  OnBecameInvisible (){
		
		Destroy(gameObject);
	}

	/// <summary>
	/// cheaterDetected is set by the detector callback; dead is set by every kill branch and read
	/// at the top of OnTriggerEnter.
	/// </summary>
	bool cheaterDetected;
	bool dead;
	/// <summary>
	/// volume is used for the BossGo clip at spawn and volumeEFF for the throttled hit sound.
	/// </summary>
	float volume = 1.0f;
	float volumeEFF = 0.7f;
	
	/// <summary>
	/// Draws the label on every GUI pass once the flag is set; nothing here clears it.
	/// </summary>
	void OnGUI()
	{
		if (cheaterDetected)
			GUILayout.Label("Cheater detected!");
	}
	
	/// <summary>
	/// Called by ObscuredCheatingDetector through the delegate passed to it in Start.
	/// </summary>
	void OnCheaterDetected()
	{
		cheaterDetected = true;
	}
}
