/*
 * Keeps a shield active for about ten seconds and destroys any "Mine" or "BossMine" it touches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shield02 : MonoBehaviour {
	public Transform expPrefab;

	Transform myTransform;


	// Use this for initialization
	void Start () {

		myTransform = transform;
	}	
	// Update is called once per frame
	void Update () {

        // Starts a fresh PlayDeath every frame. The first one, begun on the first Update, turns
        // the object off after ten seconds, which also stops the rest.
        StartCoroutine("PlayDeath");

    }
	void OnTriggerEnter (Collider hit)
	{
		if (hit.CompareTag ("Mine")) 
		{
            Instantiate(expPrefab, myTransform.position, Quaternion.identity);
            Destroy (hit.gameObject);
		}
        if (hit.CompareTag("BossMine"))
        {
            Instantiate(expPrefab, myTransform.position, Quaternion.identity);
            Destroy(hit.gameObject);
        }
    }
    IEnumerator PlayDeath()
    {
        yield return new WaitForSeconds(10.0f);
        gameObject.SetActive(false);
        yield return null;

    }
}
