/*
 * Drives the player's blue boat. Each frame it reports score achievements in order, shows a fire
 * effect at low hit points, syncs the bomb weapon objects to WeaponItem, moves the ship inside
 * screen margins and runs the cooldowns of three special buttons. OnTriggerEnter lowers the shared
 * static hit points, saves the score when they reach zero, and applies pickups. One of those
 * pickups is a random roll that can change WeaponItem, which the next Weapon() call turns into
 * visible weapons and buttons. Start must run first: it resets shared statics and registers the
 * anti-cheat callbacks that OnGUI reads.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;








/// <summary>
/// Static fields here belong to the class rather than to one ship, and they keep their values from
/// one round to the next, so Start puts them back to their starting values.
/// </summary>
public class BlueBoatMove : MonoBehaviour
{


	/// <summary>
	/// Hit points that the collision handlers read and write; the fire effect shows at 1 or less,
	/// and at 0 or less the ship is destroyed.
	/// </summary>
	public static ObscuredInt B_hp = 5;

	public float sensitivity = 2.0f;
	public Transform expPrefab;
	public GameObject fire;

	/// <summary>
	/// Base movement speed, multiplied by sensitivity and frame time in MoveUpdate and in the
	/// button moves.
	/// </summary>
	public static float curSpeed = 2f;

	public GameObject Shield;
	public GameObject LAserfab;

	public Transform HpHeel;
	public Transform BOOMDrops;
	public Transform BOOMDrops_F;
	public Transform BOOMDrops_R;
	public Transform BOOMDrops_P;

	Transform Ship;

	/// <summary>
	/// Computed once when the component is created, so a later change in screen size does not move
	/// the margin; for example, on a 1080-pixel-wide screen the ship may keep moving left while its
	/// screen x is above 108 and right while it is below 972.
	/// </summary>
	float fullWidth = Screen.width * 0.1f;     // 비행기 이동경계

	int Energy = 1;

	float laTime = 1f;

	float shTime = 1f;
	float spTime = 1f;
	//레저 무기 관련
	public static int WeaponItem;





	//폭탄
	public GameObject Bomb;
	public GameObject BIG;
	public GameObject MIssile;
	public GameObject Fireball;



	public GameObject FIREMEKA;
	public GameObject BOMBMANA;
	public GameObject BIGMANA;
	public GameObject MISSILEMANA;
	public GameObject FIREBALLMANA;

	//폭탄 버튼
	public GameObject Bombbutton;
	public GameObject Bombbutton02;

	public GameObject BIGbutton;
	public GameObject BIGbutton02;
	public GameObject MIssilebutton;
	public GameObject MIssilebutton02;
	public GameObject Fireballbutton;
	public GameObject Fireballbutton02;


	//무기 도움
	public GameObject BlueShipHelp;
	public GameObject BLUE_AIRPLANE;





	Transform myTransform;
	float StartTime;

	public Transform Shipcall;
	public Transform call;

	public Transform Airplane;
	public Transform Ship02L;
	public Transform Ship02R;

	public Transform D500;
	public Transform D_500;
	public Transform D1000;
	public Transform D_1000;


	/// <summary>
	/// Index of the next score achievement to report, so each threshold is reported only once per
	/// round.
	/// </summary>
	public static int BACcount;

	public GameObject BLUESpecial;
	public Transform BLUESpecialEFF;
	public GameObject BLUESpecialRespawn;
	public Transform NuclearUp;
	public GameObject SpecialBUTTON;
	public GameObject SpecialBUTTON02;
	public GameObject SpecialBUTTONCH;



	float S01Time;
	float S02Time;
	float CH01Time;
	/// <summary>
	/// Cooldowns in seconds for the two specials and the charge button, compared against Time.time
	/// differences in SPETIME.
	/// </summary>
	private ObscuredInt B_S01 = 180;
	private ObscuredInt B_S02 = 120;
	private ObscuredInt B_CH01 = 60;

	bool SE01;
	bool SE02;
	bool SECH;
	public Transform SP_EFF01;
	public Transform SP_EFF02;
	public Transform SP_EFFCH;
	public Transform SP_E01;
	public Transform SP_E02;
	public Transform SP_ECH;


	public AudioClip BlastingEFF;
	float volumeEFF = 0.7f;
	float BlastTime;


	void Start()
	{
		// Starting the sound timer at the current time delays the first blast sound until 0.2
		// seconds after Start.
		BlastTime = Time.time; 




		//초기에 비행기체력과 속도설정 
		BoatMove.hp = 5;
		curSpeed = 2f;
		StartTime = Time.time;
		B_hp = 5;
		//초기 총알 설정
		WeaponItem = 0;


		myTransform = this.transform;

		//BACcount=타입의count 플레이어가시작할때 리셋됨
		BACcount = 0;





		// Resets matching counters on BoatMove, so both ship scripts begin the round from the same
		// state.
		BoatMove.RACcount = 0;



		S01Time = Time.time; 
		S02Time = Time.time; 
		CH01Time = Time.time; 

		// Both callbacks only raise flags that OnGUI turns into on-screen labels.
		ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
		ObscuredPrefs.onAlterationDetected = OnCheatingDetected;

	}

	void Update()
	{
		

		// The checks run in sequence within one frame, so a big jump can report several
		// achievements at once: if the score goes from 900 to 6000 while BACcount is 0, the 1000
		// report raises it to 1, and the 5000 check fires in the same Update.
		if (BACcount == 0 && SCORECON.score >= 1000) 
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_1000", 100.0f, (bool success) => {});
			BACcount++;
		}

		if (BACcount == 1 && SCORECON.score >= 5000) 
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_5000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 2 && SCORECON.score >= 10000)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_10000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 3 && SCORECON.score >= 50000)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_50000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 4 && SCORECON.score >= 100000) 
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_100000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 5 && SCORECON.score >= 150000)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_150000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 6 && SCORECON.score >= 200000)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_200000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 7 && SCORECON.score >= 300000)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_300000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 8 && SCORECON.score >= 400000)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_400000", 100.0f, (bool success) => {});
			BACcount++;
		}
		if (BACcount == 9 && SCORECON.score >= 500000)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_SCORE_500000", 100.0f, (bool success) => {});
			BACcount++;
		}
		// These two checks are exclusive, so exactly one of them sets the fire object on each
		// frame.
		if (B_hp <= 1) 
		{
			fire.SetActive (true);
		}

		if (B_hp > 1) 
		{
			fire.SetActive (false);
		}

		// Weapon runs before movement so that a WeaponItem change made by a trigger last frame
		// shows up before the ship moves.
		Weapon();
		MoveUpdate();

		SPETIME ();



	}

	//버튼입력한 비행기 조정

	void LeftButton () {
		// Button moves use the same step as MoveUpdate but limit the world x position to between
		// -8 and 8 rather than the screen margins, and they check the position before the step, so
		// one step can carry the ship slightly past the limit.
		if (myTransform.position.x > -8) {
			float amountToMove = curSpeed * Time.smoothDeltaTime * sensitivity;
			gameObject.transform.Translate (Vector3.right * -amountToMove);
		}
	}

	void RightButton () {
		if (myTransform.position.x < 8) {
			float amountToMove = curSpeed * Time.smoothDeltaTime * sensitivity;
			gameObject.transform.Translate (Vector3.right * amountToMove);

		}
	}




	//비행기의 이동 기능
	void MoveUpdate() {
		// At the default curSpeed of 2 and sensitivity of 2, the step is 4 units per second; at 60
		// frames per second this is about 0.067 units per frame at full axis input.
		float amountToMove = curSpeed * Time.smoothDeltaTime * sensitivity;
		float movePos = Input.GetAxis ("Horizontal");


		// A small sine wave added every frame makes the ship bob up and down; because it is scaled
		// by frame time, the motion stays about the same across frame rates.
		float Swing = Mathf.Sin (Time.time * 2f) * 0.08f * Time.deltaTime;

		Vector3 planePoint = Camera.main.WorldToScreenPoint(transform.position); // 좌우 경계에 닿으면 못나가게 하기

		//왼쪽으로 가는 방향키가 눌렸을때.. 플레이어의 x축 좌표가 겜션체의 왼쪽 경계선보다 크다면 '즉 화면을 넘어가지 않았다면'
		if(movePos < 0 && planePoint.x > fullWidth ){
			myTransform.Translate(Vector3.right * amountToMove* movePos);

		} 

		//오른쪽으로 가는 방향키가 눌렸을때..플레이어의 x축 좌표가 겜션체의 오른쪽 경계선보다 작다면 '즉 화면을 넘어가지 않았다면'
		else if(movePos > 0 && planePoint.x < (Screen.width-fullWidth)) {
			myTransform.Translate(Vector3.right * amountToMove* movePos);

		}
		// The bob is applied even when there is no horizontal input.
		myTransform.position += new Vector3(0f, Swing, 0f);

	}


	//게임맵상 폭탄과 우주선 충돌
	void OnTriggerEnter(Collider hit)
	{


		// A mine costs 1 hit point, and the mine object is removed.
		if (hit.CompareTag("Mine")) 
		{		
			// Limits the blast sound to one play per 0.2 seconds when several hits arrive close
			// together.
			if (Time.time - BlastTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				BlastTime = Time.time; // 이전 소리 플레이 시간 초기화
			}
			B_hp--;

			Camera.main.transform.SendMessage("SetShake");
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);



			// On death the current score is saved under SCORE, and BESTSCORE is written when the
			// key is missing or holds a lower value.
			if (B_hp <= 0) 
			{
				Destroy(gameObject);
				Instantiate(expPrefab, transform.position, Quaternion.identity);
				ObscuredPrefs.SetInt ("SCORE", SCORECON.score);

				if (ObscuredPrefs.HasKey ("BESTSCORE")) 
				{
					if (ObscuredPrefs.GetInt ("BESTSCORE") < SCORECON.score) 
					{
						ObscuredPrefs.SetInt ("BESTSCORE", SCORECON.score);
					}
				} 
				else 
				{
					ObscuredPrefs.SetInt ("BESTSCORE", SCORECON.score);
				}

			}


			Destroy(hit.gameObject);



		}

		// A boss mine costs 2 hit points per hit, so it takes 3 hits from the starting 5.
		if (hit.CompareTag("BossMine")) 
		{		
			if (Time.time - BlastTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				BlastTime = Time.time; // 이전 소리 플레이 시간 초기화
			}
			B_hp--;
			B_hp--;
			Camera.main.transform.SendMessage("SetShake");
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);



			if (B_hp <= 0) 
			{
				Destroy(gameObject);
				Instantiate(expPrefab, transform.position, Quaternion.identity);
				ObscuredPrefs.SetInt ("SCORE", SCORECON.score);

				if (ObscuredPrefs.HasKey ("BESTSCORE")) 
				{
					if (ObscuredPrefs.GetInt ("BESTSCORE") < SCORECON.score) 
					{
						ObscuredPrefs.SetInt ("BESTSCORE", SCORECON.score);
					}
				} 
				else 
				{
					ObscuredPrefs.SetInt ("BESTSCORE", SCORECON.score);
				}

			}


			Destroy(hit.gameObject);



		}
		// Unlike the two mine tags, this hit costs 1 point but leaves the colliding object in the
		// scene.
		if (hit.CompareTag("BossPower")) 
		{		
			if (Time.time - BlastTime > 0.2f)
			{
				AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
				BlastTime = Time.time; // 이전 소리 플레이 시간 초기화
			}
			B_hp--;
			Camera.main.transform.SendMessage("SetShake");
			Instantiate(expPrefab, myTransform.position, Quaternion.identity);



			if (B_hp <= 0) 
			{
				Destroy(gameObject);
				Instantiate(expPrefab, transform.position, Quaternion.identity);
				ObscuredPrefs.SetInt ("SCORE", SCORECON.score);

				if (ObscuredPrefs.HasKey ("BESTSCORE")) 
				{
					if (ObscuredPrefs.GetInt ("BESTSCORE") < SCORECON.score) 
					{
						ObscuredPrefs.SetInt ("BESTSCORE", SCORECON.score);
					}
				} 
				else 
				{
					ObscuredPrefs.SetInt ("BESTSCORE", SCORECON.score);
				}

			}


		}



		// Support pickups here only activate objects on the ship; the colliding pickup is not
		// destroyed by this method.
		if (hit.CompareTag("BlueShipHelp")) 
		{
			BlueShipHelp.SetActive (true);
		}
		if (hit.CompareTag("Fighterhelp")) 
		{
			BLUE_AIRPLANE.SetActive (true);
		}
		if (hit.CompareTag("shield")) 
		{
			Shield.SetActive (true);
		}
		if (hit.CompareTag("Laseritem")) 
		{
			LAserfab.SetActive (true);
		}

		if (hit.tag == "shipSpeed")
		{
			// Random.Range with integers excludes the upper bound, so rolls run from 0 to 99. The
			// branches cover 11 rolls for +500, 1 for healing, 6 for a bomb refill, 6 each for the
			// air call, ship call, shield, laser and the three weapon switches, 3 for shield plus
			// laser, 1 for healing plus refill, 2 each for both calls, +1000 and -1000, and the
			// remaining 30 (rolls 70 to 99) for -500.
			int ranNum1 = Random.Range(0, 100);  // 0~99까지
			//점수 증가
			if (ranNum1 >= 0 && ranNum1 <= 10) 
			{

				SCORECON.score = SCORECON.score + 500;
				// Each pop-up is parented to the scene object named BlueShip so that it follows
				// the ship; that object must exist for these branches to work.
				Ship = Instantiate(D500, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

				//체력 증가
			} 
			else if (ranNum1 >= 11 && ranNum1 <= 11)
			{

				Ship = Instantiate(HpHeel, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

				// Healing is capped at 5, so a pickup at full health shows the effect but adds
				// nothing.
				if(B_hp < 5)
				{
					B_hp+=1;
				}


				//폭격 넘치면 충전
			}
			else if (ranNum1 >= 12 && ranNum1 <= 17) 
			{
				Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

				//기존꺼 보다 많이 만땅이면 무조건 올려줌 
				if (BlueBombPosi.chargeCount < 6) 
				{
					BlueBombPosi.chargeCount = 6;
				}
				//만땅이면선폭+교란식폭
				if (BlueBIG_BOMBPosi.chargeCount <= 6) 
				{

					BlueBIG_BOMBPosi.chargeCount = 6;
					BlueBIG_BOMBPosi.BOOM = 0;
				}

				if (BlueBombMissile.chargeCount <= 6) 
				{

					BlueBombMissile.chargeCount = 6;
					BlueBombMissile.BOOM = 0;
				}

				if (BlueBOmbPosi_Fireball.chargeCount < 6) 
				{
					BlueBOmbPosi_Fireball.chargeCount = 6;
				}

				//야간폭격
			}
			else if (ranNum1 >= 18 && ranNum1 <= 23) 
			{

				Instantiate(call, myTransform.position, Quaternion.identity);
				BLUE_AIRPLANE.SetActive (true);


				//전함폭격
			}
			else if (ranNum1 >= 24 && ranNum1 <= 29) 
			{
				Instantiate(Shipcall, myTransform.position, Quaternion.identity);//주함지원

				this.BlueShipHelp.SetActive (true);

				//쉴드
			}
			else if (ranNum1 >= 30 && ranNum1 <= 35) 
			{	
				this.Shield.SetActive (true);

				//레이져
			}
			else if (ranNum1 >= 36 && ranNum1 <= 41) 
			{		
				LAserfab.SetActive (true);
				//미사일
			}
			else if (ranNum1 >= 42 && ranNum1 <= 47) 
			{		
				Ship = Instantiate(BOOMDrops_R, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;
				// For example, a roll of 45 lands here: WeaponItem becomes 2, and the next
				// Weapon() call shows the missile objects and hides the others.
				WeaponItem = 2;

				BlueBIG_BOMBPosi.BOOM = 0;
				BlueBIG_BOMBPosi.chargeCount = 6;
				BlueBOmbPosi_Fireball.BOOM = 0;
				BlueBOmbPosi_Fireball.chargeCount = 6;
				BlueBombMissile.BOOM = 0;
				BlueBombMissile.chargeCount = 6;


				//파광구
			}
			else if (ranNum1 >= 48 && ranNum1 <= 53) 
			{		
				Ship = Instantiate(BOOMDrops_P, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;
				WeaponItem = 1;

				BlueBIG_BOMBPosi.BOOM = 0;
				BlueBIG_BOMBPosi.chargeCount = 6;
				BlueBOmbPosi_Fireball.BOOM = 0;
				BlueBOmbPosi_Fireball.chargeCount = 6;
				BlueBombMissile.BOOM = 0;
				BlueBombMissile.chargeCount = 6;

				//불교란식
			}
			else if (ranNum1 >= 54 && ranNum1 <= 59) 
			{		
				Ship = Instantiate(BOOMDrops_F, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;
				WeaponItem = 3;

				BlueBIG_BOMBPosi.BOOM = 0;
				BlueBIG_BOMBPosi.chargeCount = 6;
				BlueBOmbPosi_Fireball.BOOM = 0;
				BlueBOmbPosi_Fireball.chargeCount = 6;
				BlueBombMissile.BOOM = 0;
				BlueBombMissile.chargeCount = 6;

			}
			else if (ranNum1 >= 60 && ranNum1 <= 62) 
			{		
				this.Shield.SetActive (true);
				LAserfab.SetActive (true);
			}
			else if (ranNum1 >= 63 && ranNum1 <= 63) 
			{

				Ship = Instantiate(HpHeel, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

				if(B_hp < 5)
				{
					B_hp+=1;
				}
				Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

				if (BlueBombPosi.chargeCount < 6) 
				{
					BlueBombPosi.chargeCount = 6;
				}
				//만땅이면선폭+교란식폭
				if (BlueBIG_BOMBPosi.chargeCount <= 6) 
				{

					BlueBIG_BOMBPosi.chargeCount = 6;
					BlueBIG_BOMBPosi.BOOM = 0;
				}
				if (BlueBombMissile.chargeCount <= 6) 
				{

					BlueBombMissile.chargeCount = 6;
					BlueBombMissile.BOOM = 0;
				}
				if (BlueBOmbPosi_Fireball.chargeCount < 6) 
				{
					BlueBOmbPosi_Fireball.chargeCount = 6;
				}

			}
			else if (ranNum1 >= 64 && ranNum1 <= 65) 
			{
				Instantiate(call, myTransform.position, Quaternion.identity);
				Instantiate(Shipcall, myTransform.position, Quaternion.identity);//주함지원
				this.BlueShipHelp.SetActive (true);				
				BLUE_AIRPLANE.SetActive (true);
			}
			else if (ranNum1 >= 66 && ranNum1 <= 67) 
			{
				SCORECON.score = SCORECON.score + 1000;
				Ship = Instantiate(D1000, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

			}
			else if (ranNum1 >= 68 && ranNum1 <= 69) 
			{
				SCORECON.score = SCORECON.score - 1000;
				Ship = Instantiate(D_1000, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

			}
			else 
			{


				// A penalty can push the score below zero, because nothing here limits it.
				SCORECON.score = SCORECON.score - 500;
				Ship = Instantiate(D_500, myTransform.position, Quaternion.identity) as Transform;
				Ship.parent = GameObject.Find("BlueShip").transform;

			}
		}

		// Only the pop-up is spawned here; this method does not change hit points for this tag.
		if (hit.CompareTag("HPHEEL")) 
		{
			Ship = Instantiate(HpHeel, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find("BlueShip").transform;

		}

		if (hit.CompareTag("BOOMDrops")) 
		{
			Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find("BlueShip").transform;
		}
		// The pop-up is spawned here, and the weapon switch for the same tag happens further down
		// in the same call.
		if (hit.CompareTag("BIG")) 
		{
			Ship = Instantiate(BOOMDrops_P, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find("BlueShip").transform;
		}

		if (hit.CompareTag("MISA")) 
		{
			Ship = Instantiate(BOOMDrops_R, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find("BlueShip").transform;
		}

		if (hit.CompareTag("FireBoll")) 
		{
			Ship = Instantiate(BOOMDrops_F, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find("BlueShip").transform;
		}



		if (hit.CompareTag("BIG")) 
		{		
			WeaponItem = 1;
		}


		if (hit.CompareTag("MISA")) 
		{		
			WeaponItem = 2;
		}
		if (hit.CompareTag("FireBoll")) 
		{		
			WeaponItem = 3;
		}




	}

	void Weapon() 
	{
		// Each weapon block turns its own objects on or off, so only the group matching WeaponItem
		// is visible. Every weapon that is not selected has its charge reset to 6 on each frame,
		// so switching back to it always starts full.
		if (WeaponItem == 0) 
		{
			Bomb.SetActive (true);
			BOMBMANA.SetActive (true);
			Bombbutton.SetActive (true);
			Bombbutton02.SetActive (true);
		} 
		else 
		{
			BlueBombPosi.chargeCount = 6;
			Bomb.SetActive (false);
			BOMBMANA.SetActive (false);
			Bombbutton.SetActive (false);
			Bombbutton02.SetActive (false);
		}

		if (WeaponItem == 1) 
		{
			BIG.SetActive (true);
			BIGMANA.SetActive (true);
			BIGbutton.SetActive (true);
			BIGbutton02.SetActive (true);
		} 
		else 
		{
			BIG.SetActive (false);
			BIGMANA.SetActive (false);
			BIGbutton.SetActive (false);
			BIGbutton02.SetActive (false);

			BlueBIG_BOMBPosi.chargeCount = 6;
		}

		if (WeaponItem == 2) 
		{
			MIssile.SetActive (true);
			MISSILEMANA.SetActive (true);
			MIssilebutton.SetActive (true);
			MIssilebutton02.SetActive (true);			
		} 
		else 
		{
			MIssile.SetActive (false);
			MISSILEMANA.SetActive (false);
			MIssilebutton.SetActive (false);
			MIssilebutton02.SetActive (false);		

			BlueBombMissile.chargeCount = 6;
		}
		if (WeaponItem == 3) 
		{
			// The fire weapon has one more object (FIREMEKA) than the other groups, and it is
			// turned on and off together with them.
			Fireball.SetActive (true);
			FIREMEKA.SetActive (true);
			FIREBALLMANA.SetActive (true);
			Fireballbutton.SetActive (true);
			Fireballbutton02.SetActive (true);		
		} 
		else 
		{
			Fireball.SetActive (false);
			FIREBALLMANA.SetActive (false);
			Fireballbutton.SetActive (false);
			Fireballbutton02.SetActive (false);	
			FIREMEKA.SetActive (false);

			BlueBOmbPosi_Fireball.chargeCount = 6;
		}

	}


	//특수 버튼
	void BLUE_Special()
	{
		// The first special starts its cooldown. Its button stays hidden until SPETIME sees 180
		// seconds pass and shows it again.
		Instantiate (NuclearUp, myTransform.position, NuclearUp.rotation);

		BLUESpecialRespawn.SetActive (true);
		SpecialBUTTON.SetActive (false);
		SE01 = true;
		S01Time = Time.time; 
	}
	void BLUE_Special_02()
	{
		// The effect is parented to the BlueShip object so it moves with the ship, and the
		// special's button stays hidden until SPETIME has counted 120 seconds.
		Ship = Instantiate(BLUESpecialEFF, myTransform.position, BLUESpecialEFF.rotation) as Transform;
		Ship.parent = GameObject.Find("BlueShip").transform;
		BLUESpecial.SetActive (true);
		SpecialBUTTON02.SetActive (false);
		SE02 = true;
		S02Time = Time.time; 
	}
	void BLUE_Special_Charging()
	{
		// Uses the same refill rules as the random pickup. The charge button is hidden until
		// SPETIME has counted 60 seconds.
		Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
		Ship.parent = GameObject.Find("BlueShip").transform;

		if (BlueBombPosi.chargeCount < 6) 
		{
			BlueBombPosi.chargeCount = 6;
		}
		//만땅이면선폭+교란식폭
		if (BlueBIG_BOMBPosi.chargeCount <= 6) 
		{

			BlueBIG_BOMBPosi.chargeCount = 6;
			BlueBIG_BOMBPosi.BOOM = 0;
		}
		if (BlueBombMissile.chargeCount <= 6) 
		{

			BlueBombMissile.chargeCount = 6;
			BlueBombMissile.BOOM = 0;
		}
		if (BlueBOmbPosi_Fireball.chargeCount < 6) 
		{
			BlueBOmbPosi_Fireball.chargeCount = 6;
		}



		SpecialBUTTONCH.SetActive (false);
		SECH = true;
		CH01Time = Time.time; 
	}

	//특수버튼 쿨타임
	void SPETIME()
	{
		//시간 지났는지확인
		if (SE01 && Time.time - S01Time > B_S01) 
		{
			// When a cooldown ends, a world effect and a ship-attached effect are spawned, the
			// flag is cleared so this runs once, and the button is shown again.
			Instantiate (SP_EFF01, myTransform.position, Quaternion.identity);
			Ship = Instantiate (SP_E01, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find ("BlueShip").transform;

			S01Time = Time.time;
			SE01 = false;
			SpecialBUTTON.SetActive (true);
		}       

		// Same pattern with the 120-second cooldown of the second special.
		if (SE02 && Time.time - S02Time > B_S02) 
		{
			Instantiate (SP_EFF02, myTransform.position, Quaternion.identity);
			Ship = Instantiate (SP_E02, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find ("BlueShip").transform;

			S02Time = Time.time;
			SE02 = false;
			SpecialBUTTON02.SetActive (true);
		}  


		// Same pattern with the 60-second cooldown of the charge button.
		if (SECH && Time.time - CH01Time > B_CH01) 
		{
			Instantiate (SP_EFFCH, myTransform.position, Quaternion.identity);
			Ship = Instantiate (SP_ECH, myTransform.position, Quaternion.identity) as Transform;
			Ship.parent = GameObject.Find ("BlueShip").transform;

			CH01Time = Time.time;
			SECH = false;
			SpecialBUTTONCH.SetActive (true);
		}  

	}
	/// <summary>
	/// Once a flag is set, its label is drawn on every GUI pass; nothing shown here clears it.
	/// </summary>
	private void OnGUI()
	{
		// Displaying cheater alert if needed
		if (cheaterDetected)
			GUILayout.Label("Cheater detected!");
		// Displaying cheat alert if needed
		if (cheated)
			GUILayout.Label("Cheater!");
	}

	// Invoked by the cheating detector
	private void OnCheaterDetected()
	{
		// Registered in Start with the detector; it only sets the flag that OnGUI reads.
		cheaterDetected = true;
	}

	// Invoked by ObscuredPrefs only
	private void OnCheatingDetected()
	{
		// Assigned in Start to ObscuredPrefs.onAlterationDetected, so this runs when stored
		// preferences are found to be altered.
		cheated = true;
	}

	bool cheaterDetected;
	bool cheated;
}
