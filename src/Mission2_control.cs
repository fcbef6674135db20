/*
 * Runs a short mission. Start caches objects and hides f1_2 and f1_3, and Update scrolls
 * oil_tank_store at 1 unit per second. Flag 1 on ship_script reveals the two hidden objects. Flag
 * 2 stops the scroll and starts level_end, which slides the ship along +x at 2 units per second
 * for three seconds and then raises loadLevels.isLevelCompletePrompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mission2_control:MonoBehaviour{
	
	private GameObject oil_store;
	private bool obj_move;
	private bool move_3;
	private GameObject cube;
	private GameObject ship;
	private GameObject f1;
	private GameObject f1_1;
	private GameObject f1_2;
	private GameObject f1_3;
	





	void Start (){
		obj_move=true;
		oil_store=GameObject.Find("oil_tank_store");
		cube=GameObject.Find("Cube");
		// The ship is found by the name of Cube's parent, so Cube must have a parent.
		ship=GameObject.Find(cube.transform.parent.name);
		 f1=GameObject.Find("f1");
		f1_1=GameObject.Find("f1_1");
		f1_2=GameObject.Find("f1_2");
		f1_3=GameObject.Find("f1_3");

		f1_2.SetActive(false);
		f1_3.SetActive(false);



	}
	void Update(){
		if (obj_move)
		{
			oil_store.transform.Translate(-transform.right*1f*Time.deltaTime);
		}
		if (ship_script.check_bool1==true){
			// Clearing the flag makes this reveal fire once per raise.
			ship_script.check_bool1=false;
			f1_2.SetActive(true);
			f1_3.SetActive(true);
		}
		if (ship_script.check_bool2==true){
			ship_script.check_bool2=false;
			obj_move=false;
			StartCoroutine (level_end ());
		}

		//***********************************SHIP movement  LEVEL2***********************************
		if (move_3==true) {

			Vector3 t_ship = new Vector3 (ship.transform.position.x + 1, ship.transform.position.y, ship.transform.position.z);

			if (ship.transform.position != t_ship) {
				ship.transform.position = Vector3.MoveTowards (ship.transform.position, t_ship, 2f * Time.deltaTime);
			} 
		}
	}
	//***********************************************END LEVEL2*********************************************
	IEnumerator level_end(){
		
		move_3=true;
		yield return new WaitForSeconds (3.0f);

		loadLevels.isLevelCompletePrompt=true;
		move_3=false;
	}

}
