/*
 * Drives a four-step mission from ship_script's static flags. Start caches the scene objects and
 * hides all of them except island_bg, f1, af2 and af3. check_bool1 to check_bool3 each reveal a
 * wave and clear their flag. check_bool4 halts the background scroll and starts level_end, which
 * moves the ship forward for three seconds and then sets loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission22_control : MonoBehaviour {

	private bool bg_movement;
	private GameObject island_bg;
	private GameObject f1;
	private GameObject f2;
	private GameObject af2;
	private GameObject af2_1;
	private GameObject af2_2;
	private GameObject af2_3;
	private GameObject af2_4;
	private GameObject af3;
	private GameObject af3_1;
	private GameObject af3_2;
	private GameObject af3_3;
	private GameObject as2;
	private GameObject as2_1;
	private GameObject as2_2;
	

	private bool move_3;	
	private GameObject cube;
	private GameObject ship;
	
	
	// Use this for initialization
	void Start () {
		
		
		// ship is the object whose name matches Cube's parent; it is found by name rather than
		// taken from the parent reference.
		cube = GameObject.Find ("Cube");
		ship = GameObject.Find (cube.transform.parent.name);
		
		
		island_bg = GameObject.Find ("oil_tank_store");
		f1 = GameObject.Find ("f1");
		f2 = GameObject.Find ("f2");
		af2 = GameObject.Find ("af2");
		af2_1 = GameObject.Find ("af2_1");
		af2_2 = GameObject.Find ("af2_2");
		af2_3 = GameObject.Find ("af2_3");
		af2_4 = GameObject.Find ("af2_4");
		af3 = GameObject.Find ("af3");
		af3_1 = GameObject.Find ("af3_1");
		af3_2 = GameObject.Find ("af3_2");
		af3_3 = GameObject.Find ("af3_3");
		as2 = GameObject.Find ("as2");
		as2_1 = GameObject.Find ("as2_1");
		as2_2 = GameObject.Find ("as2_2");
		
		
		
		bg_movement = true;
		f2.SetActive (false);
		af3_1.SetActive(false);
		af3_2.SetActive(false);
		af3_3.SetActive (false);
		af2_1.SetActive(false);
		af2_2.SetActive(false);
		af2_3.SetActive (false);
		af2_4.SetActive (false);
		as2.SetActive(false);
		as2_1.SetActive (false);
		as2_2.SetActive (false);


	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (bg_movement == true) {
			island_bg.transform.Translate (- base.transform.right * 0.8f * Time.deltaTime);
		}
		
		
		// The flags are checked in order within one frame, so if several are set together, all
		// their waves appear in that frame.
		if(ship_script.check_bool1){
			ship_script.check_bool1 = false;
			af2_1.SetActive(true);
			af2_2.SetActive(true);
			af3_1.SetActive(true);
		}
		
		if(ship_script.check_bool2){
			ship_script.check_bool2 = false;
			f2.SetActive(true);
			af3_2.SetActive(true);
			af2_3.SetActive(true);
			as2.SetActive(true);
			as2_1.SetActive(true);
			as2_2.SetActive(true);
		}
		
		if(ship_script.check_bool3){
			ship_script.check_bool3 = false;
			af2_4.SetActive(true);
			af3_3.SetActive(true);
		}

		if(ship_script.check_bool4){
			ship_script.check_bool4 = false;
			// Stopping the scroll here keeps the background still while the ship moves off.
			bg_movement = false;
			
			StartCoroutine("level_end");
		}
		
		
		
		
		
		
		if (move_3 == true) {
			Vector3 target = new Vector3(ship.transform.position.x + 1f, ship.transform.position.y , ship.transform.position.z);
			if(ship.transform.position != target){
				ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2f * Time.deltaTime);
			}		
		}
		
	}
	
	
	
	
	
	IEnumerator level_end(){
		
		
		// move_3 lets Update push the ship toward a target one unit ahead each frame; at 2 units
		// per second that is about 6 units before the prompt.
		move_3 = true;
		
		yield return new WaitForSeconds(3);
		
		loadLevels.isLevelCompletePrompt = true;
		
		move_3 = false;
		
	}

}
