/*
 * Reads the selected ship and its upgrade level from PlayerPrefs on start, then writes that ship's
 * scaled hit points and the missile and machine-gun numbers for its tier into class-wide static
 * fields. Only ship types and upgrade levels of 1, 2 or 3 match a branch; any other value leaves
 * the affected fields as they were.
 */
using UnityEngine;

public class game_controller : MonoBehaviour {
	/// <summary>
	/// Upgrade level per ship; only the selected ship's entry is reloaded in Start.
	/// </summary>
	public static int ship1_u = 1;
	public static int ship2_u = 1;
	public static int ship3_u = 1;
	public static int ship_type = 2;

	/// <summary>
	/// Set in Start as the ship's base hit points times its stored health factor.
	/// </summary>
	public static float ship_hp = 250f;
	public static float ship_save1_hp = 250f;
	public static float ship_save2_hp = 500f;
	public static float ship_save3_hp = 1000f;
	public static float s1_hp = 250f;
	 public static float s2_hp=500f;
	 public static float s3_hp=1000f;

	public static float mis_range;
	public static int mis_num_fire;
	public static float mis_fire_wait;
	public static float mg_hp;
	public static float missile_hp;
	public static float mg_fire;
	public static float mg_reload;
	public static float missile_reload;


	void Start () {
		// GetInt returns 0 for a missing key, which matches no ship branch below, so nothing else
		// is loaded.
		ship_type = PlayerPrefs.GetInt ("selected_ship");
		if (ship_type == 1) {
			ship1_u = PlayerPrefs.GetInt ("ship1_u_key");
				}else if (ship_type == 2) {			
			ship2_u = PlayerPrefs.GetInt ("ship2_u_key");
				}else if (ship_type == 3) {
			ship3_u = PlayerPrefs.GetInt ("ship3_u_key");
				}
		if (ship_type == 1) {
			float num =PlayerPrefs.GetFloat ("ship1_health");
			// A missing health key reads as 0 and gives 0 hit points; a stored 1.5 would give 250
			// × 1.5 = 375.
			ship_hp =s1_hp * num;
				// Across tiers, mis_range goes 3, 4, 5 and mis_num_fire goes 2, 4, 6, while
				// mis_fire_wait stays 5.
				if (ship1_u == 1) {
					mis_range = 3f;
					mis_num_fire = 2;
					mis_fire_wait = 5f; 
					mg_hp = 10f;
					missile_hp = 100f;
					mg_fire = 0.009f;
					mg_reload = 0.7f;
					missile_reload = 0.1f;
			}else if (ship1_u == 2) {
					mis_range = 4f;
					mis_num_fire = 4;
					mis_fire_wait = 5f; 
					mg_hp = 15f;
					missile_hp = 150f;
				mg_fire = 0.01f;
				mg_reload = 0.6f;
				missile_reload = 0.09f;
			}else if (ship1_u == 3) {
					mis_range = 5f;
					mis_num_fire = 6;
					mis_fire_wait = 5f; 
					mg_hp = 20f;
					missile_hp = 200f;
				mg_fire = 0.02f;
				mg_reload = 0.5f;
				missile_reload = 0.08f;
			}
				}
if (ship_type == 2) {
			float num=PlayerPrefs.GetFloat("ship2_health");
			ship_hp =s2_hp*num;
			if (ship2_u == 1) {
				mis_range = 3f;
				mis_num_fire = 2;
				mis_fire_wait = 5f; 
				mg_hp = 20f;
				missile_hp = 200f;
				mg_fire = 0.03f;
				mg_reload = 0.4f;
				missile_reload = 0.07f;
			}else if (ship2_u == 2) {
				mis_range = 4f;
				mis_num_fire = 4;
				mis_fire_wait = 5f; 
				mg_hp = 25f;
				missile_hp = 250f;
				mg_fire = 0.04f;
				mg_reload = 0.3f;
				missile_reload = 0.06f;
			}else if (ship2_u == 3) {
				mis_range = 5f;
				mis_num_fire = 6;
				mis_fire_wait = 5f; 
				mg_hp = 30f;
				missile_hp = 300f;
				mg_fire = 0.05f;
				mg_reload = 0.2f;
				missile_reload = 0.05f;
			}
				}
if (ship_type == 3) {
			float num=PlayerPrefs.GetFloat("ship3_health");
			ship_hp =s3_hp*num;
			// Ship 3 has the largest mg_hp and missile_hp and the smallest reload values of the
			// three ships.
			if (ship3_u == 1) {
				mis_range = 3f;
				mis_num_fire = 2;
				mis_fire_wait = 5f; 
				mg_hp = 30f;
				missile_hp = 300f;
				mg_fire = 0.06f;
				mg_reload = 0.1f;
				missile_reload = 0.04f;
			}else if (ship3_u == 2) {
				mis_range = 4f;
				mis_num_fire = 4;
				mis_fire_wait = 5f; 
				mg_hp = 35f;
				missile_hp = 350f;
				mg_fire = 0.07f;
				mg_reload = 0.09f;
				missile_reload = 0.03f;
			}else if (ship3_u == 3) {
				mis_range = 5f;
				mis_num_fire = 6;
				mis_fire_wait = 5f; 
				mg_hp = 40f;
				missile_hp = 400f;
				mg_fire = 0.08f;
				mg_reload = 0.08f;
				missile_reload = 0.02f;
			}
				}
	}
	

	void Update () {
	
	}
}
