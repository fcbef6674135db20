/*
 * Controls a five-flag mission that also has an escort ship. Start caches the backdrop, the
 * player's ship, ship_save1, the boats and six Infantory by name, and hides the later ones. It
 * then makes sure f1, af1, as1 and as1_1 are active. Update clears and handles
 * ship_script.check_bool1 to check_bool5 in order every frame, and each of the first four shows
 * more boats or Infantory. The fifth flag stops the backdrop and starts level_end. For three
 * seconds that coroutine moves both the player's ship and ship_save1 forward, then raises
 * loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission8_control : MonoBehaviour {
		
	bool bg_movement;
	GameObject island_bg;
	//level1 boat
	GameObject f1,f1_1,f1_2,f1_3;
	//level2 boat
	GameObject af1,af1_1,af1_2,af1_3,af1_4;
	//fast boat
	GameObject as1,as1_1,as1_2,as1_3,as1_4;
	//infantory
	GameObject Infantory1,Infantory2,Infantory3,Infantory4,Infantory5,Infantory6;
	//ship
	bool move_3;
	GameObject cube,ship;
	/// <summary>
	/// The escort object, found as ship_save1, moves alongside the player's ship at level end; it
	/// must be active when Start runs.
	/// </summary>
	GameObject save_ship;
	// Use this for initialization
	void Start () {

		cube =GameObject.Find("Cube");
		ship =GameObject.Find(cube.transform.parent.name);
		// Find returns null for an inactive or missing object, and the level-end step in Update
		// then reads its transform.
		save_ship =GameObject.Find("ship_save1");
		island_bg =GameObject.Find("oil_tank_store");
		//level 1 ship's
		f1=GameObject.Find("f1");
		f1_1=GameObject.Find("f1_1");
		f1_2=GameObject.Find("f1_2");
		f1_3=GameObject.Find("f1_3");
		//level 2 ship's
		af1=GameObject.Find("af1");
		af1_1=GameObject.Find("af1_1");
		af1_2=GameObject.Find("af1_2");
		af1_3=GameObject.Find("af1_3");
		af1_4=GameObject.Find("af1_4");
		//Fast ship's
		as1 =GameObject.Find ("as1");
		as1_1=GameObject.Find("as1_1");
		as1_2=GameObject.Find("as1_2");
		as1_3=GameObject.Find("as1_3");
		as1_4=GameObject.Find("as1_4");

		bg_movement=true;

		//stage 1;
		//level1 boat
		f1_1.SetActive(false);
		f1_2.SetActive(false);
		f1_3.SetActive (false);
		
		//level2 boat
		af1_1.SetActive(false);
		af1_2.SetActive (false);
		af1_3.SetActive (false);
		af1_4.SetActive (false);
		//Fast ship's
		as1_1.SetActive (false);
		as1_2.SetActive (false);
		as1_3.SetActive (false);
		as1_4.SetActive (false);
		//infantory
		Infantory1 =GameObject.Find("Infantory1");
		Infantory2=GameObject.Find("Infantory2");
		Infantory3=GameObject.Find("Infantory3");
		Infantory4=GameObject.Find("Infantory4");
		Infantory5=GameObject.Find("Infantory5");
		Infantory6=GameObject.Find("Infantory6");
		Infantory1.SetActive(false);
		Infantory2.SetActive(false);
		Infantory3.SetActive(false);
		Infantory4.SetActive(false);
		Infantory5.SetActive (false);
		Infantory6.SetActive (false);
		// These SetActive(true) calls run after the hide calls above, so f1, af1, as1 and as1_1
		// are the boats showing at the start whatever their scene state was.
		f1.SetActive(true);
		af1.SetActive(true);
		as1.SetActive (true);
		as1_1.SetActive (true);
	
	} 
	// Update is called once per frame
	void Update () {	
		if(bg_movement)//background movement
		{
			island_bg.transform.Translate(-transform.right * 0.8f* Time.deltaTime);
		}
		//stage_control
		if (ship_script.check_bool1){
			ship_script.check_bool1=false;
			f1_1.SetActive(true);
			af1_1.SetActive(true);
			// Stage one brings in as1_2 here, while as1_3 and as1_4 wait for the third flag.
			as1_2.SetActive (true);
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);

		}
		if (ship_script.check_bool2) {
			ship_script.check_bool2=false;
			f1_2.SetActive(true);
			af1_2.SetActive(true);
			Infantory3.SetActive(true);
			Infantory4.SetActive(true);

		}
		if (ship_script.check_bool3) {
			ship_script.check_bool3=false;
			f1_3.SetActive(true);
			af1_3.SetActive(true);
			Infantory5.SetActive (true);
			Infantory6.SetActive (true);
			as1_3.SetActive(true);
			as1_4.SetActive (true);
		}
		if (ship_script.check_bool4) {
			ship_script.check_bool4=false;
			// Stage four adds only af1_4, which has been hidden since Start.
			af1_4.SetActive(true);
		}
		if (ship_script.check_bool5) {
			ship_script.check_bool5=false;
			bg_movement=false;
			StartCoroutine("level_end");

		}
		//level end
		if(move_3&& ship.transform.position!=new Vector3(ship.transform.position.x+1,ship.transform.position.y,ship.transform.position.z))
		{
			ship.transform.position = Vector3.MoveTowards(ship.transform.position, new Vector3(ship.transform.position.x+1,ship.transform.position.y,ship.transform.position.z), 2 * Time.deltaTime);
			// Both ships use the same one-unit-ahead target and the same 2 * deltaTime cap, so
			// they move at 2 units per second and keep their x gap.
			save_ship.transform.position = Vector3.MoveTowards(save_ship.transform.position, new Vector3(save_ship.transform.position.x+1,save_ship.transform.position.y,save_ship.transform.position.z), 2 * Time.deltaTime);

		}
		
	}
	IEnumerator level_end()
	{
		move_3=true;

		// After 3 seconds each ship has moved about 6 units in x; then the prompt is raised and
		// the movement stops.
		yield return new WaitForSeconds(3.0f);
		loadLevels.isLevelCompletePrompt = true;
		move_3=false;

	}
}
