/*
 * Drives one mission scene. Start caches scene objects by name and hides most of them; each frame,
 * Update scrolls the background and polls static flags on ship_script. Each flag is reset to false
 * as soon as it is seen and reveals a fixed batch of flag and infantry objects, so a batch appears
 * once each time the flag is raised. The eighth flag stops the scroll and starts level_end, which
 * pushes the ship and save_ship3 along +x for three seconds and then raises
 * loadLevels.isLevelCompletePrompt. Start must run before Update, because every reveal uses the
 * references cached there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mission29_control:MonoBehaviour{
	
	/// <summary>
	/// Found under the name oil_tank_store; it is scrolled every frame while bg_movement is true.
	/// </summary>
	private GameObject island_bg;
	private bool bg_movement;

	/// <summary>
	/// Flag groups: f1–f3 have four numbered children each and af1–af3 have nine each. Only the
	/// numbered children are hidden and revealed; the group roots stay as the scene left them.
	/// </summary>
	private GameObject f1;
	private GameObject f1_1;
	private GameObject f1_2;
	private GameObject f1_3;
	private GameObject f1_4;
	private GameObject f2 ;
	private GameObject f2_1;
	private GameObject f2_2 ;
	private GameObject f2_3 ;
	private GameObject f2_4 ;
	private GameObject f3 ;
	private GameObject f3_1 ;
	private GameObject f3_2 ;
	private GameObject f3_3;
	private GameObject f3_4 ;
	private GameObject af1;
	private GameObject af1_1 ;
	private GameObject af1_2 ;
	private GameObject af1_3 ;
	private GameObject af1_4 ;
	private GameObject af1_5 ;
	private GameObject af1_6 ;
	private GameObject af1_7 ;
	private GameObject af1_8 ;
	private GameObject af1_9 ;
	private GameObject af2 ;
	private GameObject af2_1;
	private GameObject af2_2 ;
	private GameObject af2_3;
	private GameObject af2_4 ;
	private GameObject af2_5;
	private GameObject af2_6 ;
	private GameObject af2_7;
	private GameObject af2_8;
	private GameObject af2_9;
	private GameObject af3 ;
	private GameObject af3_1 ;
	private GameObject af3_2;
	private GameObject af3_3;
	private GameObject af3_4 ;
	private GameObject af3_5;
	private GameObject af3_6 ;
	private GameObject af3_7 ;
	private GameObject af3_8;
	private GameObject af3_9;
	/// <summary>
	/// Fifteen infantry objects, revealed in three waves of five by flags 1, 3 and 5.
	/// </summary>
	private GameObject Infantory1;
	private GameObject Infantory2;
	private GameObject Infantory3;
	private GameObject Infantory4;
	private GameObject Infantory5;
	private GameObject Infantory6;
	private GameObject Infantory7;
	private GameObject Infantory8;
	private GameObject Infantory9;
	private GameObject Infantory10;
	private GameObject Infantory11;
	private GameObject Infantory12;
	private GameObject Infantory13;
	private GameObject Infantory14;
	private GameObject Infantory15;
	
	/// <summary>
	/// True only during level_end's three-second wait; while it is set, Update slides the ship and
	/// save_ship3 along +x.
	/// </summary>
	private bool move_3=false;
	private GameObject cube;
	private GameObject ship;
	private GameObject save_ship3;




	void Start (){

		// GameObject.Find only sees active objects, so every lookup happens here before anything
		// is hidden; the cached references are the only way to re-enable these objects later.
		cube=GameObject.Find("Cube");
		// The ship is looked up by the name of Cube's parent, so Cube must have a parent or this
		// throws; because Find matches by name, another object with that same name could be
		// returned instead.
		ship=GameObject.Find(cube.transform.parent.name);
		save_ship3=GameObject.Find("ship_save3");

		island_bg=GameObject.Find("oil_tank_store");

		f1=GameObject.Find("f1");
		f1_1=GameObject.Find("f1_1");
		f1_2=GameObject.Find("f1_2");
		f1_3=GameObject.Find("f1_3");
		f1_4=GameObject.Find("f1_4");
		f2 =GameObject.Find("f2");
		f2_1=GameObject.Find("f2_1");
		f2_2 =GameObject.Find("f2_2");
		f2_3 =GameObject.Find("f2_3");
		f2_4 =GameObject.Find("f2_4");
		f3 =GameObject.Find("f3");
		f3_1 =GameObject.Find("f3_1");
		f3_2 =GameObject.Find("f3_2");
		f3_3=GameObject.Find("f3_3");
		f3_4 =GameObject.Find("f3_4");
		af1=GameObject.Find("af1");
		af1_1 =GameObject.Find("af1_1");
		af1_2 =GameObject.Find("af1_2");
		af1_3 =GameObject.Find("af1_3");
		af1_4 =GameObject.Find("af1_4");
		af1_5 =GameObject.Find("af1_5");
		af1_6 =GameObject.Find("af1_6");
		af1_7 =GameObject.Find("af1_7");
		af1_8 =GameObject.Find("af1_8");
		af1_9 =GameObject.Find("af1_9");
		af2 =GameObject.Find("af2");
		af2_1=GameObject.Find("af2_1");
		af2_2 =GameObject.Find("af2_2");
		af2_3=GameObject.Find("af2_3");
		af2_4 =GameObject.Find("af2_4");
		af2_5=GameObject.Find("af2_5");
		af2_6 =GameObject.Find("af2_6");
		af2_7=GameObject.Find("af2_7");
		af2_8= GameObject.Find("af2_8");
		af2_9=GameObject.Find("af2_9");
		af3 =GameObject.Find("af3");
		af3_1=GameObject.Find("af3_1");
		af3_2= GameObject.Find("af3_2");
		af3_3=GameObject.Find("af3_3");
		af3_4 =GameObject.Find("af3_4");
		af3_5=GameObject.Find("af3_5");
		af3_6 =GameObject.Find("af3_6");
		af3_7 =GameObject.Find("af3_7");
		af3_8=GameObject.Find("af3_8");
		af3_9=GameObject.Find("af3_9");

		Infantory1=GameObject.Find("Infantory1") ;
		Infantory2=GameObject.Find("Infantory2") ;
		Infantory3=GameObject.Find("Infantory3") ;
		Infantory4=GameObject.Find("Infantory4") ;
		Infantory5=GameObject.Find("Infantory5") ;
		Infantory6=GameObject.Find("Infantory6") ;
		Infantory7=GameObject.Find("Infantory7") ;
		Infantory8=GameObject.Find("Infantory8") ;
		Infantory9=GameObject.Find("Infantory9") ;
		Infantory10=GameObject.Find("Infantory10") ;
		Infantory11=GameObject.Find("Infantory11") ;
		Infantory12=GameObject.Find("Infantory12") ;
		Infantory13=GameObject.Find("Infantory13") ;
		Infantory14=GameObject.Find("Infantory14") ;
		Infantory15=GameObject.Find("Infantory15") ;
		 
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
		Infantory13.SetActive(false);
		Infantory14.SetActive(false);
		Infantory15.SetActive(false);
		 
		bg_movement=true;

		// Only numbered children are hidden, so f1–f3 and af1–af3 themselves are visible from the
		// start.
		f1_1.SetActive(false);
		f1_2.SetActive(false);
		f1_3.SetActive(false);
		f1_4.SetActive(false);

		f2_1.SetActive(false);
		f2_2.SetActive(false);
		f2_3.SetActive(false);
		f2_4.SetActive(false);

		f3_1.SetActive(false);
		f3_2.SetActive(false);
		f3_3.SetActive(false);
		f3_4.SetActive(false);

		af1_1.SetActive(false);
		af1_2.SetActive(false);
		af1_3.SetActive(false);
		af1_4.SetActive(false);
		af1_5.SetActive(false);
		af1_6.SetActive(false);
		af1_7.SetActive(false);
		af1_8.SetActive(false);
		af1_9.SetActive(false);

		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af2_3.SetActive(false);
		af2_4.SetActive(false);
		af2_5.SetActive(false);
		af2_6.SetActive(false);
		af2_7.SetActive(false);
		af2_8.SetActive(false);
		af2_9.SetActive(false);

		af3_1.SetActive(false);
		af3_2.SetActive(false);
		af3_3.SetActive(false);
		af3_4.SetActive(false);
		af3_5.SetActive(false);
		af3_6.SetActive(false);
		af3_7.SetActive(false);
		af3_8.SetActive(false);
		af3_9.SetActive(false);
		 
	}
	void Update(){
		if (bg_movement){
			// The direction is this controller's right axis negated, applied in island_bg's local
			// space (Translate defaults to Space.Self), at 0.8 units per second; at 60 fps that is
			// about 0.013 units per frame.
			island_bg.transform.Translate(-transform.right*0.8f* Time.deltaTime);


		}


		// The static flags act as one-shot events: each is cleared in the frame it is seen, so its
		// batch is enabled once. If several flags are set in one frame, all their batches appear
		// that frame, in this order.
		if (ship_script.check_bool1==true){

			ship_script.check_bool1=false;


			af3_1.SetActive(true);
			af2_1.SetActive(true);
			af1_1.SetActive(true);
			f2_1.SetActive(true);
			f1_1.SetActive(true);
			Infantory1.SetActive(true);
			Infantory2.SetActive(true);
			Infantory3.SetActive(true);
			Infantory4.SetActive(true);
			Infantory5.SetActive(true);

		}
		if (ship_script.check_bool2==true){
			
			ship_script.check_bool2=false;

			af3_2.SetActive(true);
			af2_2.SetActive(true);
			af1_2.SetActive(true);
			f3_1.SetActive(true);
			f2_2.SetActive(true);
			f1_2.SetActive(true);
		}
		if (ship_script.check_bool3==true){

			ship_script.check_bool3=false;

			af3_3.SetActive(true);
			af2_3.SetActive(true);
			af1_3.SetActive(true);
			f2_3.SetActive(true);
			f1_3.SetActive(true);
			Infantory6.SetActive(true);
			Infantory7.SetActive(true);
			Infantory8.SetActive(true);
			Infantory9.SetActive(true);
			Infantory10.SetActive(true);



		}
		if (ship_script.check_bool4==true){

			ship_script.check_bool4=false;

			af3_4.SetActive(true);
			af2_4.SetActive(true);
			af1_4.SetActive(true);
			f3_2.SetActive(true);
			f3_3.SetActive(true);
			f2_4.SetActive(true);
		}
		if (ship_script.check_bool5==true){

			ship_script.check_bool5=false;

			af3_5.SetActive(true);
			af2_5.SetActive(true);
			af1_5.SetActive(true);
			f3_4.SetActive(true);
			f1_4.SetActive(true);
			Infantory11.SetActive(true);
			Infantory12.SetActive(true);
			Infantory13.SetActive(true);
			Infantory14.SetActive(true);
			Infantory15.SetActive(true);

		}
		// Flags 6 and 7 reveal only af children, two per af group per flag, which covers indices 6
		// to 9.
		if (ship_script.check_bool6==true){

			ship_script.check_bool6=false;

			af3_6.SetActive(true);
			af2_6.SetActive(true);
			af1_6.SetActive(true);
			af3_7.SetActive(true);
			af2_7.SetActive(true);
			af1_7.SetActive(true);
			
		}
		if (ship_script.check_bool7==true){

			ship_script.check_bool7=false;

			af3_8.SetActive(true);
			af2_8.SetActive(true);
			af1_8.SetActive(true);
			af3_9.SetActive(true);
			af2_9.SetActive(true);
			af1_9.SetActive(true);
		}
		// Ends the mission. StartCoroutine runs level_end up to its first yield at once, so move_3
		// is already true when the movement block below runs in this same frame.
		if (ship_script.check_bool8==true){

			ship_script.check_bool8=false;

			bg_movement=false;
			StartCoroutine(level_end());


		}

			//***********************************SHIP movement***********************************
			if (move_3==true) {

			// The target is recomputed one unit ahead on x every frame, so it is never reached.
			// The step is 2 × deltaTime, which stays below 1 unless a frame lasts over half a
			// second, so the ship simply travels +x at 2 units per second; over the 3-second wait
			// that is about 6 units.
			Vector3 t_ship = new Vector3 (ship.transform.position.x + 1, ship.transform.position.y, ship.transform.position.z);
			Vector3 t_ss = new Vector3 (save_ship3.transform.position.x + 1, save_ship3.transform.position.y, save_ship3.transform.position.z);

			// Only the ship's position is compared; save_ship3 gets the same step, so the two keep
			// their offset.
			if (ship.transform.position != t_ship) {
				ship.transform.position = Vector3.MoveTowards (ship.transform.position, t_ship, 2f * Time.deltaTime);
				save_ship3.transform.position = Vector3.MoveTowards (save_ship3.transform.position, t_ss, 2f * Time.deltaTime);
			} 
		}
	}	
		//***********************************************END*********************************************
		IEnumerator level_end(){

			// Set before the yield, so the ship starts moving in the frame the coroutine starts.
			move_3=true;
			// WaitForSeconds counts scaled time, so a Time.timeScale of zero also freezes this
			// countdown.
			yield return new WaitForSeconds (3.0f);

			// The prompt is raised and move_3 is cleared in the same frame; after that the ship
			// stays where it stopped.
			loadLevels.isLevelCompletePrompt=true;
			move_3=false;
		}

}
