/*
 * Runs a third boss, triggered by Mission17_control.master3_bool, that slides along X to 7.5 and
 * then alternates between two firing groups. set_fire_ienum reads fire_group to decide which pair
 * of objects to shrink and whether to call set_fire or set_fire_2. Each spawns a missile pair per
 * tick until five pairs are out. It then flips fire_group, stops the loop and starts
 * wait_for_ienum1, which resumes firing after two seconds with the other group. Each group has its
 * own shrink and regrow coroutines, all sharing x_scale, and a single object blinks throughout.
 */
using UnityEngine;
using System.Collections;

public class master3_enemy : MonoBehaviour
{
    health_power hp_obj;
    float get_enemy_hp;
    /// <summary>
    /// Health for each spawned missile: 0.05 times the hp_value read in set_master_fire_hp. For
    /// example, 400 gives 20.
    /// </summary>
    float set_enemy_fire_hp;
    float per_fire = 0.05f;
    bool stop_fire = true;
    /// <summary>
    /// fn_point1 and fn_point2 are spawn points for group 1, and fn_point3 and fn_point4 are spawn
    /// points for group 2.
    /// </summary>
    public GameObject fn_point1, fn_point2, fn_point3, fn_point4;
    public GameObject master_fire_missile_path;
	public GameObject master_fire_missile1_path;
    public GameObject master_fire_missile_path2;
	public GameObject master_fire_missile_path3;
    /// <summary>
    /// Counts the pairs fired in the current volley. The same counter serves both groups because
    /// only one group fires at a time.
    /// </summary>
    int fire_mis;
    bool flag;
    public GameObject hit_point;
    bool start_fire;
    bool start_move;
    /// <summary>
    /// This is 1 or 2. Start sets it to 1, and the end of each volley switches it to the other
    /// group.
    /// </summary>
    int fire_group;

    /// <summary>
    /// This starts at 0.4, not 1, and is written into the X component of the scales, with Y fixed
    /// at 1.2. One shared value serves both groups, so a group's shrink starts from wherever the
    /// last regrow left it.
    /// </summary>
    float x_scale = .4f;
    GameObject f1_anim, f2_anim, f3_anim, f4_anim;
    GameObject b1;

    void Start()
    {
        fire_group = 1;
        flag = true;
        hit_point.SetActive(false);
        hp_obj = new health_power();
        set_master_fire_hp();
        f1_anim = GameObject.Find("f1_anim");
        f2_anim = GameObject.Find("f2_anim");
        f3_anim = GameObject.Find("f3_anim");
        f4_anim = GameObject.Find("f4_anim");
        b1 = GameObject.Find("b1");
        // b1 is hidden before blinking starts, so its first toggle shows it.
        b1.SetActive(false);
        StartCoroutine("blink_effect");
    }
    void Update()
    {
		if(Mission17_control.master3_bool)
        {
            // Clearing the flag makes the trigger fire once per raise.
            Mission17_control.master3_bool = false;
            start_move = true;
        }
        if (start_move)
        {
            Vector3 pos = new Vector3(7.5f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            if (this.gameObject.transform.position != pos)
            {
                this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, pos, .5f * Time.deltaTime);
            }
            else
            {
                start_move = false;
                start_fire = true;
            }
        }
        if(start_fire)
        {
            // Starting the loop only on the frame start_fire is seen keeps a second loop from
            // starting.
            start_fire = false;
            StartCoroutine("set_fire_ienum");
			hit_point.SetActive(true);
        }
    }
    /// <summary>
    /// fire_group is read separately before and after the one-second wait. The value set when a
    /// volley ends only takes effect on the next tick, because that tick does not chain while
    /// stop_fire is false.
    /// </summary>
    IEnumerator set_fire_ienum()
    {
        yield return new WaitForSeconds(0f);
        if(fire_group == 1)
        {
            StartCoroutine("f1_ienum");
        }
        else if(fire_group == 2)
        {
            StartCoroutine("f2_ienum");
        }
        yield return new WaitForSeconds(1f);
        if(fire_group == 1)
        {
            StartCoroutine("f1_ienum");
            set_fire();
        }
        else if(fire_group == 2)
        {
            StartCoroutine("f2_ienum");
            set_fire_2();
        }
        if(stop_fire)
        {
            StartCoroutine("set_fire_ienum");
        }
    }
	/// <summary>
	/// Group 1: spawns a pair from fn_point1 and fn_point2, with the second missile turned 180°
	/// about Y. On the sixth call it sets fire_group to 2, clears stop_fire, pauses and regrows the
	/// group 1 objects.
	/// </summary>
	void set_fire()
    {
        if (fire_mis < 5)
        {
            fire_mis = fire_mis + 1;
            GameObject enemy_obj = (GameObject)Instantiate(Resources.Load("master_mis_test"));
            enemy_obj.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path.GetComponent<WaypointsHolder>();
            enemy_obj.transform.position = fn_point1.transform.position;
            master_fireship ms_obj = (master_fireship)enemy_obj.GetComponent(typeof(master_fireship));
            ms_obj.enemy_fire_hp = set_enemy_fire_hp;

            GameObject enemy_obj1 = (GameObject)Instantiate(Resources.Load("master_mis_test"));
            enemy_obj1.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile1_path.GetComponent<WaypointsHolder>();
            enemy_obj1.transform.position = fn_point2.transform.position;
            enemy_obj1.transform.localRotation = Quaternion.Euler(0, 180f, 0);
            master_fireship ms_obj1 = (master_fireship)enemy_obj1.GetComponent(typeof(master_fireship));
            ms_obj1.enemy_fire_hp = set_enemy_fire_hp;
            SoundHandler.ismissile_fire = true;
        }
        else
        {
            fire_mis = 0;
            stop_fire = false;
            fire_group = 2;
            StopCoroutine("set_fire_ienum");
            StartCoroutine("wait_for_ienum1");
            StartCoroutine("f1_close_ienum");
        }
    }
	/// <summary>
	/// Group 2: spawns a pair from fn_point3 and fn_point4 on the third and fourth paths. It ends
	/// its volley by handing back to group 1 and regrowing the group 2 objects.
	/// </summary>
	void set_fire_2()
    {
        if (fire_mis < 5)
        {
            fire_mis = fire_mis + 1;
            GameObject enemy_obj = (GameObject)Instantiate(Resources.Load("master_mis_test"));
            enemy_obj.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path2.GetComponent<WaypointsHolder>();
            enemy_obj.transform.position = fn_point3.transform.position;
            master_fireship ms_obj = (master_fireship)enemy_obj.GetComponent(typeof(master_fireship));
            ms_obj.enemy_fire_hp = set_enemy_fire_hp;

            GameObject enemy_obj1 = (GameObject)Instantiate(Resources.Load("master_mis_test"));
            enemy_obj1.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile_path3.GetComponent<WaypointsHolder>();
            enemy_obj1.transform.position = fn_point4.transform.position;
            enemy_obj1.transform.localRotation = Quaternion.Euler(0, 180f, 0);
            master_fireship ms_obj1 = (master_fireship)enemy_obj1.GetComponent(typeof(master_fireship));
            ms_obj1.enemy_fire_hp = set_enemy_fire_hp;
            SoundHandler.ismissile_fire = true;
        }
        else
        {
            fire_mis = 0;
            stop_fire = false;
            fire_group = 1;
            StopCoroutine("set_fire_ienum");
            StartCoroutine("wait_for_ienum1");
            StartCoroutine("f2_close_ienum");
        }
    }
    /// <summary>
    /// Sets stop_fire again before restarting the loop, so the new group's ticks keep chaining.
    /// </summary>
    IEnumerator wait_for_ienum1()
    {
        yield return new WaitForSeconds(2f);
        stop_fire = true;
        StartCoroutine("set_fire_ienum");
    }
    /// <summary>
    /// Calls master3 on a new health_power and then reads hp_value. Start runs this before any
    /// spawn copies the derived value.
    /// </summary>
    void set_master_fire_hp()
    {
        hp_obj.master3();
        get_enemy_hp = hp_obj.hp_value;
        set_enemy_fire_hp = get_enemy_hp * per_fire;
    }
    /// <summary>
    /// Group 1 shrink: every 0.1 s it lowers x_scale by 0.1 while it stays positive. Starting from
    /// 0.4, that takes about four steps.
    /// </summary>
    IEnumerator f1_ienum()
    {
        yield return new WaitForSeconds(.1f);
        if(x_scale > 0f)
        {
            f1_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
            f2_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
            x_scale = x_scale - 0.1f;
            StartCoroutine("f1_ienum");
        }
    }
    IEnumerator f1_close_ienum()
    {
        yield return new WaitForSeconds(.1f);
        // Raises x_scale by 0.1 steps back to its starting 0.4, writing the raised width.
        if(x_scale < .4f)
        {
            f1_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
            f2_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
            x_scale = x_scale + 0.1f;
            StartCoroutine("f1_close_ienum");
        }
    }
    /// <summary>
    /// Group 2 shrink, the same as f1_ienum but applied to f3_anim and f4_anim.
    /// </summary>
    IEnumerator f2_ienum()
    {
        yield return new WaitForSeconds(.1f);
        if(x_scale > 0f)
        {
            f3_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
            f4_anim.transform.localScale = new Vector3(x_scale - 0.1f, 1.2f, 1f);
            x_scale = x_scale - 0.1f;
            StartCoroutine("f2_ienum");
        }
    }
    /// <summary>
    /// Regrows f3_anim and f4_anim after a group 2 volley, stepping x_scale up by 0.1 while it is
    /// below 0.4.
    /// </summary>
    IEnumerator f2_close_ienum()
    {
        yield return new WaitForSeconds(.1f);
        if(x_scale < .4f)
        {
            f3_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
            f4_anim.transform.localScale = new Vector3(x_scale + 0.1f, 1.2f, 1f);
            x_scale = x_scale + 0.1f;
            StartCoroutine("f2_close_ienum");
        }
    }
    /// <summary>
    /// Toggles the single object every half second and reschedules itself with no exit condition.
    /// </summary>
    IEnumerator blink_effect()
    {
        yield return new WaitForSeconds(.5f);
        if (b1.activeSelf)
        {
            b1.SetActive(false);
        }
        else
        {
            b1.SetActive(true);
        }
        StartCoroutine("blink_effect");
    }
}
