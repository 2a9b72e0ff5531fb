/*
 * Drives a boss unit that crosses the screen sideways, lays mines on a random timer, sometimes
 * switches to a timed power attack, and loses hit points to tagged trigger colliders until it is
 * destroyed and drops a reward. Start picks the speed, direction, mine interval and item drop
 * depth, and registers the cheat-detection callback. Update moves the unit and runs the mine timer
 * only while Lpower is true. PlayDeath clears Lpower for its whole run and sets it back at the
 * end, so mines and the power attack never overlap. OnTriggerEnter lowers Bosshp per hit and
 * limits how often explosions and sounds play, using BoomTime and StartTime. On a kill it adds
 * SCORES and rolls one item from a 0..99 table, and the dead flag blocks a second kill in the same
 * frame.
 */
using UnityEngine;
using System.Collections;

public class HELL_SubMarine_Boss_Misail : MonoBehaviour
{
    /// <summary>
    /// Added to SCORECON.score once, when this unit is killed, and only while BoatMove.hp and
    /// BlueBoatMove.B_hp are both above zero.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt SCORES;
    /// <summary>
    /// Remaining hit points, lowered by 1 or 3 per tagged hit. Update shows Fire01 at 3 or less and
    /// Fire02 at 1 or less, and any hit that leaves it at 0 or below kills the unit.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Bosshp;

    /// <summary>
    /// Bounds for the horizontal speed drawn once in Start. Start negates the drawn value for a
    /// unit spawned at x &gt; 0, so with positive bounds the unit heads toward and past x = 0 from
    /// either side.
    /// </summary>
    public float speedMin;
    public float speedMax;

    /// <summary>
    /// Spawned on damaging hits, at most once per 0.5 seconds as gated by BoomTime.
    /// </summary>
    public Transform expPrefab;
    public Transform SC;

    /// <summary>
    /// Range in seconds for the wait between mine-timer expiries. A new value is drawn from it at
    /// spawn and after each expiry, so the gap varies from one drop to the next.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat fireTimeMin;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat fireTimeMax;
    /// <summary>
    /// Spawned at the unit's position with the prefab's own rotation on each timer expiry whose
    /// Lidx roll is below 75.
    /// </summary>
    public Transform minePrefab;
    /// <summary>
    /// Spawned once at the death position with its own rotation, in every kill branch except the
    /// Special one.
    /// </summary>
    public Transform Mines;
    /// <summary>
    /// Current target interval for the mine timer. localTime accumulates frame time toward it and
    /// is reset to zero once it is passed.
    /// </summary>
    float fireTime;
    float localTime;
    public AudioClip BossGo;
    public float volume;

    float speed;

    /// <summary>
    /// Exactly one of these eleven transforms, Money included, is spawned per kill, chosen by the
    /// 0..99 roll in OnTriggerEnter.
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
    /// Activated when Bosshp drops to 3 or below. Nothing in this class deactivates it, so it stays
    /// on for the rest of the unit's life.
    /// </summary>
    public GameObject Fire01;
    public GameObject Fire02;



    Transform myTransform;
    /// <summary>
    /// Depth for dropped items, drawn once in Start from 24 to 28. Drops use the unit's x and y
    /// with this z instead of the unit's own z.
    /// </summary>
    float Z_Item;
    public AudioClip BlastingEFF;

    /// <summary>
    /// Volume for the BlastingEFF hit sound, separate from volume, which is used only for the
    /// BossGo clip at spawn.
    /// </summary>
    float volumeEFF = 0.7f;

    /// <summary>
    /// Holds the time the hit sound last played, so BlastingEFF plays at most once per 0.2 seconds.
    /// Start sets it to the spawn time, so hits within the first 0.2 seconds are silent.
    /// </summary>
    float StartTime;
    /// <summary>
    /// Time of the last explosion spawn; a hit spawns expPrefab only when more than 0.5 seconds
    /// have passed since then. Example: with BoomTime at 0.4, hits at 1.0, 1.3 and 1.6 spawn at 1.0
    /// (gap 0.6) and 1.6 (gap 0.6) but not at 1.3 (gap 0.3).
    /// </summary>
    float BoomTime;
    /// <summary>
    /// Enabled by PlayDeath for about four seconds, with its collider switched off and back on
    /// twice during that time.
    /// </summary>
    public GameObject PowerMisail;
    public GameObject PowerEFF;
    /// <summary>
    /// Roll from 0..99 drawn every frame while Lpower is true, but read only when the mine timer
    /// expires. Below 75 it lays a mine, and 75 and up starts PlayDeath, a 75 to 25 split per
    /// expiry.
    /// </summary>
    int Lidx;
    /// <summary>
    /// True while the mine timer runs. PlayDeath clears it for its whole run and sets it back at
    /// the end, which pauses the timer in between.
    /// </summary>
    bool Lpower = true;

    void Start()
    {
        Z_Item = Random.Range(24f, 28f);
        // Both limit clocks start at spawn time. The first explosion therefore needs a hit more
        // than 0.5 seconds after spawn, and the first sound a hit more than 0.2 seconds after.
        StartTime = Time.time;
        BoomTime = Time.time;
        // Cached once; later code reads the position through this reference, which stays usable
        // after Destroy until the frame ends.
        myTransform = transform;
        AudioSource.PlayClipAtPoint(BossGo, myTransform.position, volume);

        // The obscured bounds convert to plain floats here, giving the first interval before any
        // mine can drop.
        fireTime = Random.Range(fireTimeMin, fireTimeMax);
        speed = Random.Range(speedMin, speedMax);
        // A unit spawned right of x = 0 travels left. One at x <= 0, including exactly 0, keeps a
        // positive speed and has its x scale mirrored instead.
        if (myTransform.position.x > 0)
        {
            speed *= -1;
        }
        else
        {
            myTransform.localScale = Vector3.Scale(transform.localScale, new Vector3(-1f, 1f, 1f));
        }

        // Registers OnCheaterDetected with the detector; once it fires, OnGUI starts drawing its
        // label.
        CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along x only, by speed times the smoothed frame time. It uses transform rather
        // than myTransform, but both refer to the same object.
        transform.position += new Vector3(speed * Time.smoothDeltaTime, 0, 0);
        if (Lpower == true)
        {
            Lidx = Random.Range(0, 100);
            // localTime grows only inside this block. While PlayDeath runs it stays at the zero it
            // was reset to, so the timer restarts cleanly afterwards.
            localTime += Time.deltaTime;
            if (localTime > fireTime)
            {
                localTime = 0;
                // A fresh interval is drawn on every expiry, whichever branch follows.
                fireTime = Random.Range(fireTimeMin, fireTimeMax);
                if (Lidx < 75)
                {
                    Instantiate(minePrefab, myTransform.position, minePrefab.rotation);
                }
                else
                {

                    // Cleared before the coroutine starts, so later frames skip this block and
                    // cannot start a second PlayDeath while one is running.
                    Lpower = false;
                    // Started by its string name, so renaming the coroutine method also means
                    // changing this string.
                    StartCoroutine("PlayDeath");
                }
            }
        }
        // Checked every frame with no else. At Bosshp 1 both Fire01 and Fire02 are active, and at
        // 3 or 2 only Fire01 is.
        if (Bosshp <= 3)
        {
            Fire01.SetActive(true);
        }
        if (Bosshp <= 1)
        {
            Fire02.SetActive(true);
        }
        // The unit is removed once it passes 15 units to either side of x = 0, on top of the
        // OnBecameInvisible removal.
        if (myTransform.position.x < 0)
        {
            if (myTransform.position.x < -15)
            {
                Destroy(gameObject);
            }
        }
        if (myTransform.position.x > 0)
        {
            if (myTransform.position.x > 15)
            {
                Destroy(gameObject);
            }
        }
    }
    /// <summary>
    /// Runs the power attack. PowerEFF shows for 2 seconds, then PowerMisail stays active for two
    /// 2-second cycles, about 6 seconds in all. After that Lpower returns to true and the mine
    /// timer resumes. If the unit is destroyed first, Unity stops the coroutine along with the
    /// object.
    /// </summary>
    IEnumerator PlayDeath()
    {
        PowerEFF.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        PowerEFF.SetActive(false);
        PowerMisail.SetActive(true);

        // Each pass waits 1.9 seconds, then turns the collider off for 0.1 seconds and back on.
        // Re-enabling it lets objects still overlapping it be reported as entering again.
        for (int i = 0; i < 2; i++)
        {
            yield return new WaitForSeconds(1.9f);
            PowerMisail.GetComponent<Collider>().enabled = false;
            yield return new WaitForSeconds(0.1f);
            PowerMisail.GetComponent<Collider>().enabled = true;

        }
        // Disabled before Lpower is set, so the mine timer never runs while the power attack is
        // active.
        PowerMisail.SetActive(false);
        Lpower = true;
        yield return null;

    }





    /// <summary>
    /// Each tagged hit lowers Bosshp, shows limited feedback, and on a killing blow runs the shared
    /// death sequence. The tags are tested by separate ifs, but a collider carries one tag, so at
    /// most one branch runs per call.
    /// </summary>
    void OnTriggerEnter(Collider hit)
    {
        // Destroy takes effect only at frame end, so more trigger events can arrive in the same
        // frame. This return stops such a hit from paying score or dropping a second item.
        if (dead) return;
        if (hit.CompareTag("Flame_thrower"))
        {
            // Flame_thrower, Meteo, DepthBomb and Laser each remove 1 point, FireMeteo and
            // SpecialFire remove 3, and Special kills outright.
            Bosshp -= 1;
            if (Time.time - BoomTime > 0.5f)
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
            // Any value of 0 or below counts as dead.
            if (Bosshp <= 0)
            {
                // The lines after Destroy still run and still read myTransform, because the object
                // is only removed at the end of the frame.
                Destroy(gameObject);
                dead = true;
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                // Score is paid only while both BoatMove.hp and BlueBoatMove.B_hp are above zero.
                // The kill and the item drop happen either way.
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }
                int randomNumber;
                // Range(0, 100) with ints yields 0..99. Money takes 0..8 (9 in 100) and HPitem
                // 9..10 (2 in 100). The ten-wide bands 11..90 each give 10 in 100, and Fireitem
                // gets 91..99 (9 in 100).
                randomNumber = Random.Range(0, 100);
                // The bands are contiguous and do not overlap, so each roll matches exactly one
                // branch. Changing the odds means moving bounds so the bands still cover 0..99 end
                // to end.
                if (randomNumber >= 0 && randomNumber <= 8)
                {
                    // Drops keep the unit's x and y but take the Z_Item depth picked in Start.
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 9 && randomNumber <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 11 && randomNumber <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 21 && randomNumber <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 31 && randomNumber <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 41 && randomNumber <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 51 && randomNumber <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 61 && randomNumber <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 71 && randomNumber <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 81 && randomNumber <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 91 && randomNumber <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
        // Same sequence as the Flame_thrower branch, with 1 point of damage and the same item
        // bands.
        if (hit.CompareTag("Meteo"))
        {
            Bosshp -= 1;
            if (Time.time - BoomTime > 0.5f)
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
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
                int randomNumber;
                randomNumber = Random.Range(0, 100);
                if (randomNumber >= 0 && randomNumber <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 9 && randomNumber <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 11 && randomNumber <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 21 && randomNumber <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 31 && randomNumber <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 41 && randomNumber <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 51 && randomNumber <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 61 && randomNumber <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 71 && randomNumber <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 81 && randomNumber <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 91 && randomNumber <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
        if (hit.CompareTag("DepthBomb"))
        {
            Bosshp -= 1;
            // The depth bomb object is removed on every hit. The other projectile tags are left in
            // place by this method.
            Destroy(hit.gameObject);
            if (Time.time - BoomTime > 0.5f)
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
            if (Bosshp <= 0)
            {
                Destroy(gameObject);
                dead = true;
                Destroy(hit.gameObject);
                Instantiate(SC, myTransform.position, Quaternion.identity);
                Instantiate(Mines, myTransform.position, Mines.rotation);
                if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
                {
                    SCORECON.score += SCORES;
                }
                int randomNumber;
                randomNumber = Random.Range(0, 100);
                if (randomNumber >= 0 && randomNumber <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 9 && randomNumber <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 11 && randomNumber <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 21 && randomNumber <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 31 && randomNumber <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 41 && randomNumber <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 51 && randomNumber <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 61 && randomNumber <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 71 && randomNumber <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 81 && randomNumber <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 91 && randomNumber <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
        // Same 1-point damage, feedback limits and death sequence as the Flame_thrower branch.
        if (hit.CompareTag("Laser"))
        {
            Bosshp -= 1;
            if (Time.time - BoomTime > 0.5f)
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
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
                int randomNumber;
                randomNumber = Random.Range(0, 100);
                if (randomNumber >= 0 && randomNumber <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 9 && randomNumber <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 11 && randomNumber <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 21 && randomNumber <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 31 && randomNumber <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 41 && randomNumber <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 51 && randomNumber <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 61 && randomNumber <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 71 && randomNumber <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 81 && randomNumber <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 91 && randomNumber <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
        // Kills regardless of Bosshp. It skips the expPrefab and Mines spawns, and spawns SC only
        // when the 0.5-second BoomTime gate is open, so a Special kill right after another
        // explosion spawns no SC.
        if (hit.CompareTag("Special"))
        {
            Destroy(gameObject);
            dead = true;
            if (Time.time - BoomTime > 0.5f)
            {
                Instantiate(SC, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }

            if (Time.time - StartTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
            // Score and one item drop follow as in the other kill paths, using the same 0..99
            // bands.
            if (BoatMove.hp > 0 && BlueBoatMove.B_hp > 0)
            {
                SCORECON.score += SCORES;
            }
            int randomNumber;
            randomNumber = Random.Range(0, 100);
            if (randomNumber >= 0 && randomNumber <= 8)
            {
                Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 9 && randomNumber <= 10)
            {
                Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 11 && randomNumber <= 20)
            {
                Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 21 && randomNumber <= 30)
            {
                Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 31 && randomNumber <= 40)
            {
                Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 41 && randomNumber <= 50)
            {
                Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 51 && randomNumber <= 60)
            {
                Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 61 && randomNumber <= 70)
            {
                Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 71 && randomNumber <= 80)
            {
                Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 81 && randomNumber <= 90)
            {
                Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
            else if (randomNumber >= 91 && randomNumber <= 100)
            {
                Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
            }
        }
        if (hit.CompareTag("FireMeteo"))
        {
            // Removes 3 points, so a unit at 3 or fewer dies at once. For example, Bosshp 2 goes
            // to -1, which the 0-or-below test treats as dead.
            Bosshp -= 3;
            if (Time.time - BoomTime > 0.5f)
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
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
                int randomNumber;
                randomNumber = Random.Range(0, 100);
                if (randomNumber >= 0 && randomNumber <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 9 && randomNumber <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 11 && randomNumber <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 21 && randomNumber <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 31 && randomNumber <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 41 && randomNumber <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 51 && randomNumber <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 61 && randomNumber <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 71 && randomNumber <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 81 && randomNumber <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 91 && randomNumber <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
        // Same 3-point damage and death sequence as the FireMeteo branch.
        if (hit.CompareTag("SpecialFire"))
        {
            Bosshp -= 3;
            if (Time.time - BoomTime > 0.5f)
            {
                Instantiate(expPrefab, myTransform.position, Quaternion.identity);
                BoomTime = Time.time;
            }
            if (Time.time - StartTime > 0.2f)
            {
                AudioSource.PlayClipAtPoint(BlastingEFF, myTransform.position, volumeEFF);
                StartTime = Time.time;
            }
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
                int randomNumber;
                randomNumber = Random.Range(0, 100);
                if (randomNumber >= 0 && randomNumber <= 8)
                {
                    Instantiate(Money, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 9 && randomNumber <= 10)
                {
                    Instantiate(HPitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 11 && randomNumber <= 20)
                {
                    Instantiate(Bombitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 21 && randomNumber <= 30)
                {
                    Instantiate(Fighterhelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 31 && randomNumber <= 40)
                {
                    Instantiate(Battleshiphelpitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 41 && randomNumber <= 50)
                {
                    Instantiate(Shielditem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 51 && randomNumber <= 60)
                {
                    Instantiate(Laseritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 61 && randomNumber <= 70)
                {
                    Instantiate(Randomitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 71 && randomNumber <= 80)
                {
                    Instantiate(Lightningitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 81 && randomNumber <= 90)
                {
                    Instantiate(Poweritem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
                else if (randomNumber >= 91 && randomNumber <= 100)
                {
                    Instantiate(Fireitem, new Vector3(myTransform.position.x, myTransform.position.y, Z_Item), Quaternion.identity);
                }
            }
        }
    }
    /// <summary>
    /// Set by OnCheaterDetected and never cleared, so once set the label is drawn on every GUI pass
    /// for this instance's life.
    /// </summary>
    bool cheaterDetected;
    /// <summary>
    /// Set on every kill path and read only by the guard at the top of OnTriggerEnter.
    /// </summary>
    bool dead;
    void OnGUI()
    {
        if (cheaterDetected)
        {
            GUILayout.Label("Cheater detected!");
        }
    }
    /// <summary>
    /// Callback passed to StartDetection in Start; it only raises the flag that OnGUI reads.
    /// </summary>
    void OnCheaterDetected()
    {
        cheaterDetected = true;
    }
    /// <summary>
    /// Unity calls this when no camera renders the object any more. It is a second way to remove
    /// the unit, besides the ±15 x bounds in Update.
    /// </summary>
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }

}
