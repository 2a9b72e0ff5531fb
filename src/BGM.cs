/*
 * Picks one of six background tracks at random on wake, sets it to loop and starts it on the
 * attached audio source.
 */
using UnityEngine;

public class BGM : MonoBehaviour {
	
	public	AudioClip	BGM01;
	public	AudioClip	BGM02;
	public	AudioClip	BGM03;
	public	AudioClip	BGM04;
	public	AudioClip	BGM05;
	public	AudioClip	BGM06;
	
	private int idx;
	
	//	혼합 효과음
	void Awake () {
		//	난수를 발생시킨다.
		idx = Random.Range(0,100);
		
		//	반복 재생
		audio.loop = true;
		
		//	16% 확율
		if (idx >= 0 && idx < 15) {
			// Integer Random.Range excludes 100, so idx runs 0 to 99; this branch takes 15 of
			// those values and each later branch takes 17.
			audio.clip = BGM01;
		}
		//	16% 확율
		else if (idx >= 15 && idx < 32) {
			audio.clip = BGM02;
		}
		//	16% 확율
		else if (idx >= 32 && idx < 49) {
			audio.clip = BGM03;
		}
		//	16% 확율
		else if (idx >= 49 && idx < 66) {
			audio.clip = BGM04;
		}
		//	16% 확율
		else if (idx >= 66 && idx < 83) {
			audio.clip = BGM05;
		}
		//	16% 확율
		else {
			audio.clip = BGM06;
		}
		
		audio.Play();
	}
}
