/*
 * Applies one enemy shot's damage to whichever ship its trigger touches, then removes the shot.
 * Unity calls OnTriggerEnter on contact, and the collider's tag picks a branch: the player ship,
 * whose damage goes through the static game_controller.ship_hp and a per-ship health fraction
 * saved in PlayerPrefs, or one of three save ships, whose damage is kept in absolute points on
 * their HealthScript. Each branch picks a hit effect and health-bar tint from remaining health in
 * bands split at 70% and 30%. At zero health the branch hides the ship and raises static flags on
 * loadLevels and SoundHandler. Update removes the shot once the object named "Cube" is gone.
 */
using UnityEngine;

public class master_fireship : MonoBehaviour {
	
	GameObject host_ship, ship_save, ship_save2;
	/// <summary>
	/// Damage removed from the target per hit; being public, it can be set per shot in the
	/// Inspector.
	/// </summary>
	public float enemy_fire_hp = 0;
	int get_ship_hp;
	Vector3 final_position;
	/// <summary>
	/// Each flag guards one of the four branches in OnTriggerEnter, and a branch is skipped while
	/// its flag is true.
	/// </summary>
	bool ship_tigger_off_m = false, save_ship_trigger_off_m = false, save_ship2_trigger_off_m = false, save_ship3_trigger_off_m = false;
	// Use this for initialization
	void Start () {
		// GameObject.Find returns null when no active object has this name, so in that case Update
		// destroys the shot on its first frame.
		host_ship = GameObject.Find ("Cube");
		ship_save = GameObject.Find ("ship_save1_cube");
		ship_save2 = GameObject.Find ("ship_save2_cube");
	}
	
	// Update is called once per frame
	void Update () {
		// Unity's overloaded equality treats a destroyed object as null, so this covers both a
		// missing and a destroyed host ship.
		if (host_ship == null) {
			Destroy (gameObject);		
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (!ship_tigger_off_m)
		{
		if(other.gameObject.tag=="ship_hit_point")//If one of the enemy ship's firepoints hit the host ship's hitpoint
		{
			// Working copy of the shared player hit points; the damaged value is written back
			// before anything else reads it.
			float get_ship_hp_o = game_controller.ship_hp;
			HealthScript healthScript  = other.gameObject.GetComponentInParent(typeof(HealthScript))as HealthScript;
			
			// The parent's name picks which saved fraction seeds HealthScript.health as a 0–100
			// percentage; a parent matching none of the three keeps its current health value.
			if(other.transform.parent.gameObject.name=="Player1(Clone)")
			{
				healthScript.health = PlayerPrefs.GetFloat("ship1_health")*100;
			}
			else if(other.transform.parent.gameObject.name=="Player2(Clone)")
			{
				healthScript.health = PlayerPrefs.GetFloat("ship2_health")*100;
			}
			else if(other.transform.parent.gameObject.name=="Player3(Clone)")
			{
				healthScript.health = PlayerPrefs.GetFloat("ship3_health")*100;
			}
			// The gate uses the saved fraction, not ship_hp, so a ship whose saved fraction is 0
			// takes no damage and the shot is not destroyed.
			if(healthScript.health>0)
			{
				get_ship_hp_o -= enemy_fire_hp;
				
				game_controller.ship_hp = get_ship_hp_o;
				if(other.transform.parent.gameObject.name=="Player1(Clone)")
				{
					// The new fraction is hit points over that ship's maximum; for example ship_hp
					// 80, enemy_fire_hp 20 and s1_hp 100 give 60/100 = 0.6, health 60, which falls
					// in the 30–70 band below.
					float health_fraction = get_ship_hp_o/game_controller.s1_hp;
					PlayerPrefs.SetFloat("ship1_health",health_fraction);
					healthScript.health = health_fraction*100;
				}
				else if(other.transform.parent.gameObject.name=="Player2(Clone)")
				{
					float health_fraction = get_ship_hp_o/game_controller.s2_hp;
					PlayerPrefs.SetFloat("ship2_health",health_fraction);
					healthScript.health = health_fraction*100;
				}
				else if(other.transform.parent.gameObject.name=="Player3(Clone)")
				{
					float health_fraction = get_ship_hp_o/game_controller.s3_hp;
					PlayerPrefs.SetFloat("ship3_health",health_fraction);
					healthScript.health = health_fraction*100;
				}
				// The health bar is found by the ship's name plus "_0" and is only used in the two
				// lower bands.
				GameObject healthbar = GameObject.Find(other.transform.parent.name+"_0");
				if(healthScript.health>=70)
				{
				// The path lookup finds an effect already parented to this ship, since Instantiate
				// appends "(Clone)", so each band's effect is spawned once per ship; effects from
				// earlier bands are not removed here.
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect1(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect1"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(0.04588705f,2f,0.3551875f);
					}
				}
				else if(healthScript.health<70 && healthScript.health>=30)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect2(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect2"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(-0.09069642f,2f,0.2661122f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				}
				else if(healthScript.health<30)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect3(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect3"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(0.06804699f,2f,0.2021062f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Reached when ship_hp has dropped to zero or below, which makes the fraction and
				// health zero or negative.
				if(healthScript.health<=0)
				{
					// The key is chosen from selected_ship rather than from which parent was hit.
					int selected = PlayerPrefs.GetInt("selected_ship");//Reset the saved health of the ship you are using
					if(selected == 1)
					{
						PlayerPrefs.SetInt("ship1_health",0);
					}
					else if(selected == 2)
					{
						PlayerPrefs.SetInt("ship2_health",0);
					}
					else if(selected == 3)
					{
						PlayerPrefs.SetInt("ship3_health",0);
					}
					loadLevels.isLevelFailedPrompt = true;
					// The ship is deactivated, not destroyed, so the object and its components
					// stay in the scene.
					other.transform.parent.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					Destroy(gameObject);
				}
				else
				{
					// The effect spawns at a fixed world position whatever the contact point, and
					// Destroy with a delay removes it after 3 seconds.
					GameObject shiphit = Instantiate(Resources.Load("shiphit_destroy_effect1"),new Vector3(-6.048063f,0.31f,0.00407055f), Quaternion.Euler(-90, 90, 0))as GameObject;
					shiphit.transform.localScale = Vector3.one; Destroy(shiphit,3);	
					SoundHandler.isexplosion1 = true;
					Destroy(gameObject);
				}
			}
				
		}
		}
		
		// The four tags compared are all different, so at most one branch handles any single
		// trigger.
		if(!save_ship_trigger_off_m)
		{
		if(other.gameObject.tag=="ship_save1_hitpoint")//If one of the enemy ship's firepoints hit the save ship's hitpoint
		{
			float save_hp_o = game_controller.ship_save1_hp;
			HealthScript sship  = other.gameObject.GetComponentInParent(typeof(HealthScript))as HealthScript;
			// HealthScript.health for a save ship starts as the 100 placeholder until the
			// first-hit switch below replaces it.
			float curr_sship_health = sship.health; 
			// On the first hit the escort's 100 placeholder health is replaced by its real maximum
			// from game_controller. From then on, health is in absolute hit points rather than a
			// percentage, so the bands below are 70% and 30% of that maximum.
			if(curr_sship_health==100 && sship.first_hit_bool)
			{
				sship.load_healthbar();
				sship.first_hit_bool = false;
				sship.maxHealth = save_hp_o;
				curr_sship_health = save_hp_o;
			}
			// A save ship already at zero or below is left unchanged and the shot stays alive.
			if(curr_sship_health>0)
			{
			// Example: maxHealth 500 and enemy_fire_hp 200 take the first hit from 500 to 300; 300
			// is below 350 (70%) and not below 150 (30%), so the middle band runs.
			curr_sship_health -= enemy_fire_hp;
			sship.health = curr_sship_health;
				GameObject healthbar = GameObject.Find(other.transform.parent.name+"_0");
				// Bands are fractions of maxHealth because save-ship health is held in absolute
				// points, unlike the player's percentage.
				if(sship.health>=sship.maxHealth*0.7f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect1(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect1"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(-0.07338476f,2f,0.1565279f);
					}
				}
				else if(sship.health<sship.maxHealth*0.7f && sship.health>=sship.maxHealth*0.3f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect2(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect2"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(-0.1882835f,2f,0.2738901f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				}
				else if(sship.health<sship.maxHealth*0.3f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect3(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect3"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(0.0239305f,2f,0.3506764f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}			
			// Zero health ends the level as in the player branch, but no saved health is reset for
			// save ships.
			if(curr_sship_health<=0)
			{
					SoundHandler.isexplosion2 = true;
					loadLevels.isLevelFailedPrompt = true;
					other.transform.parent.gameObject.SetActive(false);
					Destroy(gameObject);
			}
			else
			{
				// A different fixed world position from the player branch's effect, shared by all
				// three save-ship branches.
				GameObject shiphit = Instantiate(Resources.Load("shiphit_destroy_effect1"),new Vector3(-5.69f,0,-1.93f), Quaternion.Euler(-90, 90, 0))as GameObject;
					shiphit.transform.localScale = Vector3.one; Destroy(shiphit,3);	
					SoundHandler.isexplosion1 = true;
					Destroy(gameObject);
			}
			}
				
		}
		}
		
		if(!save_ship2_trigger_off_m)
		{
		if(other.gameObject.tag=="ship_save2_hitpoint")//If one of the enemy ship's firepoints hit the save ship's hitpoint
		{
			// Same steps as the first save-ship branch, with the maximum read from
			// game_controller.ship_save2_hp.
			float save_hp_o = game_controller.ship_save2_hp;
			HealthScript sship  = other.gameObject.GetComponentInParent(typeof(HealthScript))as HealthScript;
			float curr_sship_health = sship.health; 
			// The placeholder-to-maximum switch runs once, because first_hit_bool is cleared
			// inside it.
			if(curr_sship_health==100 && sship.first_hit_bool)
			{
				sship.load_healthbar();
				sship.first_hit_bool = false;
				sship.maxHealth = save_hp_o;
				curr_sship_health = save_hp_o;
			}
			if(curr_sship_health>0)
			{
			curr_sship_health -= enemy_fire_hp;
			sship.health = curr_sship_health;
				GameObject healthbar = GameObject.Find(other.transform.parent.name+"_0");
				if(sship.health>=sship.maxHealth*0.7f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect1(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect1"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(-0.07338476f,2f,0.1565279f);
					}
				}
				else if(sship.health<sship.maxHealth*0.7f && sship.health>=sship.maxHealth*0.3f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect2(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect2"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(-0.1882835f,2f,0.2738901f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				}
				else if(sship.health<sship.maxHealth*0.3f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect3(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect3"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(0.0239305f,2f,0.3506764f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}			
			// At zero the save ship is hidden and the shot destroyed, as in the first save-ship
			// branch.
			if(curr_sship_health<=0)
			{
					SoundHandler.isexplosion2 = true;
					loadLevels.isLevelFailedPrompt = true;
					other.transform.parent.gameObject.SetActive(false);
					Destroy(gameObject);
			}
			else
			{
				GameObject shiphit = Instantiate(Resources.Load("shiphit_destroy_effect1"),new Vector3(-5.69f,0,-1.93f), Quaternion.Euler(-90, 90, 0))as GameObject;
					shiphit.transform.localScale = Vector3.one; Destroy(shiphit,3);	
					SoundHandler.isexplosion1 = true;
					Destroy(gameObject);
			}
			}
				
		}
		}
	
		if(!save_ship3_trigger_off_m)
		{
		if(other.gameObject.tag=="ship_save3_hitpoint")//If one of the enemy ship's firepoints hit the save ship's hitpoint
		{
			// Same steps again, with the maximum read from game_controller.ship_save3_hp.
			float save_hp_o = game_controller.ship_save3_hp;
			HealthScript sship  = other.gameObject.GetComponentInParent(typeof(HealthScript))as HealthScript;
			float curr_sship_health = sship.health; 
			// As in the other save-ship branches, this switches health from the 100 placeholder to
			// absolute points on the first hit.
			if(curr_sship_health==100 && sship.first_hit_bool)
			{
				sship.load_healthbar();
				sship.first_hit_bool = false;
				sship.maxHealth = save_hp_o;
				curr_sship_health = save_hp_o;
			}
			if(curr_sship_health>0)
			{
			curr_sship_health -= enemy_fire_hp;
			sship.health = curr_sship_health;
				GameObject healthbar = GameObject.Find(other.transform.parent.name+"_0");
				if(sship.health>=sship.maxHealth*0.7f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect1(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect1"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(-0.07338476f,2f,0.1565279f);
					}
				}
				else if(sship.health<sship.maxHealth*0.7f && sship.health>=sship.maxHealth*0.3f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect2(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect2"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(-0.1882835f,2f,0.2738901f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				}
				else if(sship.health<sship.maxHealth*0.3f)
				{
				if(GameObject.Find("" +other.gameObject.transform.parent.name +"/player_hit_effect3(Clone)")==null){
					GameObject hit_effect =  Instantiate(Resources.Load("player_hit_effect3"),Vector3.zero, Quaternion.Euler(0, 180f, 0))as GameObject;
			        hit_effect.transform.parent = other.gameObject.transform.parent; 
					hit_effect.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					hit_effect.transform.localPosition = new Vector3(0.0239305f,2f,0.3506764f);
					}
						healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}			
			// The statements here run in a different order from the other save-ship branches, but
			// they set the same flags and hide the same ship.
			if(curr_sship_health<=0)
			{
					loadLevels.isLevelFailedPrompt = true;
					other.transform.parent.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					Destroy(gameObject);
			}
			else
			{
					// Every hit that does not empty health also consumes the shot after spawning
					// this short-lived effect.
					GameObject shiphit = Instantiate(Resources.Load("shiphit_destroy_effect1"),new Vector3(-5.69f,0,-1.93f), Quaternion.Euler(-90, 90, 0))as GameObject;
					shiphit.transform.localScale = Vector3.one; Destroy(shiphit,3);	
					SoundHandler.isexplosion1 = true;
					Destroy(gameObject);
			}
			}
				
		}
		}
	}
}
