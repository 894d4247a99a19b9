using UnityEngine;

public class Missions : MonoBehaviour {
	// How many missions are done; SwitchZombies switches the zombie groups on by it.
	public static int MissionsCount;
}
