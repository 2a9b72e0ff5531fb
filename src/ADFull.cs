/*
 * Each frame, once the shared interstitial from AdStart has loaded, shows it, zeroes the audio
 * counter and switches AON off and AOFF on.
 */
using UnityEngine;

public class ADFull : MonoBehaviour {
	
	public static int fullcount;
	public  GameObject AON;
	public  GameObject AOFF;
	//=====================================================
	void Update () {	
		if (AdStart.interstitial.IsLoaded()) {
			AdStart.interstitial.Show();
			//	모든 오디오를 일단 종료시킨다.
			GameAudioListener.audiocount = 0;
			AON.SetActive(false);
			AOFF.SetActive(true);
		}
	}
}
