/*
 * Runs a mission whose end depends on a boss rather than a final stage flag. Start resets the
 * shared statics, caches objects and hides the later boats. Update shows waves on
 * ship_script.check_bool1 to check_bool3. On check_bool4 it raises master1_bool and spawns an
 * entry effect. When master1_destroy is raised, the backdrop stops and check_fn starts polling.
 * check_fn recounts objects tagged master_fire on each pass, and only when none remain does it
 * start level_end, which moves the ship and then raises loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission7_control : MonoBehaviour {
		
	bool bg_movement;
	GameObject island_bg;
	//level1 boat
	GameObject f1,f1_1,f1_2;
	//level2 boat
	GameObject af1,af1_1,af1_2,af1_3,af1_4;

	//fast boat
	GameObject as1,as1_1,as1_2,as1_3,as1_4;
	//ship
	bool move_3;
	GameObject cube,ship;
	/// <summary>
	/// Public statics keep their values across scene loads, which is why Start sets both of them
	/// back to false.
	/// </summary>
	public static bool master1_destroy;
	public static bool master1_bool;
	int check_i;
	bool ch_t;
	// Use this for initialization
	void Start () {
		master1_destroy=false;
		master1_bool=false;
		cube =GameObject.Find("Cube");
		ship =GameObject.Find(cube.transform.parent.name);
		island_bg =GameObject.Find("oil_tank_store");
		//level 1 ship's
		f1=GameObject.Find("f1");
		f1_1=GameObject.Find("f1_1");
		f1_2=GameObject.Find("f1_2");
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
		f1_2.SetActive (false);
		//level2 boat
		af1.SetActive(false);
		af1_1.SetActive(false);
		af1_2.SetActive (false);
		af1_3.SetActive (false);
		af1_4.SetActive (false);
		//Fast ship's
		as1_2.SetActive (false);
		as1_3.SetActive (false);
		as1_4.SetActive (false);
		as1_2.SetActive (false);
		as1_3.SetActive (false);
	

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
			f1_2.SetActive(true);
			af1.SetActive(true);
			
		}
		if (ship_script.check_bool2) {
			ship_script.check_bool2=false;
			//stage 2;
			//level2 boat
			as1_2.SetActive(true);
			af1_1.SetActive(true);
			af1_2.SetActive(true);

		}
		if (ship_script.check_bool3) {
			ship_script.check_bool3=false;
			as1_3.SetActive(true);
			as1_4.SetActive(true);
			af1_3.SetActive (true);
			af1_4.SetActive (true);
		}
		if (ship_script.check_bool4) {
			ship_script.check_bool4=false;
			master1_bool=true;
			// Resources.Load takes the prefab from a Resources folder; it is placed at x 15.18872,
			// turned -90 degrees about x, and scaled to half size on the next line.
			GameObject entry_effect =Instantiate (Resources.Load ("master_entry_effect"), new Vector3(15.18872f,0,0), Quaternion.Euler(-90,0,0)) as GameObject;
			entry_effect.transform.localScale=new Vector3(0.5F,0.5F,0.5F);
			
		}
		// master1_destroy is only read and cleared here; something outside this class must set it
		// to end the mission.
		if (master1_destroy) {
			master1_destroy=false;
			bg_movement=false;
			StartCoroutine("check_fn");

		}

		// check_i and ch_t are written only by check_fn; this branch starts level_end and clears
		// ch_t so it can fire at most once for each time ch_t is set.
		if(ch_t&&check_i==0)
		{StartCoroutine("level_end");
			ch_t=false;}
		//level end
		if(move_3&& ship.transform.position!=new Vector3(ship.transform.position.x+1,ship.transform.position.y,ship.transform.position.z))
		{
			ship.transform.position = Vector3.MoveTowards(ship.transform.position, new Vector3(ship.transform.position.x+1,ship.transform.position.y,ship.transform.position.z), 2 * Time.deltaTime);

		}
		
	}
	IEnumerator level_end()
	{
		move_3=true;
		
		yield return new WaitForSeconds(3.0f);
		move_3=false;
		loadLevels.isLevelCompletePrompt = true;
	}

	IEnumerator check_fn(){
		
		// WaitForSeconds(0) still suspends the coroutine, so each recount runs on a later frame
		// instead of looping within one.
		yield return new WaitForSeconds (0.0f);
		check_i = 0;
		GameObject[] gc = GameObject.FindGameObjectsWithTag("master_fire");
		foreach (GameObject g_m in gc) {
			// This loop leaves check_i equal to gc.Length; for example, two remaining master_fire
			// objects give 2, and check_fn is started again.
			check_i = check_i+1;	
		}
		if(check_i>0)
		{
			ch_t=true;
			StartCoroutine ("check_fn");

		}
		// With no master_fire objects left, level_end runs and ch_t is cleared; StopCoroutine by
		// name also stops any other check_fn still running.
		if (check_i == 0) {
			StartCoroutine("level_end");
			ch_t=false;
			StopCoroutine("check_fn");
		}

	}

}
