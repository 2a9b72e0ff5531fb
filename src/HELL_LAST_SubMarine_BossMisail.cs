/*
 * Drops a mine at this object's position after each random interval between fireTimeMin and
 * fireTimeMax. It picks one of two prefabs with an even split and rolls a new interval after each
 * drop.
 */
using UnityEngine;

public class HELL_LAST_SubMarine_BossMisail : MonoBehaviour {

	public float fireTimeMin;
	public float fireTimeMax;
	public Transform minePrefab;
    public Transform minePrefab02;

    private float fireTime;
    private float localTime = 0f;

    private Transform myTransform;
	// Use this for initialization
	void Start () {
        myTransform = transform;
        fireTime = Random.Range(fireTimeMin, fireTimeMax);
    }
	
	// Update is called once per frame
	void Update () {
        int mineRoll = Random.Range(0, 100);
        localTime += Time.deltaTime;

        if (localTime > fireTime) {
            localTime = 0f;
            fireTime = Random.Range(fireTimeMin, fireTimeMax);
            // The integer roll spans 0 to 99, so 0–49 picks the first prefab and 50–99 the second.
            if(mineRoll<50)
                Instantiate(minePrefab, myTransform.position, minePrefab.rotation); 
            else
                Instantiate(minePrefab02, myTransform.position, minePrefab02.rotation);

        }
    }
}
