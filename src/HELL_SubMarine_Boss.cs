/*
 * Drives a boss enemy that crosses the screen sideways, drops mines on a random timer and takes
 * damage from tagged player attacks. When its hit points run out it spawns a score display, a
 * burst of mines and one random item. Start picks the speed, direction, mine interval and drop
 * depth. Update moves the boss, fires mines, turns on smoke as hit points fall and removes it past
 * the screen edge. OnTriggerEnter handles each attack tag with shared, throttled hit effects, and
 * the dead flag blocks a second kill after Destroy has been requested. A cheat detector callback
 * sets a flag that OnGUI shows.
 */
using CodeStage.AntiCheat.Detectors;
using UnityEngine;

public class HELL_SubMarine_Boss : MonoBehaviour
{
    /// <summary>
    /// Points added to SCORECON.score on a kill. Like the other obscured fields, it is an
    /// Anti-Cheat Toolkit type that keeps its value encoded in memory and converts implicitly to a
    /// plain number.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt SCORES;
    /// <summary>
    /// Remaining hit points. Most attacks subtract 1 and the two fire tags subtract 3; any value at
    /// or below 0 counts as a kill. Update also reads it to choose the smoke stages, so its
    /// starting value sets how soon smoke appears.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Bosshp;
    /// <summary>
    /// Start picks a speed in this range with the float Random.Range, where both ends can be
    /// returned. The sign comes from the spawn side, so both bounds should be positive.
    /// </summary>
    public float speedMin; //速度
    public float speedMax; //速度
    public Transform expPrefab; //爆発のプレハブ
    public Transform SC; //スコア表示する奴

    /// <summary>
    /// Bounds for the random wait between mines. A new wait is drawn in Start and again after every
    /// mine.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat fireTimeMin; //機雷発射間隔
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat fireTimeMax; //機雷発射間隔
    public Transform minePrefab; //機雷のプレハブ002
    public Transform minePrefab02; //機雷のプレハブ001
    /// <summary>
    /// Spawned once at the boss position on every kill except the Special tag path.
    /// </summary>
    public Transform Mines; //ボスが消滅時にまき散らす機雷

    /// <summary>
    /// Current wait in seconds before the next mine. It is compared with localTime each frame.
    /// </summary>
    private float fireTime;
    /// <summary>
    /// Accumulates Time.deltaTime and is reset to 0 whenever a mine is spawned.
    /// </summary>
    private float localTime; //機雷を撃ってからの時間


    public AudioClip BossGo;
    public float volume; //SE音量

    /// <summary>
    /// Signed horizontal speed in units per second. It is negative when the boss spawned right of x
    /// = 0, so the boss always heads toward the opposite side.
    /// </summary>
    private float speed; //まんまですね。
    //ドロップアイテム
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
    /// <summary>
    /// Each of these drop prefabs is chosen by one slice of the 0 to 99 roll in OnTriggerEnter, so
    /// a slot left unassigned in the Inspector fails only when its slice is rolled.
    /// </summary>
    public Transform Money;


    /// <summary>
    /// Smoke objects that Update switches on at low hit points. They are never switched off again.
    /// </summary>
    public GameObject Fire01;//煙
    public GameObject Fire02;

    /// <summary>
    /// The transform cached in Start. Every later position read goes through it.
    /// </summary>
    private Transform myTransform;
    /// <summary>
    /// Z coordinate given to the dropped item. It is drawn once per boss in the range 24 to 28,
    /// while x and y come from the boss position at death.
    /// </summary>
    private float Z_Item;//移動量

    public AudioClip BlastingEFF;
    /// <summary>
    /// Time.time of the last hit sound. A new sound plays only if more than 0.2 seconds have
    /// passed, so rapid hits such as a flame stream do not stack sounds.
    /// </summary>
    private float StartTime;//経過時間（SE削除用）
    /// <summary>
    /// Time.time of the last hit effect. A new explosion spawns only if more than 0.5 seconds have
    /// passed. Both timers start at spawn time, so hits in the first 0.5 or 0.2 seconds produce no
    /// effect or sound.
    /// </summary>
    private float BoomTime;//経過時間（エフェクト削除用）
    /// <summary>
    /// Volume for the hit sound, separate from the start sound's volume field.
    /// </summary>
    private float volumeEFF = 0.7f;//SE音量

    /// <summary>
    /// Roll from 0 to 99 that picks the mine type. It is redrawn every frame but only read in the
    /// frame a mine fires.
    /// </summary>
    private int PowerMine; //機雷の種類決定用

    /// <summary>
    /// Sets up the boss once before its first Update. It caches the transform before anything reads
    /// myTransform and starts the timers that throttle hit effects.
    /// </summary>
    void Start()
    {
        // Integer bounds would exclude the top value; these float bounds allow any z from 24.0 up
        // to and including 28.0.
        Z_Item = Random.Range(24.0f, 28.0f);
        // Starting both throttle timers at spawn means the first qualifying hit must come at least
        // 0.2 s (sound) or 0.5 s (effect) after the boss appears.
        StartTime = Time.time;
        BoomTime = Time.time;
        myTransform = transform;
        // PlayClipAtPoint plays the clip on a temporary audio source at this position, so the
        // sound is not tied to the boss object's lifetime.
        AudioSource.PlayClipAtPoint(BossGo, myTransform.position, volume); //ボスのスタート音

        // The obscured bounds convert to float here, and Random.Range with float arguments can
        // return either bound.
        fireTime = UnityEngine.Random.Range(fireTimeMin, fireTimeMax); //機雷の間隔、スピードの決定
        speed = Random.Range(speedMin, speedMax);
        //ボスの移動方向で画像を変える処理
        if (myTransform.position.x > 0)
        {
            // Spawned right of centre, so it moves left. For example, at x = 10 with a drawn speed
            // of 4, speed becomes -4 and x falls by 4 per second.
            speed *= -1;
        }
        else
        {
            // Spawned at or left of centre (x = 0 included): speed stays positive and the x scale
            // is negated, which mirrors the model so it faces right.
            myTransform.localScale = Vector3.Scale(transform.localScale, new Vector3(-1, 1, 1));
        }

        // Registers OnCheaterDetected with the toolkit's detector. The detector calls it when a
        // mismatch in an obscured value is found.
        ObscuredCheatingDetector.StartDetection(OnCheaterDetected); //チートかどうかを判定するアレ２
    }

    /// <summary>
    /// Runs once per frame: movement, mine timer, smoke stages, then the edge check.
    /// </summary>
    void Update()
    {
        // Moves the boss using smoothDeltaTime, which evens out frame-time spikes. The mine timer
        // below uses plain deltaTime.
        transform.position += new Vector3(speed * Time.smoothDeltaTime, 0, 0);//敵の移動



        // Only the roll made in a frame when the timer fires decides the mine type. Rolls from
        // other frames are overwritten unused.
        PowerMine = Random.Range(0, 100);
        // Frame time added up since the last mine; it is compared with fireTime below.
        localTime += Time.deltaTime;

        // The strict comparison means a timer exactly equal to fireTime waits one more frame.
        // Leftover time is dropped rather than carried over, because localTime resets to 0.
        if (localTime > fireTime) //経過時間が機雷を設定する時間より大きい。
        {
            // The reset must happen before the next frame's comparison, or a mine would spawn
            // every frame once the wait had passed.
            localTime = 0;
            fireTime = UnityEngine.Random.Range(fireTimeMin, fireTimeMax); //機雷を設定したら生成間隔、スピードを再設定
            // Rolls 0 to 74 give the first mine prefab (75 in 100); rolls 75 to 99 give the second
            // (25 in 100).
            if (PowerMine < 75)
            {
                Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
            }
            else
            {
                // This spawn reuses the first prefab's rotation rather than its own.
                Instantiate(minePrefab02, myTransform.position, minePrefab.rotation);
            }
        }

        //ボスの煙処理
        if (Bosshp <= 3)
        {
            // At 3 hit points or fewer the first smoke object is shown. The check repeats every
            // frame, and SetActive(true) on an already active object changes nothing.
            Fire01.SetActive(true);
        }
        // At 1 or fewer the second smoke object is shown as well. A 3-damage hit can skip a
        // threshold, for example 4 going to 1, and then both switch on in the same frame.
        if (Bosshp <= 1)
        {
            Fire02.SetActive(true);
        }


        //ボスが画面外に出たら削除
        if (myTransform.position.x < 0)
        {
            // Left edge: the boss is destroyed once x goes below -15. The outer sign check only
            // picks which side's bound to test.
            if (myTransform.position.x < -15.0f)
            {
                Destroy(this.gameObject);
            }
        }
        // Right edge: mirrors the left-edge test at x = 15. Between -15 and 15, Update removes
        // nothing.
        if (myTransform.position.x > 0)
        {
            if (myTransform.position.x > 15.0f)
            {
                Destroy(this.gameObject);
            }
        }
    }


    //ヘルボス撃破時
    void OnTriggerEnter(Collider hit) //ヘルボストリガー
    {
        // Destroy only takes effect at the end of the frame, so more triggers can still arrive
        // this frame. Returning here stops them from spawning a second set of drops or adding the
        // score again.
        if (dead) return;
        //火炎放射機用
        if (hit.CompareTag("Flame_thrower"))
        {
            // Each trigger contact with a flame collider subtracts 1. The ObscuredInt re-encodes
            // the new value.
            Bosshp--;
            // Example: hits at t = 1.0, 1.3 and 1.6 with the last effect at 1.0. The hit at 1.3 is
            // skipped because 0.3 is not more than 0.5, and the hit at 1.6 spawns an effect
            // because 0.6 is.
            if (Time.time - BoomTime > 0.5f) //エフェクトと
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity); //GameObjectを生成
                BoomTime = Time.time;
            }
            // The same pattern with a 0.2 second gap applies to the sound. BoomTime and StartTime
            // are shared by every tag, so a hit by one attack can mute the effect of another
            // attack's hit.
            if (Time.time - StartTime > 0.2f) //SEが重ならないよう
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }

            // At or below 0 the boss dies. Later hits never reach this point, because the dead
            // check at the top returns first.
            if (Bosshp <= 0)
            {
                // The boss object is only marked for destruction here. It and myTransform stay
                // usable until the frame ends, which lets the spawns below read the boss position.
                Destroy(gameObject);
                // Set straight after Destroy so any later trigger this frame returns at the top of
                // the method.
                dead = true;
                // SC is spawned where the boss died.
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                // Score is added only when both static hit point fields are above 0. Otherwise the
                // kill still drops items but gives no points.
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }
                // Random.Range with int arguments excludes the upper bound, so the roll is 0 to
                // 99. Money takes rolls 0 to 8 (9 in 100) and HP rolls 9 and 10 (2 in 100). The
                // same table is repeated in every kill branch, so a change to the odds must be
                // made in all six.
                int Item = Random.Range(0, 100);
                if (Item >= 0 && Item <= 8)
                {
                    // Each drop uses the boss's x and y with the per-boss Z_Item depth and no
                    // rotation.
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 9 && Item <= 10)
                {
                    // Two rolls, 9 and 10, land here, so this drop has a 2 in 100 chance, the
                    // rarest in the table.
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 11 && Item <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 21 && Item <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 31 && Item <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);

                }
                else if (Item >= 41 && Item <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 51 && Item <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 61 && Item <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 71 && Item <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 81 && Item <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 91 && Item <= 100)
                {
                    // Rolls 91 to 99 land here (9 in 100), because 100 is never rolled. Each slice
                    // from 11 to 90 gets 10 in 100.
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }

        ///////////////////ここから下は残りの攻撃が当たった時/////////////////////////
        //メテオ
        if (hit.CompareTag("Meteo"))
        {
            // Meteo hits cost 1 hit point and follow the same effect, sound and kill steps as the
            // flame branch.
            Bosshp--;
            if (Time.time - BoomTime > 0.5f) //エフェクトと
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity); //GameObjectを生成
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f) //SEが重ならないよう
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }

            // A collider has one tag, so only one branch runs per contact. The dead flag still
            // guards against several meteors arriving in the same frame.
            if (Bosshp <= 0)
            {
                Destroy(gameObject);
                dead = true;
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }


                // Same drop table and odds as the flame branch.
                int Item = Random.Range(0, 100);
                if (Item >= 0 && Item <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 9 && Item <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 11 && Item <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 21 && Item <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 31 && Item <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);

                }
                else if (Item >= 41 && Item <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 51 && Item <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 61 && Item <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 71 && Item <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 81 && Item <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 91 && Item <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
        //爆弾遺物
        if (hit.CompareTag("DepthBomb"))
        {
            // Unlike the flame, meteor and laser branches, a depth bomb is used up: the bomb
            // object is destroyed on every hit, so each bomb deals exactly 1 damage.
            Bosshp--;
            // Destroying the bomb here, before the kill check, also removes bombs that do not kill
            // the boss.
            Destroy(hit.gameObject);
            if (Time.time - BoomTime > 0.5f) //エフェクトと
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity); //GameObjectを生成
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f) //SEが重ならないよう
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }

            // Kill steps match the other branches: the score display, the mine burst, the score if
            // both hit point fields are positive, then one drop.
            if (Bosshp <= 0)
            {
                Destroy(this.gameObject);
                dead = true;
                // The bomb was already marked for destruction above; the call is repeated on the
                // kill path.
                Destroy(hit.gameObject);
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }

                // Same drop table as the other kill paths.
                int Item = Random.Range(0, 100);
                if (Item >= 0 && Item <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 9 && Item <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 11 && Item <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 21 && Item <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 31 && Item <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);

                }
                else if (Item >= 41 && Item <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 51 && Item <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 61 && Item <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 71 && Item <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 81 && Item <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 91 && Item <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
        //レーザー
        if (hit.CompareTag("Laser"))
        {

            // A laser contact costs 1 hit point and leaves the laser object in place.
            Bosshp--;

            if (Time.time - BoomTime > 0.5f) //エフェクトと
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity); //GameObjectを生成
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f) //SEが重ならないよう
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }

            // Laser kill path, identical in order to the flame and meteor paths.
            if (Bosshp <= 0)
            {
                Destroy(gameObject);
                dead = true;
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }

                // Same drop table as the other kill paths.
                int Item = Random.Range(0, 100);
                if (Item >= 0 && Item <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 9 && Item <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 11 && Item <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 21 && Item <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 31 && Item <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);

                }
                else if (Item >= 41 && Item <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 51 && Item <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 61 && Item <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 71 && Item <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 81 && Item <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 91 && Item <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }

        //以下味方殲滅モードの攻撃が当たった時の処理
        if (hit.CompareTag("Special"))
        {
            // A Special hit kills the boss at once whatever Bosshp holds, and hit points are never
            // checked. No Mines are spawned on this path.
            Destroy(gameObject);
            // Set right after Destroy so no further trigger this frame repeats the kill.
            dead = true;
            // Here the 0.5 second throttle controls spawning SC instead of the explosion prefab.
            if (Time.time - BoomTime > 0.5f) //エフェクトと
            {
                Instantiate(SC, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f) //SEが重ならないよう
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
            // The same score condition as the other kill paths.
            if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
            {
                SCORECON.score += SCORES;
            }

            // The drop is rolled on every Special kill, with the same table as the other paths.
            int Item = Random.Range(0, 100);
            if (Item >= 0 && Item <= 8)
            {
                Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 9 && Item <= 10)
            {
                Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 11 && Item <= 20)
            {
                Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 21 && Item <= 30)
            {
                Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 31 && Item <= 40)
            {
                Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);

            }
            else if (Item >= 41 && Item <= 50)
            {
                Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 51 && Item <= 60)
            {
                Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 61 && Item <= 70)
            {
                Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 71 && Item <= 80)
            {
                Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 81 && Item <= 90)
            {
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (Item >= 91 && Item <= 100)
            {
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
        }

        // FireMeteo is the first of two tags that deal 3 damage per contact.
        if (hit.CompareTag("FireMeteo"))
        {
            // Example: with Bosshp at 2, this leaves -1, which meets the at-or-below-0 kill test.
            Bosshp -= 3;
            if (Time.time - BoomTime > 0.5f) //エフェクトと
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity); //GameObjectを生成
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f) //SEが重ならないよう
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }

            // Kill steps match the single-damage branches.
            if (Bosshp <= 0)
            {
                Destroy(gameObject);
                dead = true;
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }

                // Same drop table as the other kill paths.
                int Item = Random.Range(0, 100);
                if (Item >= 0 && Item <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 9 && Item <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 11 && Item <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 21 && Item <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 31 && Item <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);

                }
                else if (Item >= 41 && Item <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 51 && Item <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 61 && Item <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 71 && Item <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 81 && Item <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 91 && Item <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }

        // SpecialFire deals 3 damage like FireMeteo. Unlike the Special tag, it does not kill
        // outright.
        if (hit.CompareTag("SpecialFire"))
        {
            // With 3 or fewer hit points left, one contact is enough to kill.
            Bosshp -= 3;
            if (Time.time - BoomTime > 0.5f) //エフェクトと
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity); //GameObjectを生成
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f) //SEが重ならないよう
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }

            // The kill steps are the same as in the FireMeteo branch.
            if (Bosshp <= 0)
            {
                Destroy(gameObject);
                dead = true;
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }

                // Same drop table as the other kill paths.
                int Item = Random.Range(0, 100);
                if (Item >= 0 && Item <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 9 && Item <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 11 && Item <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 21 && Item <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 31 && Item <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);

                }
                else if (Item >= 41 && Item <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 51 && Item <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 61 && Item <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 71 && Item <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 81 && Item <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (Item >= 91 && Item <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }

    }




    /// <summary>
    /// Set only by the detector callback and never cleared, so the label stays for the rest of this
    /// boss's life.
    /// </summary>
    private bool cheaterDetected;
    /// <summary>
    /// Guard read at the top of OnTriggerEnter. Every kill path sets it, so a boss gives its score
    /// and drops at most once.
    /// </summary>
    private bool dead;
    /// <summary>
    /// Unity can call OnGUI several times per frame. Each call redraws the label while the flag is
    /// set.
    /// </summary>
    void OnGUI()
    {
        if (cheaterDetected)
            GUILayout.Label("Cheater detected!");
    }
    /// <summary>
    /// Callback passed to StartDetection in Start. It only records the detection and leaves
    /// gameplay to continue.
    /// </summary>
    private void OnCheaterDetected()
    {
        cheaterDetected = true;
    }



    /// <summary>
    /// Unity calls this when the object's renderer stops being seen by every camera. It removes the
    /// boss even before it reaches the ±15 bounds checked in Update.
    /// </summary>
    private void OnBecameInvisible()
    {
        Destroy(this.gameObject);
    }
}
