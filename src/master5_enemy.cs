/*
 * Runs a boss enemy that waits for a static mission flag, slides along x to 7.5, then fires
 * missile rounds in a fixed cycle of three groups. Group 1 opens f1/f2 and fires pairs from
 * fn_point1 and fn_point2; group 2 opens f4/f5 and fires pairs from fn_point3 and fn_point4; group
 * 3 opens f3 and fires single missiles from fn_point5. Each round gives five volleys a second
 * apart. The sixth call advances fire_group and closes the shutters, and after one second
 * wait_for_ienum1 restarts the loop. A separate loop blinks b1 and b2 together every half second.
 */
using UnityEngine;
using System.Collections;

public class master5_enemy : MonoBehaviour {

	private health_power hp_obj; 
	private float get_enemy_hp, set_enemy_fire_hp;
	/// <summary>
	/// Each missile gets this fraction of the boss health.
	/// </summary>
	private float per_fire = 0.05f;
	public GameObject fn_point1, fn_point2, fn_point3, fn_point4, fn_point5;
	public GameObject master_fire_missile_path, master_fire_missile1_path, master_fire_missile_path2, master_fire_missile_path3, master_fire_missile_path4;
	/// <summary>
	/// Volleys in the current round: five are fired, and the sixth call ends the round.
	/// </summary>
	private int fire_mis;
	private bool flag;
	public GameObject hit_point;
	private bool start_fire;
	private bool start_move;
	private bool stop_fire=true;
	/// <summary>
	/// Cycles 1, 2, 3, 1. Only the end-of-round branches change it, so each group runs a full round
	/// before the next.
	/// </summary>
	private int fire_group;
	private GameObject f1_anim, f2_anim, f3_anim, f4_anim, f5_anim;
	private GameObject b1, b2;
	/// <summary>
	/// One width value shared by all five shutters. Each open steps it down from 0.4 and the close
	/// for the same group steps it back, so a close must follow its own open.
	/// </summary>
	private float x_scale=0.4f;
	// Use this for initialization
	void Start () {
		fire_group = 1;
		// Find sees only active objects, so these must be active at Start; b1 and b2 are hidden
		// only after their references are kept.
		f1_anim = GameObject.Find ("f1_anim");
		f2_anim = GameObject.Find ("f2_anim");
		f3_anim = GameObject.Find ("f3_anim");
		f4_anim = GameObject.Find ("f4_anim");
		f5_anim = GameObject.Find ("f5_anim");
		b1 = GameObject.Find ("b1");
		b2 = GameObject.Find ("b2");
		
		flag = true;
		
		// Stays off until the boss stops moving and starts firing.
		hit_point.SetActive (false);
		b1.SetActive (false);
		b2.SetActive (false);
		hp_obj = new health_power ();
		// hp_obj must be created first, since set_master_fire_hp reads its value.
		set_master_fire_hp();
		StartCoroutine ("blink_effect");
	}
	
	// Update is called once per frame
	void Update () {
		if (Mission27_control.master5_bool==true) {
			// Clearing the static flag makes one raise start one approach.
			Mission27_control.master5_bool=false;
			start_move = true;
				} 
				if (start_move) {
					Vector3 pos = new Vector3 (7.5f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
			
					if (this.gameObject.transform.position != pos) {
						// Moves at 0.5 units per second on x. MoveTowards reaches the target
						// exactly, so the move ends; 2 units, for example, take 4 seconds.
						this.gameObject.transform.position = Vector3.MoveTowards (this.gameObject.transform.position, pos, 0.5f * Time.deltaTime);
					} else {
						start_move = false;
						start_fire = true;
					}
				}
				if (start_fire) {
					start_fire = false;
					// Firing starts once here; later rounds are restarted by wait_for_ienum1.
					StartCoroutine("set_fire_ienum");
					hit_point.SetActive (true);
				}
	}
	IEnumerator set_fire_ienum(){
		yield return new WaitForSeconds(0f);
		// Group 2 starts f3_ienum and group 3 starts f2_ienum, so the coroutine names do not
		// follow the group numbers.
		if (fire_group == 1) {
			StartCoroutine("f1_ienum");

				} else if (fire_group == 2) {
			StartCoroutine("f3_ienum");
				} else if (fire_group == 3) {
			StartCoroutine("f2_ienum");

				}
		// The group's volley fires one second after its shutters start narrowing, then the loop
		// repeats while stop_fire holds.
		yield return new WaitForSeconds(1f);
				if (fire_group == 1) {
						set_fire ();
				} else if (fire_group == 2) {
						set_fire_2 ();
				} else if (fire_group == 3) {
						set_fire_3 ();
				}
		if (stop_fire == true) {
						StartCoroutine ("set_fire_ienum");
				}
	}
	void set_fire(){
		if (fire_mis < 5) {
						fire_mis++;
						GameObject master_fire = (GameObject)Instantiate (Resources.Load ("master_mis_test")); //master_mis_test
						master_fire.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path.GetComponent<WaypointsHolder> ();
						master_fire.transform.position = fn_point1.transform.position;
						master_fireship master_fire_script1 = (master_fireship)master_fire.GetComponent (typeof(master_fireship));
						master_fire_script1.enemy_fire_hp = set_enemy_fire_hp;
						GameObject master_fire1 = (GameObject)Instantiate (Resources.Load ("master_mis_test"));
						master_fire1.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile1_path.GetComponent<WaypointsHolder> ();
						master_fire1.transform.position = fn_point2.transform.position;
						master_fire1.transform.localRotation = Quaternion.Euler(0f,180f,0f);
						master_fireship master_fire_script2 = (master_fireship)master_fire1.GetComponent (typeof(master_fireship));
						master_fire_script2.enemy_fire_hp = set_enemy_fire_hp;
				SoundHandler.ismissile_fire = true;//----missile----
				} else {
						// End of group 1: reset the count, block and stop the loop, switch to
						// group 2 and widen f1/f2 back.
						fire_mis = 0;
						stop_fire = false;
						StopCoroutine("set_fire_ienum");
						fire_group = 2;
						StartCoroutine("wait_for_ienum1");
				StartCoroutine ("f1_close_ienum");
				}
	}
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
						// End of group 2: switch to group 3 and widen f4/f5 back.
						fire_mis = 0;
						stop_fire = false;
						StopCoroutine("set_fire_ienum");
						fire_group = 3;
						StartCoroutine("wait_for_ienum1");
				StartCoroutine ("f3_close_ienum");
				}
	}
	void set_fire_3(){
		if (fire_mis < 5) {
						fire_mis++;
						GameObject master_fire = (GameObject)Instantiate (Resources.Load ("master_mis_test")); //master_mis_test
						// Group 3 fires one missile per volley, turned -90 degrees about y.
						master_fire.GetComponent<WaypointMover> ().waypointsHolder = master_fire_missile_path4.GetComponent<WaypointsHolder> ();
						master_fire.transform.position = fn_point5.transform.position;
						master_fire.transform.localRotation = Quaternion.Euler(0f,-90f,0f);
						master_fireship master_fire_script1 = (master_fireship)master_fire.GetComponent (typeof(master_fireship));
						master_fire_script1.enemy_fire_hp = set_enemy_fire_hp;
			SoundHandler.ismissile_fire = true;//----missile----
				} else {
						fire_mis = 0;
						stop_fire = false;
						StopCoroutine("set_fire_ienum");
						// Wraps back to group 1 and widens f3 back.
						fire_group = 1;
						StartCoroutine("wait_for_ienum1");
				StartCoroutine ("f2_close_ienum");
				}
	}
	IEnumerator wait_for_ienum1(){
		// One-second gap between rounds. stop_fire is restored before the loop restarts, so the
		// loop can repeat itself again.
		yield return new WaitForSeconds(1f);
		stop_fire = true;
		StartCoroutine ("set_fire_ienum");
	}
	void set_master_fire_hp(){
		hp_obj.master5 ();
		get_enemy_hp = hp_obj.hp_value;
		// Each missile gets 5% of the hp_value set by master5(); for example, 2000 gives 100.
		set_enemy_fire_hp = get_enemy_hp * per_fire;
	}
	IEnumerator f1_ienum(){
		yield return new WaitForSeconds(0.1f);
		// Narrows f1 and f2 together in 0.1 steps from 0.4 toward 0, one step every 0.1 seconds.
		if (x_scale > 0f) {
						f1_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						f2_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						x_scale = x_scale - (0.1f);
			StartCoroutine("f1_ienum");
				}
	}
	IEnumerator f1_close_ienum(){
		yield return new WaitForSeconds(0.1f);
		if (x_scale < 0.4f) {
						f1_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						f2_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						x_scale = x_scale + (0.1f);
			StartCoroutine("f1_close_ienum");
				}
	}
	IEnumerator f2_ienum(){
		yield return new WaitForSeconds(0.1f);
		// Group 3 narrows only f3.
		if (x_scale > 0f) {
						f3_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						x_scale = x_scale - (0.1f);
			StartCoroutine("f2_ienum");
				}
	}
	IEnumerator f2_close_ienum(){
		yield return new WaitForSeconds(0.1f);
		if (x_scale < 0.4f) {
						f3_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						x_scale = x_scale + (0.1f);
			StartCoroutine("f2_close_ienum");
				}
	}
	IEnumerator f3_ienum(){
		yield return new WaitForSeconds(0.1f);
		// Group 2 narrows f4 and f5 together.
		if (x_scale > 0f) {
						f4_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						f5_anim.transform.localScale = new Vector3 (x_scale - (0.1f), 1.2f, 1f);
						x_scale = x_scale - (0.1f);
			StartCoroutine("f3_ienum");
				}
	}
	IEnumerator f3_close_ienum(){
		yield return new WaitForSeconds(0.1f);
		if (x_scale < 0.4f) {
						f4_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						f5_anim.transform.localScale = new Vector3 (x_scale + (0.1f), 1.2f, 1f);
						x_scale = x_scale + (0.1f);
			StartCoroutine("f3_close_ienum");
				}
	}
	IEnumerator blink_effect(){
		yield return new WaitForSeconds(0.5f);
		// Both hide only when both are visible. Any other mix shows both, which brings the pair
		// back in step.
		if (b1.activeSelf == true && b2.activeSelf==true) {		
						b1.SetActive (false);
			b2.SetActive (false);
				} else {
						b1.SetActive (true);
			b2.SetActive (true);
				}
		StartCoroutine ("blink_effect");
	}
}
