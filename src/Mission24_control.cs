/*
 * Runs one mission scene. Start caches scene objects by name and hides most of them, then Update
 * scrolls a background object while it polls numbered flags on ship_script. Each flag it sees
 * reveals a fixed group of objects and is cleared at once. The eighth flag stops the scroll and
 * starts level_end, which pushes the ship along world x for three seconds and then raises
 * loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission24_control : MonoBehaviour
{
	private bool bg_movement = false;
	private GameObject island_bg;
	private GameObject f1,f1_1,f2,f2_1,f3,f3_1,f3_2,f3_3,f3_4,f3_5;
	private GameObject af1,af1_1,af1_2,af1_3,af1_4,af2,af2_1,af2_2,af2_3,af2_4,af3,af3_1,af3_2,af3_3,af3_4,af3_5,af3_6,af3_7,af3_8,af3_9;
	private GameObject Infantory1,Infantory2,Infantory3,Infantory4,Infantory5,Infantory6,Infantory7,Infantory8;
	private GameObject cube;
	private GameObject ship;


	// Use this for initialization
	void Start ()
	{
		

		cube = GameObject.Find ("Cube");
		// Cube must have a parent, or this throws. If several active objects share the parent's
		// name, Find may return any one of them.
		ship = GameObject.Find (cube.transform.parent.name);
		island_bg = GameObject.Find("oil_tank_store");
		// GameObject.Find only sees active objects, so every lookup has to come before the
		// SetActive(false) calls below. A name missing from the scene leaves null, and its
		// SetActive call then throws and ends Start early.
		f1 =GameObject.Find("f1");
		f1_1 =GameObject.Find("f1_1");
		f2 =GameObject.Find("f2");
		f2_1 =GameObject.Find("f2_1");
		af1 =GameObject.Find("af1");
		af1_1 =GameObject.Find("af1_1");
		af1_2 =GameObject.Find("af1_2");
		af1_3 =GameObject.Find("af1_3");
		af1_4 =GameObject.Find("af1_4");
		af2 =GameObject.Find("af2");
		af2_1 =GameObject.Find("af2_1");
		af2_2 =GameObject.Find("af2_2");
		af2_3 =GameObject.Find("af2_3");
		af2_4 =GameObject.Find("af2_4");
		af3 =GameObject.Find("af3");
		af3_1 =GameObject.Find("af3_1");
		af3_2 =GameObject.Find("af3_2");
		af3_3 =GameObject.Find("af3_3");
		af3_4 =GameObject.Find("af3_4");
		af3_5 =GameObject.Find("af3_5");
		af3_6 =GameObject.Find("af3_6");
		af3_7 =GameObject.Find("af3_7");
		af3_8 =GameObject.Find("af3_8");
		af3_9 =GameObject.Find("af3_9");
		f3 =GameObject.Find("f3");
		f3_1 =GameObject.Find("f3_1");
		f3_2 =GameObject.Find("f3_2");
		f3_3 =GameObject.Find("f3_3");
		f3_4=GameObject.Find("f3_4");
		f3_5 =GameObject.Find("f3_5");
		Infantory1=GameObject.Find("Infantory1");
		Infantory2=GameObject.Find("Infantory2");
		Infantory3=GameObject.Find("Infantory3");
		Infantory4=GameObject.Find("Infantory4");
		Infantory5=GameObject.Find("Infantory5");
		Infantory6=GameObject.Find("Infantory6");
		Infantory7=GameObject.Find("Infantory7");
		Infantory8=GameObject.Find("Infantory8");
		Infantory1.SetActive (false);
		Infantory2.SetActive (false);
		Infantory3.SetActive (false);
		Infantory4.SetActive (false);
		Infantory5.SetActive (false);
		Infantory6.SetActive (false);
		Infantory7.SetActive (false);
		Infantory8.SetActive (false);
		this.bg_movement = true;
		f1.SetActive(false);
		f1_1.SetActive(false);
		f2_1.SetActive(false);
		f3_1.SetActive(false);
		f3_2.SetActive(false);
		f3_3.SetActive(false);
		f3_4.SetActive(false);
		f3_5.SetActive(false);
		af1.SetActive(false);
		af1_1.SetActive(false);
		af1_2.SetActive(false);
		af1_3.SetActive(false);
		af1_4.SetActive(false);
		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af2_3.SetActive(false);
		af2_4.SetActive(false);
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
	
	// Update is called once per frame
	void Update ()
	{
		if (bg_movement) 
		{
			// transform.right is this controller's world right axis, but Translate applies it in
			// island_bg's own local axes. At 0.8 units per second, a 0.02 s frame moves it 0.016
			// units.
			island_bg.transform.Translate (-transform.right * 0.8f * Time.deltaTime);
		}

		// Clearing each flag as it is read means its block runs once each time the flag is raised.
		// If several flags are true in one frame, every matching block runs, in this order.
		if (ship_script.check_bool1) 
		{
			ship_script.check_bool1 = false;
			af1.SetActive(true);
			af2_1.SetActive(true);
			f3_1.SetActive(true);
			f2_1.SetActive(true);
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);
			Infantory3.SetActive (true);
			Infantory4.SetActive (true);


		}
		if (ship_script.check_bool2) 
		{
			ship_script.check_bool2 = false;
			af3_1.SetActive(true);
			af3_2.SetActive(true);
			f1.SetActive(true);
			f3_2.SetActive(true);
			Infantory5.SetActive (true);
			Infantory6.SetActive (true);
			Infantory7.SetActive (true);
			Infantory8.SetActive (true);
		}
		if (ship_script.check_bool3) 
		{
			ship_script.check_bool3 = false;
			af1_1.SetActive(true);
			af2_2.SetActive(true);
			f1_1.SetActive(true);
			af3_3.SetActive(true);
		
		}
		if (ship_script.check_bool4) 
		{
			ship_script.check_bool4 = false;
			af3_4.SetActive(true);
			af2_3.SetActive(true);
			af1_2.SetActive(true);
			f3_3.SetActive(true);
		}
		if (ship_script.check_bool5) 
		{
			ship_script.check_bool5 = false;
			af2_4.SetActive(true);
			af3_5.SetActive(true);
			af3_6.SetActive(true);
			f3_4.SetActive(true);
		}
		if (ship_script.check_bool6) 
		{
			ship_script.check_bool6 = false;
			af1_3.SetActive(true);
			af1_4.SetActive(true);
			f3_5.SetActive(true);
			af3_7.SetActive(true);
		}
		if (ship_script.check_bool7) 
		{
			ship_script.check_bool7 = false;
			af3_8.SetActive(true);
			af3_9.SetActive(true);
		}
		if (ship_script.check_bool8) 
		{
			ship_script.check_bool8 = false;
			this.bg_movement=false;
			StartCoroutine("level_end");
		}
		if (move_3==true) {
			// endPos is rebuilt one unit ahead every frame, so the ship never arrives. MoveTowards
			// therefore moves it the full 2 × deltaTime each frame, about 0.033 units at 60 fps.
			Vector3 endPos = new Vector3(ship.transform.position.x+1, ship.transform.position.y, ship.transform.position.z);
			if (ship.transform.position != endPos) {
				ship.transform.position = Vector3.MoveTowards(ship.transform.position, endPos, Time.deltaTime * 2);
			}
		}
	}
	private bool move_3;
	 IEnumerator level_end()
	{
	
		move_3 = true;
		// For these three seconds of scaled time, Update keeps moving the ship, about 6 units in
		// all. Then the completion prompt is raised and the movement stops.
		yield return new WaitForSeconds(3);
		loadLevels.isLevelCompletePrompt = true;
		move_3 = false;
	}
}
