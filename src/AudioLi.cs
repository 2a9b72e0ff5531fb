/*
 * Sets the global listener volume to half when this object wakes.
 */
using UnityEngine;

public class AudioLi : MonoBehaviour
{
	void	Awake()
	{
		AudioListener.volume = 0.5f;
	}
}
