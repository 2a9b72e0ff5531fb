/*
 * Drives the player's boat in an endless-runner scene: each frame it reports score milestones
 * through Unity's Social API, toggles the low-health fire effect, shows the equipped weapon group,
 * moves and bobs the boat, and checks skill cooldowns. OnTriggerEnter is the main input: hazard
 * tags take hp and end the run by saving scores with ObscuredPrefs, while item tags and a random
 * drop table change hp, score, weapon and the static ammo counters of the bomb scripts. Shared
 * statics outlive the scene, so Start resets them first.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;

/// <summary>
/// Every inspector reference below is used without a null check, so each must be assigned before
/// play.
/// </summary>
public class BoatMove : MonoBehaviour {
    // 중심이 되는 배위치 설정
	public float sensitivity = 2.0f;
    
    // 배 데미지 파편
	public Transform expPrefab;	

    // 배 라이프 
	public GameObject fire;
    /// <summary>
    /// Shield visual, switched on by the shield tag and by drop buckets 30–35 and 60–62; nothing in
    /// this class turns it off.
    /// </summary>
    public GameObject Shield;
    /// <summary>
    /// Laser object: activated by a laser pickup, after which PlayDeath pulses its collider and
    /// hides it again about 8 seconds later.
    /// </summary>
    public GameObject LAserfab;

    /// <summary>
    /// Pickup effect prefabs: each is spawned at the boat and parented to the object named ship;
    /// spawning one does not by itself change hp or ammo.
    /// </summary>
    public Transform HpHeel; //HP
    public Transform BOOMDrops; // 폭탄
    public Transform BOOMDrops_F; //화염 무기 획득
    public Transform BOOMDrops_R; //미사일 무기 획득 
    public Transform BOOMDrops_P; //파워 미사이 무기 획득

    /// <summary>
    /// Holds the most recently spawned effect only long enough to set its parent; every spawn
    /// overwrites it.
    /// </summary>
    private Transform Ship;

    /// <summary>
    /// 0 is the bomb group, 1 BIG, 2 missile and 3 Fireball; Weapon() reads it every frame to
    /// choose which group is visible.
    /// </summary>
    static public int WeaponItem = 0;// 장착된 아이템 종류 

    //무기
    public GameObject Bomb; //일반폭탄
    public GameObject BIG; // 공격력 업그레이드 폭탄
    public GameObject MIssile;
    public GameObject Fireball;

    /// <summary>
    /// Per-weapon gauge objects, shown only alongside their weapon in Weapon().
    /// </summary>
    public GameObject BOMBMANA;
    public GameObject BIGMANA;
    public GameObject MISSILEMANA;
    public GameObject FIREBALLMANA;

    /// <summary>
    /// Two buttons per weapon; Weapon() toggles both of each pair together.
    /// </summary>
    public GameObject Bombbutton; //일반폭탄
    public GameObject Bombbutton02;
    public GameObject BIGbutton;
    public GameObject BIGbutton02; // 공격력 업그레이드 폭탄
    public GameObject MIssilebutton;
    public GameObject MIssilebutton02;
    public GameObject Fireballbutton;
    public GameObject Fireballbutton02;

	/// <summary>
	/// Horizontal screen margin, 10% of the screen width in pixels, read once when the component is
	/// created; MoveUpdate blocks movement into it.
	/// </summary>
	private float fw = Screen.width * 0.1f;
	private int Energy = 1;
    private float laTime = 1.0f;
    /// <summary>
    /// Starts at 1.0 and is bumped to 2.0 by the first laser pickup from any source, so the
    /// under-8-seconds laser branch can run only once per boat instance.
    /// </summary>
    private float shTime = 1.0f;
    private float spTime = 1.0f;
    //HP 5가 기본 배
    
    static public ObscuredInt hp = 5;
    
    /// <summary>
    /// Static, so Start sets it back to 2; all three movement methods scale by it.
    /// </summary>
    public static float curSpeed = 2.0f; // 무한 러너 기본 배의 이동 스피드 
	
    private Transform myTransform;
    /// <summary>
    /// Time of the last laser activation, initialised to the start time; laser pickups measure
    /// their 8-second window from it.
    /// </summary>
    private float StartTime;

    /// <summary>
    /// Prefabs for drop events: effects at the boat, the airplane, the left or right ship, and the
    /// four score-change displays.
    /// </summary>
    public Transform Shipcall;
    public Transform call;
    public Transform Airplane;
    public Transform Ship02L;
    public Transform Ship02R;
    public Transform D500;
    public Transform D_500;
    public Transform D1000;
    public Transform D_1000;

    /*********************** 분기 점수 ***********************/
    static public int RACcount = 0;
    /*********************** 분기 점수 ***********************/

   
    private void Start(){
        BlastTime = Time.time;
        // Statics persist between scene loads, so every shared counter, including those on
        // BlueBoatMove, is reset here before the first Update.
        BlueBoatMove.B_hp = 5;
        curSpeed = 2.0f;
        StartTime = Time.time;
        hp = 5;
        WeaponItem = 0;
      
		myTransform = transform;
        RACcount = 0;
        BlueBoatMove.BACcount = 0;
        // Cooldown timestamps start at load; they only matter once a skill sets its SE flag.
        S01Time= Time.time;
        S02Time = Time.time;
        CH01Time = Time.time;

        // Both detectors only set flags that OnGUI displays; gameplay keeps running.
        ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
        ObscuredPrefs.onAlterationDetected = OnCheatingDetected;

    }

    /// <summary>
    /// Runs once per frame in a fixed order: achievements, fire effect, Weapon(), movement, then
    /// skill cooldowns.
    /// </summary>
    private void Update(){
        /**************** 도전과제 update 부분 *******************/
        if(RACcount == 0)
        {
            // RACcount is the index of the next milestone, and the checks are plain ifs, not
            // else-if, so one frame can pass several: a score jumping from 900 to 6000 reports the
            // first two milestones in that frame, RACcount going 0 to 1 to 2.
            if(SCORECON.score >= 1000)
            {
                // The callback ignores its success flag and RACcount advances anyway, so a report
                // is sent once per milestone.
                Social.ReportProgress("ACHIEVEMENT_ID_01", 100, (bool success) =>
                { 
                });
                RACcount++;
            }
        }
        if (RACcount == 1)
        {
            if (SCORECON.score >= 5000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_02", 100, (bool success) =>
                { 
                });
                RACcount++;
            }
        }
        if (RACcount == 2)
        {
            if (SCORECON.score >= 10000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_03", 100, (bool success) =>
                { 
                });
                RACcount++;
            }
        }
        if (RACcount == 3)
        {
            if (SCORECON.score >= 50000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_04", 100, (bool success) =>
                { 
                });
                RACcount++;
            }
        }
        if (RACcount == 4)
        {
            if (SCORECON.score >= 100000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_05", 100, (bool success) =>
                { 
                });
                RACcount++;
            }
        }
        if (RACcount == 5)
        {
            if (SCORECON.score >= 150000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_06", 100, (bool success) =>
                { 
                });
                RACcount++;
            }
        }
        if (RACcount == 6)
        {
            if (SCORECON.score >= 200000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_07", 100, (bool success) =>
               { 
                });
                RACcount++;
            }
        }
        if (RACcount == 7)
        {
            if (SCORECON.score >= 300000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_08", 100, (bool success) =>
               { 
                });
                RACcount++;
            }
        }
        if (RACcount == 8)
        {
            if (SCORECON.score >= 400000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_09", 100, (bool success) =>
               { 
                });
                RACcount++;
            }
        }
        // Last milestone; once RACcount reaches 10 none of these blocks match again until Start
        // resets it.
        if (RACcount == 9)
        {
            if (SCORECON.score >= 500000)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_10", 100, (bool success) =>
               { 
                });
                RACcount++;
            }
        }

        /**************** 도전과제 update 부분 *******************/
        if (hp <=1)
            fire.SetActive(true);
        // At hp 1 or below the fire effect shows; at 2 or more it hides, so healing back above 1
        // clears it.
        if (hp > 1) 
            fire.SetActive(false);
        // Weapon() has to run every frame because it also pins the charge of every unequipped
        // weapon at 6.
        Weapon();

			MoveUpdate();
            SPETIME();
	}
    //키보드 왼쪽
	private void LeftButton(){
		
		// World-space clamp: the boat steps only while x is strictly inside -8..8, so a single
		// step can cross the edge by up to one frame's movement.
		if(myTransform.position.x > -8){
			// Per-frame step: curSpeed 2 times sensitivity 2 at a smoothed 1/60 s frame gives
			// about 0.067 units.
			float moveSpeed = curSpeed * Time.smoothDeltaTime * sensitivity ;
			transform.Translate(-moveSpeed * Vector3.right);
		}
	}
    //키보드 우측
    private void RightButton(){
        if (myTransform.position.x < 8)
        {
			float moveSpeed = curSpeed * Time.smoothDeltaTime * sensitivity;
			transform.Translate (moveSpeed * Vector3.right);
		}
	}
    //실제 배의 움직임 키보드 포퍼넌스 문제 해결을 하기 위해서  Time.smoothDeltaTime 사용 
    void MoveUpdate(){
		float moveSpeed = curSpeed * Time.smoothDeltaTime * sensitivity;
		// The axis runs from -1 to 1 and scales the step, so partial input moves the boat
		// proportionally.
		float x = Input.GetAxis("Horizontal");
        // Sine bob offset; because it is added every frame it acts like a velocity, moving y by at
        // most 0.08 times deltaTime per frame.
        float y = Mathf.Sin(Time.time * 2.0f) * 0.08f *  Time.deltaTime;

		// Bounds are checked in screen pixels through the main camera, so the allowed band follows
		// the camera rather than fixed world coordinates.
		Vector3 position = Camera.main.WorldToScreenPoint(transform.position);
        // Only movement toward a near edge is blocked: on a 1000-pixel screen fw is 100, so at
        // screen x 80 pushing left is ignored while pushing right still moves.
        if ((x < 0 && position.x > fw) || (x > 0 && position.x < Screen.width - fw))
        {
            myTransform.Translate(moveSpeed * x * Vector3.right);
		}

		myTransform.position += new Vector3(0, y,0); //y 물결 상,하 이동
		}

    /// <summary>
    /// Time of the last hit sound, used to play it at most once every 0.2 seconds.
    /// </summary>
    private float BlastTime;


    //각종 폭탄에 딜에 대한 부분
    void OnTriggerEnter(Collider hit){
		if (hit.CompareTag ("Mine"))
		{
            // Throttles only the sound; hp still drops on every hit inside the 0.2 s window.
            if (Time.time - BlastTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                BlastTime = Time.time;
            }
            hp--;
			// SendMessage expects a SetShake receiver on the main camera's object; Unity logs an
			// error if none is found.
			Camera.main.transform.SendMessage("SetShake");
            Instantiate(expPrefab, myTransform.position, Quaternion.identity);

			// Tested with <= rather than == so a hit that takes hp below zero still ends the run.
			if ( hp <= 0 ){
				// Destroy takes effect at the end of the frame, so transform is still readable on
				// the next line and the rest of this method still runs.
				Destroy(gameObject);
                Instantiate(expPrefab, transform.position, Quaternion.identity);

                // The run's score is saved every time; the best score only when it is higher or no
                // best exists yet.
                ObscuredPrefs.SetInt("SCORE", SCORECON.score);

                    // Example: best 3000 with score 2500 stays 3000; score 4000 replaces it; with
                    // no BESTSCORE key the current score becomes the best.
                    if (ObscuredPrefs.HasKey("BESTSCORE") && (ObscuredPrefs.GetInt("BESTSCORE") < SCORECON.score))
                    {
                        ObscuredPrefs.SetInt("BESTSCORE", SCORECON.score);
                    }
                    else if (!ObscuredPrefs.HasKey("BESTSCORE")) //베스트 스코어가 존재하지 않다
                    {
                        ObscuredPrefs.SetInt("BESTSCORE", SCORECON.score);

                    }
            }

              // Removes the mine so it cannot hit again.
              Destroy(hit.gameObject);
		}

        // Boss mine: two decrements, so 2 damage; from hp 2 it reaches 0 and the run ends with the
        // same save logic.
        if (hit.CompareTag("BossMine"))
        {
            if (Time.time - BlastTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                BlastTime = Time.time;
            }
            hp--;
            hp--;
            Camera.main.transform.SendMessage("SetShake");
            Instantiate(expPrefab, myTransform.position, Quaternion.identity);

            if (hp <= 0)
            {
                Destroy(gameObject);
                Instantiate(expPrefab, transform.position, Quaternion.identity);

                ObscuredPrefs.SetInt("SCORE", SCORECON.score);

                if (ObscuredPrefs.HasKey("BESTSCORE") && (ObscuredPrefs.GetInt("BESTSCORE") < SCORECON.score))
                {
                    ObscuredPrefs.SetInt("BESTSCORE", SCORECON.score);
                }
                else if (!ObscuredPrefs.HasKey("BESTSCORE")) //베스트 스코어가 존재하지 않다
                {
                    ObscuredPrefs.SetInt("BESTSCORE", SCORECON.score);
                }
            }

            Destroy(hit.gameObject);
        }


        // Boss power hit: 1 damage with the same death handling; unlike the mine blocks, the
        // colliding object is not destroyed here.
        if (hit.CompareTag("BossPower"))
        {
            if (Time.time - BlastTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                BlastTime = Time.time;
            }
            hp--;
            Camera.main.transform.SendMessage("SetShake");
            Instantiate(expPrefab, myTransform.position, Quaternion.identity);

            if (hp <= 0)
            {
                Destroy(gameObject);
                Instantiate(expPrefab, transform.position, Quaternion.identity);

                ObscuredPrefs.SetInt("SCORE", SCORECON.score);

                if (ObscuredPrefs.HasKey("BESTSCORE") && (ObscuredPrefs.GetInt("BESTSCORE") < SCORECON.score))
                {
                    ObscuredPrefs.SetInt("BESTSCORE", SCORECON.score);
                }
                else if (!ObscuredPrefs.HasKey("BESTSCORE")) //베스트 스코어가 존재하지 않다
                {
                    ObscuredPrefs.SetInt("BESTSCORE", SCORECON.score);
                }
            }
        }

        //쉴드
        if (hit.CompareTag("shield"))
        {
            Shield.SetActive(true);
        }
        //레이져
        if (hit.CompareTag("Laseritem"))
        {
            // shTime is 1.0 only before the first laser pickup of this boat; that branch fires the
            // laser when fewer than 8 s have passed since StartTime, which is scene start or the
            // last activation.
            if (shTime == 1.0f)
            {
                shTime++;
                if (Time.time - StartTime < 8.0f)
                {
                   
                    LAserfab.SetActive(true);
                    StartCoroutine("PlayDeath");
                    StartTime = Time.time;
                }
            }
            // When the branch above fired it has just reset StartTime, so this one cannot fire in
            // the same call; otherwise the laser restarts only after more than 8 s, matching
            // PlayDeath's run time.
            if (Time.time - StartTime > 8.0f)
            {
                LAserfab.SetActive(true);
                StartCoroutine("PlayDeath");
                StartTime = Time.time;
            }
        }
        //랜덤 드랍 아이템
        if (hit.tag == "shipSpeed"){
            // Integer Random.Range excludes the max, so temp is 0–99 and each bucket's width is
            // its chance in percent: 0–10 is 11%, 11 is 1%, and the final else covers 70–99, 30%.
            int temp = Random.Range (0, 100);
            if (temp >= 0 && temp <= 10)
            {
                SCORECON.score = SCORECON.score + 500;
                Ship = Instantiate (D500, myTransform.position, Quaternion.identity) as Transform;
                // Needs an active object named ship in the scene; GameObject.Find returns null
                // otherwise.
                Ship.parent = GameObject.Find ("ship").transform;
            }
            else if(temp >=11 && temp <= 11)
            {
                //HealUP
                Ship = Instantiate(HpHeel, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
                // Heal is capped at 5; at full hp only the effect is shown.
                if (hp < 5)
                {                  
                       hp++;
                   
                }
            }
            else if (temp >= 12 && temp <= 17)
            {
                //폭탄획득
                Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
                // Ammo refill: each counter below 6 is raised to 6, BIG and missile also at
                // exactly 6 with their BOOM cleared; counters above 6 are left alone.
                Ship.parent = GameObject.Find("ship").transform;
                //최대치 보다는 낮을때 획득하면 최대치로 만들어 줌
                if (BombPosi.chargeCount < 6)
                    BombPosi.chargeCount = 6;

                if (BIG_BOMBPosi.chargeCount <= 6)
                {
                    BIG_BOMBPosi.chargeCount = 6;
                    BIG_BOMBPosi.BOOM = 0;
                }

                if (BombMissile.chargeCount <= 6)
                {
                    BombMissile.chargeCount = 6;
                    BombMissile.BOOM = 0;
                }

                if (BOmbPosi_Fireball.chargeCount < 6)
                    BOmbPosi_Fireball.chargeCount = 6;
            }
            else if (temp >= 18 && temp <= 23)
            {
                //애로우 맞았을때
                Instantiate (Airplane, new Vector3(-6,4,3), Quaternion.identity);
                // The airplane appears at a fixed world point; the call effect appears at the
                // boat.
                Instantiate(call, myTransform.position, Quaternion.identity);
            }
            else if (temp >= 24 && temp <= 29)
            {
                //함선이벤트 == 신규적 추가 로직 
                Instantiate (Shipcall, myTransform.position, Quaternion.identity);
                // Second roll: tt below 50 is a 50% chance for the left ship, otherwise the right,
                // each from its own fixed start point.
                int tt = Random.Range(0, 100);
                if(tt < 50)
                Instantiate(Ship02L, new Vector3(-12.5f, 1.7f, 2.8f), Quaternion.identity);
                else
                Instantiate(Ship02R, new Vector3(12.5f, 1.7f, 5), Quaternion.identity);
            }
            else if (temp >= 30 && temp <= 35){
                //쉴드
                Shield.SetActive(true);
            }
            else if (temp >= 36 && temp <= 41)
            {
                if (shTime == 1.0f)
                {
                    shTime++;
                    if (Time.time - StartTime < 8.0f)
                    {
                        LAserfab.SetActive(true);
                        StartCoroutine("PlayDeath");
                        StartTime = Time.time;
                    }
                }
                if (Time.time - StartTime > 8.0f)
                {
                    LAserfab.SetActive(true);
                    StartCoroutine("PlayDeath");
                    StartTime = Time.time;
                }
            }
            else if (temp >= 42 && temp <= 47)
            {
                //미사일
                Ship = Instantiate(BOOMDrops_R, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;

                // Equips the missile group, then clears BOOM and sets charge to 6 for the BIG,
                // Fireball and missile scripts whatever their current values.
                WeaponItem = 2;
                BIG_BOMBPosi.BOOM = 0;
                BIG_BOMBPosi.chargeCount = 6;

                BOmbPosi_Fireball.BOOM = 0;
                BOmbPosi_Fireball.chargeCount = 6;
                BombMissile.BOOM = 0;
                BombMissile.chargeCount = 6;
            }
            else if (temp >= 48 && temp <= 53)
            {
                //파워 미사일
                Ship = Instantiate(BOOMDrops_P, myTransform.position, Quaternion.identity) as Transform;
                    Ship.parent = GameObject.Find("ship").transform;
                    // Equips the BIG group with the same ammo reset as the missile bucket.
                    WeaponItem = 1;
                    BIG_BOMBPosi.BOOM = 0;
                    BIG_BOMBPosi.chargeCount = 6;

                BOmbPosi_Fireball.BOOM = 0;
                BOmbPosi_Fireball.chargeCount = 6;
                BombMissile.BOOM = 0;
                BombMissile.chargeCount = 6;
            }
            else if (temp >= 54 && temp <= 59)
            {
                //아이스볼
                Ship = Instantiate(BOOMDrops_F, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
                // Equips weapon slot 3 with the same ammo reset.
                WeaponItem = 3;
                BIG_BOMBPosi.BOOM = 0;
                BIG_BOMBPosi.chargeCount = 6;

                BOmbPosi_Fireball.BOOM = 0;
                BOmbPosi_Fireball.chargeCount = 6;
                BombMissile.BOOM = 0;
                BombMissile.chargeCount = 6;
            }
            else if (temp >= 60 && temp <= 62)
            {
                //쉴드 + 레이져
                Shield.SetActive(true);
                // Shield plus the same one-time and 8-second laser rules as the laser item.
                if (shTime == 1.0f)
                {
                    shTime++;
                    if (Time.time - StartTime < 8.0f)
                    {
                        LAserfab.SetActive(true);
                        StartCoroutine("PlayDeath");
                        StartTime = Time.time;
                    }
                }
                if (Time.time - StartTime > 8.0f)
                {
                    LAserfab.SetActive(true);
                    StartCoroutine("PlayDeath");
                    StartTime = Time.time;
                }
            }
            else if (temp >= 63 && temp <= 63)
            {
                //hp + 폭탄
                Ship = Instantiate(HpHeel, myTransform.position, Quaternion.identity) as Transform;
                // Bucket 63, 1%, combines the heal and the full ammo refill.
                Ship.parent = GameObject.Find("ship").transform;
                if (hp < 5)
                {
                    hp++;
                }

                //폭탄획득
                Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
                //최대치 보다는 낮을때 획득하면 최대치로 만들어 줌
                if (BombPosi.chargeCount < 6)
                    BombPosi.chargeCount = 6;

                if (BIG_BOMBPosi.chargeCount <= 6)
                {
                    BIG_BOMBPosi.chargeCount = 6;
                    BIG_BOMBPosi.BOOM = 0;
                }

                if (BombMissile.chargeCount <= 6)
                {
                    BombMissile.chargeCount = 6;
                    BombMissile.BOOM = 0;
                }

                if (BOmbPosi_Fireball.chargeCount < 6)
                    BOmbPosi_Fireball.chargeCount = 6;
            }
            else if (temp >= 64 && temp <= 65)
            {
                //비행기 
                Instantiate(Airplane, new Vector3(-6, 4, 3), Quaternion.identity);
                // Buckets 64–65 run the airplane event and the ship event together, with the ship
                // event's own left/right roll.
                Instantiate(call, myTransform.position, Quaternion.identity);
                //비행기 + 적 함선
                {
                    Instantiate(Shipcall, myTransform.position, Quaternion.identity);
                    int tt = Random.Range(0, 100);
                    if (tt < 50)
                        Instantiate(Ship02L, new Vector3(-12.5f, 1.7f, 2.8f), Quaternion.identity);
                    else
                        Instantiate(Ship02R, new Vector3(12.5f, 1.7f, 5), Quaternion.identity);
                }
            }
            else if (temp >= 66 && temp <= 67)
            {
                // Plus 1000 for 66–67 and minus 1000 for 68–69; the score is not clamped, so it
                // can drop below zero.
                SCORECON.score = SCORECON.score + 1000;
                Ship = Instantiate(D1000, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
            }
            else if (temp >= 68 && temp <= 69)
            {
                SCORECON.score = SCORECON.score - 1000;
                Ship = Instantiate(D_1000, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
            }
            else
            {
                // Remaining 30 values, 70–99: minus 500, the single most likely outcome of a roll.
                SCORECON.score = SCORECON.score - 500;
                Ship = Instantiate(D_500, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
            }
        }

        //드롭 아이템 태그별 우선순위
        if (hit.CompareTag("HPHEEL"))
        {
            // Tagged drops here spawn only their pickup effect; hp and ammo are not changed by
            // these blocks.
            Ship = Instantiate(HpHeel, myTransform.position, Quaternion.identity) as Transform;
            Ship.parent = GameObject.Find("ship").transform;
        }
        if (hit.CompareTag("BOOMDrops"))
         {
             Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
             Ship.parent = GameObject.Find("ship").transform;
         }
         // The BIG tag shows the BOOMDrops_P effect; the weapon switch happens in the blocks
         // below.
         if (hit.CompareTag("BIG")) {
            Ship = Instantiate(BOOMDrops_P, myTransform.position, Quaternion.identity) as Transform;
            Ship.parent = GameObject.Find("ship").transform;
        }
         if (hit.CompareTag("MISA")) {
             Ship = Instantiate(BOOMDrops_R, myTransform.position, Quaternion.identity) as Transform;
             Ship.parent = GameObject.Find("ship").transform;
         }
         if (hit.CompareTag("FireBoll"))
         {
             Ship = Instantiate(BOOMDrops_F, myTransform.position, Quaternion.identity) as Transform;
             Ship.parent = GameObject.Find("ship").transform;
         }

        //장착한 아이템 획득시
        if (hit.CompareTag("BIG"))
        {
            // The next Weapon() call shows this group and resets the others' charge.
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

    /// <summary>
    /// For each of the four groups it shows weapon, gauge and both buttons when WeaponItem matches,
    /// else hides them and sets that weapon's chargeCount to 6. With values 0–3 exactly one group
    /// is visible; any other value hides all four.
    /// </summary>
    private void Weapon() 
	{
		if (WeaponItem == 0) {
			Bomb.SetActive (true);
            BOMBMANA.SetActive(true);
            Bombbutton.SetActive(true);
            Bombbutton02.SetActive(true);
        }
        else
        {
             // Unequipped weapons have their charge forced to 6 every frame, so switching back to
             // one starts it at 6.
             BombPosi.chargeCount = 6;
            Bomb.SetActive(false);
            BOMBMANA.SetActive(false);
            Bombbutton.SetActive(false);
            Bombbutton02.SetActive(false);
        }
       if ( WeaponItem == 1 ) {
            BIG.SetActive(true);
            BIGMANA.SetActive(true);
            BIGbutton.SetActive(true);
            BIGbutton02.SetActive(true);
        } else
        {
            BIG.SetActive(false);
            BIGMANA.SetActive(false);
            BIGbutton.SetActive(false);
            BIGbutton02.SetActive(false);
            BIG_BOMBPosi.chargeCount = 6;
        }
        if ( WeaponItem == 2 ) {
            MIssile.SetActive(true);
            MISSILEMANA.SetActive(true);
            MIssilebutton.SetActive (true);
            MIssilebutton02.SetActive(true);
        } else {
            MIssile.SetActive (false);
            MISSILEMANA.SetActive(false);
            MIssilebutton.SetActive(false);
            MIssilebutton02.SetActive (false);
            BombMissile.chargeCount = 6;
        }
		if (WeaponItem == 3 ) {
            Fireball.SetActive(true);
            FIREBALLMANA.SetActive(true);
            Fireballbutton.SetActive (true);
            Fireballbutton02.SetActive(true);
        } else {
            Fireball.SetActive (false);
            FIREBALLMANA.SetActive(false);
            Fireballbutton.SetActive(false);
            Fireballbutton02.SetActive (false);
            BOmbPosi_Fireball.chargeCount = 6;
        }
    }

    /// <summary>
    /// Laser lifetime: 16 cycles of 0.4 s with the collider on and 0.1 s off, 8 seconds in total,
    /// then the laser is hidden.
    /// </summary>
    IEnumerator PlayDeath() {
        
        for (int i = 0; i < 16; i++) {
            yield return new WaitForSeconds (0.4f);
            // Turning the collider off and on each cycle lets objects still overlapping the laser
            // receive a fresh trigger-enter every half second.
            LAserfab.collider.enabled = false;
            yield return new WaitForSeconds(0.1f);
            LAserfab.collider.enabled = true;
        }
        LAserfab.SetActive(false);
        yield return null;
    }

    //빨간 배에 스킬(일반)
    private void RED_Special()
    {
        // Spawns the cast effect parented to ship and two skill objects at the boat's position.
        Ship = Instantiate(SP01EFF, myTransform.position, Quaternion.identity) as Transform;
        Ship.parent = GameObject.Find("ship").transform;

        Instantiate(REDSpecial, myTransform.position, Quaternion.identity);
        Instantiate(REDSpecial_R, myTransform.position, Quaternion.identity);

        // The skill button stays hidden until SPETIME finds the cooldown passed, then spawns the
        // ready effect and shows the button again.
        SpecialBUTTON.SetActive(false);
        // Starts the S01 cooldown that SPETIME measures.
        SE01 = true;
        S01Time = Time.time;
    }
    //빨간 배에 스킬(업)
    private void RED_Special_02()
    {
        Ship = Instantiate(SP02EFF, myTransform.position, Quaternion.identity) as Transform;
        Ship.parent = GameObject.Find("ship").transform;

        // Enables a scene object rather than spawning one; SPETIME shows SpecialBUTTON02 again
        // after S02 seconds.
        REDSpecialRespawn.SetActive(true);
        SpecialBUTTON02.SetActive(false);
        SE02 = true;
        S02Time = Time.time;
     
    }
    //빨간 배에 스킬(충전) !!! 무한 러너에서만 사용 
    private void RED_Special_Charging()
    {
        // Same ammo refill as the bomb drop, then starts the CH01 cooldown and hides the charge
        // button.
        Ship = Instantiate(BOOMDrops, myTransform.position, Quaternion.identity) as Transform;
        Ship.parent = GameObject.Find("ship").transform;

        if (BombPosi.chargeCount < 6)
            BombPosi.chargeCount = 6;

        if (BIG_BOMBPosi.chargeCount <= 6)
        {
            BIG_BOMBPosi.chargeCount = 6;
            BIG_BOMBPosi.BOOM = 0;
        }

        if (BombMissile.chargeCount <= 6)
        {
            BombMissile.chargeCount = 6;
            BombMissile.BOOM = 0;
        }

        if (BOmbPosi_Fireball.chargeCount < 6)
            BOmbPosi_Fireball.chargeCount = 6;

        SpecialBUTTONCH.SetActive(false);
        SECH = true;
        CH01Time = Time.time;

    }


    public Transform REDSpecial;
    public Transform REDSpecial_R;
    public GameObject REDSpecialRespawn;

    //빨간배 스킬 쿨타임
    private float S01Time ;
    private float S02Time ;
    private float CH01Time;

    /// <summary>
    /// Set when a skill is used; SPETIME checks a skill's timer only while its flag is true.
    /// </summary>
    private bool SE01 = false;
    private bool SE02 = false;
    private bool SECH = false;

    //킬 쿨타임
    private ObscuredInt S01 = 180; 
    /// <summary>
    /// Cooldowns in seconds for the three skills: S01 180, S02 120, CH01 60, compared with elapsed
    /// Time.time.
    /// </summary>
    private ObscuredInt S02 = 120;
    private ObscuredInt CH01 = 60;

    public GameObject SpecialBUTTON;
    public GameObject SpecialBUTTON02;
    public GameObject SpecialBUTTONCH;


    /// <summary>
    /// Ready effects: SP_EFF ones spawn loose and SP_E ones are parented to ship when the matching
    /// cooldown ends.
    /// </summary>
    public Transform SP_EFF01;
    public Transform SP_EFF02;
    public Transform SP_EFFCH;

    public Transform SP_E01;
    public Transform SP_E02;
    public Transform SP_ECH;



    public Transform SP01EFF; // 빨간 배 딸랑 값이 없으므로 
    public Transform SP02EFF; // 빨간 배 딸랑 값이 없으므로

    //일반 효과에 충돌 효과음
    public AudioClip BlastingEFF;
    /// <summary>
    /// Volume passed to PlayClipAtPoint for the hit sound.
    /// </summary>
    private float volumeEFF = 0.7f;
 

    /// <summary>
    /// For each active skill, once more than its cooldown has passed since use, spawns both ready
    /// effects, clears the flag and shows its button again. Example: RED_Special at t=10 sets
    /// S01Time to 10, and the first frame after t=190 restores SpecialBUTTON.
    /// </summary>
    private void SPETIME()
    {
        if (SE01 == true)
        {
            if (Time.time - S01Time > S01)
            {
                Instantiate(SP_EFF01, myTransform.position, Quaternion.identity);
                Ship = Instantiate(SP_E01, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
                S01Time = Time.time;
                SE01 = false;
                SpecialBUTTON.SetActive(true);
            }
          
        }
        if (SE02 == true)
        {
            if (Time.time - S02Time > S02)
            {
                Instantiate(SP_EFF02, myTransform.position, Quaternion.identity);
                Ship = Instantiate(SP_E02, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
                S02Time = Time.time;
                SE02 = false;
                SpecialBUTTON02.SetActive(true);
            }
        }
        if (SECH == true)
        {
            if (Time.time - CH01Time > CH01)
            {
                Instantiate(SP_EFFCH, myTransform.position, Quaternion.identity);
                Ship = Instantiate(SP_ECH, myTransform.position, Quaternion.identity) as Transform;
                Ship.parent = GameObject.Find("ship").transform;
                SECH = false;
                SpecialBUTTONCH.SetActive(true);
                CH01Time = Time.time;
            }
        }

    }

    //무결성 검사
    private bool cheaterDetected;
    private bool cheated;
    /// <summary>
    /// Draws a label on every GUI pass while a flag is set; nothing in this class clears the flags.
    /// </summary>
    private void OnGUI()
    {
        if (cheaterDetected)
            GUILayout.Label("Cheater detected!");
        if (cheated)
            GUILayout.Label("Cheater!");
    }
    /// <summary>
    /// Callback registered with ObscuredCheatingDetector in Start.
    /// </summary>
    private void OnCheaterDetected()
    {
        cheaterDetected = true;
    }
    /// <summary>
    /// Callback assigned to ObscuredPrefs.onAlterationDetected, called when that class reports
    /// altered saved data.
    /// </summary>
    private void OnCheatingDetected()
    {
        cheated = true;
    }
}
