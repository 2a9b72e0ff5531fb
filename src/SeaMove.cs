/*
 * Scrolls the material's texture sideways, offset growing with total game time.
 */
using UnityEngine;

public class SeaMove : MonoBehaviour {
	
	public float SeaSpeed = 0.4f;
	
	void Update () {
		
		float offset = SeaSpeed * Time.time;
		
		renderer.material.mainTextureOffset = new Vector2(offset, 0);
	
	}
}
