/*
 * Moves a spawned fish sideways at a random speed with a slight vertical bob, and destroys it past
 * x ±13 or when no camera sees it.
 */
using UnityEngine;

public class fish : MonoBehaviour {
	
	public float speedMin;
	public float speedMax;
	
	private float speed;
	private Transform myTransform;
	private int score;
	
	void Start () {
		
		myTransform = transform;
		speed = Random.Range(speedMin, speedMax);
		// Fish starting right of x 0 get a negative speed and swim left; the others keep a
		// positive speed and mirror their X scale instead.
		if(myTransform.position.x > 0)
		{
			speed *= -1;
		}else
		{
			myTransform.localScale = Vector3.Scale(myTransform.localScale,
												   new Vector3(-1,1,1));
		}
	}
	
	void Update () {

		myTransform.position += new Vector3(speed*Time.smoothDeltaTime,0,0);
		// Scaled by deltaTime each frame, so the bob is tiny: at most 0.3 × deltaTime up or down
		// per frame.
		float newY = Mathf.Sin(Time.time*2)*0.3f*Time.deltaTime;
		myTransform.position += new Vector3(0,newY,0);
		if(myTransform.position.x < 0)
		{
			if(myTransform.position.x < -13)
			{
				Destroy(gameObject);
				
			}
		}
		if(myTransform.position.x >0)
		{
			if(myTransform.position.x > 13)
			{
				Destroy(gameObject);
				
			}
		}
		
	}
	void OnBecameInvisible() {
		Destroy(gameObject);
		
	}
}
