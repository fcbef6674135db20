/*
 * Scrolls the island background and reveals two waves from ship_script's static flags. check_bool1
 * shows af2 and f3_1, and check_bool2 shows f2 and af2_1; each branch clears its flag so it acts
 * once. check_bool3 stops the scroll and runs level_end, which carries the ship forward for three
 * seconds and then raises loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission21_control : MonoBehaviour {

	private bool bg_movement;
	private GameObject island_bg;
	private GameObject f1;
	private GameObject f2;
	private GameObject af2;
	private GameObject af2_1;
	private GameObject f3;
	private GameObject f3_1;
	private GameObject as2;
	private GameObject as2_1;

	
	
	
	
	
	private bool move_3;	
	private GameObject cube;
	private GameObject ship;
	
	
	// Use this for initialization
	void Start () {
		
		
		cube = GameObject.Find ("Cube");
		ship = GameObject.Find (cube.transform.parent.name);
		
		
		island_bg = GameObject.Find ("oil_tank_store");
		f1 = GameObject.Find ("f1");
		af2 = GameObject.Find ("af2");
		af2_1 = GameObject.Find ("af2_1");
		f2 = GameObject.Find ("f2");
		f3 = GameObject.Find ("f3");
		f3_1 = GameObject.Find ("f3_1");
		as2 = GameObject.Find ("as2");
		as2_1 = GameObject.Find ("as2_1");
		
		
		

		// The lookups come before these SetActive(false) calls because GameObject.Find cannot see
		// inactive objects.
		bg_movement = true;
		f2.SetActive (false);
		af2.SetActive (false);
		af2_1.SetActive (false);
		f3_1.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (bg_movement == true) {
			island_bg.transform.Translate (- base.transform.right * 0.8f * Time.deltaTime);
		}
		
		
		if(ship_script.check_bool1){
			ship_script.check_bool1 = false;
			af2.SetActive(true);
			f3_1.SetActive(true);
		}

		if(ship_script.check_bool2){
			ship_script.check_bool2 = false;
			f2.SetActive(true);
			af2_1.SetActive(true);
		}


		

		if(ship_script.check_bool3){
			ship_script.check_bool3 = false;
			bg_movement = false;
			
			StartCoroutine("level_end");
		}

		
		
	
		
		if (move_3 == true) {
			// The target is rebuilt one unit ahead each frame and stays out of reach, so the ship
			// moves steadily at 2 units per second, about 6 units over level_end's wait.
			Vector3 target = new Vector3(ship.transform.position.x + 1f, ship.transform.position.y , ship.transform.position.z);
			if(ship.transform.position != target){
				ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2f * Time.deltaTime);
			}		
		}
		
	}
	
	
	
	
	
	IEnumerator level_end(){
		
		
		move_3 = true;
		
		yield return new WaitForSeconds(3);
		
		loadLevels.isLevelCompletePrompt = true;
		
		move_3 = false;
		
	}
	
	
}
