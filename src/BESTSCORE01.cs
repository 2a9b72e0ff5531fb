/*
 * Shows the value saved under ObscuredPrefs key "SCORE" in an NGUI label that is rewritten every
 * frame. Its static bestScore is a separate field from BESTSCORE.bestScore even though the names
 * match. The anti-cheat callbacks only set flags, which OnGUI prints.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BESTSCORE01 : MonoBehaviour {
	public UILabel HScore;
	
	public static ObscuredInt bestScore;
	
	bool cheaterDetected;
	
	bool cheated;
	
	// Use this for initialization
	void Start () {
		ObscuredPrefs.onAlterationDetected = OnCheatingDetected;
		
		// Reads "SCORE", not "BESTSCORE", so this shows the last saved run rather than the record.
		bestScore = ObscuredPrefs.GetInt("SCORE");
		
		
		
		CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
		
	}
	
	// Update is called once per frame
	void Update () {
		HScore.text = "" +bestScore;
		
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
