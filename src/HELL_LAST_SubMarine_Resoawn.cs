/*
 * Moves this object to a random point on a fixed-depth plane after each random interval. It then
 * spawns an effect and a boss copy there and parents the copy under the scene object named
 * SubMarine.
 */
using UnityEngine;

public class HELL_LAST_SubMarine_Resoawn : MonoBehaviour
{

	public Transform LastBoss;
    public Transform LastEfft;
	public float respawnTimeMin;
	public float respawnTimeMax;

    private float respawnTime;
    private float localTime = 0f;
	private float Location;

    private float Zlocation;
    private Transform myTransform;
	// Use this for initialization
	void Start ()
	{
		myTransform = transform;
        respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
	}
	
	// Update is called once per frame
	void Update ()
	{
		localTime += Time.smoothDeltaTime;
		
		if (localTime > respawnTime) {
			localTime = 0f;
            // X falls in -5 to 5 and Z between -30 and 20, with Y held at -8.
            Location = Random.Range(-5.0f, 5.0f);
            Zlocation = Random.Range(20.0f, -30.0f);
            transform.position = new Vector3(Location, -8.0f, Zlocation);
            
            // Spawning happens after the move, so both spawns appear at the new point.
            Instantiate(LastEfft, myTransform.position, transform.rotation);
			Transform prejectileObject = Instantiate(LastBoss, myTransform.position, LastBoss.rotation) as Transform;
			respawnTime = Random.Range(respawnTimeMin, respawnTimeMax);
            prejectileObject.parent = GameObject.Find("SubMarine").transform;
        }
	}
}
