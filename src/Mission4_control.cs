/*
 * Runs one mission's enemy waves. Start caches scene objects by name and hides the later waves.
 * Update polls the static ship_script.check_bool1 to check_bool4 flags every frame and clears each
 * flag it handles, so a wave shows once each time its flag is raised. The first three flags bring
 * in more boats and Infantory groups. The fourth stops the scrolling backdrop and starts
 * level_end, which slides the player's ship forward before it raises
 * loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission4_control : MonoBehaviour {
		
	bool bg_movement;
	GameObject island_bg;
	//level1 boat
	GameObject f1,f1_1,f1_2;
	//level2 boat
	GameObject af1,af1_1,af1_2;
	//infantory
	GameObject Infantory1,Infantory2,Infantory3,Infantory4,Infantory5;
	//ship
	bool move_3;
	GameObject cube,ship;
	GameObject as1,as1_1,as1_2,as1_3;
	// Use this for initialization
	void Start () {

		cube =GameObject.Find("Cube");
		// The player's ship is looked up by the name of the Cube's parent, so Cube must have a
		// parent, and Find returns the first active object with that name.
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
		//level 3 ship's
		as1 =GameObject.Find ("as1");
		as1_1=GameObject.Find("as1_1");
		as1_2=GameObject.Find("as1_2");
		as1_3=GameObject.Find("as1_3");
		//deactivate easy ships
		as1_1.SetActive (false);
		as1_2.SetActive (false);
		as1_3.SetActive (false);
		bg_movement=true;

		//stage 1;
		//level1 boat
		f1.SetActive(true);
		f1_1.SetActive(true);
		f1_2.SetActive (false);
		//level2 boat
		af1.SetActive(false);
		af1_1.SetActive(false);
		af1_2.SetActive (false);
		//infantory
		Infantory1 =GameObject.Find("Infantory1");
		Infantory2=GameObject.Find("Infantory2");
		Infantory3=GameObject.Find("Infantory3");
		Infantory4=GameObject.Find("Infantory4");
		Infantory5=GameObject.Find("Infantory5");
		Infantory1.SetActive(false);
		Infantory2.SetActive(false);
		Infantory3.SetActive(false);
		Infantory4.SetActive(false);
		Infantory5.SetActive(false);

	} 
	// Update is called once per frame
	void Update () {	
		if(bg_movement)//background movement
		{
			// Translate's default space is the backdrop's own, so this step moves it 0.8 units per
			// second along the negative of this object's right axis, taken in the backdrop's axes.
			island_bg.transform.Translate(-transform.right * 0.8f* Time.deltaTime);
		}
		//stage_control
		if (ship_script.check_bool1){
			as1_1.SetActive(true);
			ship_script.check_bool1=false;
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);


		}
		if (ship_script.check_bool2) {
			ship_script.check_bool2=false;
			f1_2.SetActive(true);
			af1.SetActive(true);
			as1_2.SetActive (true);
			as1_3.SetActive (true);
			Infantory3.SetActive(true);
			Infantory4.SetActive(true);
			Infantory5.SetActive(true);

		}
		if (ship_script.check_bool3) {
			ship_script.check_bool3=false;
			//level2 boat
			af1_1.SetActive(true);
			af1_2.SetActive (true);
		}
		if (ship_script.check_bool4) {
			ship_script.check_bool4=false;
			bg_movement=false;
			StartCoroutine("level_end");

		}
		//level end
		if(move_3&& ship.transform.position!=new Vector3(ship.transform.position.x+1,ship.transform.position.y,ship.transform.position.z))
		{
			// The target is rebuilt one unit ahead in x on every frame, and MoveTowards caps each
			// step at 2 * deltaTime, so the ship moves +x at 2 units per second; at 60 fps that is
			// about 0.033 per frame, or about 6 units over level_end's wait.
			ship.transform.position = Vector3.MoveTowards(ship.transform.position, new Vector3(ship.transform.position.x+1,ship.transform.position.y,ship.transform.position.z), 2 * Time.deltaTime);

		}
		
	}
	IEnumerator level_end()
	{
		move_3=true;
		
		// move_3 stays true for these 3 seconds, and the prompt is raised only after the ship has
		// moved.
		yield return new WaitForSeconds(3.0f);
		loadLevels.isLevelCompletePrompt = true;
		move_3=false;

	}
}
