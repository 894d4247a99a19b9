/*
 * Activates groups of zombie objects according to the static mission counter
 * Missions.MissionsCount. Start hides every group, then each frame Update turns on the group that
 * matches the current count, from 0 to 4; any other count changes nothing. Groups are only ever
 * turned on here, so a group shown for an earlier count stays active after the count moves on.
 */
using UnityEngine;

public class SwitchZombies : MonoBehaviour {
	public GameObject ZombieLevel_01_1;
	public GameObject ZombieLevel_01_2;
	public GameObject ZombieLevel_01_3;
	public GameObject ZombieLevel_01_4;
	
	public GameObject ZombieLevel_02_1;
	public GameObject ZombieLevel_02_2;
	public GameObject ZombieLevel_02_3;
	public GameObject ZombieLevel_02_4;
	
	public GameObject ZombieLevel_03_1;
	public GameObject ZombieLevel_03_2;
	public GameObject ZombieLevel_03_3;
	public GameObject ZombieLevel_03_4;
	
	public GameObject ZombieLevel_04_1;
	public GameObject ZombieLevel_04_2;
	public GameObject ZombieLevel_04_3;
	
	public GameObject ZombieLevel_05_1;
	


	// Use this for initialization
	void Start () {
		// Every field must be assigned before Start runs, since calling SetActive on an unassigned
		// reference throws.
		ZombieLevel_01_1.SetActive(false);
		ZombieLevel_01_2.SetActive(false);
		ZombieLevel_01_3.SetActive(false);
		ZombieLevel_01_4.SetActive(false);
		
		ZombieLevel_02_1.SetActive(false);
		ZombieLevel_02_2.SetActive(false);
		ZombieLevel_02_3.SetActive(false);
		ZombieLevel_02_4.SetActive(false);
		
		ZombieLevel_03_1.SetActive(false);
		ZombieLevel_03_2.SetActive(false);
		ZombieLevel_03_3.SetActive(false);
		ZombieLevel_03_4.SetActive(false);
		
		ZombieLevel_04_1.SetActive(false);
		ZombieLevel_04_2.SetActive(false);
		ZombieLevel_04_3.SetActive(false);
		
		ZombieLevel_05_1.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so a group deactivated elsewhere while the count holds is switched
		// back on in the next frame.
		if (Missions.MissionsCount == 0) {
		ZombieLevel_01_1.SetActive(true);
		ZombieLevel_01_2.SetActive(true);
		ZombieLevel_01_3.SetActive(true);
		ZombieLevel_01_4.SetActive(true);
		}
		else if(Missions.MissionsCount == 1){
		ZombieLevel_02_1.SetActive(true);
		ZombieLevel_02_2.SetActive(true);
		ZombieLevel_02_3.SetActive(true);
		ZombieLevel_02_4.SetActive(true);
		}
		else if(Missions.MissionsCount == 2){
		ZombieLevel_03_1.SetActive(true);
		ZombieLevel_03_2.SetActive(true);
		ZombieLevel_03_3.SetActive(true);
		ZombieLevel_03_4.SetActive(true);
		}
		else if(Missions.MissionsCount == 3){
		// This stage has three objects and the last stage has one, while the first three stages
		// have four each.
		ZombieLevel_04_1.SetActive(true);
		ZombieLevel_04_2.SetActive(true);
		ZombieLevel_04_3.SetActive(true);	
		}
		else if(Missions.MissionsCount == 4){
		ZombieLevel_05_1.SetActive(true);	
		}
	}
}
