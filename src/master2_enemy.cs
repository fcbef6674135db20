/*
 * Runs a second boss, triggered by Mission10_control.master2_bool, that slides along X to 7.5 and
 * fires missile pairs in volleys. Each volley starts in set_random_value, which draws a number
 * that chooses one of two path pairs for that whole volley. set_fire_ienum then ticks about once a
 * second. Either set_fire or set_fire_2 spawns a pair until five have gone out, then stops the
 * loop and starts wait_for_ienum1. That coroutine draws a new number after five seconds. Two
 * objects shrink and regrow via x_scale, and two others blink.
 */
using UnityEngine;
using System.Collections;

public class master2_enemy : MonoBehaviour
{
    health_power hp_obj;
    float get_enemy_hp;
    /// <summary>
    /// Health copied into every spawned missile: 0.05 times the hp_value read at start. For
    /// example, 300 gives 15.
    /// </summary>
    float set_enemy_fire_hp;
    float per_fire = 0.05f;
    bool stop_fire = true;
    public GameObject fn_point1, fn_point2;
    public GameObject master_fire_missile2_path;
	public GameObject master_fire_missile3_path;
    public GameObject master_fire_missile_path;
    public GameObject master_fire_missile1_path;
    /// <summary>
    /// Both set_fire and set_fire_2 share this count of pairs fired, so the limit of five applies
    /// per volley whichever path pair is used.
    /// </summary>
    int fire_mis;
    bool flag;
    public GameObject hit_point;
    bool start_fire;
    bool start_move;
    int mis_no_fire;

    /// <summary>
    /// Shared by the shrink and regrow coroutines and written into the Y component of both scales.
    /// </summary>
    float x_scale = 1f;
    /// <summary>
    /// This is drawn once per volley, not per tick, so all five pairs of a volley follow the same
    /// path pair.
    /// </summary>
    int random_value;
    GameObject f1_anim, f2_anim;
    GameObject b1, b2;

    void Start()
    {
        flag = true;
        hit_point.SetActive(false);
        hp_obj = new health_power();
        set_master_fire_hp();
        f1_anim = GameObject.Find("f1_anim");
        f2_anim = GameObject.Find("f2_anim");
        b1 = GameObject.Find("b1");
        b2 = GameObject.Find("b2");
        StartCoroutine("blink_effect");
    }
    void Update()
    {
        if(Mission10_control.master2_bool)
        {
            // Consuming the static flag here keeps the approach from being restarted every frame.
            Mission10_control.master2_bool = false;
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
        // The first volley goes through set_random_value, so a path choice exists before
        // set_fire_ienum reads random_value.
        if(start_fire)
        {
            start_fire = false;
            StartCoroutine("set_random_value");
			hit_point.SetActive(true);
        }
    }
    IEnumerator set_random_value()
    {
        yield return new WaitForSeconds(0f);
        // Random.Range with ints excludes the upper bound, so the result is 5 to 9. Values 5, 6
        // and 7 (three of the five) pick set_fire, and 8 or 9 pick set_fire_2.
        random_value = Random.Range(5, 10);
        StartCoroutine("set_fire_ienum");
    }
    /// <summary>
    /// After one frame it starts the shrink, and one second later it spawns through the branch
    /// chosen by random_value. It chains itself while stop_fire holds.
    /// </summary>
    IEnumerator set_fire_ienum()
    {
        yield return new WaitForSeconds(0f);
        StartCoroutine("f1_ienum");
        yield return new WaitForSeconds(1f);
        StartCoroutine("f1_ienum");
        if (random_value <= 7)
        {
            set_fire();
        }
        else
        {
            set_fire_2();
        }
        if(stop_fire)
        {
            StartCoroutine("set_fire_ienum");
        }
    }
	/// <summary>
	/// Spawns on paths master_fire_missile_path and master_fire_missile1_path from fn_point1 and
	/// fn_point2, with the second missile turned 180° about Y. On the sixth call it resets the
	/// count, clears stop_fire and begins the pause and the regrow animation instead.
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
            StopCoroutine("set_fire_ienum");
            StartCoroutine("wait_for_ienum1");
            StartCoroutine("f1_close_ienum");
        }
    }
	/// <summary>
	/// Same as set_fire, but on master_fire_missile2_path and master_fire_missile3_path. It ends a
	/// volley the same way, so the pause and the redraw apply to both branches.
	/// </summary>
	void set_fire_2()
    {
        if (fire_mis < 5)
        {
            fire_mis = fire_mis + 1;
            GameObject enemy_obj = (GameObject)Instantiate(Resources.Load("master_mis_test"));
            enemy_obj.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile2_path.GetComponent<WaypointsHolder>();
            enemy_obj.transform.position = fn_point1.transform.position;
            master_fireship ms_obj = (master_fireship)enemy_obj.GetComponent(typeof(master_fireship));
            ms_obj.enemy_fire_hp = set_enemy_fire_hp;

            GameObject enemy_obj1 = (GameObject)Instantiate(Resources.Load("master_mis_test"));
            enemy_obj1.GetComponent<WaypointMover>().waypointsHolder = master_fire_missile3_path.GetComponent<WaypointsHolder>();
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
            StopCoroutine("set_fire_ienum");
            StartCoroutine("wait_for_ienum1");
            StartCoroutine("f1_close_ienum");
        }
    }
    /// <summary>
    /// Unlike the first boss, this restarts through set_random_value rather than set_fire_ienum, so
    /// every volley gets a fresh path choice.
    /// </summary>
    IEnumerator wait_for_ienum1()
    {
        yield return new WaitForSeconds(5f);
        stop_fire = true;
        StartCoroutine("set_random_value");
    }
    /// <summary>
    /// Calls master2 on a new health_power and then reads hp_value. This runs in Start, before any
    /// missile copies the derived value.
    /// </summary>
    void set_master_fire_hp()
    {
        hp_obj.master2();
        get_enemy_hp = hp_obj.hp_value;
        set_enemy_fire_hp = get_enemy_hp * per_fire;
    }
    /// <summary>
    /// Lowers x_scale by 0.1 every 0.1 s while it is positive. Starting from 1, that reaches about
    /// zero in ten steps.
    /// </summary>
    IEnumerator f1_ienum()
    {
        yield return new WaitForSeconds(.1f);
        if (x_scale > 0f)
        {
            f1_anim.transform.localScale = new Vector3(1.4f, x_scale - 0.1f, 1f);
            f2_anim.transform.localScale = new Vector3(1.4f, x_scale - 0.1f, 1f);
            x_scale = x_scale - 0.1f;
            StartCoroutine("f1_ienum");
        }
    }
    /// <summary>
    /// Raises x_scale by 0.1 every 0.1 s until it reaches 1, after the volley ends.
    /// </summary>
    IEnumerator f1_close_ienum()
    {
        yield return new WaitForSeconds(.1f);
        if(x_scale < 1f)
        {
            f1_anim.transform.localScale = new Vector3(1.4f, x_scale + 0.1f, 1f);
            f2_anim.transform.localScale = new Vector3(1.4f, x_scale + 0.1f, 1f);
            x_scale = x_scale + 0.1f;
            StartCoroutine("f1_close_ienum");
        }
    }
    /// <summary>
    /// Flips both objects together every 0.5 s, and shows both when only one is active. It never
    /// stops.
    /// </summary>
    IEnumerator blink_effect()
    {
        yield return new WaitForSeconds(.5f);
        if (b1.activeSelf && b2.activeSelf)
        {
            b1.SetActive(false);
            b2.SetActive(false);
        }
        else
        {
            b1.SetActive(true);
            b2.SetActive(true);
        }
        StartCoroutine("blink_effect");
    }
}
