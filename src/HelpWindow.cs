using UnityEngine;

public class HelpWindow : MonoBehaviour {
	// Scroll offset of the help text; SliderHelp keeps it between -1800 and -52.
	public static float topSize = -52;
}
