/*
 * Shows the value under the ObscuredPrefs key "BESTSCORE" with a "HI-SCORE :" prefix in an NGUI
 * label rebuilt every frame. Its static bestScore is separate from the same-named fields in
 * BESTSCORE and BESTSCORE01. The anti-cheat callbacks only set flags, which OnGUI prints.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HISCORE : MonoBehaviour {

	public UILabel HScore;
	
	public static ObscuredInt bestScore;
	
	bool cheaterDetected;
	
	bool cheated;
	
	// Use this for initialization
	void Start () {
		// Assigned before the read so that tampering found by GetInt already sets the cheated
		// flag.
		ObscuredPrefs.onAlterationDetected = OnCheatingDetected;
		
		bestScore = ObscuredPrefs.GetInt("BESTSCORE");
		
		
		
		CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
		
	}
	
	// Update is called once per frame
	void Update () {
		HScore.text = "HI-SCORE :" +bestScore;
		
	}
	void OnGUI ()
	{
		if (cheaterDetected)
		{
			GUILayout.Label("Cheater detected!");
		}
		if (cheated) {
			GUILayout.Label("Cheater!");
		}
		
	}
	void OnCheaterDetected()
	{
		cheaterDetected = true;
	}
	void OnCheatingDetected ()
	{
		cheated = true;
	}
	
}
