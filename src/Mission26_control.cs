/*
 * Runs one mission scene. Start caches scene objects by name and hides most of them, after which
 * Update scrolls a background object and watches eight flags on ship_script. Flags one to seven
 * each reveal a fixed group: infantry in fives at flags one, three and five, and six objects at
 * once at flags six and seven. Every flag is reset as soon as it is handled. The eighth flag halts
 * the scroll and runs level_end, which moves the ship for three seconds and then sets
 * loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission26_control : MonoBehaviour
{
	/// <summary>
	/// Turned on at the end of Start and off by the eighth flag. While true, island_bg scrolls
	/// every frame.
	/// </summary>
	private bool bg_movement = false;
	private GameObject island_bg;
	private GameObject f1,f1_1,f1_2,f1_3,f1_4,f2,f2_1,f2_2,f2_3,f2_4,f3,f3_1,f3_2,f3_3,f3_4;
	private GameObject af1,af1_1,af1_2,af1_3,af1_4,af1_5,af1_6,af1_7,af1_8,af1_9,af2,af2_1,af2_2,af2_3,af2_4,af2_5,af2_6,af2_7,af2_8,af2_9,af3,af3_1,af3_2,af3_3,af3_4,af3_5,af3_6,af3_7,af3_8,af3_9;
	private GameObject Infantory1,Infantory2,Infantory3,Infantory4,Infantory5,Infantory6,Infantory7,Infantory8,Infantory9,Infantory10,Infantory11,Infantory12,Infantory13,Infantory14,Infantory15;
	private GameObject cube;
	private GameObject ship;

	// Use this for initialization
	void Start ()
	{
		cube = GameObject.Find ("Cube");
		// This fails if Cube has no parent. If another active object has the same name, Find may
		// hand back that object instead.
		ship = GameObject.Find (cube.transform.parent.name);
		island_bg = GameObject.Find("oil_tank_store");
		// All of these finds depend on the objects being active at this point, since
		// GameObject.Find skips inactive ones. Once switched off below, they are reachable only
		// through these fields. A missing name gives null, and the matching SetActive call throws,
		// ending Start before the rest runs.
		f1 =GameObject.Find("f1");
		f1_1 =GameObject.Find("f1_1");
		f1_2 =GameObject.Find("f1_2");
		f1_3 =GameObject.Find("f1_3");
		f1_4 =GameObject.Find("f1_4");
		f2 =GameObject.Find("f2");
		f2_1 =GameObject.Find("f2_1");
		f2_2 =GameObject.Find("f2_2");
		f2_3 =GameObject.Find("f2_3");
		f2_4 =GameObject.Find("f2_4");
		f3 =GameObject.Find("f3");
		f3_1 =GameObject.Find("f3_1");
		f3_2 =GameObject.Find("f3_2");
		f3_3 =GameObject.Find("f3_3");
		f3_4 =GameObject.Find("f3_4");
		af1 =GameObject.Find("af1");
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
		af2_1 =GameObject.Find("af2_1");
		af2_2 =GameObject.Find("af2_2");
		af2_3 =GameObject.Find("af2_3");
		af2_4 =GameObject.Find("af2_4");
		af2_5 =GameObject.Find("af2_5");
		af2_6 =GameObject.Find("af2_6");
		af2_7 =GameObject.Find("af2_7");
		af2_8 =GameObject.Find("af2_8");
		af2_9 =GameObject.Find("af2_9");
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
		Infantory13=GameObject.Find("Infantory13");
		Infantory14=GameObject.Find("Infantory14");
		Infantory15=GameObject.Find("Infantory15");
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
		Infantory13.SetActive (false);
		Infantory14.SetActive (false);
		Infantory15.SetActive (false);
		this.bg_movement = true;
		// f1, f2, f3, af1, af2 and af3 are not in this list, so they stay as the scene set them.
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
	
	// Update is called once per frame
	void Update ()
	{
		if (bg_movement) 
		{
			// The direction comes from this controller's transform.right but is applied in
			// island_bg's local axes, because Translate defaults to self space. At 0.8 units per
			// second, a 0.016 s frame moves it about 0.013 units.
			island_bg.transform.Translate (-transform.right * 0.8f * Time.deltaTime);
		}
		// Reading and clearing a flag in the same block makes each raise reveal its group exactly
		// once. If more than one flag is true in a frame, all their blocks run here in sequence.
		if (ship_script.check_bool1) 
		{
			ship_script.check_bool1 = false;
			af3_1.SetActive(true);
			af2_1.SetActive(true);
			af1_1.SetActive(true);
			f2_1.SetActive(true);
			f1_1.SetActive(true);
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);
			Infantory3.SetActive (true);
			Infantory4.SetActive (true);
			Infantory5.SetActive (true);
		}
		if (ship_script.check_bool2) 
		{
			ship_script.check_bool2 = false;
			af3_2.SetActive(true);
			af2_2.SetActive(true);
			af1_2.SetActive(true);
			f3_1.SetActive(true);
			f2_2.SetActive(true);
			f1_2.SetActive(true);		}

		if (ship_script.check_bool3) 
		{
			ship_script.check_bool3 = false;
			af3_3.SetActive(true);
			af2_3.SetActive(true);
			af1_3.SetActive(true);
			f2_3.SetActive(true);
			f1_3.SetActive(true);
			Infantory6.SetActive (true);
			Infantory7.SetActive (true);
			Infantory8.SetActive (true);
			Infantory9.SetActive (true);
			Infantory10.SetActive (true);
		}
		if (ship_script.check_bool4) 
		{
			ship_script.check_bool4 = false;
			af3_4.SetActive(true);
			af2_4.SetActive(true);
			af1_4.SetActive(true);
			f3_2.SetActive(true);
			f3_3.SetActive(true);
			f2_4.SetActive(true);
		}
		if (ship_script.check_bool5) 
		{
			ship_script.check_bool5 = false;
			af3_5.SetActive(true);
			af2_5.SetActive(true);
			af1_5.SetActive(true);
			f3_4.SetActive(true);
			f1_4.SetActive(true);
			Infantory11.SetActive (true);
			Infantory12.SetActive (true);
			Infantory13.SetActive (true);
			Infantory14.SetActive (true);
			Infantory15.SetActive (true);
		}
		// Flags six and seven each turn on three pairs at once, one from each of the af1, af2 and
		// af3 families.
		if (ship_script.check_bool6) 
		{
			ship_script.check_bool6 = false;
			af3_6.SetActive(true);
			af2_6.SetActive(true);
			af1_6.SetActive(true);
			af3_7.SetActive(true);
			af2_7.SetActive(true);
			af1_7.SetActive(true);
		}
		if (ship_script.check_bool7) 
		{
			ship_script.check_bool7 = false;
			af3_8.SetActive(true);
			af2_8.SetActive(true);
			af1_8.SetActive(true);
			af3_9.SetActive(true);
			af2_9.SetActive(true);
			af1_9.SetActive(true);
		}
		if (ship_script.check_bool8) 
		{
			ship_script.check_bool8 = false;
			this.bg_movement=false;
			// The scroll is already stopped before the coroutine begins. The string passed to
			// StartCoroutine must match the level_end method name exactly.
			StartCoroutine("level_end");
		}
		if (move_3==true) {
			// Because endPos is recomputed one unit ahead each frame, the ship never reaches it
			// and always steps the full 2 × deltaTime. At 50 fps that is 0.04 units per frame,
			// about 6 units over the three seconds.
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
		// During this scaled-time wait, Update keeps advancing the ship. Afterwards the completion
		// prompt is raised and move_3 stops the movement.
		yield return new WaitForSeconds(3);
		loadLevels.isLevelCompletePrompt = true;
		move_3 = false;
	}
}
