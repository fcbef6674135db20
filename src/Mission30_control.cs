/*
 * Runs a mission in which ship_script's static flags 1–6 each reveal a batch of hidden infantry,
 * f, af and as objects. Flag 7 spawns a master_entry_effect and raises master6_bool. The level
 * then waits for master6_destroy, a public static flag this class only reads and clears. Once that
 * flag is seen, the background stops and check_fn polls each frame for objects tagged master_fire;
 * when none remain, level_end moves the ship and save_ship3 along +x for three seconds and raises
 * loadLevels.isLevelCompletePrompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
	
public class Mission30_control:MonoBehaviour{
	 private bool bg_movement;
	private GameObject island_bg;

	private GameObject f1;
	private GameObject f1_1;
	private GameObject f1_2;
	private GameObject f2 ;
	private GameObject f2_1;
	private GameObject f2_2 ;
	private GameObject f3 ;
	private GameObject f3_1 ;
	private GameObject f3_2 ;
	private GameObject af1;
	private GameObject af1_1 ;
	private GameObject af1_2 ;
	private GameObject af2 ;
	private GameObject af2_1;
	private GameObject af2_2 ;
	private GameObject af3 ;
	private GameObject af3_1 ;
	private GameObject af3_2;
	private GameObject af3_3;
	private GameObject af3_4 ;
	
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
	private GameObject as3 ;
	private GameObject as3_1 ;
	private GameObject as3_2 ;
	private GameObject as3_3 ;
	private GameObject as3_4 ;
	private GameObject as2 ;
	private GameObject as2_1 ;
	private GameObject as2_2;
	private GameObject as1 ;
	private GameObject as1_1 ;
	private GameObject as1_2 ;
	/// <summary>
	/// Public statics. Start resets both, because static values would otherwise carry over from a
	/// previous run of the scene.
	/// </summary>
	public static bool master6_destroy;

	public static bool master6_bool;


	private bool move_3=false;
	private GameObject cube;
	private GameObject ship;
	private GameObject save_ship3;
	/// <summary>
	/// Number of master_fire objects found by the latest check_fn pass.
	/// </summary>
	private int check_i;
	/// <summary>
	/// Set while a poll still finds master_fire objects.
	/// </summary>
	private bool ch_t = false;





	void Start (){
		master6_destroy=false;
		master6_bool=false;


		save_ship3=GameObject.Find("ship_save3");
		cube=GameObject.Find("Cube");
		ship=GameObject.Find(cube.transform.parent.name);

		island_bg=GameObject.Find("oil_tank_store");
		f1=GameObject.Find("f1");
		f1_1=GameObject.Find("f1_1");
		f1_2=GameObject.Find("f1_2");
		f2 =GameObject.Find("f2");
		f2_1=GameObject.Find("f2_1");
		f2_2 =GameObject.Find("f2_2");
		f3 =GameObject.Find("f3");
		f3_1 =GameObject.Find("f3_1");
		f3_2 =GameObject.Find("f3_2");
		af1=GameObject.Find("af1");
		af1_1 =GameObject.Find("af1_1");
		af1_2 =GameObject.Find("af1_2");
		af2 =GameObject.Find("af2");
		af2_1=GameObject.Find("af2_1");
		af2_2 =GameObject.Find("af2_2");
		af3 =GameObject.Find("af3");
		af3_1=GameObject.Find("af3_1");
		af3_2= GameObject.Find("af3_2");
		af3_3=GameObject.Find("af3_3");
		af3_4 =GameObject.Find("af3_4");
		as1=GameObject.Find("as1");
		as1_1 =GameObject.Find("as1_1");
		as1_2 =GameObject.Find("as1_2");
		as2 =GameObject.Find("as2");
		as2_1=GameObject.Find("as2_1");
		as2_2 =GameObject.Find("as2_2");
		as3 =GameObject.Find("as3");
		as3_1=GameObject.Find("as3_1");
		as3_2= GameObject.Find("as3_2");
		as3_3=GameObject.Find("as3_3");
		as3_4 =GameObject.Find("as3_4");

		// as1 is hidden along with its children, but the as2 and as3 roots stay visible; only
		// their numbered children wait for flags.
		as1.SetActive(false);
		as1_1.SetActive(false);
		as1_2.SetActive(false);
		as2_1.SetActive(false);
		as2_2.SetActive(false);
		as3_1.SetActive(false);
		as3_2.SetActive(false);
		as3_3.SetActive(false);
		as3_4.SetActive(false);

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

		bg_movement=true;
		f1.SetActive(false);
		f1_1.SetActive(false);
		f1_2.SetActive(false);
		f2.SetActive(false);
		f2_1.SetActive(false);
		f2_2.SetActive(false);
		f3.SetActive(false);
		f3_1.SetActive(false);
		f3_2.SetActive(false);
		af1.SetActive(false);
		af1_1.SetActive(false);
		af1_2.SetActive(false);
		af2.SetActive(false);
		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af3.SetActive(false);
		af3_1.SetActive(false);
		af3_2.SetActive(false);
		af3_3.SetActive(false);
		af3_4.SetActive(false);

		// Every f and af object was just hidden; these five are switched back on, so they are the
		// only ones visible at the start.
		af3_3.SetActive(true);
		af3_4.SetActive(true);
		f3_2.SetActive(true);
		f1_2.SetActive(true);

		f2_2.SetActive(true);



	}
	void Update(){
		if (bg_movement){
			// Scrolls at 0.8 units per second along this controller's negated right axis, applied
			// in island_bg's local space.
			island_bg.transform.Translate(-transform.right*0.8f* Time.deltaTime);
		}

		// Each flag is cleared as soon as it is read, so its batch is enabled once per raise.
		if (ship_script.check_bool1==true){


			ship_script.check_bool1=false;


			Infantory1.SetActive(true);
			Infantory2.SetActive(true);
			Infantory3.SetActive(true);
			Infantory4.SetActive(true);
			Infantory9.SetActive(true);
			Infantory10.SetActive(true);
			Infantory11.SetActive(true);
			as3_1.SetActive(true);
		}
		if (ship_script.check_bool2==true){

			ship_script.check_bool2=false;

			as2_1.SetActive(true);
			as1.SetActive(true);
			af3_1.SetActive(true);
			af2_1.SetActive(true);
			af1_1.SetActive(true);
			f3.SetActive(true);
			f2_1.SetActive(true);
		}
		if (ship_script.check_bool3==true){

			ship_script.check_bool3=false;

			as3_2.SetActive(true);
			Infantory5.SetActive(true);
			Infantory6.SetActive(true);
			Infantory7.SetActive(true);
			Infantory8.SetActive(true);
			Infantory12.SetActive(true);



		}
		if (ship_script.check_bool4==true){

			ship_script.check_bool4=false;

			as1_1.SetActive(true);
			as2_2.SetActive(true);
			af3_2.SetActive(true);
			af2_2.SetActive(true);
			af1_2.SetActive(true);
			f1_1.SetActive(true);
			f3_1.SetActive(true);
		}
		if (ship_script.check_bool5==true){

			ship_script.check_bool5=false;

			as3_3.SetActive(true);
			as3_4.SetActive(true);
		}
		// Flag 6 shows the group roots f1, f2 and af1–af3, which Start had hidden; f3 was already
		// shown by flag 2.
		if (ship_script.check_bool6==true){

			ship_script.check_bool6=false;

			as1_2.SetActive(true);

			f1.SetActive(true);
			f2.SetActive(true);

			af1.SetActive(true);
			af2.SetActive(true);
			af3.SetActive(true);
		}
		if (ship_script.check_bool7==true){

			ship_script.check_bool7=false;




			master6_bool=true;
			// The effect is loaded from Resources by name and spawned at x 15.18872 on the origin
			// plane, rotated −90° about x; the next line halves its scale.
			GameObject  enter = Instantiate(Resources.Load("master_entry_effect"),new Vector3(15.18872f,0,0),Quaternion.Euler(-90,0,0))as GameObject;

			enter.transform.localScale=new Vector3(0.5f,0.5f,0.5f);

		}
		// Clearing this at once means only one check_fn chain starts per raise.
		if (master6_destroy==true){
			master6_destroy=false;

			bg_movement=false;




			// Started by name, so that StopCoroutine("check_fn") can later stop runs started this
			// way.
			StartCoroutine ("check_fn");
		}

		// Starts level_end when ch_t shows an earlier poll found master_fire objects and check_i
		// now reads zero; ch_t is then cleared, so this path fires once.
		if (ch_t==true && check_i==0){
			StartCoroutine (level_end ());
			ch_t=false;
		}

		//***********************************SHIP movement***********************************
		if (move_3==true) {

			// The target sits one unit ahead on x every frame, so both objects keep moving at 2
			// units per second and never arrive.
			Vector3 t_ship = new Vector3 (ship.transform.position.x + 1, ship.transform.position.y, ship.transform.position.z);
			Vector3 t_ss = new Vector3 (save_ship3.transform.position.x + 1, save_ship3.transform.position.y, save_ship3.transform.position.z);
			if (ship.transform.position != t_ship) {
				ship.transform.position = Vector3.MoveTowards (ship.transform.position, t_ship, 2f * Time.deltaTime);
				save_ship3.transform.position = Vector3.MoveTowards (save_ship3.transform.position, t_ss, 2f * Time.deltaTime);
			} 
		}
	}	
	//***********************************************END*********************************************
	IEnumerator level_end(){

		move_3=true;
		yield return new WaitForSeconds (3.0f);

		loadLevels.isLevelCompletePrompt=true;
		move_3=false;


	}


	IEnumerator check_fn(){

		// Yielding before counting pushes each pass to a later frame. Without it, the restart
		// below would run the next pass at once and loop inside one frame.
		yield return new WaitForSeconds(0f);

		check_i=0;	
		// The count equals gc.Length. For example, three tagged objects give check_i = 3, so ch_t
		// is set and a new pass is scheduled.
		GameObject[] gc = GameObject.FindGameObjectsWithTag("master_fire");
		foreach(GameObject g_m in gc){

			check_i = check_i+1;
		}

		if (check_i>0){
			ch_t=true;	
			StartCoroutine ("check_fn");
		}

		// With no master_fire objects left the level ends, and StopCoroutine halts any check_fn
		// run that was started by name.
		if (check_i==0){
			StartCoroutine (level_end ());
			ch_t=false;
			StopCoroutine("check_fn");
		}
	}

}
