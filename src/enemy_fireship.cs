using System;
using UnityEngine;

/// <summary>
/// Moves one enemy missile to a target point and applies its damage to the ship whose hit point it
/// touches.
/// </summary>
public class enemy_fireship : MonoBehaviour
{
	private GameObject host_ship;

	private GameObject ship_save1;

	private GameObject ship_save2;

	private GameObject ship_save3;

	public float enemy_fire_hp;

	private int get_ship_hp;

	private Vector3 final_position;

	private bool ship_tigger_off;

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
		// Only the first allied ship found is used as a target. Range(5, 10) gives 5 to 9, so
		// values 5 to 7 (3 in 5) aim at the allied ship and 8 or 9 aim at the host ship.
		if (this.ship_save1 != null)
		{
			int num = UnityEngine.Random.Range(5, 10);
			if (num <= 7)
			{
				// Each flag makes OnTriggerEnter ignore hits on one ship, so a missile aimed at
				// one ship does not damage the other one it passes through.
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
			int num2 = UnityEngine.Random.Range(5, 10);
			if (num2 <= 7)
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
			int num3 = UnityEngine.Random.Range(5, 10);
			if (num3 <= 7)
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
			// If no ship is found, final_position stays at its default of Vector3.zero.
			this.final_position = this.host_ship.transform.position;
		}
	}

	private void Update()
	{
		if (base.gameObject.tag != "master_fire")
		{
			// Vector3 == compares approximately, so the missile is removed once MoveTowards lands
			// it on the target.
			if (base.gameObject.transform.position != this.final_position)
			{
				base.transform.up = (this.final_position - base.transform.position).normalized;
				// It moves 2 units per second, so travel time grows with distance and the missile
				// faces along its path.
				base.gameObject.transform.position = Vector3.MoveTowards(base.gameObject.transform.position, this.final_position, 2f * Time.deltaTime);
			}
			else if (base.gameObject.transform.position == this.final_position)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		// Losing the host ship removes every missile in flight, including master_fire ones.
		if (this.host_ship == null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (!this.ship_tigger_off && other.gameObject.tag == "ship_hit_point")
		{
			// Player damage is taken from the shared game_controller.ship_hp, so all player ships
			// reduce one pool.
			float num = game_controller.ship_hp;
			HealthScript healthScript = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			if (other.transform.parent.gameObject.name == "Player1(Clone)")
			{
				// Saved health is stored as a 0 to 1 fraction; it is scaled here to a 0 to 100
				// health value.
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
			if (healthScript.health > 0f)
			{
				num -= this.enemy_fire_hp;
				game_controller.ship_hp = num;
				GameObject gameObject = GameObject.Find(other.transform.parent.name + "_0");
				if (other.transform.parent.gameObject.name == "Player1(Clone)")
				{
					// The new fraction is pool / ship max, e.g. 60 / 200 = 0.3, which is saved and
					// shown as 30.
					float num2 = num / game_controller.s1_hp;
					PlayerPrefs.SetFloat("ship1_health", num2);
					healthScript.health = num2 * 100f;
				}
				else if (other.transform.parent.gameObject.name == "Player2(Clone)")
				{
					float num3 = num / game_controller.s2_hp;
					PlayerPrefs.SetFloat("ship2_health", num3);
					healthScript.health = num3 * 100f;
				}
				else if (other.transform.parent.gameObject.name == "Player3(Clone)")
				{
					float num4 = num / game_controller.s3_hp;
					PlayerPrefs.SetFloat("ship3_health", num4);
					healthScript.health = num4 * 100f;
				}
				// Bands: 70 and above, 30 to 69, below 30. Each band's effect is added at most
				// once per ship because of the child name check.
				if (healthScript.health >= 70f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject gameObject2;
						(gameObject2 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject2.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject2.transform.localPosition = new Vector3(0.04588705f, 2f, 0.3551875f);
					}
				}
				else if (healthScript.health < 70f && healthScript.health >= 30f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject gameObject3;
						(gameObject3 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject3.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject3.transform.localPosition = new Vector3(-0.09069642f, 2f, 0.2661122f);
					}
					// Color channels here are above 1, so they are clamped when rendered.
					gameObject.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (healthScript.health < 30f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject gameObject4;
						(gameObject4 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject4.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject4.transform.localPosition = new Vector3(0.06804699f, 2f, 0.2021062f);
					}
					gameObject.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				if (healthScript.health <= 0f)
				{
					// The zeroed save slot follows "selected_ship", not the ship that was hit.
					// SetInt writes an int under keys also read with GetFloat.
					int @int = PlayerPrefs.GetInt("selected_ship");
					if (@int == 1)
					{
						PlayerPrefs.SetInt("ship1_health", 0);
					}
					else if (@int == 2)
					{
						PlayerPrefs.SetInt("ship2_health", 0);
					}
					else if (@int == 3)
					{
						PlayerPrefs.SetInt("ship3_health", 0);
					}
					loadLevels.isLevelFailedPrompt = true;
					// Turning the hit point off stops later missiles from triggering on this ship.
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					// The hit effect spawns at a fixed world position, not at the impact point,
					// and is removed after 3 seconds.
					GameObject gameObject5;
					(gameObject5 = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-6.048063f, 0.31f, 0.00407055f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					UnityEngine.Object.Destroy(gameObject5, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
		if (!this.save_ship_trigger_off && other.gameObject.tag == "ship_save1_hitpoint")
		{
			float num5 = game_controller.ship_save1_hp;
			HealthScript healthScript2 = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			float num6 = healthScript2.health;
			// The first hit on an allied ship switches its 0 to 100 display to raw hp: maxHealth
			// becomes the ship's hp and damage is taken from that value.
			if (num6 == 100f && healthScript2.first_hit_bool)
			{
				healthScript2.load_healthbar();
				healthScript2.first_hit_bool = false;
				healthScript2.maxHealth = num5;
				num6 = num5;
			}
			if (num6 > 0f)
			{
				num6 -= this.enemy_fire_hp;
				healthScript2.health = num6;
				GameObject gameObject6 = GameObject.Find(other.transform.parent.name + "_0");
				// Health is raw hp here, so the bands are 70% and 30% of maxHealth; the player
				// ship's health is already a percentage.
				if (healthScript2.health >= healthScript2.maxHealth * 0.7f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject gameObject7;
						(gameObject7 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject7.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject7.transform.localPosition = new Vector3(-0.07338476f, 2f, 0.1565279f);
					}
				}
				else if (healthScript2.health < healthScript2.maxHealth * 0.7f && healthScript2.health >= healthScript2.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject gameObject8;
						(gameObject8 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject8.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject8.transform.localPosition = new Vector3(-0.1882835f, 2f, 0.2738901f);
					}
					gameObject6.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (healthScript2.health < healthScript2.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject gameObject9;
						(gameObject9 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject9.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject9.transform.localPosition = new Vector3(0.0239305f, 2f, 0.3506764f);
					}
					gameObject6.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				// An allied ship reaching zero also fails the level.
				if (num6 <= 0f)
				{
					loadLevels.isLevelFailedPrompt = true;
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					GameObject gameObject10;
					(gameObject10 = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-5.69f, 0f, -1.93f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					UnityEngine.Object.Destroy(gameObject10, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
		if (!this.save_ship2_trigger_off && other.gameObject.tag == "ship_save2_hitpoint")
		{
			float num7 = game_controller.ship_save2_hp;
			HealthScript healthScript3 = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			float num8 = healthScript3.health;
			if (num8 == 100f && healthScript3.first_hit_bool)
			{
				healthScript3.load_healthbar();
				healthScript3.first_hit_bool = false;
				healthScript3.maxHealth = num7;
				num8 = num7;
			}
			if (num8 > 0f)
			{
				num8 -= this.enemy_fire_hp;
				healthScript3.health = num8;
				GameObject gameObject11 = GameObject.Find(other.transform.parent.name + "_0");
				if (healthScript3.health >= healthScript3.maxHealth * 0.7f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject gameObject12;
						(gameObject12 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject12.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject12.transform.localPosition = new Vector3(-0.07338476f, 2f, 0.1565279f);
					}
				}
				else if (healthScript3.health < healthScript3.maxHealth * 0.7f && healthScript3.health >= healthScript3.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject gameObject13;
						(gameObject13 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject13.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject13.transform.localPosition = new Vector3(-0.1882835f, 2f, 0.2738901f);
					}
					gameObject11.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (healthScript3.health < healthScript3.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject gameObject14;
						(gameObject14 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject14.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject14.transform.localPosition = new Vector3(0.0239305f, 2f, 0.3506764f);
					}
					gameObject11.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				if (num8 <= 0f)
				{
					loadLevels.isLevelFailedPrompt = true;
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					GameObject gameObject15;
					(gameObject15 = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-5.69f, 0f, -1.93f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					UnityEngine.Object.Destroy(gameObject15, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
		if (!this.save_ship3_trigger_off && other.gameObject.tag == "ship_save3_hitpoint")
		{
			float num9 = game_controller.ship_save3_hp;
			HealthScript healthScript4 = other.gameObject.GetComponentInParent(typeof(HealthScript)) as HealthScript;
			float num10 = healthScript4.health;
			if (num10 == 100f && healthScript4.first_hit_bool)
			{
				healthScript4.load_healthbar();
				healthScript4.first_hit_bool = false;
				healthScript4.maxHealth = num9;
				num10 = num9;
			}
			if (num10 > 0f)
			{
				num10 -= this.enemy_fire_hp;
				healthScript4.health = num10;
				GameObject gameObject16 = GameObject.Find(other.transform.parent.name + "_0");
				if (healthScript4.health >= healthScript4.maxHealth * 0.7f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect1(Clone)") == null)
					{
						GameObject gameObject17;
						(gameObject17 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject17.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject17.transform.localPosition = new Vector3(-0.07338476f, 2f, 0.1565279f);
					}
				}
				else if (healthScript4.health < healthScript4.maxHealth * 0.7f && healthScript4.health >= healthScript4.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect2(Clone)") == null)
					{
						GameObject gameObject18;
						(gameObject18 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject18.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject18.transform.localPosition = new Vector3(-0.1882835f, 2f, 0.2738901f);
					}
					gameObject16.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				}
				else if (healthScript4.health < healthScript4.maxHealth * 0.3f)
				{
					if (GameObject.Find(string.Empty + other.gameObject.transform.parent.name + "/player_hit_effect3(Clone)") == null)
					{
						GameObject gameObject19;
						(gameObject19 = (UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject)).transform.parent = other.gameObject.transform.parent;
						gameObject19.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
						gameObject19.transform.localPosition = new Vector3(0.0239305f, 2f, 0.3506764f);
					}
					gameObject16.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				}
				if (num10 <= 0f)
				{
					loadLevels.isLevelFailedPrompt = true;
					other.gameObject.SetActive(false);
					SoundHandler.isexplosion2 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					GameObject gameObject20;
					(gameObject20 = (UnityEngine.Object.Instantiate(Resources.Load("shiphit_destroy_effect1"), new Vector3(-5.69f, 0f, -1.93f), Quaternion.Euler(-90f, 90f, 0f)) as GameObject)).transform.localScale = Vector3.one;
					UnityEngine.Object.Destroy(gameObject20, 3f);
					SoundHandler.isexplosion1 = true;
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
		}
	}
}
