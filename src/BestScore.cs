using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BestScore : MonoBehaviour {
	
	ObscuredInt bestScore;

	bool cheaterDetected;

	void Start(){
		
		// Plain PlayerPrefs key "BestScore", which gives 0 when unset. It is not the ObscuredPrefs
		// key "BESTSCORE".
		bestScore = PlayerPrefs.GetInt("BestScore");

		CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
	}
	
	void OnGUI () {
		guiText.text = "HI SCORE : "+ bestScore;
		
		if (cheaterDetected)
		{
			GUILayout.Label("Cheater detected!");
		}
	}
	void OnCheaterDetected()
	{
		cheaterDetected = true;
	}	
}
