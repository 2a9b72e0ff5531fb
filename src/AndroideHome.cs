using UnityEngine;

public class AndroideHome : MonoBehaviour {
	
	public  GameObject AON;
	public  GameObject AOFF;
	
	//=====================================================
	void OnApplicationPause(bool pause) {
		//	화면이 감춰 졌다면?
		if (pause) {
			//	모든 오디오를 일단 종료시킨다.
			GameAudioListener.audiocount = 0;
			// Swaps AON for AOFF to match audiocount set to 0 above. Resuming does not swap them
			// back.
			AON.SetActive(false);
			AOFF.SetActive(true);

			//	사용되지 않는 메모리를 정리한다.
			System.GC.Collect();
			Resources.UnloadUnusedAssets();
		}
	}
}
