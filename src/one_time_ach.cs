/*
 * Runs a level's special-attack panel: it spawns the chosen player ship with its saved health,
 * keeps five weapon-slot icons showing the current selection, and runs three attacks limited by
 * stock counts kept in PlayerPrefs. Each attack spends one unit of its stock, empties its slider
 * and disables its button. A coroutine that restarts itself then refills the slider and re-enables
 * the button while stock remains. Two attacks sweep nearby colliders, rename each one to a unique
 * name and send a projectile carrying that name. The third launches waves of waypoint-guided "tri"
 * objects. When the tutorial flag is 1, attacks also advance challenge counters.
 */
using System;
using System.Collections;
using UnityEngine;

public class one_time_ach : MonoBehaviour
{
	public one_time_ach()
	{
	}

	/// <summary>
	/// Spawns the player ship before any Start runs, so later code can rely on main_ship being set.
	/// </summary>
	private void Awake()
	{
		// Only values 1 to 3 assign main_ship, and every line below dereferences it.
		this.selected_ship_value = PlayerPrefs.GetInt("selected_ship");
		if (this.selected_ship_value == 1)
		{
			this.main_ship = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Player/Player1"));
		}
		else if (this.selected_ship_value == 2)
		{
			this.main_ship = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Player/Player2"));
		}
		else if (this.selected_ship_value == 3)
		{
			this.main_ship = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Player/Player3"));
		}
		this.main_ship.GetComponent<HealthScript>().load_healthbar();
		// Instantiate appends "(Clone)" to the prefab name, so these checks identify which prefab
		// was spawned. The saved value is scaled by 100, so a stored 0.75 becomes 75 health.
		if (this.main_ship.name == "Player1(Clone)")
		{
			this.main_ship.GetComponent<HealthScript>().health = PlayerPrefs.GetFloat("ship1_health") * 100f;
		}
		else if (this.main_ship.name == "Player2(Clone)")
		{
			this.main_ship.GetComponent<HealthScript>().health = PlayerPrefs.GetFloat("ship2_health") * 100f;
		}
		else if (this.main_ship.name == "Player3(Clone)")
		{
			this.main_ship.GetComponent<HealthScript>().health = PlayerPrefs.GetFloat("ship3_health") * 100f;
		}
		// Keeps a copy of the loaded health so that wait_bar can write it back a frame later.
		this.get_health = this.main_ship.GetComponent<HealthScript>().health;
		base.StartCoroutine("wait_bar");
		// The g slots show the b sprite for the selected attack and the a sprite for all others.
		// Slot 1 is machine gun, 2 missile, 3 ship fire, 4 missile plane, 5 tri fire.
		this.g1.GetComponent<UI2DSprite>().sprite2D = this.b1;
		this.g2.GetComponent<UI2DSprite>().sprite2D = this.a2;
		this.g3.GetComponent<UI2DSprite>().sprite2D = this.a3;
		this.g4.GetComponent<UI2DSprite>().sprite2D = this.a4;
		this.g5.GetComponent<UI2DSprite>().sprite2D = this.a5;
	}

	private void Start()
	{
		// These static session counters survive scene reloads, so they are cleared at each level
		// start.
		one_time_ach.miss_36 = 0;
		one_time_ach.miss_38 = 0;
		one_time_ach.miss_41 = 0;
		one_time_ach.miss_48 = 0;
		this.auto_destroy_plane.SetActive(false);
		this.ship_fire = GameObject.Find("ship_fire");
		this.fir_mis = GameObject.Find("fir_mis");
		this.tri_fire_btn = GameObject.Find("tri_fire_btn");
		this.fir_mis_num = GameObject.Find("fir_mis_num");
		this.ship_fire_num = GameObject.Find("ship_fire_num");
		this.tri_num = GameObject.Find("tri_num");
		this.fir_mis_num.GetComponent<UILabel>().text = PlayerPrefs.GetInt("missile_d_all").ToString();
		this.ship_fire_num.GetComponent<UILabel>().text = PlayerPrefs.GetInt("ship_d_all").ToString();
		this.tri_num.GetComponent<UILabel>().text = PlayerPrefs.GetInt("ship_m_all").ToString();
		// An empty stock pins the button's alpha tween at 0.6, empties its slider and disables its
		// collider, so the button cannot be pressed.
		if (PlayerPrefs.GetInt("missile_d_all") < 1)
		{
			this.fir_mis.GetComponent<TweenAlpha>().from = 0.6f;
			this.fir_mis.GetComponent<TweenAlpha>().to = 0.6f;
			GameObject.Find("fir_mis_bar").GetComponent<UISlider>().value = 0f;
			GameObject.Find("fir_mis/next_button").GetComponent<BoxCollider>().enabled = false;
		}
		if (PlayerPrefs.GetInt("ship_d_all") < 1)
		{
			this.ship_fire.GetComponent<TweenAlpha>().from = 0.6f;
			this.ship_fire.GetComponent<TweenAlpha>().to = 0.6f;
			GameObject.Find("ship_bar").GetComponent<UISlider>().value = 0f;
			GameObject.Find("ship_fire/next_button").GetComponent<BoxCollider>().enabled = false;
		}
		if (PlayerPrefs.GetInt("ship_m_all") < 1)
		{
			this.tri_fire_btn.GetComponent<TweenAlpha>().from = 0.6f;
			this.tri_fire_btn.GetComponent<TweenAlpha>().to = 0.6f;
			GameObject.Find("tri_fire_bar").GetComponent<UISlider>().value = 0f;
			GameObject.Find("tri_fire_btn/next_button").GetComponent<BoxCollider>().enabled = false;
		}
		// Overrides any shooter and parent_ship1 set in the inspector with the scene object named
		// "Cube".
		this.shooter = GameObject.Find("Cube");
		this.parent_ship1 = GameObject.Find("Cube");
	}

	private void Update()
	{
	}

	/// <summary>
	/// Missile-plane attack: spawns a lead plane and two escorts on their own waypoint paths. Four
	/// seconds later, auto_destroy_fn fires at everything near this object.
	/// </summary>
	private void fire()
	{
		loadLevels.forth_touch = true;
		ship_script.select_fire_category = 0;
		this.g1.GetComponent<UI2DSprite>().sprite2D = this.a1;
		this.g2.GetComponent<UI2DSprite>().sprite2D = this.a2;
		this.g3.GetComponent<UI2DSprite>().sprite2D = this.a3;
		this.g4.GetComponent<UI2DSprite>().sprite2D = this.b4;
		this.g5.GetComponent<UI2DSprite>().sprite2D = this.a5;
		SoundHandler.isButtonClick = true;
		// Challenge 40 is a one-time flag. Challenge 41 counts only in the static miss_41 for this
		// session. Challenges 42 to 44 are persistent counters.
		if (PlayerPrefs.GetInt("tutorial") == 1)
		{
			if (PlayerPrefs.GetInt("challenge40") < 1)
			{
				PlayerPrefs.SetInt("challenge40", 1);
			}
			if (PlayerPrefs.GetInt("challenge41") < 4)
			{
				one_time_ach.miss_41++;
			}
			// Each persistent counter stops at its cap. With challenge42 at 9, one call stores 10,
			// and later calls leave it there.
			if (PlayerPrefs.GetInt("challenge42") < 10)
			{
				int ch_42 = PlayerPrefs.GetInt("challenge42");
				ch_42++;
				PlayerPrefs.SetInt("challenge42", ch_42);
			}
			if (PlayerPrefs.GetInt("challenge43") < 20)
			{
				int ch_43 = PlayerPrefs.GetInt("challenge43");
				ch_43++;
				PlayerPrefs.SetInt("challenge43", ch_43);
			}
			if (PlayerPrefs.GetInt("challenge44") < 30)
			{
				int ch_44 = PlayerPrefs.GetInt("challenge44");
				ch_44++;
				PlayerPrefs.SetInt("challenge44", ch_44);
			}
		}
		// The reload coroutine is started before the stock is decremented, but it first reads the
		// stock after a 0.01 s wait. With a stock of 1, it sees 0, so the slider stays empty and
		// the button stays disabled.
		GameObject.Find("fir_mis_bar").GetComponent<UISlider>().value = 0f;
		base.StartCoroutine("one_time_reload2");
		this.fir_mis.transform.FindChild("next_button").GetComponent<BoxCollider>().enabled = false;
		this.fir_mis.GetComponent<TweenAlpha>().from = 0.6f;
		this.fir_mis.GetComponent<TweenAlpha>().to = 0.6f;
		int num4 = PlayerPrefs.GetInt("missile_d_all");
		if (num4 >= 1)
		{
			num4--;
			PlayerPrefs.SetInt("missile_d_all", num4);
			this.fir_mis_num.GetComponent<UILabel>().text = PlayerPrefs.GetInt("missile_d_all").ToString();
			// missile_plane is kept in a field because auto_destroy_fn later spawns its
			// projectiles at this plane's position.
			this.missile_plane = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("auto_destroy"));
			this.missile_plane.GetComponent<WaypointMover>().waypointsHolder = this.way;
			GameObject escort_plane1 = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("auto_destroy1"));
			escort_plane1.GetComponent<WaypointMover>().waypointsHolder = this.autoway1;
			GameObject escort_plane2 = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("auto_destroy2"));
			escort_plane2.GetComponent<WaypointMover>().waypointsHolder = this.autoway2;
			// The four-second delay gives the planes time to move along their waypoints before the
			// sweep.
			base.StartCoroutine("auto_destroy_enum");
			if (num4 == 0)
			{
				this.fir_mis.GetComponent<TweenAlpha>().from = 0.6f;
				this.fir_mis.GetComponent<TweenAlpha>().to = 0.6f;
			}
		}
		else
		{
			this.fir_mis.GetComponent<TweenAlpha>().from = 0.6f;
			this.fir_mis.GetComponent<TweenAlpha>().to = 0.6f;
		}
	}

	private IEnumerator auto_destroy_enum()
	{
		yield return new WaitForSeconds(4f);
		this.auto_destroy_fn();
		yield break;
	}

	/// <summary>
	/// Looks for colliders within 12 units of this object, not the plane, and launches one
	/// "missile_fire" projectile per match from missile_plane.
	/// </summary>
	private void auto_destroy_fn()
	{
		// Mask 1 selects only layer 0 (Default).
		Collider[] array = Physics.OverlapSphere(base.transform.position, 12f, 1);
		int i = 0;
		int num = array.Length;
		while (i < num)
		{
			Collider collider = array[i];
			// The sea "Plane" and "left_collider" are skipped first, before any rename, so they keep
			// their names and draw no missile.
			if (collider.gameObject.name != "Plane" && collider.gameObject.name != "left_collider")
			{
				// The enemy and its "_0" object are renamed together so they stay paired. With
				// name_j at 2, "boat" and "boat_0" become "boat2" and "boat2_0".
				GameObject healthbar = GameObject.Find(collider.gameObject.name + "_0");
				if (healthbar != null)
				{
					healthbar.name = string.Concat(new object[]
					{
						collider.name,
						this.name_j,
						"_0".ToString()
					});
				}
				// Suffixes accumulate: if a later sweep finds "boat2" with name_j at 5, it becomes
				// "boat25". name_j only grows, so each new name differs from earlier ones.
				collider.name += this.name_j.ToString();
				this.name_j++;
				GameObject projectile = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("missile_fire"));
				projectile.transform.position = this.missile_plane.transform.position;
				// The projectile receives the target's new unique name rather than a reference.
				projectile.GetComponent<one_time_ship_fire>().enemy_name = collider.gameObject.name;
				SoundHandler.ismissile_fire = true;
			}
			i++;
		}
	}

	/// <summary>
	/// Ship-fire attack: shows a muzzle flash at parent_ship1 and fires at nearby colliders right
	/// away, with no delay.
	/// </summary>
	private void fire_from_ship()
	{
		ship_script.select_fire_category = 0;
		this.g1.GetComponent<UI2DSprite>().sprite2D = this.a1;
		this.g2.GetComponent<UI2DSprite>().sprite2D = this.a2;
		this.g3.GetComponent<UI2DSprite>().sprite2D = this.b3;
		this.g4.GetComponent<UI2DSprite>().sprite2D = this.a4;
		this.g5.GetComponent<UI2DSprite>().sprite2D = this.a5;
		SoundHandler.isButtonClick = true;
		if (PlayerPrefs.GetInt("tutorial") == 1)
		{
			if (PlayerPrefs.GetInt("challenge35") < 1)
			{
				PlayerPrefs.SetInt("challenge35", 1);
			}
			// Challenges 36 and 38 are counted in static session fields. Challenges 37 and 39 are
			// stored in PlayerPrefs up to caps of 10 and 20.
			if (PlayerPrefs.GetInt("challenge36") < 3)
			{
				one_time_ach.miss_36++;
			}
			if (PlayerPrefs.GetInt("challenge37") < 10)
			{
				int ch_37 = PlayerPrefs.GetInt("challenge37");
				ch_37++;
				PlayerPrefs.SetInt("challenge37", ch_37);
			}
			if (PlayerPrefs.GetInt("challenge38") < 5)
			{
				one_time_ach.miss_38++;
			}
			if (PlayerPrefs.GetInt("challenge39") < 20)
			{
				int ch_39 = PlayerPrefs.GetInt("challenge39");
				ch_39++;
				PlayerPrefs.SetInt("challenge39", ch_39);
			}
		}
		// The flash is shrunk to 1% scale and destroyed after 3 seconds.
		GameObject flash = UnityEngine.Object.Instantiate(Resources.Load("ship_flash"), this.parent_ship1.transform.position, Quaternion.Euler(-90f, 0f, 0f)) as GameObject;
		flash.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		UnityEngine.Object.Destroy(flash, 3f);
		loadLevels.third_touch = true;
		GameObject.Find("ship_bar").GetComponent<UISlider>().value = 0f;
		base.StartCoroutine("one_time_reload1");
		this.ship_fire.transform.FindChild("next_button").GetComponent<BoxCollider>().enabled = false;
		this.ship_fire.GetComponent<TweenAlpha>().from = 0.6f;
		this.ship_fire.GetComponent<TweenAlpha>().to = 0.6f;
		int num3 = PlayerPrefs.GetInt("ship_d_all");
		if (num3 >= 1)
		{
			num3--;
			PlayerPrefs.SetInt("ship_d_all", num3);
			this.ship_fire_num.GetComponent<UILabel>().text = PlayerPrefs.GetInt("ship_d_all").ToString();
			// Runs the sweep at once; the missile-plane attack waits four seconds for its plane.
			this.auto_destroy_fn_ship();
			if (num3 == 0)
			{
				this.ship_fire.GetComponent<TweenAlpha>().from = 0.6f;
				this.ship_fire.GetComponent<TweenAlpha>().to = 0.6f;
			}
		}
		else
		{
			this.ship_fire.GetComponent<TweenAlpha>().from = 0.6f;
			this.ship_fire.GetComponent<TweenAlpha>().to = 0.6f;
		}
	}

	/// <summary>
	/// Same sweep as auto_destroy_fn, but it uses its own suffix counter name_i, the "ship_fire"
	/// prefab, and parent_ship1 as the spawn point.
	/// </summary>
	private void auto_destroy_fn_ship()
	{
		Collider[] array = Physics.OverlapSphere(base.transform.position, 12f, 1);
		int i = 0;
		int num = array.Length;
		while (i < num)
		{
			Collider collider = array[i];
			if (collider.gameObject.name != "Plane" && collider.gameObject.name != "left_collider")
			{
				GameObject healthbar = GameObject.Find(collider.gameObject.name + "_0");
				if (healthbar != null)
				{
					healthbar.name = string.Concat(new object[]
					{
						collider.name,
						this.name_i,
						"_0".ToString()
					});
				}
				collider.name += this.name_i.ToString();
				this.name_i++;
				GameObject projectile = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("ship_fire"));
				projectile.transform.position = this.parent_ship1.transform.position;
				projectile.GetComponent<one_time_ship_fire>().enemy_name = collider.gameObject.name;
				SoundHandler.ismissile_fire = true;
			}
			i++;
		}
	}

	/// <summary>
	/// Starts a chain of bursts from shooter.
	/// </summary>
	private void tri_f()
	{
		base.StartCoroutine("start_burst");
	}

	private IEnumerator start_burst()
	{
		yield return new WaitForSeconds(0.2f);
		base.StartCoroutine(this.Burst(this.shooter, this.bulletPrefab, 3, 1, 1f));
		yield break;
	}

	/// <summary>
	/// With volleys=1, each call fires three bullets if fewer than 18 have been fired. It then
	/// restarts start_burst, which calls Burst again 0.2 s later. The counter goes 3, 6, 9, 12, 15,
	/// 18. At 18 it resets to 0 and stops the pending start_burst, so one chain fires 18 bullets
	/// over about one second.
	/// </summary>
	private IEnumerator Burst(GameObject shooter, Transform bulletTans, int shotNum, int volleys, float vollyTime)
	{
		// The bullets of a volley are spread in yaw at 50, 95 and 140 degrees.
		float bulletRot = 50f;
		while (volleys > 0)
		{
			if (this.count_bullet_shooter < 18)
			{
				int i = 0;
				while (i < shotNum)
				{
					this.count_bullet_shooter++;
					UnityEngine.Object.Instantiate(bulletTans, shooter.transform.position, Quaternion.Euler(0f, bulletRot, 0f));
					bulletRot += 45f;
					i++;
				}
			}
			bulletRot = 0f;
			volleys--;
			// volleys has already been decremented, so with volleys=1 this waits 0 seconds.
			yield return new WaitForSeconds(volleys);
			base.StartCoroutine("start_burst");
			if (this.count_bullet_shooter == 18)
			{
				this.count_bullet_shooter = 0;
				// Stopping by name cancels the start_burst started just above, which ends the
				// chain.
				base.StopCoroutine("start_burst");
			}
		}
		yield break;
	}

	/// <summary>
	/// Tri-fire attack: spends one unit of ship_m_all and launches the waves in start_t_f. Unlike
	/// the other attacks, its slider reset and reload are done in start_t_f.
	/// </summary>
	private void tri_fire()
	{
		loadLevels.fifth_touch = true;
		ship_script.select_fire_category = 0;
		this.g1.GetComponent<UI2DSprite>().sprite2D = this.a1;
		this.g2.GetComponent<UI2DSprite>().sprite2D = this.a2;
		this.g3.GetComponent<UI2DSprite>().sprite2D = this.a3;
		this.g4.GetComponent<UI2DSprite>().sprite2D = this.a4;
		this.g5.GetComponent<UI2DSprite>().sprite2D = this.b5;
		SoundHandler.isButtonClick = true;
		if (PlayerPrefs.GetInt("tutorial") == 1)
		{
			if (PlayerPrefs.GetInt("challenge45") < 1)
			{
				PlayerPrefs.SetInt("challenge45", 1);
			}
			// Challenges 46, 47 and 49 persist up to caps of 7, 12 and 25. Challenge 48 counts in
			// the static miss_48.
			if (PlayerPrefs.GetInt("challenge46") < 7)
			{
				int ch_46 = PlayerPrefs.GetInt("challenge46");
				ch_46++;
				PlayerPrefs.SetInt("challenge46", ch_46);
			}
			if (PlayerPrefs.GetInt("challenge47") < 12)
			{
				int ch_47 = PlayerPrefs.GetInt("challenge47");
				ch_47++;
				PlayerPrefs.SetInt("challenge47", ch_47);
			}
			if (PlayerPrefs.GetInt("challenge48") < 2)
			{
				one_time_ach.miss_48++;
			}
			if (PlayerPrefs.GetInt("challenge49") < 25)
			{
				int ch_49 = PlayerPrefs.GetInt("challenge49");
				ch_49++;
				PlayerPrefs.SetInt("challenge49", ch_49);
			}
		}
		int num4 = PlayerPrefs.GetInt("ship_m_all");
		if (num4 >= 1)
		{
			num4--;
			PlayerPrefs.SetInt("ship_m_all", num4);
			this.tri_num.GetComponent<UILabel>().text = PlayerPrefs.GetInt("ship_m_all").ToString();
			base.StartCoroutine("start_t_f");
			if (num4 == 0)
			{
				this.tri_fire_btn.GetComponent<TweenAlpha>().from = 0.6f;
				this.tri_fire_btn.GetComponent<TweenAlpha>().to = 0.6f;
			}
		}
		else
		{
			this.tri_fire_btn.GetComponent<TweenAlpha>().from = 0.6f;
			this.tri_fire_btn.GetComponent<TweenAlpha>().to = 0.6f;
		}
	}

	private IEnumerator start_t_f()
	{
		GameObject.Find("tri_fire_bar").GetComponent<UISlider>().value = 0f;
		// Reads the stock after tri_fire has decremented it, so firing the last unit leaves the
		// slider empty and the button disabled.
		int get_no = PlayerPrefs.GetInt("ship_m_all");
		if (get_no >= 1)
		{
			base.StartCoroutine("one_time_reload");
		}
		this.tri_fire_btn.transform.FindChild("next_button").GetComponent<BoxCollider>().enabled = false;
		this.tri_fire_btn.GetComponent<TweenAlpha>().from = 0.6f;
		this.tri_fire_btn.GetComponent<TweenAlpha>().to = 0.6f;
		int temp = 0;
		// Five waves spaced 0.4 s apart, each launching three "tri" objects from shooter along
		// way2, way3 and way4: 15 objects in all.
		while (temp < 5)
		{
			GameObject missile_p = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tri"));
			missile_p.GetComponent<WaypointMover>().waypointsHolder = this.way2;
			missile_p.transform.position = this.shooter.transform.position;
			missile_p.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
			GameObject missile_p2 = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tri"));
			missile_p2.GetComponent<WaypointMover>().waypointsHolder = this.way3;
			missile_p2.transform.position = this.shooter.transform.position;
			missile_p2.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
			GameObject missile_p3 = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("tri"));
			missile_p3.GetComponent<WaypointMover>().waypointsHolder = this.way4;
			missile_p3.transform.position = this.shooter.transform.position;
			missile_p3.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
			SoundHandler.ismissile_fire = true;
			yield return new WaitForSeconds(0.4f);
			temp++;
		}
		yield break;
	}

	/// <summary>
	/// Refills the tri-fire slider by 0.002 per step, restarting itself after each wait of at least
	/// 0.01 s. From 0, about 500 steps are needed, so a reload takes roughly five seconds or more.
	/// </summary>
	private IEnumerator one_time_reload()
	{
		yield return new WaitForSeconds(0.01f);
		// Unlike the other two reloads, this one does not check the stock on each step; start_t_f
		// checks it once before starting.
		if (GameObject.Find("tri_fire_bar").GetComponent<UISlider>().value < 1f)
		{
			GameObject.Find("tri_fire_bar").GetComponent<UISlider>().value += 0.002f;
			base.StartCoroutine("one_time_reload");
		}
		// The button is re-enabled and set to full alpha only when the slider reads exactly 1.
		if (GameObject.Find("tri_fire_bar").GetComponent<UISlider>().value == 1f)
		{
			this.tri_fire_btn.transform.FindChild("next_button").GetComponent<BoxCollider>().enabled = true;
			this.tri_fire_btn.GetComponent<TweenAlpha>().from = 1f;
			this.tri_fire_btn.GetComponent<TweenAlpha>().to = 1f;
		}
		yield break;
	}

	/// <summary>
	/// Same refill as one_time_reload for the ship-fire slider, but it checks ship_d_all on every
	/// step, so the refill stops if the stock is 0.
	/// </summary>
	private IEnumerator one_time_reload1()
	{
		yield return new WaitForSeconds(0.01f);
		int get_no1 = PlayerPrefs.GetInt("ship_d_all");
		if (get_no1 >= 1)
		{
			if (GameObject.Find("ship_bar").GetComponent<UISlider>().value < 1f)
			{
				GameObject.Find("ship_bar").GetComponent<UISlider>().value += 0.002f;
				base.StartCoroutine("one_time_reload1");
			}
			if (GameObject.Find("ship_bar").GetComponent<UISlider>().value == 1f)
			{
				this.ship_fire.transform.FindChild("next_button").GetComponent<BoxCollider>().enabled = true;
				this.ship_fire.GetComponent<TweenAlpha>().from = 1f;
				this.ship_fire.GetComponent<TweenAlpha>().to = 1f;
			}
		}
		yield break;
	}

	/// <summary>
	/// Same refill for the missile-plane slider, checked against missile_d_all on every step.
	/// </summary>
	private IEnumerator one_time_reload2()
	{
		yield return new WaitForSeconds(0.01f);
		int get_no2 = PlayerPrefs.GetInt("missile_d_all");
		if (get_no2 >= 1)
		{
			if (GameObject.Find("fir_mis_bar").GetComponent<UISlider>().value < 1f)
			{
				GameObject.Find("fir_mis_bar").GetComponent<UISlider>().value += 0.002f;
				base.StartCoroutine("one_time_reload2");
			}
			if (GameObject.Find("fir_mis_bar").GetComponent<UISlider>().value == 1f)
			{
				this.fir_mis.transform.FindChild("next_button").GetComponent<BoxCollider>().enabled = true;
				this.fir_mis.GetComponent<TweenAlpha>().from = 1f;
				this.fir_mis.GetComponent<TweenAlpha>().to = 1f;
			}
		}
		yield break;
	}

	/// <summary>
	/// Selects the machine gun, category 1. It spends no stock and starts no reload.
	/// </summary>
	private void machine_gun_fire()
	{
		this.g1.GetComponent<UI2DSprite>().sprite2D = this.b1;
		this.g2.GetComponent<UI2DSprite>().sprite2D = this.a2;
		this.g3.GetComponent<UI2DSprite>().sprite2D = this.a3;
		this.g4.GetComponent<UI2DSprite>().sprite2D = this.a4;
		this.g5.GetComponent<UI2DSprite>().sprite2D = this.a5;
		ship_script.select_fire_category = 1;
		SoundHandler.isButtonClick = true;
	}

	/// <summary>
	/// Selects the missile, category 2. The three stock-limited attacks set category 0.
	/// </summary>
	private void missile_fire()
	{
		this.g1.GetComponent<UI2DSprite>().sprite2D = this.a1;
		this.g2.GetComponent<UI2DSprite>().sprite2D = this.b2;
		this.g3.GetComponent<UI2DSprite>().sprite2D = this.a3;
		this.g4.GetComponent<UI2DSprite>().sprite2D = this.a4;
		this.g5.GetComponent<UI2DSprite>().sprite2D = this.a5;
		ship_script.select_fire_category = 2;
		loadLevels.second_touch = true;
		SoundHandler.isButtonClick = true;
	}

	/// <summary>
	/// After a zero-second wait, restores the saved health. If the ship has been hit before, it
	/// adds damage effects by health band.
	/// </summary>
	private IEnumerator wait_bar()
	{
		yield return new WaitForSeconds(0f);
		if (this.main_ship.GetComponent<HealthScript>().first_hit_bool)
		{
			GameObject find_obj = GameObject.Find(this.main_ship.name + "_0");
			this.main_ship.GetComponent<HealthScript>().health = this.get_health;
			// Bands: 70 up to below 100 adds one effect; 30 up to below 70 recolors FrontBar and
			// adds two; below 30 recolors it and adds three. With health 45, the middle band
			// applies. Health of 100 or more matches no band.
			if (this.main_ship.GetComponent<HealthScript>().health < 100f && this.main_ship.GetComponent<HealthScript>().health >= 70f)
			{
				// A path with "/" looks for a child of the ship, so an effect is not duplicated if
				// it is already attached.
				if (GameObject.Find(string.Empty + this.main_ship.name + "/player_hit_effect1(Clone)") == null)
				{
					GameObject first_hit = UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					first_hit.transform.parent = this.main_ship.transform;
					first_hit.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
					first_hit.transform.localPosition = new Vector3(0.04588705f, 2f, 0.3551875f);
				}
			}
			else if (this.main_ship.GetComponent<HealthScript>().health < 70f && this.main_ship.GetComponent<HealthScript>().health >= 30f)
			{
				// find_obj is the object named after the ship plus "_0"; FrontBar is looked up
				// under it.
				find_obj.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(251f, 255f, 0f, 255f);
				if (GameObject.Find(string.Empty + this.main_ship.name + "/player_hit_effect2(Clone)") == null)
				{
					GameObject first_hit2 = UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					first_hit2.transform.parent = this.main_ship.transform;
					first_hit2.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
					first_hit2.transform.localPosition = new Vector3(0.04588705f, 2f, 0.3551875f);
					GameObject first_hit3 = UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					first_hit3.transform.parent = this.main_ship.transform;
					first_hit3.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
					first_hit3.transform.localPosition = new Vector3(-0.09069642f, 2f, 0.2661122f);
				}
			}
			else if (this.main_ship.GetComponent<HealthScript>().health < 30f)
			{
				find_obj.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 255f);
				if (GameObject.Find(string.Empty + this.main_ship.name + "/player_hit_effect3(Clone)") == null)
				{
					GameObject first_hit4 = UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect1"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					first_hit4.transform.parent = this.main_ship.transform;
					first_hit4.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
					first_hit4.transform.localPosition = new Vector3(0.04588705f, 2f, 0.3551875f);
					GameObject first_hit5 = UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect2"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					first_hit5.transform.parent = this.main_ship.transform;
					first_hit5.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
					first_hit5.transform.localPosition = new Vector3(-0.09069642f, 2f, 0.2661122f);
					GameObject first_hit6 = UnityEngine.Object.Instantiate(Resources.Load("player_hit_effect3"), Vector3.zero, Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					first_hit6.transform.parent = this.main_ship.transform;
					first_hit6.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
					first_hit6.transform.localPosition = new Vector3(0.06804699f, 2f, 0.2021062f);
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// Bullet prefab cloned by Burst.
	/// </summary>
	public Transform bulletPrefab;

	/// <summary>
	/// Origin of the bursts and of the tri-fire waves; Start reassigns it to "Cube".
	/// </summary>
	public GameObject shooter;

	/// <summary>
	/// Bullets fired in the current burst chain; Burst resets it when it reaches 18.
	/// </summary>
	private int count_bullet_shooter;

	private GameObject fir_mis_num;

	private GameObject ship_fire_num;

	private GameObject tri_num;

	/// <summary>
	/// Button roots whose next_button collider and TweenAlpha are toggled by the attacks and
	/// reloads.
	/// </summary>
	private GameObject ship_fire;

	private GameObject fir_mis;

	private GameObject tri_fire_btn;

	/// <summary>
	/// Hidden in Start.
	/// </summary>
	public GameObject auto_destroy_plane;

	public GameObject parent_ship1;

	/// <summary>
	/// Waypoint paths: way, autoway1 and autoway2 for the three planes; way2 to way4 for the
	/// tri-fire objects.
	/// </summary>
	public WaypointsHolder way;

	public WaypointsHolder autoway1;

	public WaypointsHolder autoway2;

	public WaypointsHolder way2;

	public WaypointsHolder way3;

	public WaypointsHolder way4;

	/// <summary>
	/// Lead plane from the latest missile-plane attack; projectiles spawn at its position.
	/// </summary>
	private GameObject missile_plane;

	private float v_int;

	private int selected_ship_value;

	private GameObject main_ship;

	/// <summary>
	/// Health loaded in Awake and written back by wait_bar.
	/// </summary>
	private float get_health;

	private Sprite machine_gun;

	/// <summary>
	/// Weapon-slot icons; the a sprites are the unselected images and the b sprites the selected
	/// ones.
	/// </summary>
	public GameObject g1;

	public GameObject g2;

	public GameObject g3;

	public GameObject g4;

	public GameObject g5;

	public Sprite a1;

	public Sprite a2;

	public Sprite a3;

	public Sprite a4;

	public Sprite a5;

	public Sprite b1;

	public Sprite b2;

	public Sprite b3;

	public Sprite b4;

	public Sprite b5;

	/// <summary>
	/// Per-session challenge counts, shared by all instances and cleared in Start.
	/// </summary>
	public static int miss_36;

	public static int miss_38;

	public static int miss_41;

	public static int miss_48;

	/// <summary>
	/// Name-suffix counters for the missile-plane sweep (name_j) and the ship sweep (name_i).
	/// </summary>
	private int name_j;

	private int name_i;
}
