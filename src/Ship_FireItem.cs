/*
 * A falling item that plays DEE where it spawns and slows as its drag builds. On its first touch
 * with a MARIN, Mine or BossMine collider, it spawns one FireArms copy at a random x in -8.5 to
 * 8.5, at y 7 and z 8. It removes itself once below y -7 or out of camera view.
 */
using UnityEngine;

public class Ship_FireItem : MonoBehaviour {
	private Transform myTransform;
	public float dragStep;
	public float maxDragStep;
	public Transform FireArms;
	private float Location;
	public AudioClip DEE;
	
	private float throwPower=0.1f;
	/// <summary>
	/// Cleared by the first matching trigger, so each item spawns FireArms at most once, even if
	/// several tags match later.
	/// </summary>
	private bool FireA= true;
	// Use this for initialization
	void Start () {
		myTransform = transform;
		AudioSource.PlayClipAtPoint(DEE,myTransform.position);
	
	}
	
	// Update is called once per frame
	void Update () {
	
		throwPower -=Time.deltaTime*50;
		// Drag rises by dragStep per second; the next line caps it at maxDragStep.
		rigidbody.drag += dragStep*Time.deltaTime;
		
		if(rigidbody.drag > maxDragStep) rigidbody.drag = maxDragStep;
		if(myTransform.position.y < -7.0f)
			Destroy(gameObject);
	
	}
	void OnTriggerEnter(Collider hit) {
		if(hit.CompareTag("MARIN")&& FireA)
		{
			Location = Random.Range(-8.5f, 8.5f);
			Instantiate( FireArms, new Vector3(Location, 7, 8), FireArms.rotation);
			FireA=false;
		}
		if(hit.CompareTag("Mine")&& FireA)
		{
			Location = Random.Range(-8.5f, 8.5f);
			Instantiate( FireArms, new Vector3(Location, 7, 8), FireArms.rotation);
			FireA=false;
		}
		if(hit.CompareTag("BossMine")&& FireA)
		{
			Location = Random.Range(-8.5f, 8.5f);
			Instantiate( FireArms, new Vector3(Location, 7, 8), FireArms.rotation);
			FireA=false;
		}
	}
	void OnBecameInvisible () {
		Destroy(gameObject);
	}
}
