/*
 * Gives an enemy unit its movement speed and a repeating, randomly timed shot. On the first active
 * frame Update starts the start_infan_fire coroutine, which waits a delay that depends on the tag,
 * calls infan_fire and then restarts itself. infan_fire spawns a missile prefab chosen by tag and
 * hands it this unit's damage, which Start precomputes as 20% of the unit's hp from health_power.
 * Shooting stops when the tag has no delay branch, or when this component is destroyed, as
 * collider_hit does after two hits on an armed aircraft.
 */
using System;
using System.Collections;
using UnityEngine;

public class enemy_firehp : MonoBehaviour
{
	private GameObject fired_missile;

	/// <summary>
	/// Hit count written by collider_hit. When it reaches 2, that handler destroys this component,
	/// and its coroutines stop with it, so the unit stops firing.
	/// </summary>
	public int enemy_hit_collider;

	private health_power hp_obj;

	private float get_enemy_hp;

	/// <summary>
	/// Damage each fired missile deals: hp_value times per_fire, so hp 50 gives 10. Stays 0 for
	/// tags such as f1 to f3 that get_enemy_fire_mis_hp does not handle.
	/// </summary>
	private float set_enemy_fire_hp;

	private WaypointMover waypoint_mover;

	/// <summary>
	/// Lets Update start the firing coroutine only once; after that the coroutine keeps itself
	/// going.
	/// </summary>
	private bool flag_active = true;

	private float per_fire = 0.2f;

	public enemy_firehp()
	{
	}

	private void Start()
	{
		this.waypoint_mover = base.GetComponent<WaypointMover>();
		// Tags with no branch keep the WaypointMover's own speed.
		if (base.gameObject.tag == "f1")
		{
			this.waypoint_mover.movementSpeed = 1f;
		}
		else if (base.gameObject.tag == "f2" || base.gameObject.tag == "af1")
		{
			this.waypoint_mover.movementSpeed = 1.3f;
		}
		else if (base.gameObject.tag == "f3" || base.gameObject.tag == "af2")
		{
			this.waypoint_mover.movementSpeed = 1.3f;
		}
		else if (base.gameObject.tag == "af3")
		{
			this.waypoint_mover.movementSpeed = 1f;
		}
		this.hp_obj = new health_power();
		// hp_obj must exist before this call, because the call reads hp_value from it.
		this.get_enemy_fire_mis_hp();
	}

	private void Update()
	{
		if (base.gameObject.activeSelf && this.flag_active)
		{
			base.StartCoroutine("start_infan_fire");
			this.flag_active = false;
		}
	}

	public void infan_fire()
	{
		// The first shot pauses the game and raises loadLevels.strt_fire. The flag is stored
		// through PlayerPrefsX, so later shots skip this step.
		if (!PlayerPrefsX.GetBool("firing_start"))
		{
			loadLevels.strt_fire = true;
			Time.timeScale = 0f;
			PlayerPrefsX.SetBool("firing_start", true);
		}
		if (base.gameObject.tag == "af1" || base.gameObject.tag == "af2" || base.gameObject.tag == "af3")
		{
			this.fired_missile = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("e_plane_missile"));
		}
		else if (base.gameObject.tag == "as1" || base.gameObject.tag == "as2" || base.gameObject.tag == "as3")
		{
			this.fired_missile = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("e_ship_missile"));
		}
		else
		{
			this.fired_missile = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("e_infantory_missile"));
		}
		SoundHandler.ismissile_fire = true;
		enemy_fireship component = this.fired_missile.GetComponent(typeof(enemy_fireship)) as enemy_fireship;
		// The missile uses this value as its damage when it touches a ship hit point.
		component.enemy_fire_hp = this.set_enemy_fire_hp;
		if (base.gameObject.tag == "as1" || base.gameObject.tag == "as2" || base.gameObject.tag == "as3")
		{
			// Ship missiles start 3 units above the ship; all others start at the unit's own
			// position.
			this.fired_missile.transform.position = new Vector3(base.gameObject.transform.position.x, base.gameObject.transform.position.y + 3f, base.gameObject.transform.position.z);
		}
		else
		{
			this.fired_missile.transform.position = base.gameObject.transform.position;
		}
	}

	private void get_enemy_fire_mis_hp()
	{
		if (base.gameObject.tag == "Infantory")
		{
			this.hp_obj.I_fn();
			this.get_enemy_hp = this.hp_obj.hp_value;
			this.set_enemy_fire_hp = this.get_enemy_hp * this.per_fire;
		}
		else if (base.gameObject.tag == "af1")
		{
			this.hp_obj.af1();
			this.get_enemy_hp = this.hp_obj.hp_value;
			this.set_enemy_fire_hp = this.get_enemy_hp * this.per_fire;
		}
		else if (base.gameObject.tag == "af2")
		{
			this.hp_obj.af2();
			this.get_enemy_hp = this.hp_obj.hp_value;
			this.set_enemy_fire_hp = this.get_enemy_hp * this.per_fire;
		}
		else if (base.gameObject.tag == "af3")
		{
			this.hp_obj.af3();
			this.get_enemy_hp = this.hp_obj.hp_value;
			this.set_enemy_fire_hp = this.get_enemy_hp * this.per_fire;
		}
		else if (base.gameObject.tag == "as1")
		{
			this.hp_obj.as1();
			this.get_enemy_hp = this.hp_obj.hp_value;
			this.set_enemy_fire_hp = this.get_enemy_hp * this.per_fire;
		}
		else if (base.gameObject.tag == "as2")
		{
			this.hp_obj.as2();
			this.get_enemy_hp = this.hp_obj.hp_value;
			this.set_enemy_fire_hp = this.get_enemy_hp * this.per_fire;
		}
		else if (base.gameObject.tag == "as3")
		{
			this.hp_obj.as3();
			this.get_enemy_hp = this.hp_obj.hp_value;
			this.set_enemy_fire_hp = this.get_enemy_hp * this.per_fire;
		}
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so infantry waits 8 to 19 seconds, ships 5
	/// to 7 and armed aircraft 4 to 6. Other tags (the unarmed f1 to f3) do not fire.
	/// </summary>
	public IEnumerator start_infan_fire()
	{
		if (base.gameObject.tag == "Infantory")
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(8, 20));
		}
		else if (base.gameObject.tag == "as1" || base.gameObject.tag == "as2" || base.gameObject.tag == "as3")
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(5, 8));
		}
		else if (base.gameObject.tag == "af1" || base.gameObject.tag == "af2" || base.gameObject.tag == "af3")
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(4, 7));
		}
		else
		{
			yield break;
		}
		// Each pass fires once and schedules the next, which gives an endless loop of waits and
		// shots.
		this.infan_fire();
		base.StartCoroutine("start_infan_fire");
		yield break;
	}
}
