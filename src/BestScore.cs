using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BestScore : MonoBehaviour {
	
	ObscuredInt bestScore;

	bool cheaterDetected;

	void Start(){
		
		// ObscuredPrefs key "BESTSCORE", where the games save the best score; 0 when unset.
		bestScore = ObscuredPrefs.GetInt("BESTSCORE");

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
