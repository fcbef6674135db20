/*
 * Runs another mission's scene: Start finds the background, the fighter and ground-unit groups,
 * the player ship and a second ship to be escorted, and hides most of them. Update scrolls the
 * background and, for each of the check_bool1 to check_bool7 flags raised by ship_script, clears
 * the flag and reveals a fixed batch of groups. check_bool8 stops the scroll and starts level_end,
 * which moves both ships right together for three seconds before raising the level-complete
 * prompt.
 */
using UnityEngine;
using System.Collections;

public class Mission28_control : MonoBehaviour {
	private bool bg_movement;
	private GameObject island_bg;
	private GameObject f1, f1_1, f1_2, f2, f2_1, f2_2, f3, f3_1, f3_2, f3_3, f3_4, f3_5;
	private GameObject af1, af1_1, af1_2, af1_3, af1_4, af1_5, af1_6, af2, af2_1, af2_2, af2_3, af2_4, af2_5, af2_6, af2_7;
	private GameObject af3, af3_1, af3_2, af3_3, af3_4, af3_5, af3_6, af3_7, af3_8, af3_9;
	private GameObject Infantory1, Infantory2, Infantory3, Infantory4;
	private GameObject Infantory5, Infantory6, Infantory7, Infantory8;
	private GameObject Infantory9, Infantory10, Infantory11, Infantory12;
	/// <summary>
	/// Second ship that is carried along with the player ship during the ending move.
	/// </summary>
	private GameObject save_ship3;
	private bool move_3;
	private GameObject cube;
	private GameObject ship;
	
	// Use this for initialization
	void Start () {
		cube = GameObject.Find ("Cube");
		// Requires Cube to have a parent; the ship is whatever Find returns for that parent's
		// name.
		ship = GameObject.Find ("" + cube.transform.parent.name);
		// Must exist in the scene, since the ending move in Update dereferences it every frame
		// while move_3 is set.
		save_ship3 = GameObject.Find ("ship_save3");
		
		island_bg = GameObject.Find ("oil_tank_store");
		
		
		f1 = GameObject.Find ("f1");
		f1_1 = GameObject.Find ("f1_1");
		f1_2 = GameObject.Find ("f1_2");
		
		f2 = GameObject.Find ("f2");
		f2_1 = GameObject.Find ("f2_1");
		f2_2 = GameObject.Find ("f2_2");
		
		
		af1 = GameObject.Find ("af1");
		af1_1 = GameObject.Find ("af1_1");
		af1_2 = GameObject.Find ("af1_2");
		af1_3 = GameObject.Find ("af1_3");
		af1_4 = GameObject.Find ("af1_4");
		af1_5 = GameObject.Find ("af1_5");
		af1_6 = GameObject.Find ("af1_6");
		
		af2 = GameObject.Find ("af2");
		af2_1 = GameObject.Find ("af2_1");
		af2_2 = GameObject.Find ("af2_2");
		af2_3 = GameObject.Find ("af2_3");
		af2_4 = GameObject.Find ("af2_4");
		af2_5 = GameObject.Find ("af2_5");
		af2_6 = GameObject.Find ("af2_6");
		af2_7 = GameObject.Find ("af2_7");
		
		af3 = GameObject.Find ("af3");
		af3_1 = GameObject.Find ("af3_1");
		af3_2 = GameObject.Find ("af3_2");
		af3_3 = GameObject.Find ("af3_3");
		af3_4 = GameObject.Find ("af3_4");
		af3_5 = GameObject.Find ("af3_5");
		af3_6 = GameObject.Find ("af3_6");
		af3_7 = GameObject.Find ("af3_7");
		af3_8 = GameObject.Find ("af3_8");
		af3_9 = GameObject.Find ("af3_9");
		
		f3 = GameObject.Find ("f3");
		f3_1 = GameObject.Find ("f3_1");
		f3_2 = GameObject.Find ("f3_2");
		f3_3 = GameObject.Find ("f3_3");
		f3_4 = GameObject.Find ("f3_4");
		f3_5 = GameObject.Find ("f3_5");
		
		Infantory1 = GameObject.Find ("Infantory1");
		Infantory2 = GameObject.Find ("Infantory2");
		Infantory3 = GameObject.Find ("Infantory3");
		Infantory4 = GameObject.Find ("Infantory4");
		
		Infantory5 = GameObject.Find ("Infantory5");
		Infantory6 = GameObject.Find ("Infantory6");
		Infantory7 = GameObject.Find ("Infantory7");
		Infantory8 = GameObject.Find ("Infantory8");
		
		Infantory9 = GameObject.Find ("Infantory9");
		Infantory10 = GameObject.Find ("Infantory10");
		Infantory11 = GameObject.Find ("Infantory11");
		Infantory12 = GameObject.Find ("Infantory12");
		
		Infantory1.SetActive (false);
		Infantory2.SetActive (false);
		Infantory3.SetActive (false);
		Infantory4.SetActive (false);
		Infantory5.SetActive (false);
		Infantory6.SetActive (false);
		Infantory7.SetActive (false);
		Infantory8.SetActive (false);
		Infantory9.SetActive (false);
		Infantory10.SetActive (false);
		Infantory11.SetActive (false);
		Infantory12.SetActive (false);
		
		
		bg_movement = true;
		
		// Unlike the other mission, the lead objects f1, f2, f3 and af1 to af3 are hidden too and
		// only appear through check_bool2.
		f1.SetActive (false);
		f1_1.SetActive (false);
		f1_2.SetActive (false);
		f2.SetActive (false);
		f2_1.SetActive (false);
		f2_2.SetActive (false);
		f3.SetActive (false);
		f3_1.SetActive (false);
		f3_2.SetActive (false);
		f3_3.SetActive (false);
		f3_4.SetActive (false);
		f3_5.SetActive (false);
		
		
		af1.SetActive (false);
		af1_1.SetActive (false);
		af1_2.SetActive (false);
		af1_3.SetActive (false);
		af1_4.SetActive (false);
		af1_5.SetActive (false);
		af1_6.SetActive (false);
		af2.SetActive (false);
		af2_1.SetActive (false);
		af2_2.SetActive (false);
		af2_3.SetActive (false);
		af2_4.SetActive (false);
		af2_5.SetActive (false);
		af2_6.SetActive (false);
		af2_7.SetActive (false);
		af3.SetActive (false);
		af3_1.SetActive (false);
		af3_2.SetActive (false);
		af3_3.SetActive (false);
		af3_4.SetActive (false);
		af3_5.SetActive (false);
		af3_6.SetActive (false);
		af3_7.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (bg_movement) {
			// Scroll speed is 0.8 units per second, scaled by frame time so it does not depend on
			// frame rate.
			island_bg.transform.Translate (-transform.right * 0.8f * Time.deltaTime);
		}
		
		// Each handler clears its flag before activating, so a batch appears once per raise of
		// that flag.
		if (ship_script.check_bool1) {
			ship_script.check_bool1=false;
			
			af3_7.SetActive(true);
			af2_7.SetActive(true);
			af1_6.SetActive(true);
			f3_5.SetActive(true);
			f2_2.SetActive(true);
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);
			Infantory3.SetActive (true);
			Infantory4.SetActive (true);
		}
		if (ship_script.check_bool2) {
			ship_script.check_bool2=false;
			af3_1.SetActive(true);
			af2_1.SetActive(true);
			f2.SetActive(true);
			f1.SetActive(true);
			f3.SetActive(true);
			af1.SetActive(true);
			af2.SetActive(true);
			af3.SetActive(true);
		}
		if (ship_script.check_bool3) {
			ship_script.check_bool3=false;
			af3_2.SetActive(true);
			af2_2.SetActive(true);
			af1_1.SetActive(true);
			f3_1.SetActive(true);
			
			Infantory5.SetActive (true);
			Infantory6.SetActive (true);
			Infantory7.SetActive (true);
			Infantory8.SetActive (true);
		}
		if (ship_script.check_bool4) {
			ship_script.check_bool4=false;
			af3_3.SetActive(true);
			af2_3.SetActive(true);
			af1_2.SetActive(true);
			f3_2.SetActive(true);
		}
		if (ship_script.check_bool5) {
			ship_script.check_bool5=false;
			af3_4.SetActive(true);
			af2_4.SetActive(true);
			af1_3.SetActive(true);
			f1_1.SetActive(true);
			
			Infantory9.SetActive (true);
			Infantory10.SetActive (true);
			Infantory11.SetActive (true);
			Infantory12.SetActive (true);
		}
		if (ship_script.check_bool6) {
			ship_script.check_bool6=false;
			af3_5.SetActive (true);
			af2_5.SetActive (true);
			af1_4.SetActive (true);
			
			f3_3.SetActive (true);
			f2_1.SetActive (true);
			
		}
		if (ship_script.check_bool7) {
			ship_script.check_bool7=false;
			af3_6.SetActive (true);
			af2_6.SetActive (true);
			af1_5.SetActive (true);
			
			f3_4.SetActive (true);
			f1_2.SetActive (true);
		}
		// Final flag: the background stops and the ending sequence replaces any further reveals.
		if (ship_script.check_bool8) {
			ship_script.check_bool8=false;
			bg_movement=false;
			StartCoroutine ("level_end");
		}
		
		if (move_3) {
			Vector3 target = new Vector3(ship.transform.position.x+1f,ship.transform.position.y,ship.transform.position.z);
			// Both targets sit 1 unit ahead of their ships and are recomputed every frame, so the
			// pair keeps moving right at 2 units per second while move_3 holds.
			Vector3 target_save = new Vector3(save_ship3.transform.position.x+1f,save_ship3.transform.position.y,save_ship3.transform.position.z);
			
			// Only the player ship's position is compared, and the escort is moved inside the same
			// branch so the two stay in step.
			if(ship.transform.position!=target)
			{
				ship.transform.position=Vector3.MoveTowards(ship.transform.position, target, 2f * Time.deltaTime);
				save_ship3.transform.position=Vector3.MoveTowards(save_ship3.transform.position, target_save, 2f * Time.deltaTime);
			}
		}
	}
	/// <summary>
	/// move_3 stays true for 3 seconds, about 6 units of travel, then the prompt flag is set and
	/// the ships stop.
	/// </summary>
	IEnumerator level_end() {
		move_3=true;
		yield return new WaitForSeconds(3.0f);
		loadLevels.isLevelCompletePrompt=true;
		move_3=false;
	}
}
