// Stand-in for the NGUI plug-in's UILabel: a widget component that holds the text it shows.
// The game only writes text; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
