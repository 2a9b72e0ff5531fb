/*
 * Requests a 60 frame-per-second target for the whole application when this component wakes.
 */
using UnityEngine;

public class Frame : MonoBehaviour {

	void Awake() {

		Application.targetFrameRate = 60;

	}
}
