/*
 * Moves a fired missile from where it spawns to a target point saved at launch, and handles
 * whatever its trigger collider touches on the way. Start copies the per-hit damage and saves the
 * target point from ship_script.mis_init. It spawns a target circle and two line markers, draws a
 * random dust variant, and starts a coroutine that removes the line markers after 0.05 seconds.
 * Update steps the missile toward the saved point. OnTriggerEnter branches on the other object's
 * tag, then its name. Planes, ships and masters lose health up to a kill that updates PlayerPrefs
 * challenge counters, loadLevels counters and SoundHandler flags; ground targets, enemy fire and
 * scenery get their own effects or only marker cleanup.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each instance spawns three marker objects in Start and removes them itself, either by timeout or
/// on contact. The instance destroys its own GameObject on a hit against any damageable target that
/// still has health left, on enemy fire, on ground targets and on plane-tagged objects. It survives
/// contacts with bg, checkpoint tags, the named player objects and Cube, and targets whose health
/// is already at or below zero.
/// </summary>
public class missile : MonoBehaviour {

    /// <summary>
    /// Amount taken off a target's health on each hit. It is read once from the static
    /// game_controller.mg_hp in Start, so changing that static later does not affect a missile
    /// already in flight. For example, with 50 here, a target whose looked-up maximum is 1000 needs
    /// 20 hits.
    /// </summary>
    private float mg_destroy_hp ;
	public static bool hit_bool;// checking whether bullet hit boss plane

	/// <summary>
	/// Source of each target kind's maximum health. Every damage branch calls one of its lookup
	/// methods, such as f1, s2 or master3, and reads hp_value straight afterwards, so that call has
	/// to stay before the read.
	/// </summary>
	private health_power hp_obj;//calling the health_power script

    /// <summary>
    /// Point the missile flies to, copied once from ship_script.mis_init at the end of Start. Later
    /// changes to mis_init do not redirect this missile. The plane branch also uses this point's x
    /// and z to place its ground effect.
    /// </summary>
    Vector3 final_reach_position;

    /// <summary>
    /// Circle marker spawned at the target point. Every branch that handles a damageable target,
    /// enemy fire, a ground target, bg or a plane-tagged object destroys it. The player and Cube
    /// name branch leaves it in place.
    /// </summary>
    GameObject circle_position;
	/// <summary>
	/// Name of a scene object that Start looks up and that is destroyed together with the circle
	/// marker. It has to be set before Start runs, because the lookup happens only there.
	/// </summary>
	public string path_name;
	/// <summary>
	/// Result of the lookup by path_name. It stays null if no active object had that name when
	/// Start ran.
	/// </summary>
	GameObject path_obj;

    /// <summary>
    /// line_position1 and line_position2 are the two axis markers spawned in Start;
    /// set_line_disable removes them after 0.05 seconds, or OnTriggerEnter removes them earlier.
    /// final_dust holds the last dust object placed by the Infantory or oil_tanks branch.
    /// </summary>
    GameObject line_position1,line_position2,final_dust;
	/// <summary>
	/// Dust variant picker, drawn once in Start. Random.Range with int arguments excludes the upper
	/// bound, so the value is 1 to 11. The ground branches map 1 to 3 to d1, 4 to 6 to d2, 7 to 9
	/// to d3, and 10 or 11 to d4.
	/// </summary>
	int rad_num;

	// Use this for initialization
	void Start () {

        // Copied here, before any contact can happen, so every branch below subtracts the same
        // amount for the rest of this missile's life.
        mg_destroy_hp = game_controller.mg_hp;

		// GameObject.Find only returns active objects, so path_name must name an active object at
		// this moment, or path_obj stays null.
		path_obj = GameObject.Find(path_name);

        // Circle marker placed at the target point with a 90 degree turn about x. set_line_disable
        // does not touch it; only the contact branches remove it.
        circle_position = Instantiate(Resources.Load("circle_dot"), ship_script.mis_init, Quaternion.Euler(90, 0, 0)) as GameObject;
        // First axis marker: it keeps the target's z but zeroes x and y. A target at (12, 0, 30)
        // puts this marker at (0, 0, 30).
        line_position1 = Instantiate(Resources.Load("circle_dot 1"), new Vector3(0, 0, ship_script.mis_init.z), Quaternion.Euler(90, 0, 0)) as GameObject;
        // Second axis marker: it keeps the target's x but zeroes y and z, and has an extra 90
        // degree turn about y. With the same target it sits at (12, 0, 0).
        line_position2 = Instantiate(Resources.Load("circle_dot 2"), new Vector3(ship_script.mis_init.x, 0, 0), Quaternion.Euler(90, 90, 0)) as GameObject;

        // Drawn at launch, so the dust a missile leaves depends on this single draw and not on
        // when or where it lands.
        rad_num = Random.Range(1, 12);

        // Started by name, so this string must match the coroutine's method name exactly.
        // StartCoroutine with a string cannot find a renamed method and the markers would then
        // stay until a contact removes them.
        StartCoroutine("set_line_disable");

				//calling the constructor in health_power script
		hp_obj=new health_power();

		// Set at the end of Start. Unity runs Start before the first Update, so Update always has
		// a target point to steer to.
		final_reach_position = ship_script.mis_init;
	
	}

	/// <summary>
	/// Each frame it turns the missile's up axis toward the target and moves it at most 35 units
	/// per second of frame time. MoveTowards never overshoots, so the missile stops exactly on the
	/// point; a target 70 units away is reached in about 2 seconds. Unity's Vector3 equality allows
	/// a tiny tolerance, so the direction used for transform.up is never computed from a zero
	/// vector. Once the missile arrives, the empty else branch runs and the missile stays where it
	/// is until a contact or other code removes it.
	/// </summary>
	void Update () {
		//if the bullet has not reached the boss plane
		if (this.gameObject.transform.position != final_reach_position) {
			//assigning the rotation angle of the bullets
						transform.up=(final_reach_position-transform.position).normalized;
			//moving the bullet towards boss plane
						this.gameObject.transform.position = Vector3.MoveTowards (this.gameObject.transform.position, final_reach_position, 35 * Time.deltaTime);
				}//if the bullet has reached the boss plane
		else if (this.gameObject.transform.position == final_reach_position) {
			
				}
	
	}

	/// <summary>
	/// Handles a contact by testing the other object's tag in a fixed else-if order, and then a few
	/// object names; only the first match runs. Checkpoint tags checkpoint1 to checkpoint10 match a
	/// branch that does nothing, so they never reach the name tests. Damage branches follow one
	/// pattern: look up the maximum, seed health on the first hit, subtract mg_destroy_hp, pick a
	/// stage effect and bar colour from the remaining fraction, and at zero or below record the
	/// kill and remove the target and the missile.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
					
		// The line markers are cleared on every contact, whatever the tag. Unity's == null is true
		// for an object that has already been destroyed, so after set_line_disable has run, this
		// guard skips them.
		if (line_position1 != null) {
			Destroy(line_position1);
		}
		if (line_position2 != null) {
			Destroy(line_position2);
		}

						//checking tag for boss plane,then destroy it permanently
						if (other.gameObject.tag == "f1") {

			// A damageable hit always ends the targeting visuals first. The circle marker and path
			// object go before any damage is applied, even when the target turns out to be dead
			// already.
			Destroy(circle_position);
			Destroy(path_obj);

							//calling method f1 to fetch value from faction_hitpoint table in database
							hp_obj.f1();
							//assigning health value in float to hp_obj
							float maximum = hp_obj.hp_value;
							//assigning component value from camera script for the boss plane
							HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
							//assining health value to maximum_health in camera script
							healthScript.maxHealth = maximum;							
							//assigning health for health bar
							float init = healthScript.health;


							// First-hit seeding: a health of exactly 100 with first_hit_bool still
							// true counts as an untouched target. The working health is replaced
							// by the looked-up maximum, so a plane with maximum 800 takes its
							// first damage from 800 and not from 100. Clearing the flag stops a
							// later hit that leaves exactly 100 from seeding again. The tagged
							// object must carry a HealthScript, because the fields of the cast
							// result are used directly.
							if (init ==100f && healthScript.first_hit_bool == true) {

					// The first-stage effect becomes a child of the plane so it follows the plane.
					// Parent is assigned before scale and position, so the local values are
					// measured in the plane's space. Setting them before parenting would leave the
					// effect at a different spot.
					GameObject first_effect = Instantiate(Resources.Load("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					first_effect.transform.parent=other.gameObject.transform;
					first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					first_effect.transform.localPosition=new Vector3(0.02275008f,0.41f,0.3583575f);
					// The slash form of GameObject.Find walks the hierarchy from an object with
					// this plane's name down to its f1_dust child, and that child is removed on
					// the first hit only.
					Destroy(GameObject.Find(other.gameObject.name+"/f1_dust"));
					// The bar is loaded only on the first hit. The lower two bands later find it
					// by the plane's name plus _0 and use it directly, so it has to exist by then.
					healthScript.load_healthbar();
					healthScript.first_hit_bool=false;
					init=maximum;
							}

							// A health at or below zero means an earlier hit already killed this
							// target, for example during its one-second removal delay. Then this
							// branch applies no damage, spawns no effect and does not destroy the
							// missile.
							if (init > 0) {
			
								// Worked trace with maximum 1000 and damage 50: the first hit
								// seeds 1000 and leaves 950. After 6 hits, health is 700, which is
								// not above 0.7 × 1000, so it enters the middle band. After 14
								// hits, 300 enters the last band, and the 20th hit reaches 0 and
								// kills.
								init = init - mg_destroy_hp;
								healthScript.health = init;

								// The health bar object is looked up by the plane's name with _0
								// appended. Only the middle and last bands use it, so above 70
								// percent a missing bar does not matter.
								GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
						// Bands by fraction of maxHealth: above 70 percent nothing new is shown;
						// above 30 up to 70 percent gives the second stage; 30 percent or less,
						// including zero and negative values, gives the third stage. A killing hit
						// therefore passes through the last band before the kill code below runs.
						if(init > healthScript.maxHealth*0.7)
						{
						}
						else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
						{
					// The path lookup relies on Instantiate naming copies with the (Clone) suffix.
					// It keeps a single second-stage effect under this plane however many hits
					// land in this band.
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.02275008f,0.41f,0.3583575f);
					// The first-stage effect is removed two seconds after the second one appears,
					// so the two overlap briefly. This runs only when the second effect is newly
					// created.
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect1(Clone)"),2f);
					}

							// The middle band gives the bar's FrontBar sprite red and green
							// components with blue at zero; the last band gives red only.
							health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);

						}
						else
						{
					// The same single-instance guard for the third stage. When it is created, the
					// second-stage effect is scheduled for removal. If one hit drops health from
					// above 70 percent to 30 or less, the first-stage effect is still there and
					// this branch leaves it.
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(0.02275008f,0.41f,0.3583575f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)"),2f);
					}

							health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);

						}
			



								// Kill path. Each counter below is read from PlayerPrefs, where a
								// missing key reads as 0, and raised by one only while below its
								// cap, so no counter passes its cap. For example, challenge10
								// stops at 20 after its twentieth plane kill.
								if (init <= 0) {

									// Plane kills feed challenges 10 to 18, with caps of 20, 50,
									// 100, 200, 200, 1000, 500, 1000 and 2000.
									int ch_10 = PlayerPrefs.GetInt ("challenge10");

									if(ch_10<20)
									{
										ch_10=ch_10+1;
										PlayerPrefs.SetInt("challenge10",ch_10);

									}

									int ch_11 = PlayerPrefs.GetInt ("challenge11");
						
									if(ch_11<50)
									{
										ch_11=ch_11+1;
										PlayerPrefs.SetInt("challenge11",ch_11);

									}
						
									int ch_12 = PlayerPrefs.GetInt ("challenge12");

									if(ch_12<100)
									{
										ch_12=ch_12+1;

										PlayerPrefs.SetInt("challenge12",ch_12);
									}

									int ch_13 = PlayerPrefs.GetInt ("challenge13");
						
									if(ch_13<200)
									{
										ch_13=ch_13+1;
										PlayerPrefs.SetInt("challenge13",ch_13);

									}

									int ch_14 = PlayerPrefs.GetInt ("challenge14");
						
									if(ch_14<200)
									{
										ch_14=ch_14+1;
										PlayerPrefs.SetInt("challenge14",ch_14);

									}

									int ch_15 = PlayerPrefs.GetInt ("challenge15");
						
									if(ch_15<1000)
									{
										ch_15=ch_15+1;
										PlayerPrefs.SetInt("challenge15",ch_15);

									}

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}

									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}

									// challenge18 has the highest cap, 2000. Every plane, ship and
									// Infantory kill raises it. No PlayerPrefs.Save call is made
									// here, so these values reach storage only when Unity writes
									// PlayerPrefs.
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}


									// The bar object goes at once, while the plane itself stays in
									// the scene for one more second below.
									Destroy (health_da);
									//value of boss plane increased by 1,then boss plane destroyed,refer camera script
									loadLevels.f1_d_value++;
									//destroy the boss plane
									other.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
									// Hiding the mesh and stopping the WaypointMover leaves the
									// plane's colliders active for that second, so other missiles
									// can still trigger on it. Those missiles read a health at or
									// below zero and skip the damage block.
									other.transform.gameObject.GetComponent<WaypointMover> ().enabled = false;

					// The destruction effect is a child of the plane at a fixed local offset. It
					// is scheduled for removal after one second, the same delay as the plane.
					GameObject plane_destroy_effect = Instantiate(Resources.Load("plane_destroy_effect"), Vector3.zero, Quaternion.Euler(0, 0, 0)) as GameObject;
					plane_destroy_effect.transform.parent=other.gameObject.transform;
					plane_destroy_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					plane_destroy_effect.transform.localPosition=new Vector3(0f,0f,0.3f);
					Destroy(plane_destroy_effect,1f);

									// Removed after one second, matching the destruction effect,
									// while the missile is removed right away.
									Destroy (other.gameObject, 1f);
					// Static flags read by SoundHandler. Kills raise isexplosion2 and non-lethal
					// hits raise isexplosion1, in every damage branch.
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);


								} else {
								// A non-lethal plane hit only raises the lighter sound flag and
								// removes the missile; the damage and bar colour were already
								// applied above.
								SoundHandler.isexplosion1=true;
								Destroy (this.gameObject);
								}


						}


			
			
				}

		//checking tag for boss plane,then destroy it permanently
		else if (other.gameObject.tag == "f2") {

			// The f2 branch works like f1. It differs in its hp_obj lookup, the f2_dust child, the
			// local effect offset and the f2 kill counter in loadLevels. It still uses the
			// f1_plane_hit_effect prefabs.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method f2 to fetch value from faction_hitpoint table in database
			hp_obj.f2();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the boss plane
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// Seeds health from the f2 maximum on the first hit, using the same 100 sentinel and
			// flag as the f1 branch.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The f2 offset is used again by both later stage effects in this branch, so
				// changing where the effects sit means editing all three positions.
				first_effect.transform.localPosition=new Vector3(-0.01835847f,0.41f,0.3298664f);
				// Removes the f2_dust child of this plane, found through the slash path under the
				// plane's name.
				Destroy(GameObject.Find(other.gameObject.name+"/f2_dust"));
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				// Same 70 and 30 percent thresholds as the f1 branch. For example, with maximum
				// 600, health 420 is the last value in the quiet band and 180 is the first value
				// in the last band.
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					// The effect name here is shared with the f1 branch, so the guard checks for
					// f1_plane_hit_effect2 copies under this f2 plane.
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(-0.01835847f,0.41f,0.3298664f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect1(Clone)") ,2f);
					}

					// The middle-band bar colour is the same as in the other plane branches.
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.01835847f,0.41f,0.3298664f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// f2 kills raise the same challenges 10 to 18, with the same caps as the f1
				// branch.
				if (init <= 0) {

									int ch_10 = PlayerPrefs.GetInt ("challenge10");

									if(ch_10<20)
									{
										ch_10=ch_10+1;
										PlayerPrefs.SetInt("challenge10",ch_10);

									}

									int ch_11 = PlayerPrefs.GetInt ("challenge11");
						
									if(ch_11<50)
									{
										ch_11=ch_11+1;
										PlayerPrefs.SetInt("challenge11",ch_11);

									}
						
									int ch_12 = PlayerPrefs.GetInt ("challenge12");

									if(ch_12<100)
									{
										ch_12=ch_12+1;

										PlayerPrefs.SetInt("challenge12",ch_12);
									}

									int ch_13 = PlayerPrefs.GetInt ("challenge13");
						
									if(ch_13<200)
									{
										ch_13=ch_13+1;
										PlayerPrefs.SetInt("challenge13",ch_13);

									}

									int ch_14 = PlayerPrefs.GetInt ("challenge14");
						
									if(ch_14<200)
									{
										ch_14=ch_14+1;
										PlayerPrefs.SetInt("challenge14",ch_14);

									}

									int ch_15 = PlayerPrefs.GetInt ("challenge15");
						
									if(ch_15<1000)
									{
										ch_15=ch_15+1;
										PlayerPrefs.SetInt("challenge15",ch_15);

									}

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}

									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}

									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}



					Destroy (health_da);
					//value of boss plane increased by 1,then boss plane destroyed,refer camera script
					loadLevels.f2_d_value++;
					//destroy the boss plane
					other.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
					// Disables movement so the plane stays where it died while its destruction
					// effect plays.
					other.transform.gameObject.GetComponent<WaypointMover>().enabled=false;

					GameObject plane_destroy_effect = Instantiate(Resources.Load("plane_destroy_effect"), Vector3.zero, Quaternion.Euler(0, 0, 0)) as GameObject;
					plane_destroy_effect.transform.parent=other.gameObject.transform;
					plane_destroy_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					plane_destroy_effect.transform.localPosition=new Vector3(0f,0f,0.3f);
					Destroy(plane_destroy_effect,1f);

					// One-second delay before removing the plane, so its effect child is removed
					// together with it.
					Destroy (other.gameObject, 1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					Destroy (this.gameObject);
				}
				
				
			}


			
			
		}

		//checking tag for boss plane,then destroy it permanently
		else if (other.gameObject.tag == "f3") {

			// The f3 branch works like f1 and f2. It differs in its lookup, the f3_dust child, its
			// own offset and the f3 kill counter in loadLevels.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method f3 to fetch value from faction_hitpoint table in database
			hp_obj.f3();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the boss plane
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// First-hit seeding, same rule as the other plane branches: exactly 100 with the flag
			// still set.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The f3 anchor offset, repeated by the second and third stage effects below.
				first_effect.transform.localPosition=new Vector3(0.02187276f,0.41f,0.3500522f);
				// The f3_dust child is removed on the first hit only.
				Destroy(GameObject.Find(other.gameObject.name+"/f3_dust"));
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				// For example, with maximum 500 and damage 50, the fourth hit leaves 300, which is
				// not above 350 but is above 150, so the middle band starts there.
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.02187276f,0.41f,0.3500522f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect1(Clone)"),2f);
					}
					// FrontBar is found by name under the bar object; the bar must have that child
					// when health first drops to 70 percent or below.
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(0.02187276f,0.41f,0.3500522f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// f3 kills raise the same nine challenges, 10 to 18, as the f1 and f2 branches.
				if (init <= 0) {

									int ch_10 = PlayerPrefs.GetInt ("challenge10");

									if(ch_10<20)
									{
										ch_10=ch_10+1;
										PlayerPrefs.SetInt("challenge10",ch_10);

									}

									int ch_11 = PlayerPrefs.GetInt ("challenge11");
						
									if(ch_11<50)
									{
										ch_11=ch_11+1;
										PlayerPrefs.SetInt("challenge11",ch_11);

									}
						
									int ch_12 = PlayerPrefs.GetInt ("challenge12");

									if(ch_12<100)
									{
										ch_12=ch_12+1;

										PlayerPrefs.SetInt("challenge12",ch_12);
									}

									int ch_13 = PlayerPrefs.GetInt ("challenge13");
						
									if(ch_13<200)
									{
										ch_13=ch_13+1;
										PlayerPrefs.SetInt("challenge13",ch_13);

									}

									int ch_14 = PlayerPrefs.GetInt ("challenge14");
						
									if(ch_14<200)
									{
										ch_14=ch_14+1;
										PlayerPrefs.SetInt("challenge14",ch_14);

									}

									int ch_15 = PlayerPrefs.GetInt ("challenge15");
						
									if(ch_15<1000)
									{
										ch_15=ch_15+1;
										PlayerPrefs.SetInt("challenge15",ch_15);

									}

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}

									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}

									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}


					// The bar goes before the plane is hidden, the same order as in the other
					// plane branches.
					Destroy (health_da);
					//value of boss plane increased by 1,then boss plane destroyed,refer camera script
					loadLevels.f3_d_value++;
					//destroy the boss plane
					other.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled=false;

					GameObject plane_destroy_effect = Instantiate(Resources.Load("plane_destroy_effect"), Vector3.zero, Quaternion.Euler(0, 0, 0)) as GameObject;
					plane_destroy_effect.transform.parent=other.gameObject.transform;
					plane_destroy_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					plane_destroy_effect.transform.localPosition=new Vector3(0f,0f,0.3f);
					Destroy(plane_destroy_effect,1f);

					// Plane removal after one second, after the counters and effect have been set
					// up.
					Destroy (other.gameObject, 1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					Destroy (this.gameObject);
				}
				
				
			}
		}
		else if (other.gameObject.tag == "af1") {

			// The af1 branch follows the plane pattern with four differences: the af1 lookup, the
			// af1_dust child, its own local offset, and on a kill a different set of challenges
			// plus removal of the enemy_firehp component.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method af1 to fetch value from faction_hitpoint table in database
			hp_obj.af1();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the boss plane
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// Seeds the af1 maximum on an untouched target, using the same 100 and flag rule as
			// before.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The af1 offset has a smaller z than the f planes. The later stage effects in
				// this branch repeat it.
				first_effect.transform.localPosition=new Vector3(0.004571194f,0.41f,0.107887f);

				// Removes the af1_dust child through the slash path under this plane's name.
				Destroy(GameObject.Find(other.gameObject.name+"/af1_dust"));

				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			// As in every damage branch, a health at or below zero skips all of this and leaves
			// the missile alive.
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					// The af planes also share the f1_plane_hit_effect names, so the guard looks
					// for that copy under this plane.
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.004571194f,0.41f,0.107887f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(0.004571194f,0.41f,0.107887f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
					
					
					
				// af kills raise challenges 16, 17 and 18, which plane, ship and Infantory kills
				// also raise, plus challenges 32, 33 and 34 with caps of 100, 500 and 1000. They
				// do not raise challenges 10 to 15.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									// challenge32 is raised only by af and af2 and af3 plane kills
									// in this method, up to 100.
									int ch_32 = PlayerPrefs.GetInt ("challenge32");

									if(ch_32<100)
									{
										ch_32=ch_32+1;

										PlayerPrefs.SetInt("challenge32",ch_32);
									}

									int ch_33 = PlayerPrefs.GetInt ("challenge33");

									if(ch_33<500)
									{
										ch_33=ch_33+1;
										PlayerPrefs.SetInt("challenge33",ch_33);

									}

									int ch_34 = PlayerPrefs.GetInt ("challenge34");
						
									if(ch_34<1000)
									{
										ch_34=ch_34+1;
										PlayerPrefs.SetInt("challenge34",ch_34);

									}

					


									// enemy_firehp is removed at the end of this frame, not after
									// the one-second delay on the plane, so it no longer runs
									// while the plane's last second plays out.
									Destroy(other.gameObject.GetComponent<enemy_firehp>());
					Destroy (health_da);
					//value of boss plane increased by 1,then boss plane destroyed,refer camera script
					loadLevels.af1_d_value++;
					//destroy the boss plane
					other.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled=false;

					GameObject plane_destroy_effect = Instantiate(Resources.Load("plane_destroy_effect"), Vector3.zero, Quaternion.Euler(0, 0, 0)) as GameObject;
					plane_destroy_effect.transform.parent=other.gameObject.transform;
					plane_destroy_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					plane_destroy_effect.transform.localPosition=new Vector3(0f,0f,0.3f);
					Destroy(plane_destroy_effect,1f);

					// Same one-second removal as the other plane branches, so the destruction
					// effect child goes with the plane.
					Destroy (other.gameObject, 1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					Destroy (this.gameObject);
				}
				
				
			}

			
			
		}

		//checking tag for boss plane,then destroy it permanently
		else if (other.gameObject.tag == "af2") {

			// The af2 branch is the same as af1 except for its lookup, its af2_dust child, its
			// offset and the af2 kill counter.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method af2 to fetch value from faction_hitpoint table in database
			hp_obj.af2();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the boss plane
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// The first hit on an af2 plane seeds its maximum and starts the bar.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The af2 anchor, repeated below for the second and third stages.
				first_effect.transform.localPosition=new Vector3(-0.01245488f,0.41f,0.2452441f);
				Destroy(GameObject.Find(other.gameObject.name+"/af2_dust"));
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				// The band thresholds scale with the af2 maximum, so a larger maximum needs more
				// hits to reach each stage.
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(-0.01245488f,0.41f,0.2452441f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.01245488f,0.41f,0.2452441f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// Kill rewards are the same as for af1: challenges 16 to 18 and 32 to 34.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

				
									int ch_32 = PlayerPrefs.GetInt ("challenge32");

									if(ch_32<100)
									{
										ch_32=ch_32+1;

										PlayerPrefs.SetInt("challenge32",ch_32);
									}

									int ch_33 = PlayerPrefs.GetInt ("challenge33");

									if(ch_33<500)
									{
										ch_33=ch_33+1;
										PlayerPrefs.SetInt("challenge33",ch_33);

									}

									int ch_34 = PlayerPrefs.GetInt ("challenge34");
						
									if(ch_34<1000)
									{
										ch_34=ch_34+1;
										PlayerPrefs.SetInt("challenge34",ch_34);

									}


									// enemy_firehp is removed from this af2 plane before the bar
									// and counters are updated.
									Destroy(other.gameObject.GetComponent<enemy_firehp>());
					Destroy (health_da);
					//value of boss plane increased by 1,then boss plane destroyed,refer camera script
					loadLevels.af2_d_value++;
					//destroy the boss plane
					other.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled=false;

					GameObject plane_destroy_effect = Instantiate(Resources.Load("plane_destroy_effect"), Vector3.zero, Quaternion.Euler(0, 0, 0)) as GameObject;
					plane_destroy_effect.transform.parent=other.gameObject.transform;
					plane_destroy_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					plane_destroy_effect.transform.localPosition=new Vector3(0f,0f,0.3f);
					Destroy(plane_destroy_effect,1f);

					// Plane removed after one second, together with its parented destruction
					// effect.
					Destroy (other.gameObject, 1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					Destroy (this.gameObject);
				}
				
				
			}
		}

		//checking tag for boss plane,then destroy it permanently
		else if (other.gameObject.tag == "af3") {

			// The af3 branch mirrors af1 and af2 with its own lookup, the af3_dust child, its
			// offset and the af3 kill counter.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method af3 to fetch value from faction_hitpoint table in database
			hp_obj.af3();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the boss plane
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// Seeding on the first af3 hit, same sentinel rule.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The af3 offset is close to af2's but not the same, and it is repeated by both
				// later stages.
				first_effect.transform.localPosition=new Vector3(-0.01245494f,0.41f,0.2397427f);
				Destroy(GameObject.Find(other.gameObject.name+"/af3_dust"));
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(-0.01245494f,0.41f,0.2397427f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.01245494f,0.41f,0.2397427f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/f1_plane_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// af3 kills raise the same six challenges as the other af planes.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									int ch_32 = PlayerPrefs.GetInt ("challenge32");

									if(ch_32<100)
									{
										ch_32=ch_32+1;

										PlayerPrefs.SetInt("challenge32",ch_32);
									}

									int ch_33 = PlayerPrefs.GetInt ("challenge33");

									if(ch_33<500)
									{
										ch_33=ch_33+1;
										PlayerPrefs.SetInt("challenge33",ch_33);

									}

									int ch_34 = PlayerPrefs.GetInt ("challenge34");
						
									if(ch_34<1000)
									{
										ch_34=ch_34+1;
										PlayerPrefs.SetInt("challenge34",ch_34);

									}


									// enemy_firehp goes with the bar before the plane is hidden
									// and disabled.
									Destroy(other.gameObject.GetComponent<enemy_firehp>());
									Destroy (health_da);
					//value of boss plane increased by 1,then boss plane destroyed,refer camera script
					loadLevels.af3_d_value++;
					//destroy the boss plane
					other.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled=false;

					GameObject plane_destroy_effect = Instantiate(Resources.Load("plane_destroy_effect"), Vector3.zero, Quaternion.Euler(0, 0, 0)) as GameObject;
					plane_destroy_effect.transform.parent=other.gameObject.transform;
					plane_destroy_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					plane_destroy_effect.transform.localPosition=new Vector3(0f,0f,0.3f);
					Destroy(plane_destroy_effect,1f);

					// One-second delay, the same as for every plane type.
					Destroy (other.gameObject, 1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					Destroy (this.gameObject);
				}
				
				
			}
		}

		//checking tag for ship,then destroy it permanently
		else if (other.gameObject.tag == "s1") {

			// Ship branches differ from plane branches. They use s1_ship_hit_effect prefabs at a
			// local height of 2.89 and have no dust child to remove. The destruction effect is in
			// world space, the ship is removed after 0.1 seconds, and a non-lethal hit also gets a
			// world-space effect.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method s1 to fetch value from faction_hitpoint table in database
			hp_obj.s1();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the ship
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// First-hit seeding for ships uses the same 100 sentinel and first_hit_bool rule as
			// planes.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The s1 anchor, shared with as1 and repeated by the second and third ship stages.
				first_effect.transform.localPosition=new Vector3(0f,2.89f,0.005423784f);
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					// Single-instance guard on the s1_ship_hit_effect2 copy under this ship.
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0f,2.89f,0.005423784f);
					// The first ship stage is removed two seconds after the second one appears.
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					// The third ship stage is created once; when it is, the second stage is
					// removed two seconds later.
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(0f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// s ship kills raise challenges 16 to 18 and 19 to 25. The caps for 19 to 25 are
				// 20, 50, 100, 200, 100, 500 and 1000, so challenge21 and challenge23 both stop at
				// 100.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									// challenge19 caps at 20 and is raised only by s ship kills in
									// this method.
									int ch_19 = PlayerPrefs.GetInt ("challenge19");

									if(ch_19<20)
									{
										ch_19=ch_19+1;

										PlayerPrefs.SetInt("challenge19",ch_19);
									}

									int ch_20 = PlayerPrefs.GetInt ("challenge20");

									if(ch_20<50)
									{
										ch_20=ch_20+1;
										PlayerPrefs.SetInt("challenge20",ch_20);

									}

									int ch_21 = PlayerPrefs.GetInt ("challenge21");
						
									if(ch_21<100)
									{
										ch_21=ch_21+1;
										PlayerPrefs.SetInt("challenge21",ch_21);

									}

									int ch_22 = PlayerPrefs.GetInt ("challenge22");

									if(ch_22<200)
									{
										ch_22=ch_22+1;

										PlayerPrefs.SetInt("challenge22",ch_22);
									}

									int ch_23 = PlayerPrefs.GetInt ("challenge23");
						
									if(ch_23<100)
									{
										ch_23=ch_23+1;
										PlayerPrefs.SetInt("challenge23",ch_23);

									}

									int ch_24 = PlayerPrefs.GetInt ("challenge24");

									if(ch_24<500)
									{
										ch_24=ch_24+1;
										PlayerPrefs.SetInt("challenge24",ch_24);

									}

									int ch_25 = PlayerPrefs.GetInt ("challenge25");

									if(ch_25<1000)
									{
										ch_25=ch_25+1;
										PlayerPrefs.SetInt("challenge25",ch_25);

									}

					// The bar object is removed before the destruction effect is placed.
					Destroy (health_da);
					//value of ship increased by 1,then ship destroyed,refer camera script
					loadLevels.s1_d_value++;

					// The destruction effect has no parent, so it stays at the ship's last world
					// position after the ship is gone. It lasts 1.5 seconds.
					GameObject destroyed =Instantiate(Resources.Load("ship_destroy_effect3"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
					destroyed.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					Destroy(destroyed,1.5f);

					// Ships go after 0.1 seconds, much sooner than planes, which keep their mesh
					// hidden for a full second.
					Destroy (other.gameObject, 0.1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					// Only ship branches add an effect on a non-lethal hit. It is placed at the
					// ship's world position, with no parent, and removed after two seconds.
					GameObject hit_destroy2 =Instantiate(Resources.Load("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
					hit_destroy2.transform.localScale=new Vector3(1f,1f,1f);
					Destroy (hit_destroy2,2f);

					Destroy (this.gameObject);
				}
				
				
			}
		}

		//checking tag for ship,then destroy it permanently
		else if (other.gameObject.tag == "s2") {

			// The s2 branch matches s1 except for its lookup, its x offset and the s2 kill
			// counter.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method s2 to fetch value from faction_hitpoint table in database
			hp_obj.s2();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the ship
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// First-hit seeding for s2, same rule as s1.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The s2 anchor differs from s1 only in x and is shared with as2.
				first_effect.transform.localPosition=new Vector3(-0.05022266f,2.89f,0.005423784f);
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				// Same three bands as all damage branches, measured against the s2 maximum just
				// set.
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(-0.05022266f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.05022266f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// Same challenge set as s1: 16 to 18 and 19 to 25.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									int ch_19 = PlayerPrefs.GetInt ("challenge19");

									if(ch_19<20)
									{
										ch_19=ch_19+1;

										PlayerPrefs.SetInt("challenge19",ch_19);
									}

									int ch_20 = PlayerPrefs.GetInt ("challenge20");

									if(ch_20<50)
									{
										ch_20=ch_20+1;
										PlayerPrefs.SetInt("challenge20",ch_20);

									}

									int ch_21 = PlayerPrefs.GetInt ("challenge21");
						
									if(ch_21<100)
									{
										ch_21=ch_21+1;
										PlayerPrefs.SetInt("challenge21",ch_21);

									}

									int ch_22 = PlayerPrefs.GetInt ("challenge22");

									if(ch_22<200)
									{
										ch_22=ch_22+1;

										PlayerPrefs.SetInt("challenge22",ch_22);
									}

									int ch_23 = PlayerPrefs.GetInt ("challenge23");
						
									if(ch_23<100)
									{
										ch_23=ch_23+1;
										PlayerPrefs.SetInt("challenge23",ch_23);

									}

									int ch_24 = PlayerPrefs.GetInt ("challenge24");

									if(ch_24<500)
									{
										ch_24=ch_24+1;
										PlayerPrefs.SetInt("challenge24",ch_24);

									}

									int ch_25 = PlayerPrefs.GetInt ("challenge25");

									if(ch_25<1000)
									{
										ch_25=ch_25+1;
										PlayerPrefs.SetInt("challenge25",ch_25);

									}

					Destroy (health_da);
					//value of ship increased by 1,then ship destroyed,refer camera script
					loadLevels.s2_d_value++;
					
					// The world-space destruction effect outlives the ship, which is removed 0.1
					// seconds later.
					GameObject destroyed =Instantiate(Resources.Load("ship_destroy_effect3"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
					destroyed.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					Destroy(destroyed,1.5f);

					Destroy (other.gameObject, 0.1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					// The non-lethal ship hit effect, the same as for s1.
					GameObject hit_destroy2 =Instantiate(Resources.Load("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
					hit_destroy2.transform.localScale=new Vector3(1f,1f,1f);
					Destroy (hit_destroy2,2f);

					Destroy (this.gameObject);
				}
				
				
			}
		}

		//checking tag for ship,then destroy it permanently
		else if (other.gameObject.tag == "s3") {

			// The s3 branch matches s1 and s2 except for its lookup, its x offset and the s3 kill
			// counter.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method s3 to fetch value from faction_hitpoint table in database
			hp_obj.s3();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the ship
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The s3 anchor, shared with as3, used by all three stage effects here.
				first_effect.transform.localPosition=new Vector3(0.1137043f,2.89f,0.005423784f);
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.1137043f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(0.1137043f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// s3 kills raise the same ten challenges as the other s ships.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									int ch_19 = PlayerPrefs.GetInt ("challenge19");

									if(ch_19<20)
									{
										ch_19=ch_19+1;

										PlayerPrefs.SetInt("challenge19",ch_19);
									}

									int ch_20 = PlayerPrefs.GetInt ("challenge20");

									if(ch_20<50)
									{
										ch_20=ch_20+1;
										PlayerPrefs.SetInt("challenge20",ch_20);

									}

									int ch_21 = PlayerPrefs.GetInt ("challenge21");
						
									if(ch_21<100)
									{
										ch_21=ch_21+1;
										PlayerPrefs.SetInt("challenge21",ch_21);

									}

									int ch_22 = PlayerPrefs.GetInt ("challenge22");

									if(ch_22<200)
									{
										ch_22=ch_22+1;

										PlayerPrefs.SetInt("challenge22",ch_22);
									}

									int ch_23 = PlayerPrefs.GetInt ("challenge23");
						
									if(ch_23<100)
									{
										ch_23=ch_23+1;
										PlayerPrefs.SetInt("challenge23",ch_23);

									}

									int ch_24 = PlayerPrefs.GetInt ("challenge24");

									if(ch_24<500)
									{
										ch_24=ch_24+1;
										PlayerPrefs.SetInt("challenge24",ch_24);

									}

									int ch_25 = PlayerPrefs.GetInt ("challenge25");

									if(ch_25<1000)
									{
										ch_25=ch_25+1;
										PlayerPrefs.SetInt("challenge25",ch_25);

									}

					Destroy (health_da);
					//value of ship increased by 1,then ship destroyed,refer camera script
					loadLevels.s3_d_value++;
					
					// Destruction effect at the ship's world position, left in place for 1.5
					// seconds.
					GameObject destroyed =Instantiate(Resources.Load("ship_destroy_effect3"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
					destroyed.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					Destroy(destroyed,1.5f);

					Destroy (other.gameObject, 0.1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					GameObject hit_destroy2 =Instantiate(Resources.Load("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
					hit_destroy2.transform.localScale=new Vector3(1f,1f,1f);
					Destroy (hit_destroy2,2f);

					Destroy (this.gameObject);
				}
				
				
			}
		}

		//checking tag for ship,then destroy it permanently
		else if (other.gameObject.tag == "as1") {

			// The as1 branch handles ships like s1. The differences are its lookup, the challenge
			// set on a kill, removal of enemy_firehp and the as1 kill counter.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method as1 to fetch value from faction_hitpoint table in database
			hp_obj.as1();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the ship
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// Seeding on the first as1 hit, same rule as every other branch.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// Same anchor as s1, reused for all three stages.
				first_effect.transform.localPosition=new Vector3(0f,2.89f,0.005423784f);
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(0f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// as ship kills raise challenges 16 to 18 and 26 to 31, not 19 to 25. The caps for
				// 26 to 31 are 30, 50, 100, 100, 500 and 1000.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									// challenge26 has a cap of 30, which only as ship kills raise.
									int ch_26 = PlayerPrefs.GetInt ("challenge26");

									if(ch_26<30)
									{
										ch_26=ch_26+1;
										PlayerPrefs.SetInt("challenge26",ch_26);
									}

									int ch_27 = PlayerPrefs.GetInt ("challenge27");
						
									if(ch_27<50)
									{
										ch_27=ch_27+1;
										PlayerPrefs.SetInt("challenge27",ch_27);

									}

									int ch_28 = PlayerPrefs.GetInt ("challenge28");

									if(ch_28<100)
									{
										ch_28=ch_28+1;
										PlayerPrefs.SetInt("challenge28",ch_28);
									}

									int ch_29 = PlayerPrefs.GetInt ("challenge29");
						
									if(ch_29<100)
									{
										ch_29=ch_29+1;
										PlayerPrefs.SetInt("challenge29",ch_29);

									}

									int ch_30 = PlayerPrefs.GetInt ("challenge30");

									if(ch_30<500)
									{
										ch_30=ch_30+1;
										PlayerPrefs.SetInt("challenge30",ch_30);

									}

									int ch_31 = PlayerPrefs.GetInt ("challenge31");

									if(ch_31<1000)
									{
										ch_31=ch_31+1;
										PlayerPrefs.SetInt("challenge31",ch_31);

									}


									// enemy_firehp is removed right away, while the ship itself
									// goes after 0.1 seconds.
									Destroy(other.gameObject.GetComponent<enemy_firehp>());
					Destroy (health_da);
					//value of ship increased by 1,then ship destroyed,refer camera script
					loadLevels.as1_d_value++;
					
					GameObject destroyed =Instantiate(Resources.Load("ship_destroy_effect3"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
					destroyed.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					Destroy(destroyed,1.5f);

					// Ship removal after 0.1 seconds, the same as for the s ships.
					Destroy (other.gameObject, 0.1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					GameObject hit_destroy2 =Instantiate(Resources.Load("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
					hit_destroy2.transform.localScale=new Vector3(1f,1f,1f);
					Destroy (hit_destroy2,2f);

					Destroy (this.gameObject);
				}
				
				
			}
		}

		//checking tag for ship,then destroy it permanently
		else if (other.gameObject.tag == "as2") {

			// The as2 branch matches as1 except for its lookup, its x offset and the as2 kill
			// counter.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method as2 to fetch value from faction_hitpoint table in database
			hp_obj.as2();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the ship
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				// The as2 anchor, the same as s2.
				first_effect.transform.localPosition=new Vector3(-0.05022266f,2.89f,0.005423784f);
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(-0.05022266f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.05022266f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				// Same challenge set as as1: 16 to 18 and 26 to 31.
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									int ch_26 = PlayerPrefs.GetInt ("challenge26");

									if(ch_26<30)
									{
										ch_26=ch_26+1;
										PlayerPrefs.SetInt("challenge26",ch_26);
									}

									int ch_27 = PlayerPrefs.GetInt ("challenge27");
						
									if(ch_27<50)
									{
										ch_27=ch_27+1;
										PlayerPrefs.SetInt("challenge27",ch_27);

									}

									int ch_28 = PlayerPrefs.GetInt ("challenge28");

									if(ch_28<100)
									{
										ch_28=ch_28+1;
										PlayerPrefs.SetInt("challenge28",ch_28);
									}

									int ch_29 = PlayerPrefs.GetInt ("challenge29");
						
									if(ch_29<100)
									{
										ch_29=ch_29+1;
										PlayerPrefs.SetInt("challenge29",ch_29);

									}

									int ch_30 = PlayerPrefs.GetInt ("challenge30");

									if(ch_30<500)
									{
										ch_30=ch_30+1;
										PlayerPrefs.SetInt("challenge30",ch_30);

									}

									int ch_31 = PlayerPrefs.GetInt ("challenge31");

									if(ch_31<1000)
									{
										ch_31=ch_31+1;
										PlayerPrefs.SetInt("challenge31",ch_31);

									}



									// enemy_firehp and the bar both go before the as2 kill counter
									// is raised.
									Destroy(other.gameObject.GetComponent<enemy_firehp>());
									Destroy (health_da);
					//value of ship increased by 1,then ship destroyed,refer camera script
					loadLevels.as2_d_value++;
					
					GameObject destroyed =Instantiate(Resources.Load("ship_destroy_effect3"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
					destroyed.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					Destroy(destroyed,1.5f);

					Destroy (other.gameObject, 0.1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					GameObject hit_destroy2 =Instantiate(Resources.Load("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
					hit_destroy2.transform.localScale=new Vector3(1f,1f,1f);
					Destroy (hit_destroy2,2f);

					Destroy (this.gameObject);
				}
				
				
			}
		}

		//checking tag for ship,then destroy it permanently
		else if (other.gameObject.tag == "as3") {

			// The as3 branch matches as1 except for its lookup, its x offset and the as3 kill
			// counter.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling method as3 to fetch value from faction_hitpoint table in database
			hp_obj.as3();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the ship
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
			

			// Seeding on the first as3 hit, with the s3 anchor below.
			if (init ==100f && healthScript.first_hit_bool == true) {

				GameObject first_effect = Instantiate(Resources.Load("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform;
				first_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
				first_effect.transform.localPosition=new Vector3(0.1137043f,2.89f,0.005423784f);
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
			
			if (init > 0) {
				
				init = init - mg_destroy_hp;
				healthScript.health = init;
				
				GameObject health_da = GameObject.Find (other.gameObject.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.1137043f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);
					
				}
				else
				{
					if(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 90, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(0.1137043f,2.89f,0.005423784f);
					Destroy(GameObject.Find(""+other.gameObject.name+"/s1_ship_hit_effect2(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}
				
				
				
				
				if (init <= 0) {

									int ch_16 = PlayerPrefs.GetInt ("challenge16");
						
									if(ch_16<500)
									{
										ch_16=ch_16+1;
										PlayerPrefs.SetInt("challenge16",ch_16);

									}
						
									int ch_17 = PlayerPrefs.GetInt ("challenge17");
						
									if(ch_17<1000)
									{
										ch_17=ch_17+1;
										PlayerPrefs.SetInt("challenge17",ch_17);

									}
						
									int ch_18 = PlayerPrefs.GetInt ("challenge18");
						
									if(ch_18<2000)
									{
										ch_18=ch_18+1;
										PlayerPrefs.SetInt("challenge18",ch_18);

									}

									int ch_26 = PlayerPrefs.GetInt ("challenge26");

									if(ch_26<30)
									{
										ch_26=ch_26+1;
										PlayerPrefs.SetInt("challenge26",ch_26);
									}

									int ch_27 = PlayerPrefs.GetInt ("challenge27");
						
									if(ch_27<50)
									{
										ch_27=ch_27+1;
										PlayerPrefs.SetInt("challenge27",ch_27);

									}

									int ch_28 = PlayerPrefs.GetInt ("challenge28");

									if(ch_28<100)
									{
										ch_28=ch_28+1;
										PlayerPrefs.SetInt("challenge28",ch_28);
									}

									int ch_29 = PlayerPrefs.GetInt ("challenge29");
						
									if(ch_29<100)
									{
										ch_29=ch_29+1;
										PlayerPrefs.SetInt("challenge29",ch_29);

									}

									int ch_30 = PlayerPrefs.GetInt ("challenge30");

									if(ch_30<500)
									{
										ch_30=ch_30+1;
										PlayerPrefs.SetInt("challenge30",ch_30);

									}

									int ch_31 = PlayerPrefs.GetInt ("challenge31");

									if(ch_31<1000)
									{
										ch_31=ch_31+1;
										PlayerPrefs.SetInt("challenge31",ch_31);

									}

									// enemy_firehp is removed on an as3 kill, as for the other as
									// ships.
									Destroy(other.gameObject.GetComponent<enemy_firehp>());
									Destroy (health_da);
					//value of ship increased by 1,then ship destroyed,refer camera script
					loadLevels.as3_d_value++;
					
					GameObject destroyed =Instantiate(Resources.Load("ship_destroy_effect3"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
					destroyed.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					Destroy(destroyed,1.5f);

					// The as3 ship is removed after 0.1 seconds, and the world-space effect stays
					// for 1.5.
					Destroy (other.gameObject, 0.1f);
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
				} else {
					SoundHandler.isexplosion1=true;
					GameObject hit_destroy2 =Instantiate(Resources.Load("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
					hit_destroy2.transform.localScale=new Vector3(1f,1f,1f);
					Destroy (hit_destroy2,2f);

					Destroy (this.gameObject);
				}
				
				
			}
		}
		//after shooting into master hitpoint,health should be decrease accordingly and particular effects should occur
		else if (other.gameObject.tag == "master1_hitpoint") {

			// Master hitpoints are child colliders. Health comes through GetComponentInParent,
			// which checks the hit object itself and then its parents. Effects, the bar name and
			// the final removal all use the parent.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling master1 method in health_power script
			hp_obj.master1 ();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the master
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
		

			// First-hit seeding for masters. The first effect becomes a child of the master's
			// parent object with a scale that differs per axis.
			if (init ==100f && healthScript.first_hit_bool == true) {

				//can see a effects spreading around the master center by shooting them
				GameObject first_effect = Instantiate(Resources.Load("master_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform.parent;
				first_effect.transform.localScale=new Vector3(0.02f,0.08f,0.07f);
				// The first and last-stage effects for master1 share this x offset; the middle
				// effect uses another one.
				first_effect.transform.localPosition=new Vector3(-0.2071745f,0f,0f);
				//calling load_healthbar method in camera script for health bar
				healthScript.load_healthbar();
				healthScript.first_hit_bool=false;
				init=maximum;
			}
		
						// Same rule as other targets: at zero or below the master is already
						// dying, and this hit has no effect.
						if (init > 0) {
			

			
								init = init - mg_destroy_hp;
								healthScript.health = init;

				// The bar is found by the parent's name plus _0, not by the hitpoint's own name.
				GameObject health_da = GameObject.Find (other.gameObject.transform.parent.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					//one effect create automatic
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect2(Clone)") == null)
					{
					// The master middle band only adds the second effect. Unlike plane and ship
					// branches, it does not remove the first stage here.
					GameObject second_effect = Instantiate(Resources.Load("master_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform.parent;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.1049304f,0f,0f);
					}
					
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);

				}
				else
				{
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect3(Clone)") == null)
					{
					// The last master band adds the third effect at the first effect's offset and
					// removes the first-stage effect after two seconds. The second effect stays in
					// place.
					GameObject cr_effect = Instantiate(Resources.Load("master_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform.parent;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.2071745f,0f,0f);
					Destroy(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}

								// Kill for a master. The bar is removed first, then challenges 69,
								// 70 and 71 rise toward caps of 5, 10 and 20.
								if (init <= 0) {

					Destroy(health_da);

									int ch_69 = PlayerPrefs.GetInt ("challenge69");
						
									if(ch_69<5)
									{
										ch_69=ch_69+1;
										PlayerPrefs.SetInt("challenge69",ch_69);

									}
						
									int ch_70 = PlayerPrefs.GetInt ("challenge70");
						
									if(ch_70<10)
									{
										ch_70=ch_70+1;
										PlayerPrefs.SetInt("challenge70",ch_70);

									}
						
									int ch_71 = PlayerPrefs.GetInt ("challenge71");
						
									if(ch_71<20)
									{
										ch_71=ch_71+1;
										PlayerPrefs.SetInt("challenge71",ch_71);

									}

					// last_effect1 has no parent, so its localPosition is its world position: the
					// master's x and z at height 0. A master at (40, 12, -8) puts the effect at
					// (40, 0, -8).
					GameObject last_effect1 =Instantiate(Resources.Load("master_d_final"),Vector3.zero,Quaternion.Euler(-90,0,0)) as GameObject;
					last_effect1.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
					last_effect1.transform.localPosition=new Vector3(other.transform.parent.position.x,0,other.transform.parent.position.z);
					Destroy(last_effect1,5f);

					// Removing the parent after 0.1 seconds also removes the hitpoint and every
					// effect parented to it.
					Destroy(other.gameObject.transform.parent.gameObject,0.1f);
					// Static flag on a mission controller. Each master branch sets a different
					// controller's flag.
					Mission7_control.master1_destroy=true;
									SoundHandler.isexplosion2=true;
									Destroy (this.gameObject);

								}  else {
								SoundHandler.isexplosion1=true;
								Destroy (this.gameObject);
								}


						}
		}

		//after shooting into master hitpoint,health should be decrease accordingly and particular effects should occur
		else if (other.gameObject.tag == "master2_hitpoint") {

			//calling master2 method in health_power script
			hp_obj.master2 ();
			// Unlike master1, the master2 health lookup runs before the marker cleanup; the rest
			// of the flow is the same.
			Destroy(circle_position);
			Destroy(path_obj);

			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the master
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
		

			// First hit on master2 seeds its maximum and spawns the first effect at the master1
			// offset.
			if (init ==100f && healthScript.first_hit_bool == true) {

				//can see a effects spreading around the master center by shooting them
				GameObject first_effect = Instantiate(Resources.Load("master_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform.parent;
				first_effect.transform.localScale=new Vector3(0.02f,0.08f,0.07f);
				first_effect.transform.localPosition=new Vector3(-0.2071745f,0f,0f);
				//calling load_healthbar method in camera script for health bar
				healthScript.load_healthbar();

				healthScript.first_hit_bool=false;
				init=maximum;
			}
		
			if (init > 0) {
			
			
			
				init = init - mg_destroy_hp;
				healthScript.health = init;
			
			// The bar name comes from the parent, like master1.
			GameObject health_da = GameObject.Find (other.gameObject.transform.parent.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
					//nothing shows
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					//one effect create automatic
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("master_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform.parent;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.1049304f,0f,0f);
					}
					
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);

				}
				else
				{
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("master_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform.parent;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.2071745f,0f,0f);
					Destroy(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}			
			
			
				// master2 kills raise the same challenges, 69 to 71, as every master.
				if (init <= 0) {

					Destroy(health_da);

									int ch_69 = PlayerPrefs.GetInt ("challenge69");
						
									if(ch_69<5)
									{
										ch_69=ch_69+1;
										PlayerPrefs.SetInt("challenge69",ch_69);

									}
						
									int ch_70 = PlayerPrefs.GetInt ("challenge70");
						
									if(ch_70<10)
									{
										ch_70=ch_70+1;
										PlayerPrefs.SetInt("challenge70",ch_70);

									}
						
									int ch_71 = PlayerPrefs.GetInt ("challenge71");
						
									if(ch_71<20)
									{
										ch_71=ch_71+1;
										PlayerPrefs.SetInt("challenge71",ch_71);

									}

					GameObject last_effect1 =Instantiate(Resources.Load("master_d_final"),Vector3.zero,Quaternion.Euler(-90,0,0)) as GameObject;
					last_effect1.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
				last_effect1.transform.localPosition=new Vector3(other.transform.parent.position.x,0,other.transform.parent.position.z);
					Destroy(last_effect1,5f);

					Destroy(other.gameObject.transform.parent.gameObject,0.1f);
				// master2 sets its own mission controller's flag, after the parent has been
				// scheduled for removal.
				Mission10_control.master2_destroy=true;
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);

				}  else {
				SoundHandler.isexplosion1=true;
				Destroy (this.gameObject);
				}
				
				
			}
		}

		//after shooting into master hitpoint,health should be decrease accordingly and particular effects should occur
		else if (other.gameObject.tag == "master3_hitpoint") {

			//calling master3 method in health_power script
			hp_obj.master3 ();
			// The master3 branch matches master2 apart from its lookup, its effect offsets and the
			// flag it sets.
			Destroy(circle_position);
			Destroy(path_obj);

			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the master
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
		

			if (init ==100f && healthScript.first_hit_bool == true) {

				//can see a effects spreading around the master center by shooting them
				GameObject first_effect = Instantiate(Resources.Load("master_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform.parent;
				first_effect.transform.localScale=new Vector3(0.02f,0.08f,0.07f);
				// The master3 anchor for the first and last stages; the middle effect uses a
				// smaller positive x offset.
				first_effect.transform.localPosition=new Vector3(-0.3217031f,0f,0f);
				//calling load_healthbar method in camera script for health bar
				healthScript.load_healthbar();
				
				healthScript.first_hit_bool=false;
				init=maximum;
			}
		
			if (init > 0) {
			
			
			
				init = init - mg_destroy_hp;
				healthScript.health = init;
			
			GameObject health_da = GameObject.Find (other.gameObject.transform.parent.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
					//nothing shows
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					//one effect create automatic
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("master_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform.parent;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					// The middle-stage offset shared by master3 and master4.
					second_effect.transform.localPosition=new Vector3(0.04722404f,0f,0f);
					}
					
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);

				}
				else
				{
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("master_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform.parent;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.3217031f,0f,0f);
					Destroy(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}			
			
			
				// Kill handling for master3, the same as the other masters: bar, challenges, final
				// effect, delayed parent removal.
				if (init <= 0) {

					Destroy(health_da);

									int ch_69 = PlayerPrefs.GetInt ("challenge69");
						
									if(ch_69<5)
									{
										ch_69=ch_69+1;
										PlayerPrefs.SetInt("challenge69",ch_69);

									}
						
									int ch_70 = PlayerPrefs.GetInt ("challenge70");
						
									if(ch_70<10)
									{
										ch_70=ch_70+1;
										PlayerPrefs.SetInt("challenge70",ch_70);

									}
						
									int ch_71 = PlayerPrefs.GetInt ("challenge71");
						
									if(ch_71<20)
									{
										ch_71=ch_71+1;
										PlayerPrefs.SetInt("challenge71",ch_71);

									}

					GameObject last_effect1 =Instantiate(Resources.Load("master_d_final"),Vector3.zero,Quaternion.Euler(-90,0,0)) as GameObject;
					last_effect1.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
					last_effect1.transform.localPosition=new Vector3(other.transform.parent.position.x,0,other.transform.parent.position.z);
					Destroy(last_effect1,5f);
					
					Destroy(other.gameObject.transform.parent.gameObject,0.1f);
				// The master3 flag on its mission controller.
				Mission17_control.master3_destroy=true;
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
					
				}  else {
				SoundHandler.isexplosion1=true;
				Destroy (this.gameObject);
				}
				
				
			}
		}

		//after shooting into master hitpoint,health should be decrease accordingly and particular effects should occur
		else if (other.gameObject.tag == "master4_hitpoint") {

			//calling master4 method in health_power script
			hp_obj.master4 ();
			// The master4 branch uses the same offsets as master3 and differs in its lookup and
			// the flag it sets.
			Destroy(circle_position);
			Destroy(path_obj);

			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the master
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
		

			// Seeding rule for master4, unchanged from the other masters.
			if (init ==100f && healthScript.first_hit_bool == true) {

				//can see a effects spreading around the master center by shooting them
				GameObject first_effect = Instantiate(Resources.Load("master_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform.parent;
				first_effect.transform.localScale=new Vector3(0.02f,0.08f,0.07f);
				first_effect.transform.localPosition=new Vector3(-0.3217031f,0f,0f);
				//calling load_healthbar method in camera script for health bar
				healthScript.load_healthbar();
				
				healthScript.first_hit_bool=false;
				init=maximum;
			}
		
			if (init > 0) {
			
			
			
				init = init - mg_destroy_hp;
				healthScript.health = init;
			
			GameObject health_da = GameObject.Find (other.gameObject.transform.parent.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
					//nothing shows
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					//one effect create automatic
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("master_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform.parent;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(0.04722404f,0f,0f);
					}
					
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);

				}
				else
				{
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("master_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform.parent;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.3217031f,0f,0f);
					Destroy(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}			
			
			
				// master4 kill path, with the same challenge caps 5, 10 and 20.
				if (init <= 0) {

					Destroy(health_da);

									int ch_69 = PlayerPrefs.GetInt ("challenge69");
						
									if(ch_69<5)
									{
										ch_69=ch_69+1;
										PlayerPrefs.SetInt("challenge69",ch_69);

									}
						
									int ch_70 = PlayerPrefs.GetInt ("challenge70");
						
									if(ch_70<10)
									{
										ch_70=ch_70+1;
										PlayerPrefs.SetInt("challenge70",ch_70);

									}
						
									int ch_71 = PlayerPrefs.GetInt ("challenge71");
						
									if(ch_71<20)
									{
										ch_71=ch_71+1;
										PlayerPrefs.SetInt("challenge71",ch_71);

									}

					GameObject last_effect1 =Instantiate(Resources.Load("master_d_final"),Vector3.zero,Quaternion.Euler(-90,0,0)) as GameObject;
					last_effect1.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
					last_effect1.transform.localPosition=new Vector3(other.transform.parent.position.x,0,other.transform.parent.position.z);
					Destroy(last_effect1,5f);
					
					Destroy(other.gameObject.transform.parent.gameObject,0.1f);
				// The master4 flag on its mission controller.
				Mission20_control.master4_destroy=true;
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
					
				}  else {
				SoundHandler.isexplosion1=true;
				Destroy (this.gameObject);
				}
				
				
			}
		}

		//after shooting into master hitpoint,health should be decrease accordingly and particular effects should occur
		else if (other.gameObject.tag == "master5_hitpoint") {

			//calling master5 method in health_power script
			hp_obj.master5 ();
			// The master5 branch follows the master pattern with its own lookup, offsets and flag.
			Destroy(circle_position);
			Destroy(path_obj);

			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the master
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
		

			if (init ==100f && healthScript.first_hit_bool == true) {

				//can see a effects spreading around the master center by shooting them
				GameObject first_effect = Instantiate(Resources.Load("master_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform.parent;
				first_effect.transform.localScale=new Vector3(0.02f,0.08f,0.07f);
				// The master5 anchor for the first and last stages, shared with master6.
				first_effect.transform.localPosition=new Vector3(-0.276417f,0f,0f);
				//calling load_healthbar method in camera script for health bar
				healthScript.load_healthbar();
				
				healthScript.first_hit_bool=false;
				init=maximum;
			}
		
			if (init > 0) {
			
			
			
				init = init - mg_destroy_hp;
				healthScript.health = init;
			
			GameObject health_da = GameObject.Find (other.gameObject.transform.parent.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
					//nothing shows
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					//one effect create automatic
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("master_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform.parent;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					// The master5 middle-stage offset is negative, unlike the masters before it.
					second_effect.transform.localPosition=new Vector3(-0.02696753f,0f,0f);
					}
					
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);

				}
				else
				{
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("master_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform.parent;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.276417f,0f,0f);
					Destroy(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}			
			
			
				// Kill handling for master5, the same as the other masters.
				if (init <= 0) {

					Destroy(health_da);

									int ch_69 = PlayerPrefs.GetInt ("challenge69");
						
									if(ch_69<5)
									{
										ch_69=ch_69+1;
										PlayerPrefs.SetInt("challenge69",ch_69);

									}
						
									int ch_70 = PlayerPrefs.GetInt ("challenge70");
						
									if(ch_70<10)
									{
										ch_70=ch_70+1;
										PlayerPrefs.SetInt("challenge70",ch_70);

									}
						
									int ch_71 = PlayerPrefs.GetInt ("challenge71");
						
									if(ch_71<20)
									{
										ch_71=ch_71+1;
										PlayerPrefs.SetInt("challenge71",ch_71);

									}

					GameObject last_effect1 =Instantiate(Resources.Load("master_d_final"),Vector3.zero,Quaternion.Euler(-90,0,0)) as GameObject;
					last_effect1.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
					last_effect1.transform.localPosition=new Vector3(other.transform.parent.position.x,0,other.transform.parent.position.z);
					Destroy(last_effect1,5f);
					
					Destroy(other.gameObject.transform.parent.gameObject,0.1f);
				// The master5 flag on its mission controller.
				Mission27_control.master5_destroy=true;
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
					
				}  else {
				SoundHandler.isexplosion1=true;
				Destroy (this.gameObject);
				}
				
				
			}
		}

		//after shooting into master hitpoint,health should be decrease accordingly and particular effects should occur
		else if (other.gameObject.tag == "master6_hitpoint") {

			// The master6 branch does the cleanup before the lookup, like master1, and uses the
			// master5 offsets.
			Destroy(circle_position);
			Destroy(path_obj);

			//calling master6 method in health_power script
			hp_obj.master6 ();
			//assigning health value in float to hp_obj
			float maximum = hp_obj.hp_value;
			//assigning component value from camera script for the master
			HealthScript healthScript = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			//assining health value to maximum_health in camera script
			healthScript.maxHealth = maximum;							
			//assigning health for health bar
			float init = healthScript.health;
		

			// First hit on master6: seed health, first effect, load the bar.
			if (init ==100f && healthScript.first_hit_bool == true) {

				//can see a effects spreading around the master center by shooting them
				GameObject first_effect = Instantiate(Resources.Load("master_hit_effect1"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
				first_effect.transform.parent=other.gameObject.transform.parent;
				first_effect.transform.localScale=new Vector3(0.02f,0.08f,0.07f);
				first_effect.transform.localPosition=new Vector3(-0.276417f,0f,0f);
				//calling load_healthbar method in camera script for health bar
				healthScript.load_healthbar();
				
				healthScript.first_hit_bool=false;
				init=maximum;
			}
		
			if (init > 0) {
			
			
			
				init = init - mg_destroy_hp;
				healthScript.health = init;
			
			GameObject health_da = GameObject.Find (other.gameObject.transform.parent.name + "_" + 0);
				if(init > healthScript.maxHealth*0.7)
				{
					//nothing shows
				}
				else if(init > healthScript.maxHealth*0.3 && init <= healthScript.maxHealth*0.7)
				{
					//one effect create automatic
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect2(Clone)") == null)
					{
					GameObject second_effect = Instantiate(Resources.Load("master_hit_effect2"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					second_effect.transform.parent=other.gameObject.transform.parent;
					second_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					second_effect.transform.localPosition=new Vector3(-0.02696753f,0f,0f);
					}
					
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255, 0, 255);

				}
				else
				{
					if(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect3(Clone)") == null)
					{
					GameObject cr_effect = Instantiate(Resources.Load("master_hit_effect3"), Vector3.zero, Quaternion.Euler(-90, 0, 0)) as GameObject;
					cr_effect.transform.parent=other.gameObject.transform.parent;
					cr_effect.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
					cr_effect.transform.localPosition=new Vector3(-0.276417f,0f,0f);
					Destroy(GameObject.Find(""+other.gameObject.transform.parent.name+"/master_hit_effect1(Clone)"),2f);
					}
					health_da.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
					
				}			
			
			
				// master6 kill path: bar removed, challenges 69 to 71, final effect.
				if (init <= 0) {

					Destroy(health_da);

									int ch_69 = PlayerPrefs.GetInt ("challenge69");
						
									if(ch_69<5)
									{
										ch_69=ch_69+1;
										PlayerPrefs.SetInt("challenge69",ch_69);

									}
						
									int ch_70 = PlayerPrefs.GetInt ("challenge70");
						
									if(ch_70<10)
									{
										ch_70=ch_70+1;
										PlayerPrefs.SetInt("challenge70",ch_70);

									}
						
									int ch_71 = PlayerPrefs.GetInt ("challenge71");
						
									if(ch_71<20)
									{
										ch_71=ch_71+1;
										PlayerPrefs.SetInt("challenge71",ch_71);

									}

					GameObject last_effect1 =Instantiate(Resources.Load("master_d_final"),Vector3.zero,Quaternion.Euler(-90,0,0)) as GameObject;
					last_effect1.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
					last_effect1.transform.localPosition=new Vector3(other.transform.parent.position.x,0,other.transform.parent.position.z);
					Destroy(last_effect1,5f);
					
					Destroy(other.gameObject.transform.parent.gameObject,0.1f);
				// The master6 flag on its mission controller.
				Mission30_control.master6_destroy=true;
					SoundHandler.isexplosion2=true;
					Destroy (this.gameObject);
					
				}  else {
				SoundHandler.isexplosion1=true;
				Destroy (this.gameObject);
				}
				
				
			}
		}

		else if (other.gameObject.tag == "master_fire") {

			// A missile that meets master fire destroys both projectiles. No health, challenge or
			// counter logic runs here, only the fourth sound flag.
			SoundHandler.isexplosion4=true;
						
			Destroy(circle_position);
			Destroy(path_obj);

			// The collision effect sits at the other projectile's world position with no parent
			// and is removed after three seconds.
			GameObject col_effect = Instantiate(Resources.Load("missile_collision_effect1"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
			col_effect.transform.localScale=new Vector3(1f,1f,1f);
			Destroy(col_effect,3f);

			// The enemy projectile is destroyed here, while the Infantory_fire branch only
			// deactivates its projectile.
			Destroy (other.gameObject);
			Destroy (this.gameObject);
		}

		else if (other.gameObject.tag == "Infantory") {

			// Ground target. It raises the third sound flag and places two effects under
			// oil_tank_store. It updates challenges and a counter, leaves one of four dust prefabs
			// and deactivates the target.
			SoundHandler.isexplosion3=true;

			GameObject air_strike_effect =Instantiate(Resources.Load("air_stike_effect_island"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
			// The scene must contain an active object named oil_tank_store; its transform is used
			// directly as the parent.
			air_strike_effect.transform.parent=GameObject.Find("oil_tank_store").transform;
			air_strike_effect.transform.localScale=new Vector3(1f,1f,1f);
			Destroy(air_strike_effect,3f);

			// Unlike air_strike_effect, this effect gets no timed Destroy, so it stays under
			// oil_tank_store.
			GameObject island_destroy_effect =Instantiate(Resources.Load("island_destroy_effect"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
			island_destroy_effect.transform.parent=GameObject.Find("oil_tank_store").transform;
			island_destroy_effect.transform.localScale=new Vector3(0.01f,0.01f,0.01f);

						// Infantory kills raise challenges 1 to 9 with caps of 10, 50, 100, 200,
						// 500, 5, 20, 50 and 100. They then raise 16 to 18, like plane and ship
						// kills.
						int ch_1 = PlayerPrefs.GetInt ("challenge1");
						
						if(ch_1<10)
						{
							ch_1=ch_1+1;
							PlayerPrefs.SetInt("challenge1",ch_1);
							
						}
						
						int ch_2 = PlayerPrefs.GetInt ("challenge2");
						
						if(ch_2<50)
						{
							ch_2=ch_2+1;
							PlayerPrefs.SetInt("challenge2",ch_2);
							
						}
						
						int ch_3 = PlayerPrefs.GetInt ("challenge3");
						
						if(ch_3<100)
						{
							ch_3=ch_3+1;
							PlayerPrefs.SetInt("challenge3",ch_3);
							
						}
						
						int ch_4 = PlayerPrefs.GetInt ("challenge4");
						
						if(ch_4<200)
						{
							ch_4=ch_4+1;
							PlayerPrefs.SetInt("challenge4",ch_4);
							
						}
						
						int ch_5 = PlayerPrefs.GetInt ("challenge5");
						
						if(ch_5<500)
						{
							ch_5=ch_5+1;
							PlayerPrefs.SetInt("challenge5",ch_5);
							
						}
						
						int ch_6 = PlayerPrefs.GetInt ("challenge6");
						
						if(ch_6<5)
						{
							ch_6=ch_6+1;
							PlayerPrefs.SetInt("challenge6",ch_6);
							
						}
						
						int ch_7 = PlayerPrefs.GetInt ("challenge7");
						
						if(ch_7<20)
						{
							ch_7=ch_7+1;
							PlayerPrefs.SetInt("challenge7",ch_7);
							
						}
						
						int ch_8 = PlayerPrefs.GetInt ("challenge8");
						
						if(ch_8<50)
						{
							ch_8=ch_8+1;
							PlayerPrefs.SetInt("challenge8",ch_8);
							
						}
						
						int ch_9 = PlayerPrefs.GetInt ("challenge9");
						
						if(ch_9<100)
						{
							ch_9=ch_9+1;
							PlayerPrefs.SetInt("challenge9",ch_9);
							
						}

			int ch_16= PlayerPrefs.GetInt ("challenge16");
			
			if(ch_16<500)
			{
				ch_16=ch_16+1;
				PlayerPrefs.SetInt("challenge16",ch_16);
				
			}
			
			int ch_17= PlayerPrefs.GetInt ("challenge17");
			
			if(ch_17<1000)
			{
				ch_17=ch_17+1;
				PlayerPrefs.SetInt("challenge17",ch_17);
				
			}
			
			int ch_18 = PlayerPrefs.GetInt ("challenge18");
			
			if(ch_18<2000)
			{
				ch_18=ch_18+1;
				PlayerPrefs.SetInt("challenge18",ch_18);
				
			}


			// The Infantory kill counter in loadLevels; oil tanks have their own counter.
			loadLevels.infantory_d_value++;

			// Here marker cleanup comes after the effects and counters, while damage branches do
			// it first.
			Destroy (circle_position);
			Destroy(path_obj);

			// rad_num comes from Start. 1 to 3 gives d1, 4 to 6 gives d2 and 7 to 9 gives d3. The
			// last test reads >= 9, but 9 is caught earlier, so only 10 and 11 reach d4. With 11
			// equally likely values the odds are 3, 3, 3 and 2 in 11.
			if(rad_num<=3)
			{
			final_dust=Instantiate(Resources.Load("d1"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}
			else if(rad_num>3 && rad_num<=6)
			{
				final_dust=Instantiate(Resources.Load("d2"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}
			else if(rad_num>6 && rad_num<=9)
			{
				final_dust=Instantiate(Resources.Load("d3"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}
			else if(rad_num>=9)
			{
				final_dust=Instantiate(Resources.Load("d4"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}


			// The target is deactivated rather than destroyed, so the object stays in the scene
			// and can be switched on again with SetActive(true).
			other.gameObject.SetActive(false);
						
			Destroy (this.gameObject);


			
			}

		else if (other.gameObject.tag == "Infantory_fire") {

									// Like master_fire, but the enemy projectile is deactivated
									// instead of destroyed.
									Destroy(circle_position);
									Destroy(path_obj);

									SoundHandler.isexplosion4=true;

									GameObject col_effect = Instantiate(Resources.Load("missile_collision_effect1"), other.transform.position, Quaternion.Euler(-90,90,0)) as GameObject;
									col_effect.transform.localScale=new Vector3(1f,1f,1f);
									Destroy(col_effect,3f);

									// Deactivation keeps the projectile object in the scene.
									other.gameObject.SetActive(false);

									Destroy (this.gameObject);
			
				}

		else if (other.gameObject.tag == "oil_tanks") {

			// Oil tanks get the same effects, dust choice and deactivation as Infantory, but no
			// challenge counter; only the oil tank counter in loadLevels rises.
			SoundHandler.isexplosion3=true;

			GameObject air_strike_effect =Instantiate(Resources.Load("air_stike_effect_island"), other.transform.position, Quaternion.Euler(-90,0,0)) as GameObject;
			air_strike_effect.transform.parent=GameObject.Find("oil_tank_store").transform;
			air_strike_effect.transform.localScale=new Vector3(1f,1f,1f);
			Destroy(air_strike_effect,3f);

			GameObject island_destroy_effect =Instantiate(Resources.Load("island_destroy_effect"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
			island_destroy_effect.transform.parent=GameObject.Find("oil_tank_store").transform;
			island_destroy_effect.transform.localScale=new Vector3(0.01f,0.01f,0.01f);

			loadLevels.oil_tank_d_value++;

			// The same rad_num mapping as the Infantory branch, so d4 is used only for 10 and 11.
			if(rad_num<=3)
			{
				final_dust=Instantiate(Resources.Load("d1"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}
			else if(rad_num>3 && rad_num<=6)
			{
				final_dust=Instantiate(Resources.Load("d2"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}
			else if(rad_num>6 && rad_num<=9)
			{
				final_dust=Instantiate(Resources.Load("d3"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}
			else if(rad_num>=9)
			{
				final_dust=Instantiate(Resources.Load("d4"),other.gameObject.transform.position,Quaternion.Euler(90,0,0)) as GameObject;
				final_dust.transform.parent=GameObject.Find("oil_tank_store").transform;
			}

						// Markers are removed after the dust is placed; the dust position comes
						// from the tank, not from the markers.
						Destroy(circle_position);
						Destroy(path_obj);


			other.gameObject.SetActive(false);
						
			Destroy (this.gameObject);
			
		}

		else if (other.gameObject.tag == "bg") {//delaying the circle position destroy task did not work well, so it is destroyed immediately

			// Scenery contact: the markers are removed but the missile is not destroyed, so Update
			// keeps moving it toward its target point.
			Destroy(circle_position);
			Destroy(path_obj);

			if(line_position1 != null)
			{
				Destroy (line_position1);
			}
			if(line_position2 != null)
			{
				Destroy (line_position2);
			}
			}

		else if (other.gameObject.tag == "plane") {//delaying the circle position destroy task did not work well, so it is destroyed immediately

									// A plane-tagged object ends the flight. The markers are
									// removed and a hit effect is placed at the target point's x
									// and z at a fixed height of -6.4, not at the contact point.
									Destroy(circle_position);
									Destroy(path_obj);

									if(line_position1 != null)
									{
										Destroy (line_position1);
									}
									if(line_position2 != null)
									{
										Destroy (line_position2);
									}

									// The effect has no parent and is removed after two seconds.
									GameObject mg_planehit_effect1 = Instantiate(Resources.Load("mg_planehit_effect"), new Vector3(final_reach_position.x,-6.4f,final_reach_position.z), Quaternion.Euler(-90,0,0)) as GameObject;
									mg_planehit_effect1.transform.localScale=new Vector3(1f,1f,1f);
									Destroy(mg_planehit_effect1,2f);

									Destroy (this.gameObject);
			}

		else if (other.gameObject.tag == "checkpoint1" || other.gameObject.tag == "checkpoint2" || other.gameObject.tag == "checkpoint3" || other.gameObject.tag == "checkpoint4" || other.gameObject.tag == "checkpoint5" || other.gameObject.tag == "checkpoint6" || other.gameObject.tag == "checkpoint7" || other.gameObject.tag == "checkpoint8" || other.gameObject.tag == "checkpoint9" || other.gameObject.tag == "checkpoint10") {
				}

		else if(other.gameObject.name=="Cube" || other.gameObject.name=="Player1(Clone)" || other.gameObject.name=="Player2(Clone)" || other.gameObject.name=="Player3(Clone)")
		{

				// Player objects and Cube are matched by name, only after every tag test has
				// failed. They clear the line markers but leave the circle marker, path object and
				// missile in place.
				if(line_position1 != null)
				{
					Destroy (line_position1);
				}
				if(line_position2 != null)
				{
					Destroy (line_position2);
				}
		}
		
		
	}

	/// <summary>
	/// Coroutine started by name in Start. It removes both line markers a moment after launch,
	/// whether or not a contact already removed them.
	/// </summary>
	IEnumerator set_line_disable()
	{
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the markers stay until
		// time runs again.
		yield return new WaitForSeconds(0.05f);
		Destroy (line_position1);
		Destroy (line_position2);
	}

}
