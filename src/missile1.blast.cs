/*
 * Each frame the missile flies straight toward final_reach_position. Once it is within 0.5 units,
 * it hits everything it finds in a sphere of radius missile_range around that point. Each collider
 * found is handled by its tag. Objects tagged s1–s3, f1–f3, af1–af3, as1–as3 and the six master
 * hitpoints lose missile_destroy_hp from their HealthScript and get damage effects and a
 * recoloured health bar for their health tier. When one of them is killed, capped PlayerPrefs
 * challenge counters rise, and either a static loadLevels kill counter or a mission flag is set
 * before the object is removed. Fire objects, oil tanks and Infantory are deactivated in a single
 * hit, and a plane-tagged collider only gets an effect; throughout, static SoundHandler flags are
 * raised and the marker objects circle_position and path_obj are destroyed. Because Unity's
 * Destroy waits until the end of the frame, the loop handles every collider in the sphere before
 * the missile disappears.
 */
using UnityEngine;

public partial class missile1 : MonoBehaviour
{

	/// <summary>
	/// Update covers both phases of the missile's life. While the missile is more than 0.5 units
	/// from final_reach_position it only flies. Once inside that distance it runs the blast on
	/// every frame until a hit branch destroys it. There is no separate impact flag: the
	/// Destroy(gameObject) calls in the branches below are what end the blast phase.
	/// </summary>
	void Update()
	{
		// dist is a field. It is refreshed once per frame, before either test, so both branches
		// see the same value. It is the straight-line distance in all three axes, so height
		// differences count as much as horizontal ones.
		dist = Vector3.Distance (final_reach_position, transform.position);
		if (dist > 0.5f) {
			// Setting transform.up to the normalised direction turns the missile's local Y axis
			// toward the target every frame. Normalising is well defined here because this branch
			// only runs when dist is above 0.5, so the vector is never zero.
			transform.up = (final_reach_position - transform.position).normalized;
			// MoveTowards moves at most 5 units per second and never passes the target. At 60
			// frames per second that is about 0.083 units a frame. From 10 units away, the missile
			// needs (10 - 0.5) / 5 = 1.9 seconds to come inside the blast distance.
			gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, final_reach_position, 5.0f * Time.deltaTime);
		}
		// dist was measured before this frame's move, so the blast starts on the frame after the
		// missile comes within 0.5 units, not on the same frame. If the sphere finds no collider,
		// or only colliders tagged host_ship or with tags no branch handles, nothing destroys the
		// missile. It then stays at the target and repeats this scan every frame.
		if (dist < 0.5f) {
			// The sphere is centred on the target point, not on the missile, and its radius is
			// missile_range. Layer mask 1 selects only layer 0 (Default), so colliders on any
			// other layer are never seen by the blast.
			Collider[] hitColliders = Physics.OverlapSphere (final_reach_position, missile_range, 1);
			// Every collider in the sphere is handled in the order OverlapSphere returns, so one
			// blast can damage several targets. Destroy(gameObject) inside a branch does not end
			// the loop, because Unity removes the missile only after the current frame's updates.
			foreach (Collider hit in hitColliders) {
				// The two line objects are passed to Destroy for each collider processed, so they
				// go as soon as the sphere finds anything at all. The null checks skip references
				// that were never set.
				if (line_position1 != null) {
					Destroy (line_position1);
				}
				if (line_position2 != null) {
					Destroy (line_position2);
				}
			
				// A collider tagged plane goes to the else branch at the very end, which only
				// spawns an effect. A collider tagged host_ship fails the next test and is left
				// alone, with no damage and no marker cleanup.
				if (hit.gameObject.tag != "plane") {
					// Each test below is a separate if on the exact tag string. A collider has one
					// tag, so at most one branch handles it, and a tag without a branch leaves the
					// collider untouched.
					if (hit.gameObject.tag != "host_ship") {
						//firing at ms1
						if (hit.gameObject.tag == "s1") {

							// The circle and path markers are destroyed inside each handled branch
							// rather than once before the loop, so they stay while the blast has
							// found only ignored colliders.
							Destroy (circle_position);
							Destroy (path_obj);

							// hp_obj.s1 is called just before hp_obj.hp_value is read, and that
							// value becomes maxHealth. The assignment runs on every hit, not only
							// the first, so maxHealth always matches what hp_obj reports at the
							// moment of the hit.
							hp_obj.s1 ();
							// Every object tagged s1 needs a HealthScript on the collider's own
							// GameObject. Without one, GetComponent returns null and the next line
							// throws.
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								// This block runs only on the first hit: health still reads
								// exactly 100 and first_hit_bool is still set. It attaches the
								// first-stage effect, calls load_healthbar and clears the flag so
								// the block cannot run again for this ship. It then replaces the
								// 100 with the tier maximum. With hp_value 400 and
								// missile_destroy_hp 100, the first hit takes health from 400 to
								// 300, not from 100 to 0.
								GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								// The parent is set before the local scale and position. The
								// offset is therefore measured in the ship's own space and the
								// effect moves with the ship. The spawn point Vector3.zero is
								// overwritten at once.
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								ins.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
								// load_healthbar runs once here, before the lookup of the
								// name-plus-"_0" object further down in the same hit.
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								// From here on, damage is taken from the tier maximum. A later
								// health value of exactly 100 will not re-enter this block,
								// because first_hit_bool is now false.
								temp_health = hp_obj.hp_value;
							}

							// A target whose health is already zero or below is skipped; this
							// includes a ship in its 0.1 second wait before removal. It takes no
							// damage, raises no sound flag, and this branch does not destroy the
							// missile.
							if (temp_health > 0) {
								// Damage is not clamped, so health can go negative: 60 minus 100
								// gives -40, and the tests below count any value at or below zero
								// as a kill. The new value is written back to the HealthScript
								// before the tier tests, so the next hit on this ship starts from
								// it.
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								// The health bar is found by name: the target's name plus "_0".
								// GameObject.Find returns only active objects. If none is found,
								// the FrontBar recolouring in the two lower tiers throws, while
								// the top tier never touches the bar.
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								// The three tiers compare the new health with maxHealth. With
								// maxHealth 400: above 280 nothing changes; above 120 and up to
								// 280 is the middle tier; 120 or less, including negative values,
								// is the lowest tier.
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									// GameObject.Find treats "/" as a path through the hierarchy,
									// and Instantiate names each copy after its prefab with
									// "(Clone)" added. This test therefore asks whether this ship
									// already carries the second-stage effect, which keeps
									// repeated middle-tier hits from stacking copies.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
										// The first-stage effect is scheduled for removal two
										// seconds later, so old and new effects overlap briefly.
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
									}
									// The health bar's FrontBar child gets a colour with red and
									// green set and blue at zero. The lowest tier below sets red
									// only.
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									// In the lowest tier, the third-stage effect is added once and
									// the second-stage effect is dropped after two seconds. The
									// first-stage effect is not removed here. A ship that falls
									// from above 70 percent to 30 percent or less in one hit keeps
									// its first and third effects together; for example, maxHealth
									// 400 and 300 damage take it from 400 to 100.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
									}
									// The recolour runs on every lowest-tier hit, not only when
									// the effect is first created.
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// The tier block has already run for this hit. On a kill, the
								// third-stage effect and the red bar are therefore applied in the
								// same frame, just before the bar is destroyed below.
								if (temp_health <= 0) {
									// Each challenge counter is read, raised by one and stored
									// only while it is below its cap, so it stops at the cap. For
									// example, challenge19, capped at 20, goes from 19 to 20 and
									// then stays there. PlayerPrefs.GetInt returns 0 for a key
									// never written, so the first kill stores 1. s1 kills advance
									// challenge16 to challenge25.
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									// The caps differ per key: 500, 1000 and 2000 for challenge16
									// to challenge18, then 20, 50, 100, 200, 100, 500 and 1000 for
									// challenge19 to challenge25.
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge19") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge19");
										temp1++;
										PlayerPrefs.SetInt ("challenge19", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge20") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge20");
										temp1++;
										PlayerPrefs.SetInt ("challenge20", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge21") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge21");
										temp1++;
										PlayerPrefs.SetInt ("challenge21", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge22") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge22");
										temp1++;
										PlayerPrefs.SetInt ("challenge22", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge23") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge23");
										temp1++;
										PlayerPrefs.SetInt ("challenge23", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge24") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge24");
										temp1++;
										PlayerPrefs.SetInt ("challenge24", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge25") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge25");
										temp1++;
										PlayerPrefs.SetInt ("challenge25", temp1);
									}

									// The health bar is destroyed at the end of this frame, while
									// the ship itself lingers for 0.1 seconds below.
									Destroy (get_health_obj);

									// loadLevels keeps a static kill count for each target type;
									// this branch adds one to s1_d_value per kill.
									loadLevels.s1_d_value += 1;

									// The destruction effect is placed at the ship's world
									// position and is not parented. Its own 1.5 second lifetime
									// therefore keeps running after the ship is removed at 0.1
									// seconds.
									GameObject ins1 = Instantiate (Resources.Load ("ship_destroy_effect3"), hit.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									Destroy (ins1, 1.5f);

									// During the 0.1 seconds before removal, the ship's health is
									// zero or below. Another missile reaching it in that window
									// falls through the check at the top of the damage block.
									Destroy (hit.gameObject, .1f);
									// A kill raises the static flag SoundHandler.isexplosion2; a
									// hit that does not kill raises isexplosion1 instead.
									SoundHandler.isexplosion2 = true;
									// The missile is destroyed in both outcomes, but only at the
									// end of the frame, so the remaining colliders in this blast
									// are still processed.
									Destroy (gameObject);

								} else {
									// A hit that does not kill leaves the ship with its new
									// health, effects and bar colour; only the sound flag and the
									// missile's removal follow.
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at ms2
						if (hit.gameObject.tag == "s2") {

							// This branch repeats the s1 flow with three differences: hp_obj.s2
							// supplies the maximum, every attached effect sits at an x offset of
							// about -0.0502, and kills count in loadLevels.s2_d_value.
							Destroy (circle_position);
							Destroy (path_obj);

							// As with s1, hp_obj.hp_value is read right after this call and
							// becomes maxHealth on every hit.
							hp_obj.s2 ();
							// An s2 object must carry its own HealthScript; GetComponent returns
							// null otherwise and the next line throws.
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								// s2 uses the same ship effect prefabs as s1; only the local
								// offset differs.
								GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								// Setting the local position after the parent keeps this offset
								// relative to the s2 ship rather than to the world.
								ins.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// An s2 target already at zero or below takes no damage, and this
							// branch then leaves the missile alive.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								// The bar lookup uses the s2 object's own name plus "_0", so two
								// ships with the same name would share whichever bar Find returns.
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									// The path lookup on the ship's name stops a second copy of
									// the middle-tier effect from being attached on later hits.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
									}
									// Same colour as the s1 middle tier: red and green set, blue
									// at zero.
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// The tier recolour has already been applied by this point, even
								// on a killing hit.
								if (temp_health <= 0) {
									// s2 kills advance the same ten counters as s1, challenge16 to
									// challenge25, with the same caps.
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge19") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge19");
										temp1++;
										PlayerPrefs.SetInt ("challenge19", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge20") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge20");
										temp1++;
										PlayerPrefs.SetInt ("challenge20", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge21") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge21");
										temp1++;
										PlayerPrefs.SetInt ("challenge21", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge22") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge22");
										temp1++;
										PlayerPrefs.SetInt ("challenge22", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge23") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge23");
										temp1++;
										PlayerPrefs.SetInt ("challenge23", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge24") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge24");
										temp1++;
										PlayerPrefs.SetInt ("challenge24", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge25") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge25");
										temp1++;
										PlayerPrefs.SetInt ("challenge25", temp1);
									}

									// The bar goes at frame end; the ship lingers for 0.1 seconds.
									Destroy (get_health_obj);

									// This branch counts its kills in s2_d_value.
									loadLevels.s2_d_value += 1;

									// Unparented, so the 1.5 second effect outlives the ship's
									// removal.
									GameObject ins1 = Instantiate (Resources.Load ("ship_destroy_effect3"), hit.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									Destroy (ins1, 1.5f);

									// Health stays at zero or below during this delay, so no
									// further damage is applied to the ship.
									Destroy (hit.gameObject, .1f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									// A hit that does not kill raises only isexplosion1 before the
									// missile goes.
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at ms3
						if (hit.gameObject.tag == "s3") {

							// The third ship tag repeats the s1 flow: hp_obj.s3 supplies the
							// maximum, effects sit at an x offset of about 0.1137, and kills count
							// in loadLevels.s3_d_value.
							Destroy (circle_position);
							Destroy (path_obj);

							// maxHealth is refreshed from hp_obj on every hit on an s3 target.
							hp_obj.s3 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								// The first-hit effect reuses the s1 ship prefab, parented to this
								// s3 object.
								GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								// All three effect stages on s3 share this offset, so each new
								// stage appears at the same spot as the one before.
								ins.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// As in the other branches, a target already at zero or below blocks
							// both damage and the missile's removal here.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									// The lowest tier drops the second-stage effect after two
									// seconds but leaves the first-stage effect in place.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// A killing hit has just run the lowest tier, so the third-stage
								// effect and red bar appear for one frame before the bar is
								// removed.
								if (temp_health <= 0) {
									// s3 kills advance challenge16 to challenge25, each only while
									// below its cap.
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge19") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge19");
										temp1++;
										PlayerPrefs.SetInt ("challenge19", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge20") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge20");
										temp1++;
										PlayerPrefs.SetInt ("challenge20", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge21") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge21");
										temp1++;
										PlayerPrefs.SetInt ("challenge21", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge22") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge22");
										temp1++;
										PlayerPrefs.SetInt ("challenge22", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge23") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge23");
										temp1++;
										PlayerPrefs.SetInt ("challenge23", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge24") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge24");
										temp1++;
										PlayerPrefs.SetInt ("challenge24", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge25") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge25");
										temp1++;
										PlayerPrefs.SetInt ("challenge25", temp1);
									}

									Destroy (get_health_obj);

									// This branch counts its kills in s3_d_value.
									loadLevels.s3_d_value += 1;

									GameObject ins1 = Instantiate (Resources.Load ("ship_destroy_effect3"), hit.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									Destroy (ins1, 1.5f);

									// The s3 object is removed 0.1 seconds after the kill, while
									// the unparented effect lasts 1.5 seconds.
									Destroy (hit.gameObject, .1f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									// The missile is removed at the end of the frame after the
									// sound flag is set.
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at f1
						if (hit.gameObject.tag == "f1") {

							// f1 targets follow the same damage and tier logic as the ship
							// branches, with three differences. They use the f1_plane_hit_effect
							// prefabs at their own offset. They advance a different set of
							// challenges. On a kill they are hidden for a second instead of being
							// removed almost at once.
							Destroy (circle_position);
							Destroy (path_obj);

							// hp_obj.f1 sets up the maximum read on the next line, again on every
							// hit.
							hp_obj.f1 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								// The first-hit effect is the first-stage plane prefab, rotated
								// the same way as the ship effects.
								GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								// The offset (0.0228, 0.41, 0.3584) is in the plane's local space,
								// because the parent was set on the line before.
								ins.transform.localPosition = new Vector3 (0.02275008f, 0.41f, 0.3583575f);
								// The first hit also removes a child named f1_dust under this
								// plane, located by the same hierarchy path lookup as the effects.
								Destroy (GameObject.Find (hit.gameObject.name + "/f1_dust"));
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// Damage and write-back work as for ships; a value at or below zero
							// here skips both the damage and the missile's removal.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								// The f1 health bar is the active object named after the plane
								// plus "_0".
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									// The second-stage plane effect is added only if this plane
									// does not already carry a copy, and the first stage is
									// dropped two seconds later.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.02275008f, 0.41f, 0.3583575f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									// The lowest tier adds the third-stage plane effect once and
									// drops the second stage after two seconds.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.02275008f, 0.41f, 0.3583575f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// Like the ship branches, the lowest tier has already run on a
								// killing hit before this test.
								if (temp_health <= 0) {
									// f1 kills advance challenge10 to challenge18, capped in order
									// at 20, 50, 100, 200, 200, 1000, 500, 1000 and 2000.
									// challenge16 to challenge18 are shared with the ship kills.
									if (PlayerPrefs.GetInt ("challenge10") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge10");
										temp1++;
										PlayerPrefs.SetInt ("challenge10", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge11") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge11");
										temp1++;
										PlayerPrefs.SetInt ("challenge11", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge12") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge12");
										temp1++;
										PlayerPrefs.SetInt ("challenge12", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge13") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge13");
										temp1++;
										PlayerPrefs.SetInt ("challenge13", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge14") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge14");
										temp1++;
										PlayerPrefs.SetInt ("challenge14", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge15") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge15");
										temp1++;
										PlayerPrefs.SetInt ("challenge15", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}

									// The bar is destroyed at frame end, well before the plane
									// itself.
									Destroy (get_health_obj);

									// This branch counts its kills in f1_d_value.
									loadLevels.f1_d_value += 1;

									// The plane is hidden and its WaypointMover component switched
									// off instead of being destroyed at once. The object can then
									// carry the explosion as a child for the one second it still
									// exists.
									hit.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
									hit.transform.gameObject.GetComponent<WaypointMover> ().enabled = false;

									// The explosion is parented under the plane, so its local
									// offset and scale are taken in the plane's space.
									GameObject ins1 = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
									ins1.transform.parent = hit.gameObject.transform;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									// The offset (0, 0, 0.3) places the explosion slightly along
									// the plane's local z axis.
									ins1.transform.localPosition = new Vector3 (0f, 0f, 0.3f);
									Destroy (ins1, 1.0f);

									// The plane and its child explosion both end after one second,
									// since their two timers match.
									Destroy (hit.gameObject, 1.0f);
									SoundHandler.isexplosion2 = true;
									// The kill raises isexplosion2, and the missile goes at frame
									// end.
									Destroy (gameObject);

								} else {
									// On a non-lethal hit, the f1 plane keeps moving and rendering
									// with its new health.
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at f2
						if (hit.gameObject.tag == "f2") {

							// f2 repeats the f1 flow, with the same plane prefabs. Only four
							// things differ: hp_obj.f2 supplies the maximum, the effect offset is
							// its own, the child f2_dust is removed on the first hit, and kills
							// count in loadLevels.f2_d_value.
							Destroy (circle_position);
							Destroy (path_obj);

							// maxHealth for f2 is taken from hp_obj right after this call, on
							// every hit.
							hp_obj.f2 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								// The first-stage effect is the shared f1 plane prefab, placed
								// under the f2 object.
								GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								ins.transform.localPosition = new Vector3 (-0.01835847f, 0.41f, 0.3298664f);
								// The first hit removes the f2_dust child found by the hierarchy
								// path.
								Destroy (GameObject.Find (hit.gameObject.name + "/f2_dust"));
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// An f2 plane already at zero or below, during its one second hidden
							// wait, is skipped and the missile is not destroyed here.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									// The f1_plane prefab names are used in this duplicate check
									// because those are the prefabs instantiated for f2.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.01835847f, 0.41f, 0.3298664f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.01835847f, 0.41f, 0.3298664f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// On a kill, the lowest tier has already recoloured the bar just
								// before it is destroyed.
								if (temp_health <= 0) {
									// f2 kills advance the same nine counters as f1, challenge10
									// to challenge18.
									if (PlayerPrefs.GetInt ("challenge10") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge10");
										temp1++;
										PlayerPrefs.SetInt ("challenge10", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge11") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge11");
										temp1++;
										PlayerPrefs.SetInt ("challenge11", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge12") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge12");
										temp1++;
										PlayerPrefs.SetInt ("challenge12", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge13") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge13");
										temp1++;
										PlayerPrefs.SetInt ("challenge13", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge14") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge14");
										temp1++;
										PlayerPrefs.SetInt ("challenge14", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge15") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge15");
										temp1++;
										PlayerPrefs.SetInt ("challenge15", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}

									Destroy (get_health_obj);

									// This branch counts its kills in f2_d_value.
									loadLevels.f2_d_value += 1;

									// Hiding the mesh and disabling WaypointMover leaves the f2
									// object in place for its last second.
									hit.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
									hit.transform.gameObject.GetComponent<WaypointMover> ().enabled = false;

									// The explosion is a child of the f2 plane and is removed
									// together with it after one second.
									GameObject ins1 = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
									ins1.transform.parent = hit.gameObject.transform;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									ins1.transform.localPosition = new Vector3 (0f, 0f, 0.3f);
									Destroy (ins1, 1.0f);

									// The f2 object is destroyed one second after the kill.
									Destroy (hit.gameObject, 1.0f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at f3
						if (hit.gameObject.tag == "f3") {

							// f3 repeats the f1 flow with hp_obj.f3 for the maximum, its own
							// effect offset, the child f3_dust removed on the first hit, and kills
							// counted in loadLevels.f3_d_value.
							Destroy (circle_position);
							Destroy (path_obj);

							// maxHealth comes from hp_obj after this call, on every hit.
							hp_obj.f3 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								// Every f3 effect stage uses the offset (0.0219, 0.41, 0.3501)
								// under the plane.
								ins.transform.localPosition = new Vector3 (0.02187276f, 0.41f, 0.3500522f);
								// The first hit removes the f3_dust child under this plane.
								Destroy (GameObject.Find (hit.gameObject.name + "/f3_dust"));
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// Damage is subtracted without clamping, and the new value is written
							// back before the tier tests.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.02187276f, 0.41f, 0.3500522f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									// The third-stage effect is attached at most once; the second
									// stage is removed two seconds later.
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.02187276f, 0.41f, 0.3500522f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// A kill runs after the tier block, so effect3 and the red bar are
								// applied first.
								if (temp_health <= 0) {
									// f3 kills advance challenge10 to challenge18 under the same
									// caps as f1 and f2.
									if (PlayerPrefs.GetInt ("challenge10") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge10");
										temp1++;
										PlayerPrefs.SetInt ("challenge10", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge11") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge11");
										temp1++;
										PlayerPrefs.SetInt ("challenge11", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge12") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge12");
										temp1++;
										PlayerPrefs.SetInt ("challenge12", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge13") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge13");
										temp1++;
										PlayerPrefs.SetInt ("challenge13", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge14") < 200) {
										int temp1 = PlayerPrefs.GetInt ("challenge14");
										temp1++;
										PlayerPrefs.SetInt ("challenge14", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge15") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge15");
										temp1++;
										PlayerPrefs.SetInt ("challenge15", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}

									Destroy (get_health_obj);

									// This branch counts its kills in f3_d_value.
									loadLevels.f3_d_value += 1;

									// The f3 plane is hidden and its WaypointMover disabled for
									// the second before removal.
									hit.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
									hit.transform.gameObject.GetComponent<WaypointMover> ().enabled = false;

									GameObject ins1 = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
									ins1.transform.parent = hit.gameObject.transform;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									ins1.transform.localPosition = new Vector3 (0f, 0f, 0.3f);
									Destroy (ins1, 1.0f);

									// The plane and its child explosion go together after one
									// second.
									Destroy (hit.gameObject, 1.0f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at af1
						if (hit.gameObject.tag == "af1") {

							// af1 targets use the plane flow and plane prefabs: hp_obj.af1
							// supplies the maximum, and af1_dust is removed on the first hit. On a
							// kill they also lose their enemy_firehp component and advance a
							// different mix of challenges.
							Destroy (circle_position);
							Destroy (path_obj);
							
							// maxHealth for af1 is set from hp_obj after this call on every hit.
							hp_obj.af1 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								// The first-stage plane effect is placed under af1 at offset
								// (0.0046, 0.41, 0.1079).
								GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								ins.transform.localPosition = new Vector3 (0.004571194f, 0.41f, 0.107887f);
								// The first hit removes the af1_dust child under this object.
								Destroy (GameObject.Find (hit.gameObject.name + "/af1_dust"));
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// An af1 target already at zero or below takes no damage and does not
							// cause the missile's removal here.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.004571194f, 0.41f, 0.107887f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.004571194f, 0.41f, 0.107887f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// The lowest tier has already recoloured the bar on a killing hit.
								if (temp_health <= 0) {
									// af kills advance challenge16 to challenge18, and challenge32
									// to challenge34 capped at 100, 500 and 1000; challenge10 to
									// challenge15 are not touched here.
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									// challenge32 to challenge34 are raised only by af1, af2 and
									// af3 kills in this method.
									if (PlayerPrefs.GetInt ("challenge32") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge32");
										temp1++;
										PlayerPrefs.SetInt ("challenge32", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge33") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge33");
										temp1++;
										PlayerPrefs.SetInt ("challenge33", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge34") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge34");
										temp1++;
										PlayerPrefs.SetInt ("challenge34", temp1);
									}

									// enemy_firehp is destroyed at the end of the kill frame, so
									// that component stops running during the second the hidden
									// af1 object remains.
									Destroy (hit.gameObject.GetComponent<enemy_firehp> ());
									// The bar is destroyed in the same frame as the component.
									Destroy (get_health_obj);

									// This branch counts its kills in af1_d_value.
									loadLevels.af1_d_value += 1;

									// The af1 object is hidden and its WaypointMover disabled
									// rather than destroyed at once, so the child explosion can
									// play.
									hit.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
									hit.transform.gameObject.GetComponent<WaypointMover> ().enabled = false;

									GameObject ins1 = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
									ins1.transform.parent = hit.gameObject.transform;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									ins1.transform.localPosition = new Vector3 (0f, 0f, 0.3f);
									Destroy (ins1, 1.0f);

									// The af1 object and its explosion end after one second.
									Destroy (hit.gameObject, 1.0f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at af2
						if (hit.gameObject.tag == "af2") {

							// af2 repeats the af1 flow with hp_obj.af2 for the maximum, its own
							// offset, af2_dust removed on the first hit, and kills counted in
							// loadLevels.af2_d_value.
							Destroy (circle_position);
							Destroy (path_obj);

							// maxHealth is refreshed from hp_obj on every af2 hit.
							hp_obj.af2 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								ins.transform.localPosition = new Vector3 (-0.01245488f, 0.41f, 0.2452441f);
								// The first hit removes the af2_dust child.
								Destroy (GameObject.Find (hit.gameObject.name + "/af2_dust"));
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// Damage applies only while health is above zero; otherwise this
							// branch does nothing, not even remove the missile.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.01245488f, 0.41f, 0.2452441f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.01245488f, 0.41f, 0.2452441f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								if (temp_health <= 0) {
									// af2 kills advance challenge16 to challenge18 and challenge32
									// to challenge34.
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									// challenge32 stops at 100, challenge33 at 500 and challenge34
									// at 1000.
									if (PlayerPrefs.GetInt ("challenge32") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge32");
										temp1++;
										PlayerPrefs.SetInt ("challenge32", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge33") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge33");
										temp1++;
										PlayerPrefs.SetInt ("challenge33", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge34") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge34");
										temp1++;
										PlayerPrefs.SetInt ("challenge34", temp1);
									}

									// Removing enemy_firehp on the kill frame stops it during the
									// one second the hidden af2 object lingers.
									Destroy (hit.gameObject.GetComponent<enemy_firehp> ());
									Destroy (get_health_obj);

									// This branch counts its kills in af2_d_value.
									loadLevels.af2_d_value += 1;

									// The af2 object stays in the scene, hidden and without
									// WaypointMover, until its one second removal.
									hit.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
									hit.transform.gameObject.GetComponent<WaypointMover> ().enabled = false;

									GameObject ins1 = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
									ins1.transform.parent = hit.gameObject.transform;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									ins1.transform.localPosition = new Vector3 (0f, 0f, 0.3f);
									Destroy (ins1, 1.0f);

									Destroy (hit.gameObject, 1.0f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at af3
						if (hit.gameObject.tag == "af3") {

							// af3 repeats the af1 flow with hp_obj.af3 for the maximum, offset
							// (-0.0125, 0.41, 0.2397), af3_dust removed on the first hit, and
							// kills counted in loadLevels.af3_d_value.
							Destroy (circle_position);
							Destroy (path_obj);

							// maxHealth is taken from hp_obj after this call on every af3 hit.
							hp_obj.af3 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								ins.transform.localPosition = new Vector3 (-0.01245494f, 0.41f, 0.2397427f);
								// The first hit removes the af3_dust child.
								Destroy (GameObject.Find (hit.gameObject.name + "/af3_dust"));
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// A target at zero or below is skipped entirely by this block.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.01245494f, 0.41f, 0.2397427f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.01245494f, 0.41f, 0.2397427f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								if (temp_health <= 0) {
									// af3 kills advance the same six counters as af1 and af2.
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									// challenge32 to challenge34 use the same read, increment and
									// cap pattern as the other counters.
									if (PlayerPrefs.GetInt ("challenge32") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge32");
										temp1++;
										PlayerPrefs.SetInt ("challenge32", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge33") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge33");
										temp1++;
										PlayerPrefs.SetInt ("challenge33", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge34") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge34");
										temp1++;
										PlayerPrefs.SetInt ("challenge34", temp1);
									}

									// enemy_firehp is removed so it stops acting while the hidden
									// af3 object waits out its second.
									Destroy (hit.gameObject.GetComponent<enemy_firehp> ());
									Destroy (get_health_obj);

									// This branch counts its kills in af3_d_value.
									loadLevels.af3_d_value += 1;

									hit.transform.gameObject.GetComponent<MeshRenderer> ().enabled = false;
									hit.transform.gameObject.GetComponent<WaypointMover> ().enabled = false;

									GameObject ins1 = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
									ins1.transform.parent = hit.gameObject.transform;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									ins1.transform.localPosition = new Vector3 (0f, 0f, 0.3f);
									Destroy (ins1, 1.0f);

									// The af3 object is destroyed one second after the kill,
									// together with its child explosion.
									Destroy (hit.gameObject, 1.0f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at as1
						if (hit.gameObject.tag == "as1") {

							// as1 targets use the ship flow and ship prefabs, with hp_obj.as1
							// supplying the maximum. On a kill they also lose enemy_firehp and
							// advance challenge16 to challenge18 plus challenge26 to challenge31.
							Destroy (circle_position);
							Destroy (path_obj);
							
							// maxHealth comes from hp_obj after this call on every as1 hit.
							hp_obj.as1 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								// Unlike the plane branches, the ship-style first hit removes no
								// dust child.
								GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								ins.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// An as1 target at zero or below takes no damage and leaves the
							// missile alive in this branch.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								// The lowest tier has already been applied on a killing hit.
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									// challenge26 to challenge31 are capped in order at 30, 50,
									// 100, 100, 500 and 1000, and only the as branches raise them
									// in this method.
									if (PlayerPrefs.GetInt ("challenge26") < 30) {
										int temp1 = PlayerPrefs.GetInt ("challenge26");
										temp1++;
										PlayerPrefs.SetInt ("challenge26", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge27") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge27");
										temp1++;
										PlayerPrefs.SetInt ("challenge27", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge28") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge28");
										temp1++;
										PlayerPrefs.SetInt ("challenge28", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge29") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge29");
										temp1++;
										PlayerPrefs.SetInt ("challenge29", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge30") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge30");
										temp1++;
										PlayerPrefs.SetInt ("challenge30", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge31") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge31");
										temp1++;
										PlayerPrefs.SetInt ("challenge31", temp1);
									}

									// Destroying enemy_firehp on the kill frame stops it during
									// the 0.1 seconds before the as1 object itself is destroyed.
									Destroy (hit.gameObject.GetComponent<enemy_firehp> ());
									Destroy (get_health_obj);

									// This branch counts its kills in as1_d_value.
									loadLevels.as1_d_value += 1;

									// As with ships, the unparented 1.5 second explosion outlives
									// the object removed at 0.1 seconds.
									GameObject ins1 = Instantiate (Resources.Load ("ship_destroy_effect3"), hit.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									Destroy (ins1, 1.5f);

									// The as1 object is removed 0.1 seconds after the kill.
									Destroy (hit.gameObject, .1f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at as2
						if (hit.gameObject.tag == "as2") {

							// as2 repeats the as1 flow with hp_obj.as2 for the maximum, the s2
							// offset of about -0.0502 on every effect, and kills counted in
							// loadLevels.as2_d_value.
							Destroy (circle_position);
							Destroy (path_obj);
							
							// maxHealth is refreshed from hp_obj after this call on every as2 hit.
							hp_obj.as2 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								// All three effect stages on as2 use this local offset under the
								// target.
								ins.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// Damage applies only while health is above zero.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									// as2 kills advance challenge26 to challenge31 under the same
									// caps as as1.
									if (PlayerPrefs.GetInt ("challenge26") < 30) {
										int temp1 = PlayerPrefs.GetInt ("challenge26");
										temp1++;
										PlayerPrefs.SetInt ("challenge26", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge27") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge27");
										temp1++;
										PlayerPrefs.SetInt ("challenge27", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge28") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge28");
										temp1++;
										PlayerPrefs.SetInt ("challenge28", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge29") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge29");
										temp1++;
										PlayerPrefs.SetInt ("challenge29", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge30") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge30");
										temp1++;
										PlayerPrefs.SetInt ("challenge30", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge31") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge31");
										temp1++;
										PlayerPrefs.SetInt ("challenge31", temp1);
									}

									// enemy_firehp is removed before the as2 object's own 0.1
									// second removal.
									Destroy (hit.gameObject.GetComponent<enemy_firehp> ());
									Destroy (get_health_obj);

									// This branch counts its kills in as2_d_value.
									loadLevels.as2_d_value += 1;

									GameObject ins1 = Instantiate (Resources.Load ("ship_destroy_effect3"), hit.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									Destroy (ins1, 1.5f);

									// The as2 object goes 0.1 seconds after the kill.
									Destroy (hit.gameObject, .1f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at as3
						if (hit.gameObject.tag == "as3") {

							// as3 repeats the as1 flow with hp_obj.as3 for the maximum, the s3
							// offset of about 0.1137, and kills counted in loadLevels.as3_d_value.
							Destroy (circle_position);
							Destroy (path_obj);

							// maxHealth is read from hp_obj after this call on every as3 hit.
							hp_obj.as3 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform;
								ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
								// Every as3 effect stage uses this local offset.
								ins.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// An as3 target already at zero or below is skipped.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0.0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
										GameObject ins = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0.0f, 0.0f, 255f);
								}
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge16") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge16");
										temp1++;
										PlayerPrefs.SetInt ("challenge16", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge17") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge17");
										temp1++;
										PlayerPrefs.SetInt ("challenge17", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge18") < 2000) {
										int temp1 = PlayerPrefs.GetInt ("challenge18");
										temp1++;
										PlayerPrefs.SetInt ("challenge18", temp1);
									}
									// as3 kills advance challenge26 to challenge31 as well as
									// challenge16 to challenge18.
									if (PlayerPrefs.GetInt ("challenge26") < 30) {
										int temp1 = PlayerPrefs.GetInt ("challenge26");
										temp1++;
										PlayerPrefs.SetInt ("challenge26", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge27") < 50) {
										int temp1 = PlayerPrefs.GetInt ("challenge27");
										temp1++;
										PlayerPrefs.SetInt ("challenge27", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge28") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge28");
										temp1++;
										PlayerPrefs.SetInt ("challenge28", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge29") < 100) {
										int temp1 = PlayerPrefs.GetInt ("challenge29");
										temp1++;
										PlayerPrefs.SetInt ("challenge29", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge30") < 500) {
										int temp1 = PlayerPrefs.GetInt ("challenge30");
										temp1++;
										PlayerPrefs.SetInt ("challenge30", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge31") < 1000) {
										int temp1 = PlayerPrefs.GetInt ("challenge31");
										temp1++;
										PlayerPrefs.SetInt ("challenge31", temp1);
									}

									// enemy_firehp is removed at the end of the kill frame.
									Destroy (hit.gameObject.GetComponent<enemy_firehp> ());
									Destroy (get_health_obj);

									// This branch counts its kills in as3_d_value.
									loadLevels.as3_d_value += 1;

									GameObject ins1 = Instantiate (Resources.Load ("ship_destroy_effect3"), hit.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
									Destroy (ins1, 1.5f);

									// The as3 object is destroyed 0.1 seconds after the kill.
									Destroy (hit.gameObject, .1f);
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						//firing at master1_hitpoint
						if (hit.gameObject.tag == "master1_hitpoint") {

							// A master hitpoint collider is handled through its parent, the boss
							// body, which provides the health, hosts the effects and health bar,
							// and is the object removed. hp_obj.master1 supplies the maximum.
							Destroy (circle_position);
							Destroy (path_obj);
							// maxHealth for this boss is refreshed from hp_obj after this call on
							// every hit.
							hp_obj.master1 ();
							// GetComponentInParent checks the hitpoint first and then its
							// ancestors. A HealthScript on the boss body is therefore shared by
							// every hitpoint under it.
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponentInParent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..
								
							if (temp_health == 100 && healthScript.first_hit_bool) {
								// Boss effects are parented to the hitpoint's parent, not the
								// hitpoint, so the hitpoint must have a parent. This first effect
								// uses the uneven scale (0.02, 0.08, 0.07) instead of the uniform
								// 0.1 used elsewhere.
								GameObject ins = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
								// Parenting to the boss body keeps the effect in place even if the
								// hitpoint collider itself changes.
								ins.transform.parent = hit.gameObject.transform.parent;
								// The scale is set after parenting, so it is relative to the boss
								// body's own scale.
								ins.transform.localScale = new Vector3 (.02f, 0.08f, 0.07f);
								ins.transform.localPosition = new Vector3 (-0.2071745f, 0f, 0f);
								// load_healthbar is called once, on the first hit to any hitpoint
								// of this boss.
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}
							
							// A boss already at zero or below, during its 0.1 second removal
							// delay, takes no more damage and does not cause this missile's
							// removal.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								// The bar is looked up by the boss body's name plus "_0", not the
								// hitpoint's name.
								GameObject get_health_obj = GameObject.Find (hit.gameObject.transform.parent.name + "_0");

								if (temp_health > (healthScript.maxHealth * 0.7)) {
										//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
										// In the middle tier the boss gets its second effect, but
										// the first effect is not removed here. The first effect
										// goes only in the lowest tier, and this method never
										// removes the second effect.
										if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {

											GameObject ins = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0 , 0)) as GameObject;
											ins.transform.parent = hit.gameObject.transform.parent;
											ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
											// The second effect sits at x 0.1049 under the boss
											// body, apart from the first and third effects, which
											// share x -0.2072.
											ins.transform.localPosition = new Vector3 (0.1049304f, 0f, 0f);
										}
										// The middle-tier bar colour matches the other branches:
										// red and green set, blue at zero.
										get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0f, 255f);	

								} else {
										// In the lowest tier, the third effect is added once and
										// the first effect is removed two seconds later.
										if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
											
											GameObject ins = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0 , 0)) as GameObject;
											ins.transform.parent = hit.gameObject.transform.parent;
											ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
											ins.transform.localPosition = new Vector3 (-0.2071745f, 0f, 0f);
											// The first effect is found under the boss body by its
											// "(Clone)" name.
											Destroy (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
										}
										get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0f, 0f, 255f);	
								}

								// Boss kills advance only challenge69 to challenge71, with caps of
								// 5, 10 and 20.
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge69") < 5) {
										int temp1 = PlayerPrefs.GetInt ("challenge69");
										temp1++;
										PlayerPrefs.SetInt ("challenge69", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge70") < 10) {
										int temp1 = PlayerPrefs.GetInt ("challenge70");
										temp1++;
										PlayerPrefs.SetInt ("challenge70", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge71") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge71");
										temp1++;
										PlayerPrefs.SetInt ("challenge71", temp1);
									}
									// Unlike the ship and plane branches, a boss kill raises no
									// loadLevels counter; the mission flag below is set instead.
									Destroy (get_health_obj);

									// The final explosion has no parent, so the localPosition set
									// below is a world position.
									GameObject ins1 = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.01f, 0.01f, 0.01f);
									// The final explosion is placed at the boss body's x and z
									// with y forced to 0.
									ins1.transform.localPosition = new Vector3 (hit.transform.parent.position.x, 0f, hit.transform.parent.position.z);

									// It is removed after 5 seconds, long after the boss body is
									// gone.
									Destroy (ins1, 5.0f);

									// The boss body, the hitpoint's parent, is removed after
									// 0.1 s, with the hitpoint under it.
									Destroy (hit.transform.parent.gameObject, .1f);
									// Mission7_control.master1_destroy is a static flag set when
									// this boss dies; nothing here clears it again.
									Mission7_control.master1_destroy = true;
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									// A hit that does not kill leaves the boss with its new
									// health, and the missile is removed at frame end.
									Destroy (gameObject);

								}
							}
						}
						//firing at master2_hitpoint
						if (hit.gameObject.tag == "master2_hitpoint") {

							// master2 repeats the master1 flow with hp_obj.master2 for the maximum
							// and the same effect offsets. Its kill sets
							// Mission10_control.master2_destroy.
							Destroy (circle_position);
							Destroy (path_obj);
								// maxHealth is taken from hp_obj after this call, on every hit.
								hp_obj.master2 ();
							// The HealthScript is searched from the hitpoint upward, so every
							// hitpoint on this boss shares the body's health.
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponentInParent (typeof(HealthScript));
								healthScript.maxHealth = hp_obj.hp_value;

								//loading the health value of enemy..
								float temp_health = healthScript.health;
								//if health is not being displayed then initiate it..
								
								if (temp_health == 100 && healthScript.first_hit_bool) {
									// The first boss effect is parented to the hitpoint's parent,
									// with the uneven first-stage scale.
									GameObject ins = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins.transform.parent = hit.gameObject.transform.parent;
									ins.transform.localScale = new Vector3 (.02f, 0.08f, 0.07f);
									ins.transform.localPosition = new Vector3 (-0.2071745f, 0f, 0f);
									healthScript.load_healthbar ();
									healthScript.first_hit_bool = false;
									temp_health = hp_obj.hp_value;
								}
								
								// Damage applies only while the shared boss health is above zero.
								if (temp_health > 0) {
									temp_health = temp_health - missile_destroy_hp;
									healthScript.health = temp_health;
									// The bar is named after the boss body plus "_0".
									GameObject get_health_obj = GameObject.Find (hit.gameObject.transform.parent.name + "_0");
									if (temp_health > (healthScript.maxHealth * 0.7)) {
										//do nothing..
									} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
										// As for master1, the middle tier adds the second effect
										// without removing the first.
										if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
											
											GameObject ins = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0 , 0)) as GameObject;
											ins.transform.parent = hit.gameObject.transform.parent;
											ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
											ins.transform.localPosition = new Vector3 (0.1049304f, 0f, 0f);
										}
										get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0f, 255f);	
										
									} else {
										// The lowest tier adds the third effect and drops the
										// first after two seconds.
										if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
											
											GameObject ins = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
											ins.transform.parent = hit.gameObject.transform.parent;
											ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
											ins.transform.localPosition = new Vector3 (-0.2071745f, 0f, 0f);
											Destroy (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
										}
										get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0f, 0f, 255f);	
									}

									// The lowest tier has already run on a killing hit.
									if (temp_health <= 0) {
										// master2 kills advance the same three capped counters as
										// master1.
										if (PlayerPrefs.GetInt ("challenge69") < 5) {
											int temp1 = PlayerPrefs.GetInt ("challenge69");
											temp1++;
											PlayerPrefs.SetInt ("challenge69", temp1);
										}
										if (PlayerPrefs.GetInt ("challenge70") < 10) {
											int temp1 = PlayerPrefs.GetInt ("challenge70");
											temp1++;
											PlayerPrefs.SetInt ("challenge70", temp1);
										}
										if (PlayerPrefs.GetInt ("challenge71") < 20) {
											int temp1 = PlayerPrefs.GetInt ("challenge71");
											temp1++;
											PlayerPrefs.SetInt ("challenge71", temp1);
										}
										// The health bar is removed in the kill frame.
										Destroy (get_health_obj);
										
										// The final explosion is unparented and placed at the
										// boss's x and z at y 0.
										GameObject ins1 = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
										ins1.transform.localScale = new Vector3 (.01f, 0.01f, 0.01f);
										ins1.transform.localPosition = new Vector3 (hit.transform.parent.position.x, 0f, hit.transform.parent.position.z);
										
										Destroy (ins1, 5.0f);
										
										// The boss body and all its hitpoints go 0.1 seconds after
										// the kill.
										Destroy (hit.transform.parent.gameObject, .1f);
										// The kill sets the static flag
										// Mission10_control.master2_destroy.
										Mission10_control.master2_destroy = true;
										SoundHandler.isexplosion2 = true;
										Destroy (gameObject);
										
									} else {
										SoundHandler.isexplosion1 = true;
										Destroy (gameObject);
										
									}
									
								}
						}


						// master3 repeats the master1 flow with hp_obj.master3 for the maximum,
						// first and third effects at x -0.3217, and the second effect at x 0.0472.
						// Its kill sets Mission17_control.master3_destroy.
						if (hit.gameObject.tag == "master3_hitpoint") {

							// The markers are removed as soon as a master3 hitpoint is handled.
							Destroy (circle_position);
							Destroy (path_obj);
							// maxHealth is refreshed from hp_obj after this call on every hit.
							hp_obj.master3 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponentInParent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..
								
							if (temp_health == 100 && healthScript.first_hit_bool) {
								// The first effect goes under the boss body with the uneven
								// first-stage scale.
								GameObject ins = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform.parent;
								ins.transform.localScale = new Vector3 (.02f, 0.08f, 0.07f);
								// The first and third effects share this offset, so the third
								// appears where the first was.
								ins.transform.localPosition = new Vector3 (-0.3217031f, 0f, 0f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}
								
							// A boss already at zero or below takes no damage here.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.transform.parent.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									// The second effect is added once and is not removed by this
									// method.
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
										
										GameObject ins = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0 , 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										// The second effect's offset differs from the first and
										// third.
										ins.transform.localPosition = new Vector3 (0.04722404f, 0f, 0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0f, 255f);	
									
								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
										
										GameObject ins = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.3217031f, 0f, 0f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0f, 0f, 255f);	
								}
								
								// A kill follows the lowest-tier update in the same frame.
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge69") < 5) {
										int temp1 = PlayerPrefs.GetInt ("challenge69");
										temp1++;
										PlayerPrefs.SetInt ("challenge69", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge70") < 10) {
										int temp1 = PlayerPrefs.GetInt ("challenge70");
										temp1++;
										PlayerPrefs.SetInt ("challenge70", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge71") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge71");
										temp1++;
										PlayerPrefs.SetInt ("challenge71", temp1);
									}
									// The health bar is destroyed before the final explosion is
									// created, all in the same frame.
									Destroy (get_health_obj);
										
									GameObject ins1 = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.01f, 0.01f, 0.01f);
									ins1.transform.localPosition = new Vector3 (hit.transform.parent.position.x, 0f, hit.transform.parent.position.z);
										
									Destroy (ins1, 5.0f);
										
									// The boss body, with its hitpoints, is removed 0.1 seconds
									// after the kill.
									Destroy (hit.transform.parent.gameObject, .1f);
									// The kill sets the static flag
									// Mission17_control.master3_destroy.
									Mission17_control.master3_destroy = true;
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);
										
								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
										
								}
									
							}
						}


						// master4 repeats the master3 flow with the same offsets, hp_obj.master4
						// for the maximum, and Mission20_control.master4_destroy on a kill.
						if (hit.gameObject.tag == "master4_hitpoint") {

							Destroy (circle_position);
							Destroy (path_obj);
							// maxHealth comes from hp_obj after this call on every hit.
							hp_obj.master4 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponentInParent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..
								
							if (temp_health == 100 && healthScript.first_hit_bool) {
								// The first effect is attached to the boss body on the first hit.
								GameObject ins = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform.parent;
								ins.transform.localScale = new Vector3 (.02f, 0.08f, 0.07f);
								ins.transform.localPosition = new Vector3 (-0.3217031f, 0f, 0f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}
								
							// Damage applies only while the shared boss health is above zero.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.transform.parent.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
										
										GameObject ins = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0 , 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (0.04722404f, 0f, 0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0f, 255f);	
									
								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
										
										GameObject ins = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0 , 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.3217031f, 0f, 0f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0f, 0f, 255f);	
								}
								
								// On a kill, master4 advances challenge69 to challenge71 like the
								// other bosses.
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge69") < 5) {
										int temp1 = PlayerPrefs.GetInt ("challenge69");
										temp1++;
										PlayerPrefs.SetInt ("challenge69", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge70") < 10) {
										int temp1 = PlayerPrefs.GetInt ("challenge70");
										temp1++;
										PlayerPrefs.SetInt ("challenge70", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge71") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge71");
										temp1++;
										PlayerPrefs.SetInt ("challenge71", temp1);
									}

									// Here the final explosion is created before the health bar is
									// destroyed. Both happen in the same frame, so the order makes
									// no visible difference.
									GameObject ins1 = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.01f, 0.01f, 0.01f);
									ins1.transform.localPosition = new Vector3 (hit.transform.parent.position.x, 0f, hit.transform.parent.position.z);
										
									Destroy (ins1, 5.0f);

									// The health bar is removed at frame end.
									Destroy (get_health_obj);

									// The boss body goes 0.1 seconds after the kill.
									Destroy (hit.transform.parent.gameObject, .1f);
									// The kill sets the static flag
									// Mission20_control.master4_destroy.
									Mission20_control.master4_destroy = true;
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);
										
								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
										
								}
									
							}
						}

						//firing at master5_hitpoint
						if (hit.gameObject.tag == "master5_hitpoint") {

							// master5 repeats the master1 flow with hp_obj.master5 for the
							// maximum, first and third effects at x -0.2764, and the second effect
							// at x -0.0270. Its kill sets Mission27_control.master5_destroy.
							Destroy (circle_position);
							Destroy (path_obj);
							// maxHealth is taken from hp_obj after this call on every hit.
							hp_obj.master5 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponentInParent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								GameObject ins = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform.parent;
								ins.transform.localScale = new Vector3 (.02f, 0.08f, 0.07f);
								// The first and third master5 effects share this offset.
								ins.transform.localPosition = new Vector3 (-0.276417f, 0f, 0f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// A master5 boss already at zero or below takes no damage and leaves
							// the missile alive here.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.transform.parent.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {

										GameObject ins = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										// The second effect's offset sits between the others and
										// is not removed later.
										ins.transform.localPosition = new Vector3 (-0.02696753f, 0f, 0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {

										GameObject ins = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.276417f, 0f, 0f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0f, 0f, 255f);
								}

								// master5 kills advance challenge69 to challenge71, each only
								// while below its cap.
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge69") < 5) {
										int temp1 = PlayerPrefs.GetInt ("challenge69");
										temp1++;
										PlayerPrefs.SetInt ("challenge69", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge70") < 10) {
										int temp1 = PlayerPrefs.GetInt ("challenge70");
										temp1++;
										PlayerPrefs.SetInt ("challenge70", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge71") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge71");
										temp1++;
										PlayerPrefs.SetInt ("challenge71", temp1);
									}
									Destroy (get_health_obj);

									// The final explosion is unparented at the boss's x and z, y
									// 0, scale 0.01, and lasts 5 seconds.
									GameObject ins1 = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.01f, 0.01f, 0.01f);
									ins1.transform.localPosition = new Vector3 (hit.transform.parent.position.x, 0f, hit.transform.parent.position.z);

									Destroy (ins1, 5.0f);

									// The boss body goes 0.1 seconds after the kill.
									Destroy (hit.transform.parent.gameObject, .1f);
									// The kill sets the static flag
									// Mission27_control.master5_destroy.
									Mission27_control.master5_destroy = true;
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}
						
						//firing at master6_hitpoint
						if (hit.gameObject.tag == "master6_hitpoint") {

							// master6 repeats the master5 flow with the same offsets,
							// hp_obj.master6 for the maximum, and
							// Mission30_control.master6_destroy on a kill.
							Destroy (circle_position);
							Destroy (path_obj);
							// maxHealth is refreshed from hp_obj after this call on every hit.
							hp_obj.master6 ();
							HealthScript healthScript = (HealthScript)hit.gameObject.GetComponentInParent (typeof(HealthScript));
							healthScript.maxHealth = hp_obj.hp_value;

							//loading the health value of enemy..
							float temp_health = healthScript.health;
							//if health is not being displayed then initiate it..

							if (temp_health == 100 && healthScript.first_hit_bool) {
								GameObject ins = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
								ins.transform.parent = hit.gameObject.transform.parent;
								ins.transform.localScale = new Vector3 (.02f, 0.08f, 0.07f);
								// Same first-stage offset as master5.
								ins.transform.localPosition = new Vector3 (-0.276417f, 0f, 0f);
								healthScript.load_healthbar ();
								healthScript.first_hit_bool = false;
								temp_health = hp_obj.hp_value;
							}

							// Damage applies only while health is above zero.
							if (temp_health > 0) {
								temp_health = temp_health - missile_destroy_hp;
								healthScript.health = temp_health;
								GameObject get_health_obj = GameObject.Find (hit.gameObject.transform.parent.name + "_0");
								if (temp_health > (healthScript.maxHealth * 0.7)) {
									//do nothing..
								} else if (temp_health > (healthScript.maxHealth * 0.30) && temp_health <= (healthScript.maxHealth * 0.7)) {
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {

										GameObject ins = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.02696753f, 0f, 0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251f, 255f, 0f, 255f);

								} else {
									if (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {

										GameObject ins = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
										ins.transform.parent = hit.gameObject.transform.parent;
										ins.transform.localScale = new Vector3 (.1f, 0.1f, 0.1f);
										ins.transform.localPosition = new Vector3 (-0.276417f, 0f, 0f);
										Destroy (GameObject.Find (string.Empty + hit.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
									}
									get_health_obj.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 0f, 0f, 255f);
								}

								// master6 kills advance the three boss counters.
								if (temp_health <= 0) {
									if (PlayerPrefs.GetInt ("challenge69") < 5) {
										int temp1 = PlayerPrefs.GetInt ("challenge69");
										temp1++;
										PlayerPrefs.SetInt ("challenge69", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge70") < 10) {
										int temp1 = PlayerPrefs.GetInt ("challenge70");
										temp1++;
										PlayerPrefs.SetInt ("challenge70", temp1);
									}
									if (PlayerPrefs.GetInt ("challenge71") < 20) {
										int temp1 = PlayerPrefs.GetInt ("challenge71");
										temp1++;
										PlayerPrefs.SetInt ("challenge71", temp1);
									}
									Destroy (get_health_obj);

									// The final explosion is placed at the boss's x and z at y 0.
									GameObject ins1 = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
									ins1.transform.localScale = new Vector3 (.01f, 0.01f, 0.01f);
									ins1.transform.localPosition = new Vector3 (hit.transform.parent.position.x, 0f, hit.transform.parent.position.z);

									Destroy (ins1, 5.0f);

									// The boss body and its hitpoints go 0.1 seconds after the
									// kill.
									Destroy (hit.transform.parent.gameObject, .1f);
									// The kill sets the static flag
									// Mission30_control.master6_destroy.
									Mission30_control.master6_destroy = true;
									SoundHandler.isexplosion2 = true;
									Destroy (gameObject);

								} else {
									SoundHandler.isexplosion1 = true;
									Destroy (gameObject);
								}
							}
						}


						// Colliders tagged master_fire have no health: one missile ends them. The
						// branch plays a collision effect at the object's position for 3 seconds,
						// deactivates the object rather than destroying it, and raises
						// isexplosion4.
						if (hit.gameObject.tag == "master_fire") {
							Destroy (circle_position);
							Destroy (path_obj);
							// isexplosion4 is raised only by the master_fire and Infantory_fire
							// branches.
							SoundHandler.isexplosion4 = true;
							// The collision effect is unparented, at the object's world position,
							// at full scale.
							GameObject ins = Instantiate (Resources.Load ("missile_collision_effect1"), hit.gameObject.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
							ins.transform.localScale = Vector3.one;
							Destroy (ins, 3.0f);
							// SetActive(false) hides the object and takes its collider out of
							// later physics queries without destroying it.
							hit.gameObject.SetActive (false);
							// As in every branch, the missile is removed at frame end, after the
							// rest of the sphere is processed.
							Destroy (gameObject);
						}
						//oil tank fire
						if (hit.gameObject.tag == "oil_tanks") {
							// Oil tanks are also removed in one hit. The branch raises
							// isexplosion3 and spawns two effects under the object named
							// oil_tank_store. It then places a dust object chosen by rad_num,
							// deactivates the tank and adds one to loadLevels.oil_tank_d_value.
							SoundHandler.isexplosion3 = true;
							
							// GameObject.Find("oil_tank_store") runs for each effect. It must find
							// an active object, or reading .transform throws. This first effect
							// lasts 3 seconds.
							GameObject ins = Instantiate (Resources.Load ("air_stike_effect_island"), hit.gameObject.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
							ins.transform.parent = GameObject.Find ("oil_tank_store").transform;
							ins.transform.localScale = Vector3.one;
							Destroy (ins, 3.0f);
							
							// The second effect reuses the ins variable and, unlike the first,
							// gets no timed Destroy here, so it stays under oil_tank_store.
							ins = Instantiate (Resources.Load ("island_destroy_effect"), hit.gameObject.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
							ins.transform.parent = GameObject.Find ("oil_tank_store").transform;
							ins.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
							
							// The markers are removed after the effects are spawned, still in the
							// same frame.
							Destroy (circle_position);
							Destroy (path_obj);

							// rad_num picks one of four dust prefabs: 3 or less gives d1, above 3
							// up to 6 gives d2, above 6 up to 9 gives d3, and above 9 gives d4. A
							// value of exactly 9 passes the d3 test first, so the last test only
							// catches values above 9.
							if (rad_num <= 3) {
								// final_dust holds the dust object just created, rotated 90
								// degrees about x. Each blast overwrites the field, and the dust
								// is not destroyed here.
								final_dust = Instantiate (Resources.Load ("d1"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;

							} else if (rad_num > 3 && rad_num <= 6) {
								final_dust = Instantiate (Resources.Load ("d2"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;

							} else if (rad_num > 6 && rad_num <= 9) {
								final_dust = Instantiate (Resources.Load ("d3"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
							
							} else if (rad_num >= 9) {
								// This test includes 9 in its condition, but 9 has already gone to
								// the d3 branch.
								final_dust = Instantiate (Resources.Load ("d4"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
							
							}
							// Each oil tank hit adds one to the static
							// loadLevels.oil_tank_d_value.
							loadLevels.oil_tank_d_value++;
							// The tank is deactivated rather than destroyed, which also removes
							// its collider from later overlap checks.
							hit.gameObject.SetActive (false);
							// The missile is destroyed at frame end.
							Destroy (gameObject);
						}
						//infactory fire
						if (hit.gameObject.tag == "Infantory_fire") {
							// Infantory_fire is handled like master_fire: one missile deactivates
							// it, plays the collision effect for 3 seconds and raises
							// isexplosion4.
							Destroy (circle_position);
							Destroy (path_obj);
							SoundHandler.isexplosion4 = true;
							// The object is deactivated before its position is read on the next
							// line. A deactivated object's transform keeps its position, so the
							// effect still appears where the object stood.
							hit.gameObject.SetActive (false);
							// The effect is unparented and lasts 3 seconds.
							GameObject ins = Instantiate (Resources.Load ("missile_collision_effect1"), hit.gameObject.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
							ins.transform.localScale = Vector3.one;
							Destroy (ins, 3.0f);
							// The missile is removed at frame end.
							Destroy (gameObject);
						}
						//infactory
						if (hit.gameObject.tag == "Infantory") {
							// Infantory targets follow the oil tank path: the same two effects
							// under oil_tank_store, the same dust choice by rad_num, and
							// deactivation. They also raise capped challenge counters and are
							// counted in loadLevels.infantory_d_value.
							SoundHandler.isexplosion3 = true;
							
							// oil_tank_store must exist and be active here too, or reading
							// .transform throws.
							GameObject ins = Instantiate (Resources.Load ("air_stike_effect_island"), hit.gameObject.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
							ins.transform.parent = GameObject.Find ("oil_tank_store").transform;
							ins.transform.localScale = Vector3.one;
							Destroy (ins, 3.0f);
							
							// As in the oil tank branch, this second effect is left in place with
							// no timed Destroy.
							ins = Instantiate (Resources.Load ("island_destroy_effect"), hit.gameObject.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
							ins.transform.parent = GameObject.Find ("oil_tank_store").transform;
							ins.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
							
							// The markers are removed in the same frame as the effects.
							Destroy (circle_position);
							Destroy (path_obj);
							
							// Every Infantory hit advances challenge1 to challenge9, capped in
							// order at 10, 50, 100, 200, 500, 5, 20, 50 and 100. They use the same
							// read, increment and cap pattern as the kill counters.
							if (PlayerPrefs.GetInt ("challenge1") < 10) {
								int temp1 = PlayerPrefs.GetInt ("challenge1");
								temp1++;
								PlayerPrefs.SetInt ("challenge1", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge2") < 50) {
								int temp1 = PlayerPrefs.GetInt ("challenge2");
								temp1++;
								PlayerPrefs.SetInt ("challenge2", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge3") < 100) {
								int temp1 = PlayerPrefs.GetInt ("challenge3");
								temp1++;
								PlayerPrefs.SetInt ("challenge3", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge4") < 200) {
								int temp1 = PlayerPrefs.GetInt ("challenge4");
								temp1++;
								PlayerPrefs.SetInt ("challenge4", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge5") < 500) {
								int temp1 = PlayerPrefs.GetInt ("challenge5");
								temp1++;
								PlayerPrefs.SetInt ("challenge5", temp1);
							}
							// challenge6 has the lowest cap of this group, 5, so it stops after
							// five Infantory hits.
							if (PlayerPrefs.GetInt ("challenge6") < 5) {
								int temp1 = PlayerPrefs.GetInt ("challenge6");
								temp1++;
								PlayerPrefs.SetInt ("challenge6", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge7") < 20) {
								int temp1 = PlayerPrefs.GetInt ("challenge7");
								temp1++;
								PlayerPrefs.SetInt ("challenge7", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge8") < 50) {
								int temp1 = PlayerPrefs.GetInt ("challenge8");
								temp1++;
								PlayerPrefs.SetInt ("challenge8", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge9") < 100) {
								int temp1 = PlayerPrefs.GetInt ("challenge9");
								temp1++;
								PlayerPrefs.SetInt ("challenge9", temp1);
							}
							
							
							// Infantory hits also advance the shared challenge16 to challenge18
							// counters raised by ship, plane and boss-adjacent branches.
							if (PlayerPrefs.GetInt ("challenge16") < 500) {
								int temp1 = PlayerPrefs.GetInt ("challenge16");
								temp1++;
								PlayerPrefs.SetInt ("challenge16", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge17") < 1000) {
								int temp1 = PlayerPrefs.GetInt ("challenge17");
								temp1++;
								PlayerPrefs.SetInt ("challenge17", temp1);
							}
							if (PlayerPrefs.GetInt ("challenge18") < 2000) {
								int temp1 = PlayerPrefs.GetInt ("challenge18");
								temp1++;
								PlayerPrefs.SetInt ("challenge18", temp1);
							}
							

							
							// Same rad_num thresholds as the oil tank branch; exactly 9 gives d3.
							if (rad_num <= 3) {
								final_dust = Instantiate (Resources.Load ("d1"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
								
							} else if (rad_num > 3 && rad_num <= 6) {
								final_dust = Instantiate (Resources.Load ("d2"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
								
							} else if (rad_num > 6 && rad_num <= 9) {
								final_dust = Instantiate (Resources.Load ("d3"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
								
							} else if (rad_num >= 9) {
								final_dust = Instantiate (Resources.Load ("d4"), hit.gameObject.transform.position, Quaternion.Euler (90, 0, 0)) as GameObject;
								final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
								
							}
							// Each Infantory hit adds one to the static
							// loadLevels.infantory_d_value.
							loadLevels.infantory_d_value++;
							// Deactivation hides the target and removes its collider from later
							// overlap checks.
							hit.gameObject.SetActive (false);
							// The missile is removed at frame end.
							Destroy (gameObject);
						}
					}
				
				} else {
					// A plane-tagged collider takes no damage here. The markers are removed, an
					// effect is spawned at the target point, and the missile is destroyed.
					Destroy (circle_position);
					Destroy (path_obj);
					if (line_position1 != null) {
						Destroy (line_position1);
					}
					if (line_position2 != null) {
						Destroy (line_position2);
					}
					// The effect uses the target point's x and z but a fixed height of -6.4,
					// whatever the plane's own height.
					GameObject ins = Instantiate (Resources.Load ("mg_planehit_effect"), new Vector3 (final_reach_position.x, -6.4f, final_reach_position.z), Quaternion.Euler (-90, 0, 0)) as GameObject;
					ins.transform.localScale = Vector3.one;
					// The effect lasts 2 seconds.
					Destroy (ins, 2.0f);
					// The missile is removed at frame end, so the other colliders in the same
					// sphere, such as a ship next to the plane, are still handled.
					Destroy (gameObject);
				}

			}
		}
	}
}
