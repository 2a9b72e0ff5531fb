/*
 * Forces 800x480 fullscreen on start and keeps the screen from sleeping.
 */
using UnityEngine;

public class Resolution : MonoBehaviour
{
	private void Start()
	{
		Screen.SetResolution(800, 480, true);
		Screen.sleepTimeout = -1;
	}
}
