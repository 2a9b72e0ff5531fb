// Stand-in for the NGUI plug-in's UISlider: a widget component that holds its fill value
// (0 = empty, 1 = full). The game only writes sliderValue; nothing is drawn.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}
