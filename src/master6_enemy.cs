/*
 * Drives an enemy that stays idle until Mission30_control.master6_bool is raised, slides along x
 * to 7.5, and then fires missile patterns in an endless cycle. Each cycle picks a random number
 * and starts an opening scale animation on one group of scene objects. It then fires one volley
 * per second five times, and on the sixth tick closes the animation and pauses one second before
 * picking again. Every missile is spawned from a Resources prefab, given a waypoint path and a
 * start point from the inspector fields, and handed 5% of the total hp from health_power.
 * Separately, b1 and b2 keep blinking every half second.
 */
using UnityEngine;
using System.Collections;

public class master6_enemy : MonoBehaviour {
	
	/// <summary>
	/// Created in Start and read only by set_master_fire_hp to get the hp total.
	/// </summary>
	health_power hp_obj;
	
	private float get_enemy_hp; 		// enemyの全体HP
	private float set_enemy_fire_hp; 	// enemy攻撃の时のHP
	
	/// <summary>
	/// Spawn points: fn_point1 and fn_point2 serve set_fire and set_fire_3, fn_point3 and fn_point4
	/// serve set_fire_2 and set_fire_4, and fn_point5 serves the single-missile set_fire_5 and
	/// set_fire_6.
	/// </summary>
	public GameObject fn_point1;
	public GameObject fn_point2;
	public GameObject fn_point3;
	public GameObject fn_point4;
	public GameObject fn_point5;
	
	/// <summary>
	/// Waypoint holders pair with the fire methods: path and path1 with set_fire, 2 and 3 with
	/// set_fire_2, 4 and 5 with set_fire_3, 6 and 7 with set_fire_4, 8 with set_fire_5 and 9 with
	/// set_fire_6.
	/// </summary>
	public GameObject master_fire_missile_path;
	public GameObject master_fire_missile1_path;
	
	public GameObject master_fire_missile_path2;
	public GameObject master_fire_missile_path3;
	
	public GameObject master_fire_missile_path4;
	public GameObject master_fire_missile_path5;
	
	public GameObject master_fire_missile_path6;
	public GameObject master_fire_missile_path7;
	
	public GameObject master_fire_missile_path8;
	
	public GameObject master_fire_missile_path9;
	
	/// <summary>
	/// Volleys fired in the current pattern; once it reaches 5, the next fire call resets it to 0
	/// and ends the pattern instead of firing.
	/// </summary>
	private int fire_mis;
	
	/// <summary>
	/// Share of the total hp given to each missile; for example, a total of 200 gives each missile
	/// 200 * 0.05 = 10.
	/// </summary>
	private float per_fire = 0.05f;
	
	/// <summary>
	/// True while set_fire_ienum may reschedule itself; cleared when a pattern ends and set again
	/// by wait_for_ienum1 after the one-second pause.
	/// </summary>
	private bool stop_fire = true; 
	
	private bool flag;
	
	public GameObject hit_point; 
	
	/// <summary>
	/// start_move runs the slide-in inside Update; start_fire is a one-frame signal that launches
	/// the firing cycle once the slide ends.
	/// </summary>
	private bool start_fire = false;
	private bool start_move = false;
	
	// Use this for initialization
	void Start () {
		// enemy BG アニメ
		f1_anim = GameObject.Find("f1_anim");
		f2_anim = GameObject.Find("f2_anim");
		f3_anim = GameObject.Find("f3_anim");
		f4_anim = GameObject.Find("f4_anim");
		f5_anim = GameObject.Find("f5_anim");
		
		// These lookups run before b1 and b2 are deactivated below, because GameObject.Find only
		// returns active objects, so a later lookup would come back null.
		b1 = GameObject.Find("b1");
		b2 = GameObject.Find("b2");		
		// enemy BG アニメ
		
		fire_group = 1;
		
		flag = true;
		
		// Kept hidden until the enemy reaches its firing position; Update turns it on when firing
		// starts.
		hit_point.SetActive(false);
		
		b1.SetActive(false);
		b2.SetActive(false);
		
		// hp_obj must exist before set_master_fire_hp reads from it.
		hp_obj = new health_power();
		set_master_fire_hp();
		
		// b1 and b2 start inactive, so the first blink tick turns them on.
		StartCoroutine("blink_effect");
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// The static flag is reset after it is read, so each raise of the flag starts exactly one
		// slide.
		if(Mission30_control.master6_bool == true)
		{
			Mission30_control.master6_bool = false;
			start_move = true;			
		}	
			
		if(start_move == true)
		{
			// The target keeps the current y and z, so only x moves toward 7.5 at 0.5 units per
			// second; for example, starting at x = 9.5 the slide takes about 4 seconds.
			Vector3 move_enemy = new Vector3 (7.5F, gameObject.transform.position.y , gameObject.transform.position.z);
			
			// MoveTowards returns the target itself once the target is within one step, so this
			// branch eventually gives way to the else.
			if(gameObject.transform.position != move_enemy)
			{
				gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, move_enemy, 0.5f * Time.deltaTime);
			}else
			{
				start_move = false;
				start_fire = true;
			} 			
		}
		
		// Checked after the slide block, so firing begins in the same frame the slide finishes.
		if(start_fire == true)
		{			
			start_fire = false;
			StartCoroutine("set_random_value");
			hit_point.SetActive(true);
			
		}		
		
	} // void Update 
	
	/// <summary>
	/// Pattern selector written by set_random_value and kept for the whole pattern, so every volley
	/// in it takes the same branch.
	/// </summary>
	private int random_value;
	
	private int fire_group;
	
	IEnumerator set_random_value()
	{
		yield return new WaitForSeconds(0);		
		// Random.Range with ints excludes the upper bound, so values run 5 to 34. Then 5-7 maps to
		// set_fire_6, 8-12 to set_fire_5, 13-17 to set_fire_4, 18-22 to set_fire_3, 23-27 to
		// set_fire_2 and 28-34 to set_fire; for example, 20 gives set_fire_3 with the f1
		// animation.
		random_value = Random.Range(5, 35);
	
		StartCoroutine("set_fire_ienum");
	}	
	
	private GameObject f1_anim;
	private GameObject f2_anim;
	private GameObject f3_anim;
	private GameObject f4_anim;
	private GameObject f5_anim;
	
	/// <summary>
	/// One tick of the firing loop: start the matching opening animation and stop its closing
	/// counterpart, wait one second, fire, then reschedule while stop_fire is true. Because the
	/// tick reruns each second, the opening coroutine is started again every tick, but it only
	/// changes scale while x_scale is above zero.
	/// </summary>
	IEnumerator set_fire_ienum()
	{
		// enemy の BG アニメーション
		yield return new WaitForSeconds(0);		
		
		// The animation chosen here must match the close coroutine the fire method starts when the
		// pattern ends: f2 with set_fire_5 and set_fire_6, f3 with set_fire_2 and set_fire_4, f1
		// with set_fire and set_fire_3.
		if(random_value <= 7 )
		{
			StartCoroutine("f2_ienum");
			StopCoroutine("f2_close_ienum");
		}else if(random_value > 7  && random_value <= 12)
		{
			StartCoroutine("f2_ienum");
			StopCoroutine("f2_close_ienum");
		}else if(random_value > 12 && random_value <= 17)
		{
			StartCoroutine("f3_ienum");
			StopCoroutine("f3_close_ienum");
		}else if(random_value > 17 && random_value <= 22)
		{
			StartCoroutine("f1_ienum");
			StopCoroutine("f1_close_ienum");
		}else if(random_value > 22 && random_value <= 27)
		{
			StartCoroutine("f3_ienum");
			StopCoroutine("f3_close_ienum");
		}else 
		{
			StartCoroutine("f1_ienum");
			StopCoroutine("f1_close_ienum");
		}
		
		yield return new WaitForSeconds(1);		
		
		if(random_value <= 7 )
		{
			set_fire_6();
		}else if(random_value > 7  && random_value <= 12)
		{
			set_fire_5();
		}else if(random_value > 12 && random_value <= 17)
		{
			set_fire_4();
		}else if(random_value > 17 && random_value <= 22)
		{
			set_fire_3();
		}else if(random_value > 22 && random_value <= 27)
		{
			set_fire_2();
		}else 
		{
			set_fire();
		}
		
		
		
		// On the sixth tick the fire method has already cleared stop_fire, so the loop ends here
		// and wait_for_ienum1 takes over.
		if(stop_fire == true)
		{
			StartCoroutine("set_fire_ienum");
		}	
		// enemy の BG アニメーション
		
	}
	
	/// <summary>
	/// Fires two missiles per tick, the second turned 180 degrees about y. After five volleys the
	/// next call fires nothing, resets the counter, ends the loop and closes the f1 animation.
	/// </summary>
	void set_fire()
	{		
		if(fire_mis < 5)
		{
			fire_mis++;
			
			GameObject enemy_missile = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path.GetComponent<WaypointsHolder>();
			enemy_missile.transform.position = fn_point1.transform.position;
			
			master_fireship master_fire_obj = (master_fireship) enemy_missile.GetComponent(typeof(master_fireship));
			
			// Each missile carries the per-missile hp computed once in set_master_fire_hp.
			master_fire_obj.enemy_fire_hp = set_enemy_fire_hp;
			
			
			GameObject enemy_missile1 = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile1.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile1_path.GetComponent<WaypointsHolder>();
			enemy_missile1.transform.position = fn_point2.transform.position;
			enemy_missile1.transform.localRotation = Quaternion.Euler (0, 180, 0);
			
			master_fireship master_fire_obj1 = (master_fireship) enemy_missile1.GetComponent(typeof(master_fireship));			
			
			master_fire_obj1.enemy_fire_hp = set_enemy_fire_hp;
			
			
			// Static flag on SoundHandler, raised once per volley rather than once per missile.
			SoundHandler.ismissile_fire = true;
		}
		else
		{
			// Reset here so the next pattern starts counting from zero.
			fire_mis = 0;
			
			// enemy　の BG アニメーション
			stop_fire = false;			
			StopCoroutine("set_fire_ienum");			
			// wait_for_ienum1 restarts the cycle with a new random pattern after one second.
			StartCoroutine("wait_for_ienum1");			
			StartCoroutine("f1_close_ienum");
			// enemy　の BG アニメーション
		}		
	}
	
	/// <summary>
	/// Same shape as set_fire, but from fn_point3 and fn_point4 on paths 2 and 3, closing the f3
	/// animation.
	/// </summary>
	void set_fire_2()
	{
		if(fire_mis < 5)
		{
			fire_mis++;
			
			GameObject enemy_missile = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path2.GetComponent<WaypointsHolder>();
			enemy_missile.transform.position = fn_point3.transform.position;
			
			master_fireship master_fire_obj = (master_fireship) enemy_missile.GetComponent(typeof(master_fireship));
			
			master_fire_obj.enemy_fire_hp = set_enemy_fire_hp;
			
			
			GameObject enemy_missile1 = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile1.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path3.GetComponent<WaypointsHolder>();
			enemy_missile1.transform.position = fn_point4.transform.position;
			enemy_missile1.transform.localRotation = Quaternion.Euler (0, 180, 0);
			
			master_fireship master_fire_obj1 = (master_fireship) enemy_missile1.GetComponent(typeof(master_fireship));			
			
			master_fire_obj1.enemy_fire_hp = set_enemy_fire_hp;
			
			SoundHandler.ismissile_fire = true;
		}
		else
		{
			fire_mis = 0;
			
			// enemy　の BG アニメーション
			stop_fire = false;
			StopCoroutine("set_fire_ienum");
			StartCoroutine("wait_for_ienum1");
			StartCoroutine("f3_close_ienum");
			// enemy　の BG アニメーション			
		}		
		
	}
	
	/// <summary>
	/// Same spawn points as set_fire, on paths 4 and 5, closing the f1 animation.
	/// </summary>
	void set_fire_3()
	{
		if(fire_mis < 5)
		{
			fire_mis++;
			
			GameObject enemy_missile = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path4.GetComponent<WaypointsHolder>();
			enemy_missile.transform.position = fn_point1.transform.position;
			
			master_fireship master_fire_obj = (master_fireship) enemy_missile.GetComponent(typeof(master_fireship));
			
			master_fire_obj.enemy_fire_hp = set_enemy_fire_hp;
			
			
			GameObject enemy_missile1 = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile1.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path5.GetComponent<WaypointsHolder>();
			enemy_missile1.transform.position = fn_point2.transform.position;
			enemy_missile1.transform.localRotation = Quaternion.Euler (0, 180, 0);
			
			master_fireship master_fire_obj1 = (master_fireship) enemy_missile1.GetComponent(typeof(master_fireship));			
			
			master_fire_obj1.enemy_fire_hp = set_enemy_fire_hp;
			
			SoundHandler.ismissile_fire = true;
		}
		else
		{
			fire_mis = 0;
			
			// enemy　の BG アニメーション
			stop_fire = false;
			StopCoroutine("set_fire_ienum");
			StartCoroutine("wait_for_ienum1");
			StartCoroutine("f1_close_ienum");
			// enemy　の BG アニメーション			
		}		
		
	}

	/// <summary>
	/// Same spawn points as set_fire_2, on paths 6 and 7, closing the f3 animation.
	/// </summary>
	void set_fire_4()
	{
		if(fire_mis < 5)
		{
			fire_mis++;
			
			GameObject enemy_missile = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path6.GetComponent<WaypointsHolder>();
			enemy_missile.transform.position = fn_point3.transform.position;
			
			master_fireship master_fire_obj = (master_fireship) enemy_missile.GetComponent(typeof(master_fireship));
			
			master_fire_obj.enemy_fire_hp = set_enemy_fire_hp;
			
			GameObject enemy_missile1 = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile1.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path7.GetComponent<WaypointsHolder>();
			enemy_missile1.transform.position = fn_point4.transform.position;
			enemy_missile1.transform.localRotation = Quaternion.Euler (0, 180, 0);
			
			master_fireship master_fire_obj1 = (master_fireship) enemy_missile1.GetComponent(typeof(master_fireship));			
			
			master_fire_obj1.enemy_fire_hp = set_enemy_fire_hp;
			
			SoundHandler.ismissile_fire = true;
		}
		else
		{
			fire_mis = 0;
			
			// enemy　の BG アニメーション
			stop_fire = false;
			StopCoroutine("set_fire_ienum");
			StartCoroutine("wait_for_ienum1");
			StartCoroutine("f3_close_ienum");
			// enemy　の BG アニメーション			
		}		
		
	}
	
	/// <summary>
	/// One missile per tick from fn_point5, turned -90 degrees about y, so this pattern sends five
	/// missiles instead of ten; it closes the f2 animation.
	/// </summary>
	void set_fire_5()
	{
		if(fire_mis < 5)
		{
			fire_mis++;
			
			GameObject enemy_missile = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path8.GetComponent<WaypointsHolder>();
			enemy_missile.transform.position = fn_point5.transform.position;
			enemy_missile.transform.localRotation = Quaternion.Euler (0, -90, 0);
			
			master_fireship master_fire_obj = (master_fireship) enemy_missile.GetComponent(typeof(master_fireship));
			
			master_fire_obj.enemy_fire_hp = set_enemy_fire_hp;
			
			SoundHandler.ismissile_fire = true;
		}
		else
		{
			fire_mis = 0;
			
			// enemy　の BG アニメーション
			stop_fire = false;
			StopCoroutine("set_fire_ienum");
			StartCoroutine("wait_for_ienum1");
			StartCoroutine("f2_close_ienum");
			// enemy　の BG アニメーション			
		}		
	}
	
	/// <summary>
	/// Same as set_fire_5 but on path 9.
	/// </summary>
	void set_fire_6()
	{
		if(fire_mis < 5)
		{
			fire_mis++;
			
			GameObject enemy_missile = (GameObject)Instantiate(Resources.Load("master_mis_test"));
	
			enemy_missile.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path9.GetComponent<WaypointsHolder>();
			enemy_missile.transform.position = fn_point5.transform.position;
			enemy_missile.transform.localRotation = Quaternion.Euler (0, -90, 0);
			
			master_fireship master_fire_obj = (master_fireship) enemy_missile.GetComponent(typeof(master_fireship));
			
			master_fire_obj.enemy_fire_hp = set_enemy_fire_hp;
			
			SoundHandler.ismissile_fire = true;
		}
		else
		{
			fire_mis = 0;
			
			// enemy　の BG アニメーション
			stop_fire = false;
			StopCoroutine("set_fire_ienum");
			StartCoroutine("wait_for_ienum1");
			StartCoroutine("f2_close_ienum");
			// enemy　の BG アニメーション			
		}		
	}
	
	/// <summary>
	/// Pause between patterns; stop_fire is restored before set_random_value so the new
	/// set_fire_ienum loop can keep rescheduling.
	/// </summary>
	IEnumerator wait_for_ienum1()
	{
		yield return new WaitForSeconds(1);
			
		stop_fire = true;		
		
		StartCoroutine("set_random_value");
		
	}	
	
	/// <summary>
	/// health_power.master6 fills hp_value, and the per-missile share is derived from it. This runs
	/// once in Start, so later changes to hp_value are not picked up.
	/// </summary>
	void set_master_fire_hp()
	{
		hp_obj.master6();
		
		get_enemy_hp = hp_obj.hp_value;	
		
		set_enemy_fire_hp = get_enemy_hp * per_fire;
	}
	
	/// <summary>
	/// x_scale is shared by all hatch animations. Opening steps it down by 0.1 per 0.1s from 0.4,
	/// and closing steps it back up to 0.4. Two hatches animating at once would change the same
	/// value, so the next pattern waits for the close to finish.
	/// </summary>
	private float x_scale = 0.4f;
	
	/// <summary>
	/// Toggled together by blink_effect.
	/// </summary>
	private GameObject b1;
	private GameObject b2;
	
	/// <summary>
	/// Opening step every 0.1s that lowers the x scale of f1_anim and f2_anim by 0.1. It
	/// reschedules itself while x_scale is above zero, so from 0.4 it writes about 0.3, 0.2, 0.1
	/// and 0 over four steps.
	/// </summary>
	IEnumerator f1_ienum()
	{
		yield return new WaitForSeconds(0.1f);
		if(x_scale > 0)
		{
			f1_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
			f2_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
			x_scale -= 0.1f;
			StartCoroutine("f1_ienum");	
		}else
		{
			StopCoroutine("f1_ienum");
		}
	}
	
	/// <summary>
	/// set_fire_ienum stops this by name whenever an f1 opening starts, so an f1 open and close do
	/// not run together.
	/// </summary>
	IEnumerator f1_close_ienum()
	{
		yield return new WaitForSeconds(0.1f);
		// Widens back in 0.1 steps, writing the raised width, until x_scale is back at 0.4.
		if(x_scale < 0.4f)
		{
			f1_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
			f2_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
			x_scale += 0.1f;
			StartCoroutine("f1_close_ienum");
		}
	}
	
	/// <summary>
	/// Like f1_ienum but scales only f3_anim; used by the set_fire_5 and set_fire_6 patterns.
	/// </summary>
	IEnumerator f2_ienum()
	{
		yield return new WaitForSeconds(0.1f);
		if(x_scale > 0)
		{
			f3_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
			x_scale -= 0.1f;
			StartCoroutine("f2_ienum");	
		}else
		{
			StopCoroutine("f2_ienum");
		}
	}
	
	IEnumerator f2_close_ienum()
	{
		yield return new WaitForSeconds(0.1f);
		if(x_scale < 0.4f)
		{
			f3_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
			x_scale += 0.1f;
			StartCoroutine("f2_close_ienum");
		}
	}
	
	/// <summary>
	/// Like f1_ienum for f4_anim and f5_anim; used by the set_fire_2 and set_fire_4 patterns.
	/// </summary>
	IEnumerator f3_ienum()
	{
		yield return new WaitForSeconds(0.1f);
		if(x_scale > 0)
		{
			f4_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
			f5_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
			x_scale -= 0.1f;
			StartCoroutine("f3_ienum");	
		}
	}
	
	/// <summary>
	/// Mirror of f3_ienum, started when a set_fire_2 or set_fire_4 pattern ends.
	/// </summary>
	IEnumerator f3_close_ienum()
	{
		yield return new WaitForSeconds(0.1f);
		if(x_scale < 0.4f)
		{
			f4_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
			f5_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
			x_scale += 0.1f;
			StartCoroutine("f3_close_ienum");
		}
	}
	
	/// <summary>
	/// Every 0.5s: if b1 and b2 are both active, both are hidden; otherwise both are shown, so a
	/// mismatched pair is brought back in step.
	/// </summary>
	IEnumerator blink_effect()
	{
		yield return new WaitForSeconds(0.5f);		
			
		if((b1.activeSelf == true) && (b2.activeSelf == true))
			{
				b1.SetActive(false);
				b2.SetActive(false);
			}else
			{
				b1.SetActive(true);
				b2.SetActive(true);	
			}
			
		StartCoroutine("blink_effect");
	}
	
}
