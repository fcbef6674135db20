/*
 * Runs one mission scene by showing enemy groups in stages and ending the level once the boss's
 * fire objects are gone. Start finds the player ship, the scrolling background and the enemy
 * objects by name, then switches most of them off. Each frame, Update scrolls the background. When
 * one of ship_script's static check flags is raised, Update clears it and switches on that flag's
 * group. The fifth flag spawns an entry effect and sets master3_bool. Once master3_destroy is
 * true, scrolling stops and check_fn polls for objects tagged master_fire; when none remain,
 * level_end slides the ship forward and raises the level-complete prompt.
 */
using UnityEngine;
using System.Collections;

public class Mission17_control : MonoBehaviour {
	/// <summary>
	/// Gates the background scroll in Update; it is set at the end of Start and cleared when
	/// master3_destroy is handled.
	/// </summary>
	private bool bg_movement;
	private GameObject island_bg;
	private GameObject f1, f1_1, f1_2, f1_3, f1_4,
						f2, f2_1, f2_2, f2_3, f2_4,
						f2_5, f2_6;
	private GameObject af1, af1_1, af1_2, af1_3,
						af2, af2_1, af2_2, af2_3;
	private GameObject as1, as1_1, as1_2, as1_3,
						as2, as2_1, as2_2, as2_3;
	/// <summary>
	/// Static fields keep their values across scene loads, so Start sets both back to false before
	/// anything reads them.
	/// </summary>
	public static bool master3_destroy=false, master3_bool=false;
	private GameObject Infantory1, Infantory2, Infantory3, Infantory4;
	private GameObject Infantory5, Infantory6, Infantory7, Infantory8;
	/// <summary>
	/// While true, Update pushes the ship along x each frame; only level_end sets and clears it.
	/// </summary>
	private bool move_3;
	private GameObject cube, ship;
	/// <summary>
	/// Number of master_fire objects counted by the latest check_fn pass.
	/// </summary>
	private int check_i;
	/// <summary>
	/// Set by a check_fn pass that still found master_fire objects; Update starts level_end once
	/// this is set and check_i reads zero, then clears it.
	/// </summary>
	private bool ch_t;
	void Start () {
		master3_destroy=false;
		master3_bool=false;
		cube = GameObject.Find("Cube");
		// The ship is looked up by the name of Cube's parent, so Cube must exist and have a parent
		// or Start throws here.
		ship =  GameObject.Find(cube.transform.parent.name);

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
		af2 = GameObject.Find("af2");
		af2_1 = GameObject.Find("af2_1");
		af2_2 = GameObject.Find("af2_2");
		af2_3 = GameObject.Find("af2_3");
		f2 = GameObject.Find("f2");
		f2_1 = GameObject.Find("f2_1");
		f2_2 = GameObject.Find("f2_2");
		f2_3 = GameObject.Find("f2_3");
		f2_4 = GameObject.Find("f2_4");
		f2_5 = GameObject.Find("f2_5");
		f2_6 = GameObject.Find("f2_6");
		as1 = GameObject.Find("as1");
		as1_1 = GameObject.Find("as1_1");
		as1_2 = GameObject.Find("as1_2");
		as1_3 = GameObject.Find("as1_3");
		as2 = GameObject.Find("as2");
		as2_1 = GameObject.Find("as2_1");
		as2_2 = GameObject.Find("as2_2");
		as2_3 = GameObject.Find("as2_3");
		Infantory1 = GameObject.Find("Infantory1");
		Infantory2 = GameObject.Find("Infantory2");
		Infantory3 = GameObject.Find("Infantory3");
		Infantory4 = GameObject.Find("Infantory4");
		Infantory5 = GameObject.Find("Infantory5");
		Infantory6 = GameObject.Find("Infantory6");
		Infantory7 = GameObject.Find("Infantory7");
		Infantory8 = GameObject.Find("Infantory8");
		// Every object is found before any is switched off, because GameObject.Find returns only
		// active objects; the stored references are what let Update turn them back on.
		Infantory1.SetActive(false);
		Infantory2.SetActive(false);
		Infantory3.SetActive(false);
		Infantory4.SetActive(false);
		Infantory5.SetActive(false);
		Infantory6.SetActive(false);
		Infantory7.SetActive(false);
		Infantory8.SetActive(false);
		as2.SetActive(false);
		as2_1.SetActive(false);
		as2_2.SetActive(false);
		as2_3.SetActive(false);
		as1_1.SetActive(false);
		as1_2.SetActive(false);
		as1_3.SetActive(false);
		f1_1.SetActive(false);
		f1_2.SetActive(false);
		f1_3.SetActive(false);
		f1_4.SetActive(false);
		f2_2.SetActive(false);
		f2_3.SetActive(false);
		f2_4.SetActive(false);
		f2_5.SetActive(false);
		f2_6.SetActive(false);
		af1.SetActive(false);
		af1_1.SetActive(false);
		af1_2.SetActive(false);
		af1_3.SetActive(false);
		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af2_3.SetActive(false);
		bg_movement = true;
	}

	void Update () {
		if(bg_movement){
		// Moves the background at 0.8 units per second along the negative of this object's right
		// axis, applied in the background's own local space, which is Translate's default.
		island_bg.transform.Translate(-transform.right*0.8f*Time.deltaTime);
		}
		// Each flag is cleared before its group is enabled, so the group switches on once per
		// raise rather than every frame.
		if(ship_script.check_bool1){
			ship_script.check_bool1=false;
			as1_1.SetActive(true);
			as1_2.SetActive(true);
			f1_1.SetActive(true);
			f1_2.SetActive(true);
			f2_2.SetActive(true);
			f2_3.SetActive(true);
			Infantory1.SetActive(true);
			Infantory2.SetActive(true);
			Infantory3.SetActive(true);
			Infantory4.SetActive(true);
		}
		if(ship_script.check_bool2){
			ship_script.check_bool2=false;
			as2.SetActive(true);
			as2_1.SetActive(true);
			af1.SetActive(true);
			af2_1.SetActive(true);
			af1_1.SetActive(true);
			f1_3.SetActive(true);
			Infantory5.SetActive(true);
			Infantory6.SetActive(true);
			Infantory7.SetActive(true);
			Infantory8.SetActive(true);
		}
		if(ship_script.check_bool3){
			ship_script.check_bool3=false;
			as2_2.SetActive(true);
			as2_3.SetActive(true);
			as1_3.SetActive(true);
			af2_2.SetActive(true);
			f1_4.SetActive(true);
			f2_4.SetActive(true);
			f2_5.SetActive(true);
		}
		if(ship_script.check_bool4){
			ship_script.check_bool4=false;
			af2_3.SetActive(true);
			af1_2.SetActive(true);
			af1_3.SetActive(true);
			f2_6.SetActive(true);
		}
		if(ship_script.check_bool5){
			ship_script.check_bool5=false;
			master3_bool = true;
			// The effect prefab is loaded from Resources by name, placed at a fixed point, rotated
			// -90 degrees about x, and then scaled to half size.
			GameObject entry_effect = Instantiate(Resources.Load("master_entry_effect"),
										new Vector3(15.18872f,0,000),
										Quaternion.Euler(-90,0,00))as GameObject;
			entry_effect.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		}
		if(master3_destroy){
			master3_destroy = false;
			bg_movement = false;
			StartCoroutine("check_fn");
		}
		if(ch_t && check_i == 0){
			StartCoroutine("level_end");
			ch_t = false;
		}
		if(move_3){
			// The target is rebuilt one unit ahead in x every frame, so the ship keeps sliding at
			// 2 units per second while move_3 holds; at a deltaTime of 0.02 that is 0.04 units per
			// frame.
			Vector3 target = new Vector3(ship.transform.position.x+1, ship.transform.position.y, ship.transform.position.z);
			if (ship.transform.position != target){
			ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2.0f*Time.deltaTime);
			}
		}
	}
	IEnumerator level_end(){
		move_3 = true;
		// Over these 3 seconds the ship slides about 6 units (2 units per second times 3) before
		// the prompt flag is raised and the movement stops.
		yield return new WaitForSeconds(3.0f);
		loadLevels.isLevelCompletePrompt = true;
		move_3 = false;
	}
	IEnumerator check_fn(){

	
		// WaitForSeconds(0) still suspends until a later frame, so each pass runs at least one
		// frame after the pass that started it.
		yield return new WaitForSeconds (0.00f);
		check_i = 0;
		GameObject[] gc = GameObject.FindGameObjectsWithTag("master_fire");
		// For example, with two master_fire objects left, check_i becomes 2, ch_t is set and a new
		// pass starts. When a pass counts 0, level_end starts and ch_t is cleared.
		foreach(GameObject g_m in gc){
			check_i++;
		}
		if(check_i>0){
			ch_t = true;
			StartCoroutine("check_fn");
		}
		if(check_i == 0){
			StartCoroutine("level_end");	
			ch_t = false;
			StopCoroutine("check_fn");
		}
	}
}
