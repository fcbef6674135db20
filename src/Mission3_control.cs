/*
 * Runs a mission that hides three infantry objects and f1_2–f1_4 at Start, scrolls oil_tank_store
 * at 0.8 units per second, and reveals the hidden objects as ship_script's static flags 1–3 fire.
 * Each flag is cleared so it acts once per raise. Flag 4 stops the scroll and starts level_end,
 * which drives the ship along +x at 2 units per second for three seconds and then raises
 * loadLevels.isLevelCompletePrompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mission3_control:MonoBehaviour{

	private GameObject island_bg;
	private bool bg_movement;
	private bool move_3;

	private GameObject infantory1;
	private GameObject infantory2;
	private GameObject infantory3;

	//airship
	private GameObject cube;
	private GameObject ship;

	//flag
	private GameObject f1;
	private GameObject f1_1;
	private GameObject f1_2;
	private GameObject f1_3;
	private GameObject f1_4;




	void Start (){

		f1=GameObject.Find("f1");
		f1_1=GameObject.Find("f1_1");
		f1_2=GameObject.Find("f1_2");
		f1_3=GameObject.Find("f1_3");
		f1_4=GameObject.Find("f1_4");

		cube=GameObject.Find("Cube");
		// Looked up by the name of Cube's parent, so Cube must have a parent.
		ship=GameObject.Find(cube.transform.parent.name);

		island_bg=GameObject.Find("oil_tank_store");
		infantory1=GameObject.Find("Infantory1");
		infantory2=GameObject.Find("Infantory2");
		infantory3=GameObject.Find("Infantory3");
		// Hidden only after lookup, because GameObject.Find cannot locate inactive objects later.
		infantory1.SetActive(false);
		infantory2.SetActive(false);
		infantory3.SetActive(false);

		bg_movement=true;
		f1_2.SetActive(false);
		f1_3.SetActive(false);
		f1_4.SetActive(false);

	}
	void Update (){

		if (bg_movement)
		{
			island_bg.transform.Translate(-transform.right*0.8f * Time.deltaTime);

		}
		//for ship condition
		if (ship_script.check_bool1==true){
			infantory1.SetActive(true);
			infantory2.SetActive(true);
			ship_script.check_bool1=false;
		}
		if (ship_script.check_bool2==true){
			infantory3.SetActive(true);
			ship_script.check_bool2=false;

			f1_2.SetActive(true);
			f1_3.SetActive(true);
		}
		if (ship_script.check_bool3==true){
			ship_script.check_bool3=false;

			f1_4.SetActive(true);
		}


		//***********************************Level 3 End  ***********************************************
		if (ship_script.check_bool4==true){
			ship_script.check_bool4=false;
			bg_movement=false;

			StartCoroutine (level_end ());
		}
		//***********************************SHIP movement  ***********************************
		if (move_3==true) {

			// The target is one unit ahead every frame, so the ship never reaches it and simply
			// keeps moving while move_3 is true.
			Vector3 target = new Vector3 (ship.transform.position.x + 1, ship.transform.position.y, ship.transform.position.z);
			if (ship.transform.position != target) {
				ship.transform.position = Vector3.MoveTowards (ship.transform.position, target, 2f * Time.deltaTime);
			} 
		}
	}	
	//***********************************************END ***********************************************
	IEnumerator level_end(){

		move_3=true;
		yield return new WaitForSeconds (3.0f);

		loadLevels.isLevelCompletePrompt=true;
		move_3=false;
	}

}
