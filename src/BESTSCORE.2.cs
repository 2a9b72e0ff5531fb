/*
 * Shows the best score saved under the ObscuredPrefs key "BESTSCORE" in an NGUI label. The label
 * is rebuilt every frame from a public static value, so other scripts can change what it shows.
 * Two anti-cheat callbacks only set flags, which OnGUI then prints as warnings.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BESTSCORE : MonoBehaviour {
	public UILabel HScore;
	
	public static ObscuredInt bestScore;
	
	bool cheaterDetected;

	bool cheated;
		
	// Use this for initialization
	void Start () {
		// Assigned before GetInt so that a tampered stored value found during that read can
		// already raise the cheated flag.
		ObscuredPrefs.onAlterationDetected = OnCheatingDetected;
		
		bestScore = ObscuredPrefs.GetInt("BESTSCORE");
		
		
		
		CodeStage.AntiCheat.Detectors.ObscuredCheatingDetector.StartDetection(OnCheaterDetected);
		
	}
	
	// Update is called once per frame
	void Update () {
		// String concatenation turns the ObscuredInt into its plain number.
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
