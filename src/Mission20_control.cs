/*
 * Scripts a staged mission from static flags on ship_script. Start caches and hides groups of
 * scene objects. check_bool1 to check_bool4 each reveal one wave and clear their own flag, so each
 * wave fires once per setting. check_bool5 sets master4_bool and spawns the master_entry_effect
 * prefab. When master4_destroy is raised, the island background stops and check_fn polls until no
 * object tagged master_fire remains; level_end then moves the ship and save_ship2 forward for
 * three seconds and raises loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission20_control : MonoBehaviour {
	
	private bool bg_movement;
	private GameObject island_bg;
	
	private GameObject f2;
	private GameObject f2_1;
	private GameObject f2_2;
	private GameObject f2_3;
	private GameObject f2_4;
	private GameObject f2_5;
	private GameObject f2_6;
	
	private GameObject af1;
	private GameObject af1_1;
	private GameObject af1_2;
	private GameObject af1_3;
	private GameObject af1_4;
	private GameObject af1_5;
	private GameObject af1_6;
	private GameObject af1_7;
	private GameObject af1_8;
	
	private GameObject af2;
	private GameObject af2_1;
	private GameObject af2_2;
	private GameObject af2_3;
	
	private GameObject as1;
	private GameObject as1_1;
	private GameObject as1_2;
	private GameObject as1_3;
	
	private GameObject as2;
	private GameObject as2_1;
	private GameObject as2_2;
	private GameObject as2_3;
	
	
	/// <summary>
	/// These flags are static so other scripts can read master4_bool and raise master4_destroy.
	/// Start resets both because static values persist across scene loads.
	/// </summary>
	public static bool master4_destroy;
	public static bool master4_bool;
	
	GameObject Infantory1;
	GameObject Infantory2;
	GameObject Infantory3;
	GameObject Infantory4;
	GameObject Infantory5;
	GameObject Infantory6;
	GameObject Infantory7;
	GameObject Infantory8;



	private bool move_3;	
	private GameObject cube;
	private GameObject ship;

	private GameObject save_ship2;


//-------------------------	Checks if objects are destoryed----------------------------//

	private int check_i;
	/// <summary>
	/// ch_t is set while check_fn still finds master_fire objects; check_i holds the latest count
	/// and is shared with Update.
	/// </summary>
	private bool ch_t;


	// Use this for initialization
	void Start () {

		master4_destroy = false;
		master4_bool = false;

		cube = GameObject.Find ("Cube");
		ship = GameObject.Find (cube.transform.parent.name);


		island_bg = GameObject.Find ("oil_tank_store");

		save_ship2 = GameObject.Find ("ship_save2");

		// Every Find must run while its target is active, because GameObject.Find skips inactive
		// objects; the SetActive(false) calls come after the lookups, and the cached fields are
		// the only handle afterwards.
		af1 = GameObject.Find ("af1");
		af1_1 = GameObject.Find ("af1_1");
		af1_2 = GameObject.Find ("af1_2");
		af1_3 = GameObject.Find ("af1_3");
		af1_4 = GameObject.Find ("af1_4");
		af1_5 = GameObject.Find ("af1_5");
		af1_6 = GameObject.Find ("af1_6");
		af1_7 = GameObject.Find ("af1_7");
		af1_8 = GameObject.Find ("af1_8");
		Infantory1 = GameObject.Find ("Infantory1");
		Infantory2 = GameObject.Find ("Infantory2");
		Infantory3 = GameObject.Find ("Infantory3");
		Infantory4 = GameObject.Find ("Infantory4");
		Infantory5 = GameObject.Find ("Infantory5");
		Infantory6 = GameObject.Find ("Infantory6");
		Infantory7 = GameObject.Find ("Infantory7");
		Infantory8 = GameObject.Find ("Infantory8");
		Infantory1.SetActive (false);
		Infantory2.SetActive (false);
		Infantory3.SetActive (false);
		Infantory4.SetActive (false);
		Infantory5.SetActive (false);
		Infantory6.SetActive (false);
		Infantory7.SetActive (false);
		Infantory8.SetActive (false);

		af2 = GameObject.Find ("af2");
		af2_1 = GameObject.Find ("af2_1");
		af2_2 = GameObject.Find ("af2_2");
		af2_3 = GameObject.Find ("af2_3");

		f2 = GameObject.Find ("f2");
		f2_1 = GameObject.Find ("f2_1");
		f2_2 = GameObject.Find ("f2_2");
		f2_3 = GameObject.Find ("f2_3");
		f2_4 = GameObject.Find ("f2_4");
		f2_5 = GameObject.Find ("f2_5");
		f2_6 = GameObject.Find ("f2_6");

		as1 = GameObject.Find ("as1");
		as1_1 = GameObject.Find ("as1_1");
		as1_2 = GameObject.Find ("as1_2");
		as1_3 = GameObject.Find ("as1_3");

		as2 = GameObject.Find ("as2");
		as2_1 = GameObject.Find ("as2_1");
		as2_2 = GameObject.Find ("as2_2");
		as2_3 = GameObject.Find ("as2_3");
		as2.SetActive (false);
		as2_1.SetActive (false);
		as2_2.SetActive (false);
		as2_3.SetActive (false);


		// as1, af1_4, af2, f2 and f2_1 are not hidden here, so they are visible from the start.
		as1_1.SetActive (false);
		as1_2.SetActive (false);
		as1_3.SetActive (false);

		f2_2.SetActive (false);
		f2_3.SetActive (false);
		f2_4.SetActive (false);
		f2_5.SetActive (false);
		f2_6.SetActive (false);

		af1.SetActive (false);
		af1_1.SetActive (false);
		af1_2.SetActive (false);
		af1_3.SetActive (false);
		af1_5.SetActive (false);
		af1_6.SetActive (false);
		af1_7.SetActive (false);
		af1_8.SetActive (false);

		af2_1.SetActive (false);
		af2_2.SetActive (false);
		af2_3.SetActive (false);


		bg_movement = true;
	}
	
	// Update is called once per frame
	void Update () {


		if (bg_movement == true) {
						island_bg.transform.Translate (- base.transform.right * 0.8f * Time.deltaTime);
				}


		// Each wave branch clears its flag first, so a wave is activated on one frame only,
		// however long the flag would otherwise stay set.
		if(ship_script.check_bool1){
			ship_script.check_bool1 = false;
			as1_1.SetActive(true);
			as1_2.SetActive(true);
			af1_5.SetActive(true);
			af1_6.SetActive(true);
			f2_2.SetActive(true);
			f2_3.SetActive(true);
		}
		
		if(ship_script.check_bool2){
			ship_script.check_bool2 = false;
			as2.SetActive(true);
			as2_1.SetActive(true);
			af1.SetActive(true);
			af2_1.SetActive(true);
			af1_1.SetActive(true);
			af1_7.SetActive(true);

			Infantory1.SetActive(true);
			Infantory2.SetActive(true);
			Infantory3.SetActive(true);
			Infantory4.SetActive(true);
			Infantory5.SetActive(true);
			Infantory6.SetActive(true);
			Infantory7.SetActive(true);
			Infantory8.SetActive(true);
		}
		
		if(ship_script.check_bool3){
			ship_script.check_bool3 = false;
			as2_2.SetActive(true);
			as2_3.SetActive(true);
			as1_3.SetActive(true);
			af2_2.SetActive(true);
			af1_8.SetActive(true);
			f2_4.SetActive(true);
			f2_5.SetActive(true);
		}
		


		
		
		if(ship_script.check_bool4){
			ship_script.check_bool4 = false;
			af2_3.SetActive(true);
			af1_2.SetActive(true);
			af1_3.SetActive(true);
			f2_6.SetActive(true);
		}


		if (ship_script.check_bool5) {
						ship_script.check_bool5 = false;


						master4_bool = true;
						// Spawns the prefab at x 15.18872, rotated -90 degrees about x, then
						// halves its scale; the asset must exist under a Resources folder for the
						// cast to yield a GameObject.
						GameObject master_fire_effect = Instantiate (Resources.Load ("master_entry_effect"), new Vector3 (15.18872f, 0.0f, 0.0f), Quaternion.Euler (-90f, 0f, 0f)) as GameObject;
						master_fire_effect.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);

				}
	
	 

	

		if (master4_destroy) {

						master4_destroy = false;
						bg_movement = false;
			
						// check_fn is started by name so it can later be stopped with
						// StopCoroutine("check_fn").
						StartCoroutine("check_fn");
				}

		// Starts level_end when ch_t is still set and check_i reads zero; check_fn itself clears
		// ch_t in the step where it starts level_end.
		if (ch_t == true && check_i == 0) {
						StartCoroutine ("level_end");
						ch_t = false;
				}



		
	
		if (move_3 == true) {
				Vector3 target = new Vector3(ship.transform.position.x + 1f, ship.transform.position.y , ship.transform.position.z);
				// save_ship2 follows the same one-unit-ahead target as the ship but only moves
				// inside the ship's branch, so both advance together at 2 units per second.
				Vector3 target1 = new Vector3(save_ship2.transform.position.x + 1f, save_ship2.transform.position.y , save_ship2.transform.position.z);
				if(ship.transform.position != target){
					ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2f * Time.deltaTime);
				save_ship2.transform.position = Vector3.MoveTowards(save_ship2.transform.position, target1, 2f * Time.deltaTime);
				}		
			}

	}





 IEnumerator level_end(){
		
		
		move_3 = true;
		
		// For these 3 seconds Update carries both ships about 6 units along x, before the
		// completion prompt is raised.
		yield return new WaitForSeconds(3);
		
		loadLevels.isLevelCompletePrompt = true;
		
		move_3 = false;
		
	}


//----------------------------------------------------------------------------------------------------//
// Counts the remaining "master_fire" objects. While any are left, sets ch_t and checks again; once none are left, triggers level_end().

	IEnumerator check_fn (){
		
		// WaitForSeconds(0) defers the count to a later frame, so each poll runs at most once per
		// frame rather than recursing at once.
		yield return new WaitForSeconds(0);
		
		check_i=0;
		
		// Counts active objects with the tag. For example, three remaining fires give check_i 3,
		// set ch_t and queue another poll, and this call then ends.
		GameObject[] gc = GameObject.FindGameObjectsWithTag("master_fire");
		foreach(GameObject g_m in gc){
			check_i++;
		}

		if (check_i > 0) {
			ch_t = true;
			StartCoroutine("check_fn");
		} 


		if (check_i == 0) {
			StartCoroutine("level_end");
			ch_t = false;
			// Stops any other check_fn started by name on this component, leaving level_end as the
			// only follow-up.
			StopCoroutine("check_fn");
		}


	}


}
