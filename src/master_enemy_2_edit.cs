/*
 * Spawns master_fire prefabs in alternating bursts and ends the level after enough hits. One chain
 * drops a bomb at fn_point1 and fn_point2 each second, giving each bomb its own waypoint path.
 * After five pairs it pauses 4 seconds and switches to the fn_point3 and fn_point4 chain, which
 * hands back the same way. Update counts missile.hit_bool raises and sets the level-complete
 * prompt at 15.
 */
using UnityEngine;
using System.Collections;

public class master_enemy_2_edit : MonoBehaviour
{
		public GameObject fn_point1;
		public GameObject fn_point2;
		public GameObject fn_point3;
		public GameObject fn_point4;
		public GameObject master_fire_missile_path;
		public GameObject master_fire_missile1_path;
		public GameObject master_fire_missile3_path;
		public GameObject master_fire_missile2_path;
		private static int fire_mis = 0;
		private static int fire_mis1 = 0;
		private bool flag;
		private bool flag1;
		public GameObject hit_point;
		int hit_count;


		void Awake ()
		{				



		}

	// Use this for initialization
	void Start ()
	{
				flag = true;
				flag1 = true;
				hit_point.SetActive (false);
				StartCoroutine ("set_fire_ienum");
		}
	
	// Update is called once per frame
	void Update ()
	{

				if (missile.hit_bool) {
						hit_count++;
						NGUIDebug.Log (new object[]{"master hit" + hit_count});
						missile.hit_bool = false;
				}
				// The prompt is set on every frame while hit_count stays at exactly 15.
				if (hit_count == 15) {
						loadLevels.isLevelCompletePrompt = true;
				}
	
		}

	IEnumerator set_fire_ienum ()
	{
				yield return new WaitForSeconds (1f);
				set_fire ();
				if (flag) {
						StartCoroutine ("set_fire_ienum");	
				}
	}

	void set_fire ()
	{
					// Trace: pairs spawn at 1 through 5 seconds, and the sixth tick at 6 seconds
					// takes the else branch. set_fire_ienum2 then spawns its first pair 4 + 1
					// seconds later, at 11 seconds.
					if (fire_mis < 5) {

							GameObject bomb1 = Instantiate (Resources.Load ("master_fire")) as GameObject;
				// The master_fire prefab must carry a WaypointMover and each path object a
				// WaypointsHolder; otherwise GetComponent returns null and the assignment throws.
				bomb1.GetComponent<WaypointMover>().waypointsHolder=master_fire_missile_path.GetComponent<WaypointsHolder>();							
				bomb1.transform.position = fn_point1.transform.position;
							GameObject bomb2 = Instantiate (Resources.Load ("master_fire")) as GameObject;
				bomb2.GetComponent<WaypointMover>().waypointsHolder=master_fire_missile1_path.GetComponent<WaypointsHolder>();
				bomb2.transform.position = fn_point2.transform.position;
							fire_mis++;
					} else {
						flag=false;
						flag1=true;
							fire_mis=0;
							StartCoroutine("wait_for_ienum2");
					}
	}

		IEnumerator wait_for_ienum1 ()
		{
				yield return new WaitForSeconds (4f);
				StartCoroutine ("set_fire_ienum");	
		}
		IEnumerator wait_for_ienum2 ()
		{
				yield return new WaitForSeconds (4f);
				StartCoroutine ("set_fire_ienum2");	
		}

	IEnumerator set_fire_ienum2 ()
	{
				yield return new WaitForSeconds (1f);
				set_fire1 ();
				if (flag1) {
						StartCoroutine ("set_fire_ienum2");	
				}
	}

	void set_fire1 ()
		{
					if (fire_mis1 < 5) {
							GameObject bomb3 = Instantiate (Resources.Load ("master_fire")) as GameObject;
				bomb3.GetComponent<WaypointMover>().waypointsHolder=master_fire_missile3_path.GetComponent<WaypointsHolder>();
				bomb3.transform.position = fn_point3.transform.position;
							GameObject bomb4 = Instantiate (Resources.Load ("master_fire")) as GameObject;
				bomb4.GetComponent<WaypointMover>().waypointsHolder=master_fire_missile2_path.GetComponent<WaypointsHolder>();
				bomb4.transform.position = fn_point4.transform.position;
							fire_mis1++;
					} else {
							flag1=false;
							flag=true;
							fire_mis1=0;
							StartCoroutine("wait_for_ienum1");
					}		  
	}
}
