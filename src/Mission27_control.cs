/*
 * Runs one mission's scene: Start looks up the background, fighter groups, ground units and the
 * player ship by name and hides most of them, and Update then scrolls the background and reveals
 * groups whenever ship_script raises one of its check_bool flags. Each flag is cleared as soon as
 * it is handled, so a batch is shown once per raise. check_bool7 brings in a boss and an entry
 * effect. The master5_destroy flag starts check_fn, which polls objects tagged "master_fire" until
 * none remain, then level_end slides the ship right for three seconds and raises the
 * level-complete prompt.
 */
using UnityEngine;
using System.Collections;

public class Mission27_control : MonoBehaviour {
	private bool bg_movement;
	private GameObject island_bg;
	private GameObject f1, f1_1, f1_2, f2, f2_1, f2_2, f3, f3_1, f3_2;
	private GameObject af1, af1_1, af1_2, af2, af2_1, af2_2, af3, af3_1, af3_2, af3_3, af3_4;
	private GameObject Infantory1, Infantory2, Infantory3, Infantory4;
	private GameObject Infantory5, Infantory6, Infantory7, Infantory8;
	private GameObject Infantory9, Infantory10, Infantory11, Infantory12;
	private GameObject as3, as3_1, as3_2, as3_3, as3_4, as2, as2_1, as2_2, as1, as1_1, as1_2;
	/// <summary>
	/// Static so other scripts can raise it; Update consumes it once, stopping the scroll and
	/// starting check_fn.
	/// </summary>
	public static bool master5_destroy;
	/// <summary>
	/// Set to true when check_bool7 fires; cleared in Start so a reloaded scene begins with it
	/// false.
	/// </summary>
	public static bool master5_bool;
	/// <summary>
	/// While true, Update pushes the ship right; level_end holds it true for three seconds.
	/// </summary>
	private bool move_3;
	private GameObject cube;
	private GameObject ship;
	/// <summary>
	/// Count of "master_fire" objects found by the latest check_fn pass; zero means the boss fight
	/// is over.
	/// </summary>
	private int check_i;
	/// <summary>
	/// Set by check_fn while fire objects remain, so Update can start level_end once check_i
	/// reaches zero.
	/// </summary>
	private bool ch_t;
	
	// Use this for initialization
	void Start () {
		master5_destroy=false;
		master5_bool=false;
		cube = GameObject.Find ("Cube");
		// The ship is looked up by the name of Cube's parent, so Cube must exist and have a parent
		// or this throws.
		ship = GameObject.Find ("" + cube.transform.parent.name);
		island_bg = GameObject.Find ("oil_tank_store");
		
		
		f1 = GameObject.Find ("f1");
		f1_1 = GameObject.Find ("f1_1");
		f1_2 = GameObject.Find ("f1_2");
		
		f2 = GameObject.Find ("f2");
		f2_1 = GameObject.Find ("f2_1");
		f2_2 = GameObject.Find ("f2_2");
		
		f3 = GameObject.Find ("f3");
		f3_1 = GameObject.Find ("f3_1");
		f3_2 = GameObject.Find ("f3_2");
		
		af1 = GameObject.Find ("af1");
		af1_1 = GameObject.Find ("af1_1");
		af1_2 = GameObject.Find ("af1_2");
		
		af2 = GameObject.Find ("af2");
		af2_1 = GameObject.Find ("af2_1");
		af2_2 = GameObject.Find ("af2_2");
		
		af3 = GameObject.Find ("af3");
		af3_1 = GameObject.Find ("af3_1");
		af3_2 = GameObject.Find ("af3_2");
		af3_3 = GameObject.Find ("af3_3");
		af3_4 = GameObject.Find ("af3_4");
		
		as1 = GameObject.Find ("as1");
		as1_1= GameObject.Find ("as1_1");
		as1_2= GameObject.Find ("as1_2");
		as2 = GameObject.Find ("as2");
		as2_1= GameObject.Find ("as2_1");
		as2_2= GameObject.Find ("as2_2");
		as3 = GameObject.Find ("as3");
		as3_1= GameObject.Find ("as3_1");
		as3_2= GameObject.Find ("as3_2");
		as3_3 = GameObject.Find ("as3_3");
		as3_4 = GameObject.Find ("as3_4");
		// Only the numbered sub-objects are hidden here; as2 and as3 keep whatever active state
		// the scene gave them.
		as1.SetActive (false);as1_1.SetActive (false);as1_2.SetActive (false);
		as2_1.SetActive (false);as2_2.SetActive (false);
		as3_1.SetActive (false);as3_2.SetActive (false);
			as3_3.SetActive(false);as3_4.SetActive(false);
		
		Infantory1 = GameObject.Find ("Infantory1");
		Infantory2 = GameObject.Find ("Infantory2");
		Infantory3 = GameObject.Find ("Infantory3");
		Infantory4 = GameObject.Find ("Infantory4");
		
		Infantory5 = GameObject.Find ("Infantory5");
		Infantory6 = GameObject.Find ("Infantory6");
		Infantory7 = GameObject.Find ("Infantory7");
		Infantory8 = GameObject.Find ("Infantory8");
		
		Infantory9 = GameObject.Find ("Infantory9");
		Infantory10 = GameObject.Find ("Infantory10");
		Infantory11 = GameObject.Find ("Infantory11");
		Infantory12 = GameObject.Find ("Infantory12");
		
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
		
		
		bg_movement = true;
		
		f1_1.SetActive (false);
		f1_2.SetActive (false);
		f2_1.SetActive (false);
		f2_2.SetActive (false);
		f3.SetActive (false);
		f3_1.SetActive (false);
		f3_2.SetActive (false);
		
		af1_1.SetActive (false);
		af1_2.SetActive (false);
		af2_1.SetActive (false);
		af2_2.SetActive (false);
		af3_1.SetActive (false);
		af3_2.SetActive (false);
		af3_3.SetActive (false);
		af3_4.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (bg_movement) {
			// Translate uses island_bg's local space by default, so the step of 0.8 units per
			// second along this controller's negative right axis is read in island_bg's frame.
			island_bg.transform.Translate (-transform.right * 0.8f * Time.deltaTime);
		}
		
		// Each flag is reset before acting, so one raise from ship_script activates its batch on a
		// single frame only.
		if (ship_script.check_bool1) {
			ship_script.check_bool1=false;
			
			Infantory1.SetActive (true);
			Infantory2.SetActive (true);
			Infantory3.SetActive (true);
			Infantory4.SetActive (true);
			
			as3_1.SetActive(true);
		}
		if (ship_script.check_bool2) {
			ship_script.check_bool2=false;
			as2_1.SetActive(true);
			as1.SetActive(true);
			af3_1.SetActive(true);
			af2_1.SetActive(true);
			af1_1.SetActive(true);
			f3.SetActive(true);
			f2_1.SetActive(true);
				

		}
		if (ship_script.check_bool3) {
			ship_script.check_bool3=false;
			as3_2.SetActive(true);
			
			Infantory5.SetActive (true);
			Infantory6.SetActive (true);
			Infantory7.SetActive (true);
			Infantory8.SetActive (true);
		}
		if (ship_script.check_bool4) {
			ship_script.check_bool4=false;
			 
			as1_1.SetActive(true);
			as2_2.SetActive(true);
			
			af3_2.SetActive(true);
			af2_2.SetActive(true);
			af1_2.SetActive(true);
			
			f1_1.SetActive (true);
			f3_1.SetActive(true);
			
		}
		if (ship_script.check_bool5) {
			ship_script.check_bool5=false;
			as3_3.SetActive(true);
			as3_4.SetActive(true);
		}
		if (ship_script.check_bool6) {
			ship_script.check_bool6=false;
			as1_2.SetActive (true);
			
			af3_3.SetActive(true);
			af3_4.SetActive(true);
			
			f3_2.SetActive (true);
			f1_2.SetActive (true);
			f2_2.SetActive (true);
			
			Infantory9.SetActive (true);
			Infantory10.SetActive (true);
			Infantory11.SetActive (true);
			Infantory12.SetActive (true);
		}
		if (ship_script.check_bool7) {
			ship_script.check_bool7=false;
			master5_bool=true;
			// Resources.Load returns an Object; the cast with as yields null if the prefab is not
			// a GameObject.
			GameObject entry_effect = Instantiate (Resources.Load("master_entry_effect"), new Vector3 (15.18872f, 0f, 0f), Quaternion.Euler (-90f, 0f, 0f)) as GameObject;
			entry_effect.transform.localScale = new Vector3(0.5F, 0.5F, 0.5F);
		}
		if (master5_destroy) {
			master5_destroy=false;
			bg_movement=false;
			// Started by its string name so check_fn can later restart and stop itself by the same
			// name.
			StartCoroutine("check_fn");
		}
		// Checked every frame; it only passes after check_fn has set ch_t and a later pass has
		// brought check_i down to zero.
		if (ch_t == true && check_i == 0) {
			StartCoroutine("level_end");
			ch_t = false;
		}
		if (move_3) {
			// The target is rebuilt from the current position each frame, so it stays 1 unit ahead
			// and the ship keeps moving at 2 units per second rather than stopping.
			Vector3 target = new Vector3(ship.transform.position.x+1f,ship.transform.position.y,ship.transform.position.z);
			
			if(ship.transform.position!=target)
			{
				ship.transform.position=Vector3.MoveTowards(ship.transform.position, target, 2f * Time.deltaTime);
			}
		}
	}
	/// <summary>
	/// Over the 3 seconds the ship travels about 3 × 2 = 6 units before the prompt flag is set and
	/// motion stops.
	/// </summary>
	IEnumerator level_end() {
		move_3=true;
		yield return new WaitForSeconds(3.0f);
		loadLevels.isLevelCompletePrompt=true;
		move_3=false;
	}
	IEnumerator check_fn() {
		// A zero-second wait still suspends until a later frame, so each pass of the poll runs
		// once per frame rather than recursing at once.
		yield return new WaitForSeconds(0.0f);
		check_i=0;
		// The count is rebuilt from zero each pass, so destroyed fire objects lower it; for
		// example three tagged objects give check_i = 3.
		GameObject[] gc = GameObject.FindGameObjectsWithTag ("master_fire");
		foreach (GameObject g_m in gc) {
			check_i=check_i+1;
		}
		// With objects remaining, a fresh copy of check_fn is started to poll again on a later
		// frame.
		if (check_i > 0) {
			ch_t = true;
			StartCoroutine("check_fn");
		}
		// No fire objects left: the level ending starts and further polling by name is stopped.
		if (check_i==0) {
			StartCoroutine("level_end");
			ch_t=false;
			StopCoroutine("check_fn");
		}
		
		
	}
}
