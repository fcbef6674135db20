/*
 * Flies one enemy missile to a target ship and applies its damage on contact. Start picks the
 * target once: the host ship found as "Cube", or, when an escort ship exists, that escort with a
 * 60% chance. It then sets a flag so the missile ignores the ship it was not aimed at. Update
 * moves the missile to where the target stood at spawn and destroys it on arrival or once the host
 * is gone. OnTriggerEnter subtracts enemy_fire_hp, set by enemy_firehp, from the struck ship's
 * health, shows effects and a bar color by health band, and raises the level-failed flag when
 * health runs out.
 */
using System;
using UnityEngine;

public class enemy_fireship : MonoBehaviour
{
	/// <summary>
	/// Looked up by name in Start. Once it is gone, Update destroys the missile, so missiles never
	/// outlive the host.
	/// </summary>
	private GameObject host_ship;

	private GameObject ship_save1;

	private GameObject ship_save2;

	private GameObject ship_save3;

	/// <summary>
	/// Damage per hit, assigned by enemy_firehp right after the missile is instantiated.
	/// </summary>
	public float enemy_fire_hp;

	private int get_ship_hp;

	/// <summary>
	/// Target point fixed in Start, so the missile does not follow a moving ship. Stays
	/// Vector3.zero when no target is found.
	/// </summary>
	private Vector3 final_position;

	/// <summary>
	/// Set when the missile is aimed at an escort. The missile then passes through the host's
	/// ship_hit_point without effect.
	/// </summary>
	private bool ship_tigger_off;

	/// <summary>
	/// Set when escort 1 exists but the missile is aimed at the host; hits on escort 1's hit point
	/// are then ignored. The flags for escorts 2 and 3 work the same way.
	/// </summary>
	private bool save_ship_trigger_off;

	private bool save_ship2_trigger_off;

	private bool save_ship3_trigger_off;

	public enemy_fireship()
	{
	}

	private void Start()
	{
		this.host_ship = GameObject.Find("Cube");
		this.ship_save1 = GameObject.Find("ship_save1_cube");
		this.ship_save2 = GameObject.Find("ship_save2_cube");
		this.ship_save3 = GameObject.Find("ship_save3_cube");
		// Only the first escort found is considered, in the order 1, 2, 3. Random.Range(5, 10)
		// yields 5 to 9, so 5, 6 and 7 aim at the escort (3 in 5, or 60%) and 8 or 9 aim at the
		// host.
		if (this.ship_save1 != null)
		{
			int random_value = UnityEngine.Random.Range(5, 10);
			if (random_value <= 7)
			{
				this.ship_tigger_off = true;
				if (this.ship_save1 != null)
				{
					this.final_position = this.ship_save1.transform.position;
				}
			}
			else
			{
				this.save_ship_trigger_off = true;
				if (this.host_ship != null)
				{
					this.final_position = this.host_ship.transform.position;
				}
			}
		}
		else if (this.ship_save2 != null)
		{
			int random_value = UnityEngine.Random.Range(5, 10);
			if (random_value <= 7)
			{
				this.ship_tigger_off = true;
				if (this.ship_save2 != null)
				{
					this.final_position = this.ship_save2.transform.position;
				}
			}
			else
			{
				this.save_ship2_trigger_off = true;
				if (this.host_ship != null)
				{
					this.final_position = this.host_ship.transform.position;
				}
			}
		}
		else if (this.ship_save3 != null)
		{
			int random_value = UnityEngine.Random.Range(5, 10);
			if (random_value <= 7)
			{
				this.ship_tigger_off = true;
				if (this.ship_save3 != null)
				{
					this.final_position = this.ship_save3.transform.position;
				}
			}
			else
			{
				this.save_ship3_trigger_off = true;
				if (this.host_ship != null)
				{
					this.final_position = this.host_ship.transform.position;
				}
			}
		}
		else if (this.host_ship != null)
		{
			// With no escort present, neither ignore flag is set, so the missile can damage the
			// host.
			this.final_position = this.host_ship.transform.position;
		}
	}

	private void Update()
	{
		// Objects tagged master_fire are not moved here, but they are still destroyed below once
		// the host is gone.
		if (base.gameObject.tag != "master_fire")
		{
			// MoveTowards steps at most 2 units per second and returns the target exactly once it
			// is within one step, so the equality test in the else branch eventually holds. A
			// target 6 units away is reached in about 3 seconds.
			if (base.gameObject.transform.position != this.final_position)
			{
				// Turns the missile's up axis toward the target so that it points along its flight
				// path.
				base.transform.up = (this.final_position - base.transform.position).normalized;
				base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, this.final_position, 2f * Time.deltaTime);
			}
			else if (base.gameObject.transform.position == this.final_position)
			{
				// Arrival ends the missile whether or not a trigger fired on the way.
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		// Unity's null test is true for a destroyed object as well as a missing one, so this also
		// removes missiles when no host was found in Start.
		if (this.host_ship == null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		// Each contact carries one tag, so at most one of the four blocks below runs per call.
		if (!this.ship_tigger_off && other.gameObject.tag == "ship_hit_point")
		{
			// game_controller.ship_hp holds the player ship's raw hit points. It is copied here,
			// reduced, and written back below.
			float get_ship_hp_o = game_controller.ship_hp;
			HealthScript healthScript = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			// For the matching Player clone, HealthScript.health is refreshed from the saved 0 to
			// 1 fraction as a 0 to 100 percentage before the alive check.
			if (other.transform.parent.gameObject.name == "Player1(Clone)")
			{
				healthScript.health = PlayerPrefs.GetFloat("ship1_health") * 100f;
			}
			else if (other.transform.parent.gameObject.name == "Player2(Clone)")
			{
				healthScript.health = PlayerPrefs.GetFloat("ship2_health") * 100f;
			}
			else if (other.transform.parent.gameObject.name == "Player3(Clone)")
			{
				healthScript.health = PlayerPrefs.GetFloat("ship3_health") * 100f;
			}
			// A ship already at 0 or below takes no damage, and the missile is not destroyed here.
			if (healthScript.health > 0f)
			{
				// Example: ship_hp 200, s1_hp 200 and damage 10 give 190 hp. The fraction 0.95 is
				// saved to ship1_health and health becomes 95, which falls in the top band.
				get_ship_hp_o -= this.enemy_fire_hp;
				game_controller.ship_hp = get_ship_hp_o;
				// The health bar object is named after the ship with "_0" appended. Its FrontBar
				// child is recolored only in the two lower bands.
				GameObject healthbar = GameObject.Find(other.transform.parent.name + "_0");
				if (other.transform.parent.gameObject.name == "Player1(Clone)")
				{
					float health_fraction = get_ship_hp_o / game_controller.s1_hp;
					PlayerPrefs.SetFloat("ship1_health", health_fraction);
					healthScript.health = health_fraction * 100f;
				}
				else if (other.transform.parent.gameObject.name == "Player2(Clone)")
				{
					float health_fraction = get_ship_hp_o / game_controller.s2_hp;
					PlayerPrefs.SetFloat("ship2_health", health_fraction);
					healthScript.health = health_fraction * 100f;
				}
				else if (other.transform.parent.gameObject.name == "Player3(Clone)")
				{
					float health_fraction = get_ship_hp_o / game_controller.s3_hp;
					PlayerPrefs.SetFloat("ship3_health", health_fraction);
					healthScript.health = health_fraction * 100f;
				}
				// Bands on the percentage: 70 and above shows effect 1; 30 up to 70 shows effect 2
				// and a yellow bar; below 30 shows effect 3 and a red bar. Each effect spawns once
				// per ship, because the path lookup finds an existing clone under the ship and
				// skips a second one.
				if (healthScript.health >= 70f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						// The effect is parented to the ship, so its scale and position are local
						// to the ship and it moves with the ship.
						hit_effect.transform.localPosition = new Vector3(0.04588705f, 2f, 0.3551875f);
					}
				}
				else if (healthScript.health < 70f && healthScript.health >= 30f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(-0.09069642f, 2f, 0.2661122f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (healthScript.health < 30f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(0.06804699f, 2f, 0.2021062f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				// Health at or below 0 zeroes the stored health of the ship chosen by
				// selected_ship and raises the level-failed prompt. It also deactivates the hit
				// point object so that later missiles cannot touch it, then removes the missile.
				if (healthScript.health <= 0f)
				{
					int selected = PlayerPrefs.GetInt("selected_ship");
					if (selected == 1)
					{
						PlayerPrefs.SetInt("ship1_health", 0);
					}
					else if (selected == 2)
					{
						PlayerPrefs.SetInt("ship2_health", 0);
					}
					else if (selected == 3)
					{
						PlayerPrefs.SetInt("ship3_health", 0);
					}
					loadLevels.isLevelFailedPrompt = true;
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					GameObject shiphit;
					(shiphit = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-6.048063f, 0.31f, 0.00407055f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					// The hit effect is placed at a fixed world position and removed after 3
					// seconds.
					UnityEngine.Object.Destroy(shiphit, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
		if (!this.save_ship_trigger_off && other.gameObject.tag == "ship_save1_hitpoint")
		{
			// Escort health lives only in HealthScript and is not saved to PlayerPrefs, unlike the
			// host's.
			float save_hp_o = game_controller.ship_save1_hp;
			HealthScript sship = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			float curr_sship_health = sship.health;
			// A HealthScript at 100 with first_hit_bool still set marks an escort that was never
			// hit. That first hit shows its health bar and switches health from 100 to the raw
			// ship_save1_hp scale, so maxHealth and health match from then on.
			if (curr_sship_health == 100f && sship.first_hit_bool)
			{
				sship.load_healthbar();
				sship.first_hit_bool = false;
				sship.maxHealth = save_hp_o;
				curr_sship_health = save_hp_o;
			}
			if (curr_sship_health > 0f)
			{
				// Example: ship_save1_hp 300 and damage 10 leave 290. That is at least 210 (70% of
				// 300), so effect 1 shows and the bar keeps its color.
				curr_sship_health -= this.enemy_fire_hp;
				sship.health = curr_sship_health;
				GameObject healthbar = GameObject.Find(other.transform.parent.name + "_0");
				// Health is raw hp here, so the bands are 70% and 30% of maxHealth; the player
				// ship's health is already a percentage.
				if (sship.health >= sship.maxHealth * 0.7f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(-0.07338476f, 2f, 0.1565279f);
					}
				}
				else if (sship.health < sship.maxHealth * 0.7f && sship.health >= sship.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(-0.1882835f, 2f, 0.2738901f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (sship.health < sship.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(0.0239305f, 2f, 0.3506764f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				// An escort reaching 0 also fails the level, as the host does.
				if (curr_sship_health <= 0f)
				{
					loadLevels.isLevelFailedPrompt = true;
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					GameObject shiphit;
					(shiphit = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-5.69f, 0f, -1.93f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					// Escort hit effects spawn at a different fixed world position from the
					// host's.
					UnityEngine.Object.Destroy(shiphit, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
		// Escort 2 follows the same steps as escort 1, with its own hp, hit point tag and ignore
		// flag.
		if (!this.save_ship2_trigger_off && other.gameObject.tag == "ship_save2_hitpoint")
		{
			float save_hp_o = game_controller.ship_save2_hp;
			HealthScript sship = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			float curr_sship_health = sship.health;
			// First hit switches to the raw ship_save2_hp scale, as for escort 1.
			if (curr_sship_health == 100f && sship.first_hit_bool)
			{
				sship.load_healthbar();
				sship.first_hit_bool = false;
				sship.maxHealth = save_hp_o;
				curr_sship_health = save_hp_o;
			}
			if (curr_sship_health > 0f)
			{
				curr_sship_health -= this.enemy_fire_hp;
				sship.health = curr_sship_health;
				GameObject healthbar = GameObject.Find(other.transform.parent.name + "_0");
				if (sship.health >= sship.maxHealth * 0.7f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(-0.07338476f, 2f, 0.1565279f);
					}
				}
				else if (sship.health < sship.maxHealth * 0.7f && sship.health >= sship.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(-0.1882835f, 2f, 0.2738901f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (sship.health < sship.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(0.0239305f, 2f, 0.3506764f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				if (curr_sship_health <= 0f)
				{
					loadLevels.isLevelFailedPrompt = true;
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					GameObject shiphit;
					(shiphit = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-5.69f, 0f, -1.93f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					UnityEngine.Object.Destroy(shiphit, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
		// Escort 3 runs the same steps again, with ship_save3_hp and its own tag and flag.
		if (!this.save_ship3_trigger_off && other.gameObject.tag == "ship_save3_hitpoint")
		{
			float save_hp_o = game_controller.ship_save3_hp;
			HealthScript sship = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			float curr_sship_health = sship.health;
			// First hit switches to the raw ship_save3_hp scale.
			if (curr_sship_health == 100f && sship.first_hit_bool)
			{
				sship.load_healthbar();
				sship.first_hit_bool = false;
				sship.maxHealth = save_hp_o;
				curr_sship_health = save_hp_o;
			}
			if (curr_sship_health > 0f)
			{
				curr_sship_health -= this.enemy_fire_hp;
				sship.health = curr_sship_health;
				GameObject healthbar = GameObject.Find(other.transform.parent.name + "_0");
				if (sship.health >= sship.maxHealth * 0.7f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(-0.07338476f, 2f, 0.1565279f);
					}
				}
				else if (sship.health < sship.maxHealth * 0.7f && sship.health >= sship.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(-0.1882835f, 2f, 0.2738901f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (sship.health < sship.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject hit_effect;
						(hit_effect = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3(0.0239305f, 2f, 0.3506764f);
					}
					healthbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				// Health at or below 0 fails the level and deactivates escort 3's hit point.
				if (curr_sship_health <= 0f)
				{
					loadLevels.isLevelFailedPrompt = true;
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					GameObject shiphit;
					(shiphit = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-5.69f, 0f, -1.93f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					UnityEngine.Object.Destroy(shiphit, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
	}
}
