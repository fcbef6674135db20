/*
 * Runs one mission scene. Start looks up the scene objects by name and switches most of them off,
 * then Update scrolls a background object and polls nine flags on ship_script. Flags one to eight
 * each reveal a set group of objects, and infantry come in fours with flags one, three and five.
 * Each flag is cleared as soon as it is handled. The ninth flag stops the scroll and starts
 * level_end, which moves the ship for three seconds before setting
 * loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission25_control : MonoBehaviour
{
	private bool bg_movement = false;
	private GameObject island_bg;
	private GameObject f1,f1_1,f1_2,f2,f2_1,f2_2,f3,f3_1,f3_2,f3_3,f3_4,f3_5;
	private GameObject af1,af1_1,af1_2,af1_3,af1_4,af1_5,af1_6,af2,af2_1,af2_2,af2_3,af2_4,af2_5,af2_6,af2_7,af3,af3_1,af3_2,af3_3,af3_4,af3_5,af3_6,af3_7,af3_8,af3_9;
	private GameObject Infantory1,Infantory2,Infantory3,Infantory4,Infantory5,Infantory6,Infantory7,Infantory8,Infantory9,Infantory10,Infantory11,Infantory12;
	private GameObject cube;
	private GameObject ship;

	// Use this for initialization
	void Start ()
	{
		cube = GameObject.Find ("Cube");
		// Cube must have a parent, or this line throws. The ship is whichever active object Find
		// returns under that parent's name.
		ship = GameObject.Find (cube.transform.parent.name);
		island_bg = GameObject.Find("oil_tank_store");
		// These lookups must run while the objects are still active, because GameObject.Find
		// cannot see inactive ones. After the hiding below, these fields are the only way back to
		// them. Any null here makes the SetActive calls throw and stops Start.
		f1 =GameObject.Find("f1");
		f1_1 =GameObject.Find("f1_1");
		f1_2 =GameObject.Find("f1_2");
		f2 =GameObject.Find("f2");
		f2_1 =GameObject.Find("f2_1");
		f2_2 =GameObject.Find("f2_2");
		af1 =GameObject.Find("af1");
		af1_1 =GameObject.Find("af1_1");
		af1_2 =GameObject.Find("af1_2");
		af1_3 =GameObject.Find("af1_3");
		af1_4 =GameObject.Find("af1_4");
		af1_5 =GameObject.Find("af1_5");
		af1_6 =GameObject.Find("af1_6");
		af2 =GameObject.Find("af2");
		af2_1 =GameObject.Find("af2_1");
		af2_2 =GameObject.Find("af2_2");
		af2_3 =GameObject.Find("af2_3");
		af2_4 =GameObject.Find("af2_4");
		af2_5 =GameObject.Find("af2_5");
		af2_6 =GameObject.Find("af2_6");
		af2_7 =GameObject.Find("af2_7");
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
		Infantory9=GameObject.Find("Infantory9");
		Infantory10=GameObject.Find("Infantory10");
		Infantory11=GameObject.Find("Infantory11");
		Infantory12=GameObject.Find("Infantory12");
		Infantory1.SetActive (false);
		Infantory2.SetActive (false);
		Infantory3.SetActive (false);
		Infantory4.SetActive (false);
		Infantory5.SetActive (false);
		Infantory6.SetActive (false);
		Infantory7.SetActive (false);
		Infantory8.SetActive (false);
		Infantory9.SetActive (false);
		Infantory10.SetActive (false);
		Infantory11.SetActive (false);
		Infantory12.SetActive (false);
		this.bg_movement = true;
		// f3, af1, af2 and af3 are not switched off, so they keep the active state the scene gives
		// them.
		f1.SetActive(false);
		f1_1.SetActive(false);
		f1_2.SetActive(false);
		f2.SetActive(false);
		f2_1.SetActive(false);
		f2_2.SetActive(false);
		f3_1.SetActive(false);
		f3_2.SetActive(false);
		f3_3.SetActive(false);
		f3_4.SetActive(false);
		f3_5.SetActive(false);
		af1_1.SetActive(false);
		af1_2.SetActive(false);
		af1_3.SetActive(false);
		af1_4.SetActive(false);
		af1_5.SetActive(false);
		af1_6.SetActive(false);
		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af2_3.SetActive(false);
		af2_4.SetActive(false);
		af2_5.SetActive(false);
		af2_6.SetActive(false);
		af2_7.SetActive(false);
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
			// Moves island_bg 0.8 units per second along this controller's right axis, as read in
			// island_bg's local space. For example, 0.8 × 0.025 = 0.02 units in a 25 ms frame.
			island_bg.transform.Translate (-transform.right * 0.8f * Time.deltaTime);
		}
		// Each flag is reset before its objects are shown, so one raise reveals the group once.
		// Flags raised in the same frame are all handled in this one Update, in the order written.
		if (ship_script.check_bool1) 
		{
			ship_script.check_bool1 = false;
			af3_1.SetActive(true);
			af2_1.SetActive(true);
			f2.SetActive(true);
			f1.SetActive(true);
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);
			Infantory3.SetActive (true);
			Infantory4.SetActive (true);
		}
		if (ship_script.check_bool2) 
		{
			ship_script.check_bool2 = false;
			af3_2.SetActive(true);
			af2_2.SetActive(true);
			af1_1.SetActive(true);
			f3_1.SetActive(true);
		}
		if (ship_script.check_bool3) 
		{
			ship_script.check_bool3 = false;
			af3_3.SetActive(true);
			af2_3.SetActive(true);
			af1_2.SetActive(true);
			f3_2.SetActive(true);
			Infantory5.SetActive (true);
			Infantory6.SetActive (true);
			Infantory7.SetActive (true);
			Infantory8.SetActive (true);
		}
		if (ship_script.check_bool4) 
		{
			ship_script.check_bool4 = false;
			af3_4.SetActive(true);
			af2_4.SetActive(true);
			af1_3.SetActive(true);
			f1_1.SetActive(true);
		}
		if (ship_script.check_bool5) 
		{
			ship_script.check_bool5 = false;
			af3_5.SetActive(true);
			af2_5.SetActive(true);
			af1_4.SetActive(true);
			f3_3.SetActive(true);
			f2_1.SetActive(true);
			Infantory9.SetActive (true);
			Infantory10.SetActive (true);
			Infantory11.SetActive (true);
			Infantory12.SetActive (true);
		}
		if (ship_script.check_bool6) 
		{
			ship_script.check_bool6 = false;
			af3_6.SetActive(true);
			af2_6.SetActive(true);
			af1_5.SetActive(true);
			f3_4.SetActive(true);
			f1_2.SetActive(true);
		}
		if (ship_script.check_bool7) 
		{
			ship_script.check_bool7 = false;
			af3_7.SetActive(true);
			af2_7.SetActive(true);
			af1_6.SetActive(true);
			f3_5.SetActive(true);
			f2_2.SetActive(true);
		}
		if (ship_script.check_bool8) 
		{
			ship_script.check_bool8 = false;
			af3_8.SetActive(true);
			af3_9.SetActive(true);
		}
		// Setting bg_movement to false first stops the scroll on this same frame. StartCoroutine
		// with a string needs the text to match level_end exactly.
		if (ship_script.check_bool9) 
		{
			ship_script.check_bool9 = false;
			this.bg_movement=false;
			StartCoroutine("level_end");
		}
		if (move_3==true) {
			// The target is always one unit past the ship's current x, so the inequality holds and
			// MoveTowards caps each step at 2 × deltaTime. That gives a steady 2 units per second
			// along world x, unless a frame is longer than half a second.
			Vector3 endPos = new Vector3(ship.transform.position.x +1, ship.transform.position.y, ship.transform.position.z);
			if (ship.transform.position != endPos) {
				ship.transform.position = Vector3.MoveTowards(ship.transform.position, endPos, Time.deltaTime * 2);
			}
		}
	}
	private bool move_3;
	 IEnumerator level_end()
	{
		
		move_3 = true;
		// The wait uses scaled time, so a zero time scale would hold the ship and the prompt
		// indefinitely. move_3 is cleared only after the prompt flag is set.
		yield return new WaitForSeconds(3);
		loadLevels.isLevelCompletePrompt = true;
		move_3 = false;
	}
}
