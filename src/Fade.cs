using UnityEngine;
[AddComponentMenu("Time_Scene/TimeText")]
public class Fade : MonoBehaviour 
{
	public Texture2D fadeTexture;
	public float fadeSpeed;
	public int drawDepth;
	
	private float alpha = 1.0f;
	private int fadedFrame;
	
	private void OnGUI()
	{
		// Starts fully black. OnGUI runs for several events a frame, so alpha falls once a frame.
		// Clamp01 holds alpha at 0 once faded, but the overlay is still drawn each GUI call.
		if (fadedFrame != Time.frameCount) alpha -= fadeSpeed*Time.deltaTime;
		fadedFrame = Time.frameCount;
		alpha = Mathf.Clamp01(alpha);
		
		// The black tint makes the overlay black whatever the texture's colour.
		GUI.color = new Color(0,0,0,alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeTexture);
	}
}
