/*
 * Makes an enemy fire enemy_missile prefabs from enemy_ship on a timer and take hits from
 * machine_gun objects. Start begins the fire_missile_to_ship chain. set_plane_hit picks the
 * volley: 5 hands off to the five_hit_enemy chain, and 3 adds a delayed extra missile. When the
 * hit count reaches set_plane_hit, the object is deactivated, which also stops its coroutines.
 */
using UnityEngine;
using System.Collections;

public class enemy_fire : MonoBehaviour
{
		private int count_plane_hit;
		private int five_hit_count = 3;
		private int f_count = 1;
		private int count_plane_fire;
		public int set_plane_hit = 1;
		public float wait_for_sec = 4;
		public float count_fire_plane_max = 2;
		/// <summary>
		/// startTime, enemy_fire_flag and set_mis_host are static, so every instance shares and
		/// overwrites them.
		/// </summary>
		public static float startTime;
		private float journeyLength;
		public static bool enemy_fire_flag;
		public  GameObject enemy_ship;
		public  GameObject host_ship;
		public static bool set_mis_host;
		private GameObject gen_missile;
		private bool exit_bool;
	// Use this for initialization
	void Start ()
	{		
		exit_bool = true;
		StartCoroutine ("fire_missile_to_ship");
		set_mis_host = false;
		enemy_fire_flag = true;
		count_plane_hit = 0;
		count_plane_fire = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{			
			
	}
	IEnumerator fire_missile_to_ship()
	{      
		
		yield return new WaitForSeconds (wait_for_sec);
		fire_missile ();	
		// With the defaults of 4 seconds and a maximum of 2, missiles go out at 4 and 8 seconds.
		// If enemy_fire_flag is false, count_plane_fire does not grow and the chain keeps
		// repeating.
		if (count_plane_fire < count_fire_plane_max) {
			StartCoroutine ("fire_missile_to_ship");
		}	
	}

	void fire_missile ()
	{		
		if (enemy_fire_flag) {
			count_plane_fire++;
						if (set_plane_hit == 3) {

								gen_missile = Instantiate (Resources.Load ("enemy_missile")) as GameObject;								
								gen_missile.transform.position = enemy_ship.transform.position;
								startTime = Time.time;
								set_mis_host = true;
								StartCoroutine ("triple_missile");
						}

						// This is a separate if, not an else-if. For set_plane_hit 3 the else
						// branch below also fires, so that case launches two missiles at once and
						// a third 1.5 seconds later.
						if (set_plane_hit == 5) {

								StartCoroutine ("five_hit_enemy");						
								
						} else {

								gen_missile = Instantiate (Resources.Load ("enemy_missile")) as GameObject;
								gen_missile.transform.position = enemy_ship.transform.position;
								startTime = Time.time;
								set_mis_host = true;
						}
				}
	}

		void OnTriggerEnter (Collider other)
		{
				// exit_bool latches after a hit so one bullet counts once. OnTriggerStay sets it
				// back while a machine_gun stays in contact.
				if (exit_bool) {
						if (other.gameObject.tag == "machine_gun") {						
								exit_bool = false;
								count_plane_hit++;
								Destroy (other.gameObject);
								if (count_plane_hit == set_plane_hit) {
										
										GameObject gm = Instantiate (Resources.Load ("CFX_SmokeExplosion"), ship_script.mis_init, Quaternion.Euler (0, 0, 0)) as GameObject;
										gm.transform.localScale = Vector3.one;
										Destroy (gm, 1);
										gameObject.SetActive (false);
								}
						
						}
				}

		}

		void OnTriggerStay (Collider other)
		{

				if (other.gameObject.tag == "machine_gun") {
						exit_bool = true;
				}
		}

		IEnumerator triple_missile ()
		{
				yield return new WaitForSeconds (1.5f);
				gen_extra_missile ();
		}

		void gen_extra_missile ()
		{
				GameObject gen_missile1 = Instantiate (Resources.Load ("enemy_missile")) as GameObject;
				gen_missile1.transform.position = enemy_ship.transform.position;
				startTime = Time.time;
				set_mis_host = true;
		}

		IEnumerator five_hit_enemy ()
		{
				yield return new WaitForSeconds (2f);
				if (f_count <= five_hit_count) {
						five_hit_fn ();
						
				} else if (f_count > five_hit_count) {
						f_count = 1;
				}
		}

		void five_hit_fn ()
		{
				GameObject gen_missile5 = Instantiate (Resources.Load ("enemy_missile")) as GameObject;
				gen_missile5.transform.position = enemy_ship.transform.position;
				Debug.Log ("rotate");
				startTime = Time.time;
				set_mis_host = true;
				StartCoroutine ("five_hit_enemy");
				f_count++;		
		}
}
