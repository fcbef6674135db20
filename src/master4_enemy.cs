/*
 * Runs a boss enemy that waits for a static mission flag, slides along x to 7.5, then fires
 * repeating missile rounds. Update handles the trigger and the move, then starts set_random_value,
 * which picks a number that set_fire_ienum maps to one of four patterns. Each round first opens a
 * pair of shutter objects by shrinking their x scale, then fires one two-missile volley per
 * second. The sixth call ends the round and reopens the shutters, and after two seconds
 * wait_for_ienum1 picks a new pattern. All shutter coroutines share x_scale, and a separate loop
 * blinks b1 every half second.
 */
using UnityEngine;
using System.Collections;

public class master4_enemy : MonoBehaviour {

	private health_power hp_obj; 
	/// <summary>
	/// set_enemy_fire_hp is the value handed to each spawned missile; set_master_fire_hp derives it
	/// from get_enemy_hp.
	/// </summary>
	private float get_enemy_hp, set_enemy_fire_hp;
	/// <summary>
	/// Fraction of the boss health given to each missile.
	/// </summary>
	private float per_fire = 0.05f;
	public GameObject fn_point1, fn_point2, fn_point3, fn_point4;
	public GameObject master_fire_missile_path, master_fire_missile1_path, master_fire_missile_path2, master_fire_missile_path3;
	public GameObject master_fire_missile_path4, master_fire_missile_path5, master_fire_missile_path6, master_fire_missile_path7;
	/// <summary>
	/// Counts volleys in the current round. The set_fire methods fire while it is below 5, so a
	/// round has five volleys of two missiles, and the sixth call resets it to 0.
	/// </summary>
	private int fire_mis;
	private bool flag;
	public GameObject hit_point;
	private bool start_fire;
	private bool start_move;
	/// <summary>
	/// Gates the self-restart at the end of set_fire_ienum. It goes false when a round ends, and
	/// wait_for_ienum1 sets it back.
	/// </summary>
	private bool stop_fire=true;
	private int random_value;
	private int fire_group;
	/// <summary>
	/// Shutter objects found by name in Start. f1/f2 open for the patterns that spawn at fn_point1
	/// and fn_point2, and f3/f4 for those that spawn at fn_point3 and fn_point4.
	/// </summary>
	private GameObject f1_anim, f2_anim, f3_anim, f4_anim;
	private GameObject b1;
	/// <summary>
	/// One width value shared by all four shutters. Opening steps it down by 0.1 from 0.4 and
	/// closing steps it back up, so each open must be followed by the close for the same pair.
	/// </summary>
	private float x_scale=0.4f;
	// Use this for initialization
	void Start () {
		fire_group = 1;
		flag = true;
						
		// Kept off until the boss reaches its firing position; Update turns it on when firing
		// starts.
		hit_point.SetActive (false);
		// hp_obj must exist before set_master_fire_hp reads its value.
		hp_obj = new health_power ();
		set_master_fire_hp();
		// GameObject.Find returns only active objects, so these names must be active in the scene
		// at Start or the later coroutines will throw on null.
		f1_anim = GameObject.Find ("f1_anim");
		f2_anim = GameObject.Find ("f2_anim");
		f3_anim = GameObject.Find ("f3_anim");
		f4_anim = GameObject.Find ("f4_anim");
		// b1 is found before it is hidden, because Find could not locate it once inactive; the
		// kept reference lets blink_effect toggle it.
		b1 = GameObject.Find ("b1");
		b1.SetActive (false);
		// Blinking starts at once and runs independently of the firing loop.
		StartCoroutine ("blink_effect");
	}
	
	// Update is called once per frame
	void Update () {
		if (Mission20_control.master4_bool==true) {
			// Clearing the static flag makes one raise start one approach.
			Mission20_control.master4_bool=false;
						start_move = true;
				} 
				if (start_move) {
					// The target keeps the current y and z, so only x changes.
					Vector3 pos = new Vector3 (7.5f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
			
					if (this.gameObject.transform.position != pos) {
							// MoveTowards at 0.5 units per second lands exactly on the target, so
							// the inequality eventually fails and the move ends. For example,
							// starting from x = 10 the slide takes 5 seconds.
							this.gameObject.transform.position = Vector3.MoveTowards (this.gameObject.transform.position, pos, 0.5f * Time.deltaTime);
					} else {
							start_move = false;
							start_fire = true;
					}
				}
				// start_fire is true for one frame only, so the firing chain starts once here;
				// later rounds are restarted through wait_for_ienum1.
				if (start_fire) {
					start_fire = false;
					StartCoroutine("set_random_value");
					hit_point.SetActive (true);
				}
	}
	IEnumerator set_random_value(){

		yield return new WaitForSeconds(0f);
		// The int overload excludes the maximum, so random_value is 5 to 24. Patterns fall into 5-7,
		// 8-12, 13-17 and 18-24.
		random_value = Random.Range(5,25);

		StartCoroutine ("set_fire_ienum");
	}
	IEnumerator set_fire_ienum(){
		yield return new WaitForSeconds(0f);
		// Opening phase: values 5-7 and 13-17 open the f3/f4 shutters, and 8-12 and 18-24 open
		// f1/f2.
		if (random_value <= 7) {
			StartCoroutine("f2_ienum");
		} else if(random_value > 7 && random_value <= 12){
					StartCoroutine("f1_ienum");
		}
		else if(random_value > 12 && random_value <= 17){
					StartCoroutine("f2_ienum");
		}
		else{
			StartCoroutine("f1_ienum");
		}
		// One second passes before each volley, which is longer than the roughly four 0.1-second
		// steps of the opening.
		yield return new WaitForSeconds(1f);
				// The same ranges pick the volley: 5-7 set_fire_4, 8-12 set_fire_3, 13-17
				// set_fire_2, 18-24 set_fire. Spawn points match the opened shutters; for example,
				// 10 opens f1/f2 and fires from fn_point1 and fn_point2.
				if (random_value <= 7) {
						set_fire_4 ();
				} else if (random_value > 7 && random_value <= 12) {
								set_fire_3 ();
				} else if (random_value > 12 && random_value <= 17) {
								set_fire_2 ();
				} else {
								set_fire ();
				}
		// Restarting itself by name gives the next volley a second later. After the fifth volley,
		// the called method clears stop_fire, so the chain ends.
		if (stop_fire == true) {
						StartCoroutine ("set_fire_ienum");
				}
	}
	void set_fire(){
		// Volley for 18-24: two missiles from fn_point1 and fn_point2, each on its own waypoint
		// path.
		if (fire_mis < 5) {
						fire_mis++;
						// The loaded prefab must carry WaypointMover and master_fireship
						// components, or the lookups below return null.
						GameObject master_fire = (GameObject)Instantiate (Resources.Load ("master_mis_test")); //master_mis_test
						master_fire.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path.GetComponent<WaypointsHolder> ();
						master_fire.transform.position = fn_point1.transform.position;
						master_fireship master_fire_script1 = (master_fireship)master_fire.GetComponent (typeof(master_fireship));
						// Each missile gets the health computed by set_master_fire_hp.
						master_fire_script1.enemy_fire_hp = set_enemy_fire_hp;
						GameObject master_fire1 = (GameObject)Instantiate (Resources.Load ("master_mis_test"));
						master_fire1.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile1_path.GetComponent<WaypointsHolder> ();
						master_fire1.transform.position = fn_point2.transform.position;
						// The second missile is turned 180 degrees about y, facing opposite to the
						// first.
						master_fire1.transform.localRotation = Quaternion.Euler(0f,180f,0f);
						master_fireship master_fire_script2 = (master_fireship)master_fire1.GetComponent (typeof(master_fireship));
						master_fire_script2.enemy_fire_hp = set_enemy_fire_hp;
							// Raises SoundHandler's static missile flag once per volley.
							SoundHandler.ismissile_fire = true;//----missile----
				} else {
						// The sixth call ends the round: the counter resets, the restart is
						// blocked and the running chain stopped. Then the shutters this pattern
						// opened widen back, and a new pattern follows after the wait.
						fire_mis = 0;
						stop_fire = false;
						StopCoroutine("set_fire_ienum");
						StartCoroutine("wait_for_ienum1");
						StartCoroutine ("f1_close_ienum");
				}
	}
	/// <summary>
	/// Volley for 13-17 from fn_point3 and fn_point4; its round closes through f2_close_ienum.
	/// </summary>
	void set_fire_2(){
		if (fire_mis < 5) {
						fire_mis++;
						GameObject master_fire = (GameObject)Instantiate (Resources.Load ("master_mis_test")); //master_mis_test
						master_fire.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path2.GetComponent<WaypointsHolder> ();
						master_fire.transform.position = fn_point3.transform.position;
						master_fireship master_fire_script1 = (master_fireship)master_fire.GetComponent (typeof(master_fireship));
						master_fire_script1.enemy_fire_hp = set_enemy_fire_hp;
						GameObject master_fire1 = (GameObject)Instantiate (Resources.Load ("master_mis_test"));
						master_fire1.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path3.GetComponent<WaypointsHolder> ();
						master_fire1.transform.position = fn_point4.transform.position;
						master_fire1.transform.localRotation = Quaternion.Euler(0f,180f,0f);
						master_fireship master_fire_script2 = (master_fireship)master_fire1.GetComponent (typeof(master_fireship));
						master_fire_script2.enemy_fire_hp = set_enemy_fire_hp;
			SoundHandler.ismissile_fire = true;//----missile----
				} else {
						fire_mis = 0;
						stop_fire = false;
						StopCoroutine("set_fire_ienum");
						StartCoroutine("wait_for_ienum1");
			StartCoroutine ("f2_close_ienum");
				}
	}
	/// <summary>
	/// Volley for 8-12 from the same spawn points as set_fire, but on paths 4 and 5.
	/// </summary>
	void set_fire_3(){
		if (fire_mis < 5) {
						fire_mis++;
						GameObject master_fire = (GameObject)Instantiate (Resources.Load ("master_mis_test")); //master_mis_test
						master_fire.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path4.GetComponent<WaypointsHolder> ();
						master_fire.transform.position = fn_point1.transform.position;
						master_fireship master_fire_script1 = (master_fireship)master_fire.GetComponent (typeof(master_fireship));
						master_fire_script1.enemy_fire_hp = set_enemy_fire_hp;
						GameObject master_fire1 = (GameObject)Instantiate (Resources.Load ("master_mis_test"));
						master_fire1.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path5.GetComponent<WaypointsHolder> ();
						master_fire1.transform.position = fn_point2.transform.position;
						master_fire1.transform.localRotation = Quaternion.Euler(0f,180f,0f);
						master_fireship master_fire_script2 = (master_fireship)master_fire1.GetComponent (typeof(master_fireship));
						master_fire_script2.enemy_fire_hp = set_enemy_fire_hp;
			SoundHandler.ismissile_fire = true;//----missile----
				} else {
						fire_mis = 0;
						stop_fire = false;
						StopCoroutine("set_fire_ienum");
						StartCoroutine("wait_for_ienum1");
			StartCoroutine ("f1_close_ienum");
				}
	}
	/// <summary>
	/// Volley for 5-7 from fn_point3 and fn_point4 on paths 6 and 7.
	/// </summary>
	void set_fire_4(){
		if (fire_mis < 5) {
						fire_mis++;
						GameObject master_fire = (GameObject)Instantiate (Resources.Load ("master_mis_test")); //master_mis_test
						master_fire.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path6.GetComponent<WaypointsHolder> ();
						master_fire.transform.position = fn_point3.transform.position;
						master_fireship master_fire_script1 = (master_fireship)master_fire.GetComponent (typeof(master_fireship));
						master_fire_script1.enemy_fire_hp = set_enemy_fire_hp;
						GameObject master_fire1 = (GameObject)Instantiate (Resources.Load ("master_mis_test"));
						master_fire1.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path7.GetComponent<WaypointsHolder> ();
						master_fire1.transform.position = fn_point4.transform.position;
						master_fire1.transform.localRotation = Quaternion.Euler(0f,180f,0f);
						master_fireship master_fire_script2 = (master_fireship)master_fire1.GetComponent (typeof(master_fireship));
						master_fire_script2.enemy_fire_hp = set_enemy_fire_hp;
			SoundHandler.ismissile_fire = true;//----missile----
				} else {
						fire_mis = 0;
						stop_fire = false;
						StopCoroutine("set_fire_ienum");
						StartCoroutine("wait_for_ienum1");
			StartCoroutine ("f2_close_ienum");
				}
	}
	IEnumerator wait_for_ienum1(){
		// Two-second pause between rounds. stop_fire is restored before the new chain starts, so
		// its self-restart works.
		yield return new WaitForSeconds(2f);
		stop_fire = true;
		StartCoroutine("set_random_value");
	}
	void set_master_fire_hp(){
		hp_obj.master4 ();
		// hp_value is read after master4() runs. With 1000, for example, each missile gets 1000 ×
		// 0.05 = 50.
		get_enemy_hp = hp_obj.hp_value;
		set_enemy_fire_hp = get_enemy_hp * per_fire;
	}
	IEnumerator f1_ienum(){
		yield return new WaitForSeconds(0.1f);
		// Each 0.1-second step narrows f1 and f2 by 0.1 from the shared x_scale, about four steps
		// down from 0.4; y and z stay fixed at 1.2 and 1.
		if (x_scale > 0f) {
						f1_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						f2_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						x_scale = x_scale - (0.1f);
			StartCoroutine("f1_ienum");
				}
	}
	IEnumerator f1_close_ienum(){
		yield return new WaitForSeconds(0.1f);
		// Widens back in 0.1 steps until x_scale is back at its starting 0.4.
		if (x_scale < 0.4f) {
						f1_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						f2_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						x_scale = x_scale + (0.1f);
			StartCoroutine("f1_close_ienum");
				}
	}
	IEnumerator f2_ienum(){
		yield return new WaitForSeconds(0.1f);
		// Same narrowing, for f3 and f4.
		if (x_scale > 0f) {
						f3_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						f4_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						x_scale = x_scale - (0.1f);
			StartCoroutine("f2_ienum");
				}
	}
	IEnumerator f2_close_ienum(){
		yield return new WaitForSeconds(0.1f);
		// Widens f3 and f4 back toward 0.4.
		if (x_scale < 0.4f) {
						f3_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						f4_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						x_scale = x_scale + (0.1f);
			StartCoroutine("f2_close_ienum");
				}
	}
	IEnumerator blink_effect(){
		yield return new WaitForSeconds(0.5f);
		// Toggles b1 every half second and restarts itself, so it runs until the object is
		// destroyed or its coroutines are stopped.
		if (b1.activeSelf == true) {
						b1.SetActive (false);
				} else {
						b1.SetActive (true);
				}
		StartCoroutine ("blink_effect");
	}
		
}
