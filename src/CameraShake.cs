using UnityEngine;

/// <summary>
/// Sits on the main camera. BoatMove and BlueBoatMove send SetShake on each hit; the camera then
/// jumps by small random offsets each frame for shakeTime seconds of game time and is put back
/// exactly where it was.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float shakeTime = 0.3f;
	public float shakeAmount = 0.1f;

	Vector3 originPosition;
	float shakeLeft;

	public void SetShake () {
		// A hit during a shake only restarts the time, so the place to return to stays the one
		// before the first hit.
		if (shakeLeft <= 0) {
			originPosition = transform.position;
		}
		shakeLeft = shakeTime;
	}
	
	void Update () {
		if (shakeLeft <= 0) {
			return;
		}
		shakeLeft -= Time.deltaTime;
		if (shakeLeft > 0) {
			transform.position = originPosition + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
		} else {
			transform.position = originPosition;
		}
	}
}
