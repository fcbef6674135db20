/*
 * Runs a boss that waits for the static Mission7_control.master1_bool flag, slides along X to 7.5
 * and then fires missile pairs in volleys. Update handles the approach and starts set_fire_ienum,
 * which loops about once a second calling set_fire. After five pairs, set_fire halts that loop and
 * starts wait_for_ienum1, which restarts it five seconds later. Two scene objects shrink and
 * regrow through the shared x_scale, while two others blink for the object's whole lifetime.
 */
using UnityEngine;
using System.Collections;

public class master1_enemy : MonoBehaviour
{
    health_power hp_obj;
    float get_enemy_hp;
    /// <summary>
    /// Health given to each spawned missile. It is per_fire (0.05) times the value read in
    /// set_master_fire_hp, so a read value of 200 gives 10.
    /// </summary>
    float set_enemy_fire_hp;
    float per_fire = 0.05f;
    bool stop_fire = true;
    public GameObject fn_point1, fn_point2;
    public GameObject master_fire_missile_path;
	public GameObject master_fire_missile1_path;
	/// <summary>
	/// Number of pairs fired in the current volley. It runs from 0 to 5, and set_fire resets it to
	/// 0 when the volley ends.
	/// </summary>
	int fire_mis;
    public GameObject hit_point;
    bool start_fire;
    bool start_move;

    /// <summary>
    /// f1_ienum counts this down and f1_close_ienum counts it back up. The value is written into
    /// the Y component of both scales.
    /// </summary>
    float x_scale = 1f;
    GameObject f1_anim, f2_anim;
    GameObject b1, b2;

    void Start()
    {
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
        if(Mission7_control.master1_bool)
        {
            // Clearing the static flag makes the trigger one-shot, so each raise starts the
            // approach once.
            Mission7_control.master1_bool = false;
            start_move = true;
        }
        if(start_move)
        {
            Vector3 pos = new Vector3(7.5f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
            if(this.gameObject.transform.position != pos)
            {
                // Step 0.5 units per second; MoveTowards lands exactly on pos, so the != test ends
                // the approach.
                this.gameObject.transform.position = Vector3.MoveTowards(this.gameObject.transform.position, pos, .5f * Time.deltaTime);
            }
            else
            {
                start_move = false;
                start_fire = true;
            }
        }
        // start_fire is cleared at once, so the firing loop and hit_point activation start only on
        // the frame the approach ends.
        if(start_fire)
        {
            start_fire = false;
            StartCoroutine("set_fire_ienum");
			hit_point.SetActive(true);
        }
    }
    /// <summary>
    /// One tick of the firing loop. After one frame and one second it calls set_fire, then restarts
    /// itself only while stop_fire is still true.
    /// </summary>
    IEnumerator set_fire_ienum()
    {
        yield return new WaitForSeconds(0f);
        StartCoroutine("f1_ienum");
        yield return new WaitForSeconds(1f);
        StartCoroutine("f1_ienum");
        set_fire();
        if(stop_fire)
        {
            StartCoroutine("set_fire_ienum");
        }
    }
	/// <summary>
	/// While the count is below five, each call spawns two missiles with set_enemy_fire_hp. The
	/// second one is turned 180° about Y. The sixth call spawns nothing: it resets the count,
	/// clears stop_fire so the running tick does not chain, and starts the pause and the regrow
	/// animation.
	/// </summary>
	void set_fire()
    {
        if(fire_mis < 5)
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
    /// stop_fire must be set again before the restart; otherwise the new tick would fire once and
    /// stop.
    /// </summary>
    IEnumerator wait_for_ienum1()
    {
        yield return new WaitForSeconds(5f);
        stop_fire = true;
        StartCoroutine("set_fire_ienum");
    }
    /// <summary>
    /// This must run before any missile spawns. It calls master1 on a fresh health_power and then
    /// reads hp_value.
    /// </summary>
    void set_master_fire_hp()
    {
        hp_obj.master1();
        get_enemy_hp = hp_obj.hp_value;
        set_enemy_fire_hp = get_enemy_hp * per_fire;
    }
    /// <summary>
    /// Every 0.1 s it lowers x_scale by 0.1 and writes the result to both objects while x_scale
    /// stays positive. Starting from 1, that takes about ten steps, or one second.
    /// </summary>
    IEnumerator f1_ienum()
    {
        yield return new WaitForSeconds(.1f);
        if(x_scale > 0f)
        {
            f1_anim.transform.localScale = new Vector3(1.4f, x_scale - 0.1f, 1f);
            f2_anim.transform.localScale = new Vector3(1.4f, x_scale - 0.1f, 1f);
            x_scale = x_scale - 0.1f;
            StartCoroutine("f1_ienum");
        }
    }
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
    /// Every half second it hides both objects if both are shown, and otherwise shows both. It
    /// reschedules itself with no exit condition.
    /// </summary>
    IEnumerator blink_effect()
    {
        yield return new WaitForSeconds(.5f);
        if(b1.activeSelf && b2.activeSelf)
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
