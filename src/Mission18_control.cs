/*
 * Runs a mission scene in which enemy groups appear in stages as the ship advances. Start finds
 * the player ship, a second ship named ship_save2, the scrolling background and the enemy objects
 * by name, then switches most of the enemies off. Each frame, Update scrolls the background and
 * checks nine static flags on ship_script. For each raised flag, it clears the flag and enables
 * that flag's group. The ninth flag instead stops scrolling and starts level_end, which moves both
 * ships forward together for three seconds before raising the level-complete prompt.
 */
using UnityEngine;
using System.Collections;

public class Mission18_control : MonoBehaviour {
	/// <summary>
	/// Gates the background scroll; it is set at the end of Start and cleared by the ninth check
	/// flag.
	/// </summary>
	private bool bg_movement;
	private GameObject island_bg;
	private GameObject f1, f1_1, f1_2, f1_3, f1_4,
						f2, f2_1, f2_2, f2_3, f2_4,
						f2_5, f2_6, f2_7, f2_8;
	private GameObject af1, af1_1, af1_2, af1_3, af1_4, af1_5,
						af2, af2_1, af2_2, af2_3, af2_4, af2_5;
	private GameObject Infantory1, Infantory2, Infantory3, Infantory4, Infantory5,
					 Infantory6, Infantory7, Infantory8, Infantory9, Infantory10;
	private GameObject as1, as1_1, as1_2, as1_3,
						as2, as2_1, as2_2, as2_3;
	/// <summary>
	/// While true, Update moves both ships along x; only level_end sets and clears it.
	/// </summary>
	private bool move_3;
	/// <summary>
	/// save_ship2 is moved by the same step as ship during the closing sequence, so the gap between
	/// the two ships holds.
	/// </summary>
	private GameObject cube, ship, save_ship2;
	void Start () {
		cube = GameObject.Find("Cube");
		// The ship is found by the name of Cube's parent, so Cube must exist and have a parent.
		ship =  GameObject.Find(cube.transform.parent.name);
		save_ship2 = GameObject.Find("ship_save2");

		island_bg = GameObject.Find("oil_tank_store");
		f1 = GameObject.Find("f1");
		f1_1 = GameObject.Find("f1_1");
		f1_2 = GameObject.Find("f1_2");
		f1_3 = GameObject.Find("f1_3");
		f1_4 = GameObject.Find("f1_4");
		af1 = GameObject.Find("af1");
		af1_1 = GameObject.Find("af1_1");
		af1_2 = GameObject.Find("af1_2");
		af1_3 = GameObject.Find("af1_3");
		af1_4 = GameObject.Find("af1_4");
		af1_5 = GameObject.Find("af1_5");
		af2 = GameObject.Find("af2");
		af2_1 = GameObject.Find("af2_1");
		af2_2 = GameObject.Find("af2_2");
		af2_3 = GameObject.Find("af2_3");
		af2_4 = GameObject.Find("af2_4");
		af2_5 = GameObject.Find("af2_5");
		f2 = GameObject.Find("f2");
		f2_1 = GameObject.Find("f2_1");
		f2_2 = GameObject.Find("f2_2");
		f2_3 = GameObject.Find("f2_3");
		f2_4 = GameObject.Find("f2_4");
		f2_5 = GameObject.Find("f2_5");
		f2_6 = GameObject.Find("f2_6");
		f2_7 = GameObject.Find("f2_7");
		f2_8 = GameObject.Find("f2_8");
		Infantory1 = GameObject.Find("Infantory1");
		Infantory2 = GameObject.Find("Infantory2");
		Infantory3 = GameObject.Find("Infantory3");
		Infantory4 = GameObject.Find("Infantory4");
		Infantory5 = GameObject.Find("Infantory5");
		Infantory8 = GameObject.Find("Infantory8");
		Infantory9 = GameObject.Find("Infantory9");
		Infantory10 = GameObject.Find("Infantory10");
		as1 = GameObject.Find("as1");
		as1_1 = GameObject.Find("as1_1");
		as1_2 = GameObject.Find("as1_2");
		as1_3 = GameObject.Find("as1_3");
		as2 = GameObject.Find("as2");
		as2_1 = GameObject.Find("as2_1");
		as2_2 = GameObject.Find("as2_2");
		as2_3 = GameObject.Find("as2_3");
		// All lookups happen before any deactivation, because GameObject.Find returns only active
		// objects; the kept references let Update re-enable them later.
		as1.SetActive(false);
		as1_1.SetActive(false);
		as1_2.SetActive(false);
		as1_3.SetActive(false);
		as2.SetActive(false);
		as2_1.SetActive(false);
		as2_2.SetActive(false);
		as2_3.SetActive(false);
		Infantory4.SetActive(false);
		Infantory5.SetActive(false);
		Infantory8.SetActive(false);
		Infantory9.SetActive(false);
		Infantory10.SetActive(false);
		f1_1.SetActive(false);
		f1_2.SetActive(false);
		f1_3.SetActive(false);
		f1_4.SetActive(false);
		f2.SetActive(false);
		f2_1.SetActive(false);
		f2_2.SetActive(false);
		f2_3.SetActive(false);
		f2_4.SetActive(false);
		f2_5.SetActive(false);
		f2_6.SetActive(false);
		f2_7.SetActive(false);
		f2_8.SetActive(false);
		af1_1.SetActive(false);
		af1_2.SetActive(false);
		af1_3.SetActive(false);
		af1_4.SetActive(false);
		af1_5.SetActive(false);
		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af2_3.SetActive(false);
		af2_4.SetActive(false);
		af2_5.SetActive(false);
		bg_movement = true;
	
	}

	void Update () {
		if(bg_movement){
		// Moves the background at 0.8 units per second opposite this object's right axis, in the
		// background's local space (Translate's default).
		island_bg.transform.Translate(-transform.right*0.8f*Time.deltaTime);
		}
		// Clearing each flag before acting means a group is enabled once per raise, not on every
		// frame the flag stays true.
		if(ship_script.check_bool1){
			ship_script.check_bool1=false;
			as1.SetActive(true);
			as1_1.SetActive(true);
			as1_2.SetActive(true);
			f2.SetActive(true);
			f2_1.SetActive(true);
			af1_1.SetActive(true);
		}
		if(ship_script.check_bool2){
			ship_script.check_bool2=false;
			as2.SetActive(true);
			as2_1.SetActive(true);
			f1_1.SetActive(true);
			af2_1.SetActive(true);
			f2_2.SetActive(true);
			Infantory4.SetActive(true);
			Infantory5.SetActive(true);
		}
		if(ship_script.check_bool3){
			ship_script.check_bool3=false;
			f2_3.SetActive(true);
			af1_2.SetActive(true);
			f1_2.SetActive(true);
			as2_2.SetActive(true);
		}
		
		if(ship_script.check_bool4){
			ship_script.check_bool4=false;
			Infantory8.SetActive(true);
			Infantory9.SetActive(true);
			Infantory10.SetActive(true);
			f2_4.SetActive(true);
			f2_5.SetActive(true);
			af2_2.SetActive(true);
			as1_3.SetActive(true);
			as2_3.SetActive(true);
		}
		if(ship_script.check_bool5){
			ship_script.check_bool5=false;
			af2_3.SetActive(true);
			f2_6.SetActive(true);
			f2_7.SetActive(true);
		}
		if(ship_script.check_bool6){
			ship_script.check_bool6=false;
			f1_3.SetActive(true);
			f1_4.SetActive(true);
			f2_8.SetActive(true);
		}
		if(ship_script.check_bool7){
			ship_script.check_bool7=false;
			af1_3.SetActive(true);
			af1_4.SetActive(true);
			af2_4.SetActive(true);
		}
		if(ship_script.check_bool8){
			ship_script.check_bool8=false;
			af1_5.SetActive(true);
			af2_5.SetActive(true);
		}
		if(ship_script.check_bool9){
			ship_script.check_bool9=false;
			// Reaching the ninth check ends the mission directly. Scrolling halts and the closing
			// move begins, with no wait on remaining enemies.
			bg_movement = false;
			StartCoroutine("level_end");
		}
		if(move_3){
			Vector3 target = new Vector3(ship.transform.position.x+1, ship.transform.position.y, ship.transform.position.z);
			// Both targets are rebuilt one unit ahead in x every frame, so neither ship arrives.
			// Both advance at 2 units per second while move_3 holds, and save_ship2 moves only
			// when the test on ship passes.
			Vector3 target_save = new Vector3(save_ship2.transform.position.x+1, save_ship2.transform.position.y, save_ship2.transform.position.z);
			if (ship.transform.position != target){
			ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2.0f*Time.deltaTime);
			save_ship2.transform.position = Vector3.MoveTowards(save_ship2.transform.position, target_save, 2.0f*Time.deltaTime);
			}
		}
	}
	IEnumerator level_end(){
		move_3 = true;
		// About 6 units of travel (2 units per second for 3 seconds) happen before the prompt flag
		// is raised.
		yield return new WaitForSeconds(3.0f);
		loadLevels.isLevelCompletePrompt = true;
		// Clearing move_3 after raising the prompt stops both ships where they are.
		move_3 = false;
	}
}
