/*
 * Start prepares a missile: it finds its path object by name, places three marker objects from the
 * shared target ship_script.mis_init, saves that target and the starting distance to it, and reads
 * its hit-point value from game_controller.
 */
using UnityEngine;

public partial class missile1 : MonoBehaviour
{
    private float missile_destroy_hp;
    private health_power hp_obj;
    public static bool mis1;
    private bool destroy_missile;
    public static int check_time;
    private RaycastHit hit;
    private float missile_range;
    private Vector3 final_reach_position;
    private health_power hp;
    private GameObject circle_position, line_position1, line_position2;
    public string path_name;
    private GameObject path_obj;
    private GameObject final_dust;
    private int rad_num;
    private float dist;
    // Use this for initialization
    void Start()
    {
        path_obj = GameObject.Find(path_name);
        circle_position = Instantiate(Resources.Load("circle_dot"), ship_script.mis_init, Quaternion.Euler(90, 0, 0)) as GameObject;
        // This marker keeps the target's z with x and y zeroed, and the next keeps x with z
        // zeroed.
        line_position1 = Instantiate(Resources.Load("circle_dot 1"), new Vector3(0, 0, ship_script.mis_init.z), Quaternion.Euler(90, 0, 0)) as GameObject;
        line_position2 = Instantiate(Resources.Load("circle_dot 2"), new Vector3(ship_script.mis_init.x, 0, 0), Quaternion.Euler(90, 90, 0)) as GameObject;
        StartCoroutine("set_line_disable");
        hp_obj = new health_power();
        final_reach_position = new Vector3(ship_script.mis_init.x, ship_script.mis_init.y, ship_script.mis_init.z);
        // This is the distance from the missile's position at spawn.
        dist = Vector3.Distance(final_reach_position, transform.position);
        missile_range = 1f;
        // The integer overload excludes its maximum, so this gives 1 to 11.
        rad_num = UnityEngine.Random.Range(1, 12);
        missile_destroy_hp = game_controller.missile_hp;
    }
}
