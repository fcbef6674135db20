/*
 * Runs a five-flag mission. Start caches the island background, numbered scene objects and four
 * Infantory objects, and hides most of them. Update reacts to check_bool1 to check_bool4 on
 * ship_script by revealing one wave each and clearing that flag. check_bool5 stops the background
 * scroll and starts level_end, which drives the ship forward for three seconds and then raises
 * loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;


public class Mission23_control : MonoBehaviour {
	

	
	private bool bg_movement;
	private GameObject island_bg;

	private GameObject f1;
	private GameObject f1_1;

	private GameObject f2;
	private GameObject f2_1;

	
	private GameObject af2;
	private GameObject af2_1;
	private GameObject af2_2;
	private GameObject af2_3;
	private GameObject af2_4;
	private GameObject af2_5;
	
	private GameObject af3;
	private GameObject af3_1;
	private GameObject af3_2;
	private GameObject af3_3;
	
	private GameObject as2;
	private GameObject as2_1;
	private GameObject as2_2;
	private GameObject as2_3;
	private GameObject as2_4;
	private GameObject as2_5;
	private GameObject as2_6;
	private GameObject as2_7;

	
	/// <summary>
	/// These are hidden in Start and shown together by check_bool2.
	/// </summary>
	GameObject Infantory1;
	GameObject Infantory2;
	GameObject Infantory3;
	GameObject Infantory4;
	
	
	
	
	private bool move_3;	
	private GameObject cube;
	private GameObject ship;
	
	
	// Use this for initialization
	void Start () {
		
		
		// Cube's parent name is used to find the ship, so Cube must have a parent or this line
		// throws.
		cube = GameObject.Find ("Cube");
		ship = GameObject.Find (cube.transform.parent.name);
		
		
		island_bg = GameObject.Find ("oil_tank_store");
		f1 = GameObject.Find ("f1");
		f1_1 = GameObject.Find ("f1_1");
		f2 = GameObject.Find ("f2");
		f2_1 = GameObject.Find ("f2_1");
		af2 = GameObject.Find ("af2");
		af2_1 = GameObject.Find ("af2_1");
		af2_2 = GameObject.Find ("af2_2");
		af2_3 = GameObject.Find ("af2_3");
		af2_4 = GameObject.Find ("af2_4");
		af2_5 = GameObject.Find ("af2_5");
		af3 = GameObject.Find ("af3");
		af3_1 = GameObject.Find ("af3_1");
		af3_2 = GameObject.Find ("af3_2");
		af3_3 = GameObject.Find ("af3_3");
		as2 = GameObject.Find ("as2");
		as2_1 = GameObject.Find ("as2_1");
		as2_2 = GameObject.Find ("as2_2");
		as2_3 = GameObject.Find ("as2_3");
		as2_4 = GameObject.Find ("as2_4");
		as2_5 = GameObject.Find ("as2_5");
		as2_6 = GameObject.Find ("as2_6");
		as2_7 = GameObject.Find ("as2_7");
		
		// All lookups precede the SetActive(false) calls, since GameObject.Find returns only
		// active objects; hiding one first would leave a later field null.
		Infantory1 = GameObject.Find ("Infantory1");
		Infantory2 = GameObject.Find ("Infantory2");
		Infantory3 = GameObject.Find ("Infantory3");
		Infantory4 = GameObject.Find ("Infantory4");
		Infantory1.SetActive (false);
		Infantory2.SetActive (false);
		Infantory3.SetActive (false);
		Infantory4.SetActive (false);
		
		// f2, af2 and af3 stay visible from the start; every other cached object is hidden until
		// its wave.
		bg_movement = true;
		f1.SetActive (false);
		f1_1.SetActive (false);
		f2_1.SetActive (false);
		af3_1.SetActive (false);
		af3_2.SetActive (false);
		af3_3.SetActive (false);
		af2_1.SetActive (false);
		af2_2.SetActive (false);
		af2_3.SetActive (false);
		af2_4.SetActive (false);
		af2_5.SetActive (false);
		as2.SetActive (false);
		as2_1.SetActive (false);
		as2_2.SetActive (false);
		as2_3.SetActive (false);
		as2_4.SetActive (false);
		as2_5.SetActive (false);
		as2_6.SetActive (false);
		as2_7.SetActive (false);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (bg_movement == true) {
			// Scrolls island_bg at 0.8 units per second along this object's negative right axis
			// until check_bool5.
			island_bg.transform.Translate (- base.transform.right * 0.8f * Time.deltaTime);
		}
		
		
		// Clearing the flag inside the branch makes each wave fire once for each time the flag is
		// set.
		if(ship_script.check_bool1){
			ship_script.check_bool1 = false;
			af2_1.SetActive(true);
			af2_2.SetActive(true);
			f1.SetActive(true);
			af3_1.SetActive(true);
			as2.SetActive(true);
		}
		
		if(ship_script.check_bool2){
			ship_script.check_bool2 = false;
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);
			Infantory3.SetActive (true);
			Infantory4.SetActive (true);
			as2_1.SetActive(true);
			as2_2.SetActive(true);
		}
		
		if(ship_script.check_bool3){
			ship_script.check_bool3 = false;
			af2_4.SetActive(true);
			af2_5.SetActive(true);
			f1_1.SetActive(true);
			f2_1.SetActive(true);
			as2_3.SetActive(true);
			as2_4.SetActive(true);
		}
		
		if(ship_script.check_bool4){
			ship_script.check_bool4 = false;
			as2_5.SetActive(true);
			as2_6.SetActive(true);
			as2_7.SetActive(true);
			af2_3.SetActive(true);
			af3_2.SetActive(true);
			af3_3.SetActive(true);
		}
		
		
		
		// This last flag freezes the scroll and hands over to level_end.
		if (ship_script.check_bool5) {
			ship_script.check_bool5 = false;
			bg_movement = false;
			
			StartCoroutine("level_end");

		}
		
		
		
		
		
		
		if (move_3 == true) {
			// The target sits one unit ahead of the ship's current x and is rebuilt each frame, so
			// it is never reached; the ship moves at 2 units per second while move_3 holds.
			Vector3 target = new Vector3(ship.transform.position.x + 1f, ship.transform.position.y , ship.transform.position.z);
			if(ship.transform.position != target){
				ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2f * Time.deltaTime);
			}		
		}
		
	}
	

	

	
	
	IEnumerator level_end(){
		
		
		move_3 = true;
		
		// After 3 seconds, about 6 units of travel, the prompt flag is raised and move_3 is
		// cleared to stop the ship.
		yield return new WaitForSeconds(3);
		
		loadLevels.isLevelCompletePrompt = true;
		
		move_3 = false;
		
	}

}
