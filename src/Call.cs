using UnityEngine;

public class Call : MonoBehaviour {

	public float Callspeed;
	Transform myTransform;

	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// smoothDeltaTime evens out frame spikes. The object is removed above y 7 or once no
		// camera renders it.
		myTransform.position += new Vector3 (0, Callspeed * Time.smoothDeltaTime, 0);
		if (myTransform.position.y > 7f) {
			Destroy (gameObject);
		}
	}

	void OnBecameInvisible()
	{
		Destroy (gameObject);

	}
}
