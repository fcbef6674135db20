/*
 * Runs a mission scene that brings in enemies in nine stages as the ship moves. Start finds the
 * player ship, a companion ship named ship_save2, the scrolling background and many enemy objects
 * by name, then deactivates the ones that should appear later. Each frame, Update scrolls the
 * background and checks nine static flags on ship_script. For each raised flag, it clears the flag
 * and activates a fixed set of objects. The ninth flag stops scrolling and starts level_end, which
 * drives both ships forward for three seconds and then raises loadLevels' level-complete prompt.
 */
using UnityEngine;
using System.Collections;

public class Mission19_control : MonoBehaviour {
	/// <summary>
	/// Controls whether Update scrolls the background; it becomes true at the end of Start and
	/// false when the ninth flag is handled.
	/// </summary>
	private bool bg_movement;
	private GameObject island_bg;
	private GameObject f2, f2_1, f2_2, f2_3;
	private GameObject af1, af1_1, af1_2, af1_3, af1_4, af1_5;
	private GameObject af2, af2_1, af2_2, af2_3, af2_4, af2_5,
					af2_6, af2_7, af2_8, af2_9, af2_10, af2_11,
					af2_12, af2_13, af2_14;
	private GameObject af1_6, af1_7, af1_8, af1_9;
	private GameObject as1, as2, as2_1;
	/// <summary>
	/// Set only while level_end is running; Update uses it to move both ships forward.
	/// </summary>
	private bool move_3;
	/// <summary>
	/// save_ship2 travels with ship during the closing move, keeping their relative placement.
	/// </summary>
	private GameObject cube, ship, save_ship2;
	private GameObject Infantory1, Infantory2, Infantory3, Infantory4,
					Infantory5, Infantory6, Infantory7, Infantory8,
					Infantory9, Infantory10, Infantory11, Infantory12;
	private GameObject f1, f1_1, f1_2, f1_3;
	void Start () {
		cube = GameObject.Find("Cube");
		// The ship is resolved through the name of Cube's parent, so the scene must contain an
		// active Cube with a parent object.
		ship =  GameObject.Find(cube.transform.parent.name);
		save_ship2 = GameObject.Find("ship_save2");

		island_bg = GameObject.Find("oil_tank_store");
		f1 = GameObject.Find("f1");
		f1_1 = GameObject.Find("f1_1");
		f1_2 = GameObject.Find("f1_2");
		f1_3 = GameObject.Find("f1_3");
		// This group is deactivated right after being found. Lookups for every other object also
		// come before that object is switched off, since GameObject.Find cannot see inactive
		// objects. Later activation relies on these stored references.
		f1.SetActive(false);
		f1_1.SetActive(false);
		f1_2.SetActive(false);
		f1_3.SetActive(false);
		af1 = GameObject.Find("af1");
		af1_1 = GameObject.Find("af1_1");
		af1_2 = GameObject.Find("af1_2");
		af1_3 = GameObject.Find("af1_3");
		af1_4 = GameObject.Find("af1_4");
		af1_5 = GameObject.Find("af1_5");
		af1_6 = GameObject.Find("af1_6");
		af1_7 = GameObject.Find("af1_7");
		af1_8 = GameObject.Find("af1_8");
		af1_9 = GameObject.Find("af1_9");
		af2 = GameObject.Find("af2");
		af2_1 = GameObject.Find("af2_1");
		af2_2 = GameObject.Find("af2_2");
		af2_3 = GameObject.Find("af2_3");
		af2_4 = GameObject.Find("af2_4");
		af2_5 = GameObject.Find("af2_5");
		af2_6 = GameObject.Find("af2_6");
		af2_7 = GameObject.Find("af2_7");
		af2_8 = GameObject.Find("af2_8");
		af2_9 = GameObject.Find("af2_9");
		af2_10 = GameObject.Find("af2_10");
		af2_11 = GameObject.Find("af2_11");
		af2_12 = GameObject.Find("af2_12");
		af2_13 = GameObject.Find("af2_13");
		af2_14 = GameObject.Find("af2_14");
		Infantory1 = GameObject.Find("Infantory1");
		Infantory2 = GameObject.Find("Infantory2");
		Infantory3 = GameObject.Find("Infantory3");
		Infantory4 = GameObject.Find("Infantory4");
		Infantory5 = GameObject.Find("Infantory5");
		Infantory6 = GameObject.Find("Infantory6");
		Infantory7 = GameObject.Find("Infantory7");
		Infantory8 = GameObject.Find("Infantory8");
		Infantory9 = GameObject.Find("Infantory9");
		Infantory10 = GameObject.Find("Infantory10");
		Infantory11 = GameObject.Find("Infantory11");
		Infantory12 = GameObject.Find("Infantory12");
		Infantory1.SetActive(false);
		Infantory2.SetActive(false);
		Infantory3.SetActive(false);
		Infantory4.SetActive(false);
		Infantory5.SetActive(false);
		Infantory6.SetActive(false);
		Infantory7.SetActive(false);
		Infantory8.SetActive(false);
		Infantory9.SetActive(false);
		Infantory10.SetActive(false);
		Infantory11.SetActive(false);
		Infantory12.SetActive(false);
		as1 = GameObject.Find("as1");
		as2 = GameObject.Find("as2");
		as2_1 = GameObject.Find("as2_1");
		as1.SetActive(false);
		as2_1.SetActive(false);
		f2 = GameObject.Find("f2");
		f2_1 = GameObject.Find("f2_1");
		f2_2 = GameObject.Find("f2_2");
		f2_3 = GameObject.Find("f2_3");
		// Objects that are found but not switched off here stay as the scene placed them from the
		// start.
		af2_9.SetActive(false);
		af2_10.SetActive(false);
		af2_11.SetActive(false);
		af2_12.SetActive(false);
		af2_13.SetActive(false);
		af2_14.SetActive(false);
		f2.SetActive(false);
		f2_1.SetActive(false);
		f2_2.SetActive(false);
		f2_3.SetActive(false);
		af1_2.SetActive(false);
		af1_3.SetActive(false);
		af1_4.SetActive(false);
		af1_5.SetActive(false);
		af1_6.SetActive(false);
		af1_7.SetActive(false);
		af1_8.SetActive(false);
		af1_9.SetActive(false);
		af2.SetActive(false);
		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af2_3.SetActive(false);
		af2_4.SetActive(false);
		af2_5.SetActive(false);
		af2_6.SetActive(false);
		af2_7.SetActive(false);
		bg_movement = true;
	
	}

	void Update () {
		if(bg_movement){
		// Scrolls the background at 0.8 units per second against this object's right axis,
		// interpreted in the background's local space as Translate does by default.
		island_bg.transform.Translate(-transform.right*0.8f*Time.deltaTime);
			}
		 // Every stage flag is reset before its objects are activated. Each raise therefore
		 // enables its group once, even if Update runs many times before anything sets the flag
		 // again.
		 if(ship_script.check_bool1){
			ship_script.check_bool1=false;
			af2_9.SetActive(true);
			f2.SetActive(true);
			af1_2.SetActive(true);
			Infantory1.SetActive(true);
			Infantory2.SetActive(true);
			Infantory3.SetActive(true);
			Infantory4.SetActive(true);
		}
		if(ship_script.check_bool2){
			ship_script.check_bool2=false;
			af2_10.SetActive(true);
			f2_1.SetActive(true);
			af2.SetActive(true);
		}
		if(ship_script.check_bool3){
			ship_script.check_bool3=false;
			af2_1.SetActive(true);
			af2_2.SetActive(true);
			f2_2.SetActive(true);
			f2_3.SetActive(true);
			Infantory5.SetActive(true);
			Infantory6.SetActive(true);
			Infantory7.SetActive(true);
			Infantory8.SetActive(true);
		}
		if(ship_script.check_bool4){
			ship_script.check_bool4=false;
			af2_11.SetActive(true);
			af2_12.SetActive(true);
			af1_3.SetActive(true);
			af2_3.SetActive(true);
			}
		// The fifth stage is the largest: it brings in more air objects, two ground objects and
		// the last four infantry at once.
		if(ship_script.check_bool5){
			ship_script.check_bool5=false;
			af2_13.SetActive(true);
			af2_14.SetActive(true);
			af1_6.SetActive(true);
			af1_7.SetActive(true);
			af1_8.SetActive(true);
			as1.SetActive(true);
			as2_1.SetActive(true);
			Infantory9.SetActive(true);
			Infantory10.SetActive(true);
			Infantory11.SetActive(true);
			Infantory12.SetActive(true);
		}
		if(ship_script.check_bool6){
			ship_script.check_bool6=false;
			af1_9.SetActive(true);
			af2_4.SetActive(true);
			af2_5.SetActive(true);
			af1_4.SetActive(true);
		}
		if(ship_script.check_bool7){
			ship_script.check_bool7=false;
			af2_6.SetActive(true);
			af2_7.SetActive(true);
			af1_5.SetActive(true);
		}
		if(ship_script.check_bool8){
			ship_script.check_bool8=false;
			f1.SetActive(true);
			f1_1.SetActive(true);
			f1_2.SetActive(true);
			f1_3.SetActive(true);
		}
		// The ninth stage ends the mission: the background stops and level_end runs the
		// three-second closing move.
		if(ship_script.check_bool9){
			ship_script.check_bool9=false;
			bg_movement = false;
			StartCoroutine("level_end");
		}
		if(move_3){
			// The targets are recalculated one unit ahead in x each frame, so both ships keep
			// moving at 2 units per second until move_3 is cleared. For example, at a deltaTime of
			// 0.016 each moves about 0.032 units per frame.
			Vector3 target = new Vector3(ship.transform.position.x+1, ship.transform.position.y, ship.transform.position.z);
			Vector3 target_save = new Vector3(save_ship2.transform.position.x+1, save_ship2.transform.position.y, save_ship2.transform.position.z);
			// save_ship2 is stepped inside the same check as ship, so it moves only on frames
			// where ship does.
			if (ship.transform.position != target){
			ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2.0f*Time.deltaTime);
			save_ship2.transform.position = Vector3.MoveTowards(save_ship2.transform.position, target_save, 2.0f*Time.deltaTime);
			}

		}
	}
	IEnumerator level_end(){
		move_3 = true;
		// At 2 units per second the ships cover about 6 units during this wait, after which the
		// prompt flag is raised and movement stops.
		yield return new WaitForSeconds(3.0f);
		loadLevels.isLevelCompletePrompt = true;
		move_3 = false;
	}
}
