/*
 * Resolves what a missile does when its trigger touches another collider, picking one branch by
 * the other object's tag. For damaging targets it reads a maximum from hp_obj and writes the
 * target's HealthScript. It subtracts missile_destroy_hp and moves hit effects and the health bar
 * colour through three bands. On a kill it bumps capped PlayerPrefs challenge counters and static
 * loadLevels tallies, raises SoundHandler or mission flags, and removes the target. State shared
 * with the rest of the class includes the marker objects line_position1, line_position2,
 * circle_position and path_obj, plus hp_obj, missile_destroy_hp, final_reach_position, rad_num and
 * final_dust.
 */
using UnityEngine;

public partial class missile1 : MonoBehaviour
{

	/// <summary>
	/// Unity calls this when another collider enters this missile's trigger. The body is a single
	/// else-if chain on the other object's tag, so at most one branch runs per contact. Most
	/// branches end with Destroy(gameObject), which removes the missile right away. The bg branch,
	/// the checkpoint tags and the name test at the end leave the missile alive, so it can keep
	/// flying and trigger again.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		// Both line markers are cleared on every contact, whatever the tag, before any branch is
		// chosen. Even an ignored checkpoint contact removes them. The null checks make a second
		// or later contact pass over markers that are already gone.
		if (line_position1 != null) {
			Destroy (line_position1);
		}
		if (line_position2 != null) {
			Destroy (line_position2);
		}
		// Damaging branch, shared pattern. Each hit takes missile_destroy_hp off the target's
		// HealthScript health. The first hit on a fresh target sets up its effects and health bar.
		// The remaining health then picks one of three bands for effects and bar colour. At zero
		// or below the target is killed and counted; above zero the missile just explodes. The f2,
		// f3, af*, s* and as* branches follow the same steps with different offsets, prefabs and
		// counters.
		if (other.gameObject.tag == "f1") {
			// The circle marker and path object are removed as soon as a damaging target is
			// touched, before health is checked. They go even if the hit ends up changing nothing
			// because the target is already at zero.
			Destroy (circle_position);
			Destroy (path_obj);		
			// The per-type call on hp_obj comes before hp_value is read on the next line. The
			// maximum is read and written into maxHealth again on every hit, not once per target,
			// so sc.maxHealth always holds the latest hp_value.
			hp_obj.f1 ();
			float maxValue = hp_obj.hp_value;
			// The non-generic GetComponent result is cast to HealthScript. The colliding object
			// itself must carry that component; the boss branches further down search parents
			// instead.
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			// First-hit gate: health must equal exactly 100 and first_hit_bool must still be set.
			// Once the flag is cleared below, this block does not run again for this target. A
			// target whose health is not exactly 100 at its first hit skips the setup and its
			// health bar loading.
			if (curValue == 100 && sc.first_hit_bool) {
				// Created at the origin, then parented to the target before its local scale and
				// position are set. The fixed offset is therefore measured in the target's own
				// space and the effect moves with the target.
				GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform;
				hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect.transform.localPosition = new Vector3 (0.02275008f, 0.41f, 0.3583575f);
				// A path-style Find ("name/child") looks up the child named f1_dust under the
				// object with the target's name, and that child is removed on the first hit.
				Destroy (GameObject.Find (other.gameObject.name + "/f1_dust"));
				// load_healthbar runs here, before the "_0" health bar lookup further down in the
				// same call.
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				// Health is reset to the freshly read maximum, so the first hit is taken from
				// maxValue rather than from 100. Example: hp_value 300 and missile_destroy_hp 50
				// give 300 - 50 = 250 after the first hit.
				curValue = maxValue;
			}
			// If health is already zero or below, none of the steps below run. In that case
			// neither the target nor this missile is destroyed in this call.
			if (curValue > 0) {
				// The reduced value is written straight back to the HealthScript, so the next
				// missile reads it as its starting point.
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				// The health bar is found by the target's name plus "_0", and the band branches
				// below use it. They expect that object to exist.
				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				// Bands are relative to maxHealth. Above 70 percent nothing changes, above 30 up
				// to 70 percent is the middle band, and 30 percent or less is the low band.
				// Example with maxHealth 300: 250 changes nothing, 200 and 100 are middle (above
				// 90, at most 210), and 50 or 0 are low.
				if (curValue > sc.maxHealth * 0.7) {
					
				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					// Unity names instantiated copies with a "(Clone)" suffix, so this Find checks
					// whether a middle-band effect is already a child of the target. Without it,
					// each middle-band hit would stack another copy.
					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.02275008f, 0.41f, 0.3583575f);
						// The first-hit effect is removed only after two seconds, so the old and
						// new effects overlap briefly instead of the smoke cutting out.
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
					}

					// The FrontBar child's SpriteRenderer gets the middle-band colour. This
					// happens on every middle-band hit, even when the effect already exists.
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {
					
					// Health of zero or below also lands in this low band. A killing hit therefore
					// spawns the low-band effect and recolours the bar before the kill block
					// removes the bar.
					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.02275008f, 0.41f, 0.3583575f);
						// The middle-band effect is removed after a two-second overlap. If that
						// effect was never created, because one hit skipped straight from high to
						// low, Find returns null and nothing is removed.
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
					}
				
					// Low-band colour for the FrontBar sprite, set on every low-band hit.
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path, reached only by the hit that takes health to zero or below.
				if (curValue <= 0) {
					// Each challenge counter is read and raised by one only while below its cap,
					// so it stops exactly at the cap. PlayerPrefs.GetInt yields 0 for a key that
					// was never stored. Caps in this set: challenge10 at 20, 11 at 50, 12 at 100,
					// 13 and 14 at 200, 15 at 1000, 16 at 500, 17 at 1000 and 18 at 2000. Example:
					// challenge10 at 19 becomes 20; at 20 it stays 20.
					int ch_10 = PlayerPrefs.GetInt ("challenge10");
					if (ch_10 <= 19) {
						ch_10 += 1;
						PlayerPrefs.SetInt ("challenge10", ch_10);
					}
					int ch_11 = PlayerPrefs.GetInt ("challenge11");
					if (ch_11 <= 49) {
						ch_11 += 1;
						PlayerPrefs.SetInt ("challenge11", ch_11);
					}
					int ch_12 = PlayerPrefs.GetInt ("challenge12");
					if (ch_12 <= 99) {
						ch_12 += 1;
						PlayerPrefs.SetInt ("challenge12", ch_12);
					}
					int ch_13 = PlayerPrefs.GetInt ("challenge13");
					if (ch_13 <= 199) {
						ch_13 += 1;
						PlayerPrefs.SetInt ("challenge13", ch_13);
					}
					// challenge14 uses the same cap of 200 as challenge13, so two keys that start
					// equal stay equal through these kills.
					int ch_14 = PlayerPrefs.GetInt ("challenge14");
					if (ch_14 <= 199) {
						ch_14 += 1;
						PlayerPrefs.SetInt ("challenge14", ch_14);
					}
					int ch_15 = PlayerPrefs.GetInt ("challenge15");
					if (ch_15 <= 999) {
						ch_15 += 1;
						PlayerPrefs.SetInt ("challenge15", ch_15);
					}
					// challenge16 to 18 are also advanced by the af, s and as kill branches and by
					// the Infantory branch. These three act as totals across target kinds, unlike
					// 10 to 15, which only this group of branches touches.
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					// The bar object is removed at once, while the target itself lingers for a
					// second below.
					Destroy (healthbar);
					// Static per-type kill tally on loadLevels, raised once per kill.
					loadLevels.f1_d_value++;
					// The mesh is hidden and the WaypointMover disabled, so the plane vanishes and
					// stops moving. Its object is kept alive for one more second to host the
					// explosion effect.
					other.transform.gameObject.GetComponent<MeshRenderer>().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled = false;
					// The destruction effect is parented to the dying plane at local (0, 0, 0.3)
					// and given the same one-second lifetime as the plane. It plays where the
					// plane stopped.
					GameObject plane_destroy = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
					plane_destroy.transform.parent = other.gameObject.transform;
					plane_destroy.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
					plane_destroy.transform.localPosition = new Vector3 (0, 0, 0.3f);
					Destroy (plane_destroy, 1.0f);
					Destroy (other.gameObject,1.0f);
					// isexplosion2 is raised on kills and isexplosion1 on surviving hits; a
					// SoundHandler outside this code reads these static flags.
					SoundHandler.isexplosion2 = true;
					// The missile is removed immediately, while the target is still on its
					// one-second delay.
					Destroy (gameObject);
				} else {
					// Surviving hit: only the sound flag is raised and the missile removed. The
					// target stays in play with its reduced health.
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "f2") {
			// Same steps as the f1 branch. The differences are the hp_obj call made before reading
			// hp_value, the effect offset, the dust child name and the tally field f2_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.f2 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			// The first-hit effect reuses the f1_plane_hit_effect1 prefab, only at this target's
			// own local offset.
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform;
				hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect.transform.localPosition = new Vector3 (-0.01835847f, 0.41f, 0.3298664f);
				// The dust child looked up for this tag is f2_dust.
				Destroy (GameObject.Find (other.gameObject.name + "/f2_dust"));
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					// The clone names searched here are the f1_... prefab names, because this
					// branch instantiates those same prefabs.
					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.01835847f, 0.41f, 0.3298664f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.01835847f, 0.41f, 0.3298664f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Same nine counters with the same caps as the f1 kill path.
				if (curValue <= 0) {
					int ch_10 = PlayerPrefs.GetInt ("challenge10");
					if (ch_10 <= 19) {
						ch_10 += 1;
						PlayerPrefs.SetInt ("challenge10", ch_10);
					}
					int ch_11 = PlayerPrefs.GetInt ("challenge11");
					if (ch_11 <= 49) {
						ch_11 += 1;
						PlayerPrefs.SetInt ("challenge11", ch_11);
					}
					int ch_12 = PlayerPrefs.GetInt ("challenge12");
					if (ch_12 <= 99) {
						ch_12 += 1;
						PlayerPrefs.SetInt ("challenge12", ch_12);
					}
					int ch_13 = PlayerPrefs.GetInt ("challenge13");
					if (ch_13 <= 199) {
						ch_13 += 1;
						PlayerPrefs.SetInt ("challenge13", ch_13);
					}
					int ch_14 = PlayerPrefs.GetInt ("challenge14");
					if (ch_14 <= 199) {
						ch_14 += 1;
						PlayerPrefs.SetInt ("challenge14", ch_14);
					}
					int ch_15 = PlayerPrefs.GetInt ("challenge15");
					if (ch_15 <= 999) {
						ch_15 += 1;
						PlayerPrefs.SetInt ("challenge15", ch_15);
					}
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					Destroy (healthbar);
					// Kill tally for this tag goes to f2_d_value.
					loadLevels.f2_d_value++;
					other.transform.gameObject.GetComponent<MeshRenderer>().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled = false;
					GameObject plane_destroy = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
					plane_destroy.transform.parent = other.gameObject.transform;
					plane_destroy.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
					plane_destroy.transform.localPosition = new Vector3 (0, 0, 0.3f);
					Destroy (plane_destroy, 1.0f);
					Destroy (other.gameObject,1.0f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "f3") {
			// Same steps as the f1 branch, with its own hp_obj call, local offset (0.02187276,
			// 0.41, 0.3500522), dust child f3_dust and tally f3_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.f3 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;

			// Same exact-100 and flag gate as above. A target whose health was changed elsewhere
			// before its first missile hit skips its setup.
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform;
				hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect.transform.localPosition = new Vector3 (0.02187276f, 0.41f, 0.3500522f);
				Destroy (GameObject.Find (other.gameObject.name + "/f3_dust"));
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				// Health bar lookup by the target's name plus "_0", as in the f1 branch.
				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.02187276f, 0.41f, 0.3500522f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.02187276f, 0.41f, 0.3500522f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
					}
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path, with the same nine counters and caps as the f1 branch.
				if (curValue <= 0) {
					int ch_10 = PlayerPrefs.GetInt ("challenge10");
					if (ch_10 <= 19) {
						ch_10 += 1;
						PlayerPrefs.SetInt ("challenge10", ch_10);
					}
					int ch_11 = PlayerPrefs.GetInt ("challenge11");
					if (ch_11 <= 49) {
						ch_11 += 1;
						PlayerPrefs.SetInt ("challenge11", ch_11);
					}
					int ch_12 = PlayerPrefs.GetInt ("challenge12");
					if (ch_12 <= 99) {
						ch_12 += 1;
						PlayerPrefs.SetInt ("challenge12", ch_12);
					}
					int ch_13 = PlayerPrefs.GetInt ("challenge13");
					if (ch_13 <= 199) {
						ch_13 += 1;
						PlayerPrefs.SetInt ("challenge13", ch_13);
					}
					int ch_14 = PlayerPrefs.GetInt ("challenge14");
					if (ch_14 <= 199) {
						ch_14 += 1;
						PlayerPrefs.SetInt ("challenge14", ch_14);
					}
					int ch_15 = PlayerPrefs.GetInt ("challenge15");
					if (ch_15 <= 999) {
						ch_15 += 1;
						PlayerPrefs.SetInt ("challenge15", ch_15);
					}
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					Destroy (healthbar);
					// Kill tally for this tag goes to f3_d_value.
					loadLevels.f3_d_value++;
					other.transform.gameObject.GetComponent<MeshRenderer>().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled = false;
					GameObject plane_destroy = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
					plane_destroy.transform.parent = other.gameObject.transform;
					plane_destroy.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
					plane_destroy.transform.localPosition = new Vector3 (0, 0, 0.3f);
					Destroy (plane_destroy, 1.0f);
					Destroy (other.gameObject,1.0f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "af1") {
			// Same damage and band steps as the f1 branch. The kill path differs: it feeds a
			// different set of challenge counters and removes the target's enemy_firehp component.
			// Dust child is af1_dust and tally is af1_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.af1 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform;
				hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				// This offset sits much closer to the target's origin on z than the f-tag offsets,
				// so the effect follows this target's own geometry.
				hit_effect.transform.localPosition = new Vector3 (0.004571194f, 0.41f, 0.107887f);
				Destroy (GameObject.Find (other.gameObject.name + "/af1_dust"));
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.004571194f, 0.41f, 0.107887f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.004571194f, 0.41f, 0.107887f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
					}
				
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				if (curValue <= 0) {
					
					// Counters here skip challenge10 to 15. They raise the shared 16 to 18 (caps
					// 500, 1000, 2000) and 32, 33, 34 (caps 100, 500, 1000).
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_32 = PlayerPrefs.GetInt ("challenge32");
					if (ch_32 <= 99) {
						ch_32 += 1;
						PlayerPrefs.SetInt ("challenge32", ch_32);
					}
					int ch_33 = PlayerPrefs.GetInt ("challenge33");
					if (ch_33 <= 499) {
						ch_33 += 1;
						PlayerPrefs.SetInt ("challenge33", ch_33);
					}
					int ch_34 = PlayerPrefs.GetInt ("challenge34");
					if (ch_34 <= 999) {
						ch_34 += 1;
						PlayerPrefs.SetInt ("challenge34", ch_34);
					}

					// The enemy_firehp component is destroyed ahead of the target's one-second
					// delayed destruction, so it does not keep running while the target is hidden.
					Destroy (other.gameObject.GetComponent<enemy_firehp> ());				
					Destroy (healthbar);
					// Kill tally for this tag goes to af1_d_value.
					loadLevels.af1_d_value++;
					other.transform.gameObject.GetComponent<MeshRenderer>().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled = false;
					GameObject plane_destroy = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
					plane_destroy.transform.parent = other.gameObject.transform;
					plane_destroy.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
					plane_destroy.transform.localPosition = new Vector3 (0, 0, 0.3f);
					Destroy (plane_destroy, 1.0f);
					Destroy (other.gameObject,1.0f);
					SoundHandler.isexplosion2 = true;					
					Destroy (gameObject);
				} else {
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "af2") {
			// Same as the af1 branch apart from the hp_obj call, local offset (-0.01245488, 0.41,
			// 0.2452441), dust child af2_dust and tally af2_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.af2 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;

			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform;
				hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect.transform.localPosition = new Vector3 (-0.01245488f, 0.41f, 0.2452441f);
				Destroy (GameObject.Find (other.gameObject.name + "/af2_dust"));
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				// Same "_0" health bar lookup and 70/30 percent bands as the other branches.
				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.01245488f, 0.41f, 0.2452441f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.01245488f, 0.41f, 0.2452441f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				if (curValue <= 0) {

					// Same six counters and caps as the af1 kill path: 16, 17, 18, 32, 33, 34.
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_32 = PlayerPrefs.GetInt ("challenge32");
					if (ch_32 <= 99) {
						ch_32 += 1;
						PlayerPrefs.SetInt ("challenge32", ch_32);
					}
					int ch_33 = PlayerPrefs.GetInt ("challenge33");
					if (ch_33 <= 499) {
						ch_33 += 1;
						PlayerPrefs.SetInt ("challenge33", ch_33);
					}
					int ch_34 = PlayerPrefs.GetInt ("challenge34");
					if (ch_34 <= 999) {
						ch_34 += 1;
						PlayerPrefs.SetInt ("challenge34", ch_34);
					}

					// enemy_firehp is removed here as in the af1 kill path.
					Destroy (other.gameObject.GetComponent<enemy_firehp> ());	
					Destroy (healthbar);
					loadLevels.af2_d_value++;
					other.transform.gameObject.GetComponent<MeshRenderer>().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled = false;
					GameObject plane_destroy = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
					plane_destroy.transform.parent = other.gameObject.transform;
					plane_destroy.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
					plane_destroy.transform.localPosition = new Vector3 (0, 0, 0.3f);
					Destroy (plane_destroy, 1.0f);
					Destroy (other.gameObject,1.0f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "af3") {
			// Same as the af1 branch apart from the hp_obj call, local offset (-0.01245494, 0.41,
			// 0.2397427), dust child af3_dust and tally af3_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.af3 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform;
				hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect.transform.localPosition = new Vector3 (-0.01245494f, 0.41f, 0.2397427f);
				Destroy (GameObject.Find (other.gameObject.name + "/af3_dust"));
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.01245494f, 0.41f, 0.2397427f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);

				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("f1_plane_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.01245494f, 0.41f, 0.2397427f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/f1_plane_hit_effect2(Clone)"), 2.0f);
					}
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path with the same counters as af1 and af2.
				if (curValue <= 0) {

					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_32 = PlayerPrefs.GetInt ("challenge32");
					if (ch_32 <= 99) {
						ch_32 += 1;
						PlayerPrefs.SetInt ("challenge32", ch_32);
					}
					int ch_33 = PlayerPrefs.GetInt ("challenge33");
					if (ch_33 <= 499) {
						ch_33 += 1;
						PlayerPrefs.SetInt ("challenge33", ch_33);
					}
					int ch_34 = PlayerPrefs.GetInt ("challenge34");
					if (ch_34 <= 999) {
						ch_34 += 1;
						PlayerPrefs.SetInt ("challenge34", ch_34);
					}

					// enemy_firehp is removed before the delayed destruction of the target.
					Destroy (other.gameObject.GetComponent<enemy_firehp> ());
					Destroy (healthbar);
					loadLevels.af3_d_value++;
					other.transform.gameObject.GetComponent<MeshRenderer>().enabled = false;
					other.transform.gameObject.GetComponent<WaypointMover>().enabled = false;
					GameObject plane_destroy = Instantiate (Resources.Load ("plane_destroy_effect"), Vector3.zero, Quaternion.Euler (0, 0, 0)) as GameObject;
					plane_destroy.transform.parent = other.gameObject.transform;
					plane_destroy.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
					plane_destroy.transform.localPosition = new Vector3 (0, 0, 0.3f);
					Destroy (plane_destroy, 1.0f);
					Destroy (other.gameObject,1.0f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "s1") {
			// Same damage and band steps, with s1_ship_hit_effect prefabs. There is no dust child
			// to remove on the first hit. On a kill the target is destroyed after 0.1 seconds and
			// a free-standing explosion is left at its position. A surviving hit spawns an extra
			// explosion at the target.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.s1 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			// First-hit setup here only spawns the effect and loads the health bar; no child
			// object is removed.
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect1 = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect1.transform.parent = other.gameObject.transform;
				hit_effect1.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				// The ship effects sit 2.89 units up in the target's local space, against 0.41 for
				// the planes.
				hit_effect1.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {
				
				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					// Same "(Clone)" presence check as for planes, using the s1_ship_hit_effect
					// names.
					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
					}
					
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Counters for this kind are the shared 16 to 18 plus 19 to 25. Caps are 19 at 20,
				// 20 at 50, 21 at 100, 22 at 200, 23 at 100, 24 at 500 and 25 at 1000.
				if (curValue <= 0) {
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_19 = PlayerPrefs.GetInt ("challenge19");
					if (ch_19 <= 19) {
						ch_19 += 1;
						PlayerPrefs.SetInt ("challenge19", ch_19);
					}
					int ch_20 = PlayerPrefs.GetInt ("challenge20");
					if (ch_20 <= 49) {
						ch_20 += 1;
						PlayerPrefs.SetInt ("challenge20", ch_20);
					}
					// challenge21 and challenge23 both stop at 100, so they advance together from
					// equal starting values.
					int ch_21 = PlayerPrefs.GetInt ("challenge21");
					if (ch_21 <= 99) {
						ch_21 += 1;
						PlayerPrefs.SetInt ("challenge21", ch_21);
					}
					int ch_22 = PlayerPrefs.GetInt ("challenge22");
					if (ch_22 <= 199) {
						ch_22 += 1;
						PlayerPrefs.SetInt ("challenge22", ch_22);
					}
					int ch_23 = PlayerPrefs.GetInt ("challenge23");
					if (ch_23 <= 99) {
						ch_23 += 1;
						PlayerPrefs.SetInt ("challenge23", ch_23);
					}
					int ch_24 = PlayerPrefs.GetInt ("challenge24");
					if (ch_24 <= 499) {
						ch_24 += 1;
						PlayerPrefs.SetInt ("challenge24", ch_24);
					}
					int ch_25 = PlayerPrefs.GetInt ("challenge25");
					if (ch_25 <= 999) {
						ch_25 += 1;
						PlayerPrefs.SetInt ("challenge25", ch_25);
					}

					// The bar goes at once; the ship itself follows after 0.1 seconds.
					Destroy (healthbar);
					loadLevels.s1_d_value++;
					// This effect is placed at the ship's world position and is not parented. It
					// outlives the ship, which is destroyed after 0.1 seconds, and runs for its
					// own 1.5 seconds.
					GameObject final_effect = Instantiate (Resources.Load ("ship_destroy_effect3"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);	
					Destroy (final_effect, 1.5f);
					// Much shorter delay than the one-second plane delay, because this effect is
					// not attached to the ship and needs no host.
					Destroy (other.gameObject,0.1f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					// A surviving ship hit also spawns a full-size explosion at the ship's
					// position, removed after two seconds. Plane hits get no such effect.
					SoundHandler.isexplosion1 = true;
					GameObject hit_effect_3 = Instantiate (Resources.Load ("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
					hit_effect_3.transform.localScale = new Vector3 (1, 1, 1);
					Destroy (hit_effect_3, 2.0f);
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "s2") {
			// Same as the s1 branch apart from the hp_obj call, local x offset -0.05022266 and
			// tally s2_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.s2 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect1 = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect1.transform.parent = other.gameObject.transform;
				hit_effect1.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect1.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				// Same "_0" lookup and band thresholds as every other damaging branch.
				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
					}
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Same ten counters and caps as the s1 kill path: 16 to 18 and 19 to 25.
				if (curValue <= 0) {
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_19 = PlayerPrefs.GetInt ("challenge19");
					if (ch_19 <= 19) {
						ch_19 += 1;
						PlayerPrefs.SetInt ("challenge19", ch_19);
					}
					int ch_20 = PlayerPrefs.GetInt ("challenge20");
					if (ch_20 <= 49) {
						ch_20 += 1;
						PlayerPrefs.SetInt ("challenge20", ch_20);
					}
					int ch_21 = PlayerPrefs.GetInt ("challenge21");
					if (ch_21 <= 99) {
						ch_21 += 1;
						PlayerPrefs.SetInt ("challenge21", ch_21);
					}
					int ch_22 = PlayerPrefs.GetInt ("challenge22");
					if (ch_22 <= 199) {
						ch_22 += 1;
						PlayerPrefs.SetInt ("challenge22", ch_22);
					}
					int ch_23 = PlayerPrefs.GetInt ("challenge23");
					if (ch_23 <= 99) {
						ch_23 += 1;
						PlayerPrefs.SetInt ("challenge23", ch_23);
					}
					int ch_24 = PlayerPrefs.GetInt ("challenge24");
					if (ch_24 <= 499) {
						ch_24 += 1;
						PlayerPrefs.SetInt ("challenge24", ch_24);
					}
					int ch_25 = PlayerPrefs.GetInt ("challenge25");
					if (ch_25 <= 999) {
						ch_25 += 1;
						PlayerPrefs.SetInt ("challenge25", ch_25);
					}

					Destroy (healthbar);
					loadLevels.s2_d_value++;
					// Unparented destroy effect at the ship's position, lasting 1.5 seconds.
					GameObject final_effect = Instantiate (Resources.Load ("ship_destroy_effect3"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);	
					Destroy (final_effect, 1.5f);
					Destroy (other.gameObject,0.1f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					// Surviving hit: sound flag plus a two-second explosion at the ship before the
					// missile is removed.
					SoundHandler.isexplosion1 = true;
					GameObject hit_effect_3 = Instantiate (Resources.Load ("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
					hit_effect_3.transform.localScale = new Vector3 (1, 1, 1);
					Destroy (hit_effect_3, 2.0f);
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "s3") {
			// Same as the s1 branch apart from the hp_obj call, local x offset 0.1137043 and tally
			// s3_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.s3 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect1 = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect1.transform.parent = other.gameObject.transform;
				hit_effect1.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect1.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
					}
				
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Same ten counters and caps as the s1 and s2 kill paths.
				if (curValue <= 0) {
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_19 = PlayerPrefs.GetInt ("challenge19");
					if (ch_19 <= 19) {
						ch_19 += 1;
						PlayerPrefs.SetInt ("challenge19", ch_19);
					}
					int ch_20 = PlayerPrefs.GetInt ("challenge20");
					if (ch_20 <= 49) {
						ch_20 += 1;
						PlayerPrefs.SetInt ("challenge20", ch_20);
					}
					int ch_21 = PlayerPrefs.GetInt ("challenge21");
					if (ch_21 <= 99) {
						ch_21 += 1;
						PlayerPrefs.SetInt ("challenge21", ch_21);
					}
					int ch_22 = PlayerPrefs.GetInt ("challenge22");
					if (ch_22 <= 199) {
						ch_22 += 1;
						PlayerPrefs.SetInt ("challenge22", ch_22);
					}
					int ch_23 = PlayerPrefs.GetInt ("challenge23");
					if (ch_23 <= 99) {
						ch_23 += 1;
						PlayerPrefs.SetInt ("challenge23", ch_23);
					}
					int ch_24 = PlayerPrefs.GetInt ("challenge24");
					if (ch_24 <= 499) {
						ch_24 += 1;
						PlayerPrefs.SetInt ("challenge24", ch_24);
					}
					int ch_25 = PlayerPrefs.GetInt ("challenge25");
					if (ch_25 <= 999) {
						ch_25 += 1;
						PlayerPrefs.SetInt ("challenge25", ch_25);
					}

					Destroy (healthbar);
					// Kill tally for this tag goes to s3_d_value.
					loadLevels.s3_d_value++;
					GameObject final_effect = Instantiate (Resources.Load ("ship_destroy_effect3"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);	
					Destroy (final_effect, 1.5f);	
					Destroy (other.gameObject,0.1f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					GameObject hit_effect_3 = Instantiate (Resources.Load ("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
					hit_effect_3.transform.localScale = new Vector3 (1, 1, 1);
					Destroy (hit_effect_3, 2.0f);
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "as1") {
			// Ship-style branch like s1, using the same prefabs and offsets as s1. On a kill it
			// feeds challenges 26 to 31 instead of 19 to 25 and removes the enemy_firehp component
			// like the af branches.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.as1 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect1 = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect1.transform.parent = other.gameObject.transform;
				hit_effect1.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect1.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {
					
				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Counters for this kind are 16 to 18 plus 26 (cap 30), 27 (50), 28 (100), 29
				// (100), 30 (500) and 31 (1000). Example: challenge26 at 29 becomes 30 and then
				// stops.
				if (curValue <= 0) {
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_26 = PlayerPrefs.GetInt ("challenge26");
					if (ch_26 <= 29) {
						ch_26 += 1;
						PlayerPrefs.SetInt ("challenge26", ch_26);
					}
					int ch_27 = PlayerPrefs.GetInt ("challenge27");
					if (ch_27 <= 49) {
						ch_27 += 1;
						PlayerPrefs.SetInt ("challenge27", ch_27);
					}
					int ch_28 = PlayerPrefs.GetInt ("challenge28");
					if (ch_28 <= 99) {
						ch_28 += 1;
						PlayerPrefs.SetInt ("challenge28", ch_28);
					}
					int ch_29 = PlayerPrefs.GetInt ("challenge29");
					if (ch_29 <= 99) {
						ch_29 += 1;
						PlayerPrefs.SetInt ("challenge29", ch_29);
					}
					int ch_30 = PlayerPrefs.GetInt ("challenge30");
					if (ch_30 <= 499) {
						ch_30 += 1;
						PlayerPrefs.SetInt ("challenge30", ch_30);
					}
					int ch_31 = PlayerPrefs.GetInt ("challenge31");
					if (ch_31 <= 999) {
						ch_31 += 1;
						PlayerPrefs.SetInt ("challenge31", ch_31);
					}

					// enemy_firehp is removed so it stops before the ship's 0.1-second delayed
					// destruction.
					Destroy (other.gameObject.GetComponent<enemy_firehp> ());				
					Destroy (healthbar);
					// Kill tally for this tag goes to as1_d_value.
					loadLevels.as1_d_value++;
					GameObject final_effect = Instantiate (Resources.Load ("ship_destroy_effect3"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);	
					Destroy (final_effect, 1.5f);	
					Destroy (other.gameObject,0.1f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					GameObject hit_effect_3 = Instantiate (Resources.Load ("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
					hit_effect_3.transform.localScale = new Vector3 (1, 1, 1);
					Destroy (hit_effect_3, 2.0f);
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "as2") {
			// Same as the as1 branch apart from the hp_obj call, local x offset -0.05022266 and
			// tally as2_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.as2 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect1 = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect1.transform.parent = other.gameObject.transform;
				hit_effect1.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect1.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.05022266f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Same nine counters and caps as the as1 kill path.
				if (curValue <= 0) {
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_26 = PlayerPrefs.GetInt ("challenge26");
					if (ch_26 <= 29) {
						ch_26 += 1;
						PlayerPrefs.SetInt ("challenge26", ch_26);
					}
					int ch_27 = PlayerPrefs.GetInt ("challenge27");
					if (ch_27 <= 49) {
						ch_27 += 1;
						PlayerPrefs.SetInt ("challenge27", ch_27);
					}
					int ch_28 = PlayerPrefs.GetInt ("challenge28");
					if (ch_28 <= 99) {
						ch_28 += 1;
						PlayerPrefs.SetInt ("challenge28", ch_28);
					}
					int ch_29 = PlayerPrefs.GetInt ("challenge29");
					if (ch_29 <= 99) {
						ch_29 += 1;
						PlayerPrefs.SetInt ("challenge29", ch_29);
					}
					int ch_30 = PlayerPrefs.GetInt ("challenge30");
					if (ch_30 <= 499) {
						ch_30 += 1;
						PlayerPrefs.SetInt ("challenge30", ch_30);
					}
					int ch_31 = PlayerPrefs.GetInt ("challenge31");
					if (ch_31 <= 999) {
						ch_31 += 1;
						PlayerPrefs.SetInt ("challenge31", ch_31);
					}

					// enemy_firehp is removed here as in the other as kill paths.
					Destroy (other.gameObject.GetComponent<enemy_firehp> ());				
					Destroy (healthbar);
					loadLevels.as2_d_value++;
					GameObject final_effect = Instantiate (Resources.Load ("ship_destroy_effect3"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);	
					Destroy (final_effect, 1.5f);	
					Destroy (other.gameObject,0.1f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					GameObject hit_effect_3 = Instantiate (Resources.Load ("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
					hit_effect_3.transform.localScale = new Vector3 (1, 1, 1);
					Destroy (hit_effect_3, 2.0f);
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "as3") {
			// Same as the as1 branch apart from the hp_obj call, local x offset 0.1137043 and
			// tally as3_d_value.
			Destroy (circle_position);
			Destroy (path_obj);
			hp_obj.as3 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect1 = Instantiate (Resources.Load ("s1_ship_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
				hit_effect1.transform.parent = other.gameObject.transform;
				hit_effect1.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
				hit_effect1.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {
					
				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect1(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("s1_ship_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 90, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.1137043f, 2.89f, 0.005423784f);
						Destroy (GameObject.Find (string.Empty + other.gameObject.name + "/s1_ship_hit_effect2(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Same counters as as1 and as2: 16 to 18 and 26 to 31.
				if (curValue <= 0) {
					int ch_16 = PlayerPrefs.GetInt ("challenge16");
					if (ch_16 <= 499) {
						ch_16 += 1;
						PlayerPrefs.SetInt ("challenge16", ch_16);
					}
					int ch_17 = PlayerPrefs.GetInt ("challenge17");
					if (ch_17 <= 999) {
						ch_17 += 1;
						PlayerPrefs.SetInt ("challenge17", ch_17);
					}
					int ch_18 = PlayerPrefs.GetInt ("challenge18");
					if (ch_18 <= 1999) {
						ch_18 += 1;
						PlayerPrefs.SetInt ("challenge18", ch_18);
					}
					int ch_26 = PlayerPrefs.GetInt ("challenge26");
					if (ch_26 <= 29) {
						ch_26 += 1;
						PlayerPrefs.SetInt ("challenge26", ch_26);
					}
					int ch_27 = PlayerPrefs.GetInt ("challenge27");
					if (ch_27 <= 49) {
						ch_27 += 1;
						PlayerPrefs.SetInt ("challenge27", ch_27);
					}
					int ch_28 = PlayerPrefs.GetInt ("challenge28");
					if (ch_28 <= 99) {
						ch_28 += 1;
						PlayerPrefs.SetInt ("challenge28", ch_28);
					}
					int ch_29 = PlayerPrefs.GetInt ("challenge29");
					if (ch_29 <= 99) {
						ch_29 += 1;
						PlayerPrefs.SetInt ("challenge29", ch_29);
					}
					int ch_30 = PlayerPrefs.GetInt ("challenge30");
					if (ch_30 <= 499) {
						ch_30 += 1;
						PlayerPrefs.SetInt ("challenge30", ch_30);
					}
					int ch_31 = PlayerPrefs.GetInt ("challenge31");
					if (ch_31 <= 999) {
						ch_31 += 1;
						PlayerPrefs.SetInt ("challenge31", ch_31);
					}

					Destroy (other.gameObject.GetComponent<enemy_firehp> ());				
					Destroy (healthbar);
					// Kill tally for this tag goes to as3_d_value.
					loadLevels.as3_d_value++;
					GameObject final_effect = Instantiate (Resources.Load ("ship_destroy_effect3"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);	
					Destroy (final_effect, 1.5f);	
					Destroy (other.gameObject,0.1f);
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);

				} else {
					
					SoundHandler.isexplosion1 = true;
					GameObject hit_effect_3 = Instantiate (Resources.Load ("shiphit_destroy_effect2"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
					hit_effect_3.transform.localScale = new Vector3 (1, 1, 1);
					Destroy (hit_effect_3, 2.0f);
					Destroy (gameObject);
				}
			}
		} else if (other.gameObject.tag == "master1_hitpoint") {
			// Boss branch. The collider that fires is a child hit point, so the health, the health
			// bar name, the effects and the final destruction all go through its parent. A kill
			// raises a static flag on a mission controller class instead of a loadLevels tally.
			Destroy (circle_position);
			Destroy (path_obj);		
			hp_obj.master1 ();
			float maxValue = hp_obj.hp_value;
			// GetComponentInParent checks the hit point itself and then its ancestors, so the
			// HealthScript can live on the boss root.
			HealthScript sc = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				// Boss effects use a (-90, 0, 0) rotation. The first one also gets a non-uniform
				// scale, unlike the uniform 0.1 used for the later bands.
				GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
				// Parented to the boss root, not to the hit point, so the effect offsets are in
				// the root's local space.
				hit_effect.transform.parent = other.gameObject.transform.parent;
				hit_effect.transform.localScale = new Vector3 (0.02f, 0.08f, 0.07f);
				hit_effect.transform.localPosition = new Vector3 (-0.2071745f, 0, 0);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				// The health bar is named after the boss root plus "_0", not after the hit point.
				GameObject healthbar = GameObject.Find (other.gameObject.transform.parent.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {
				
				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					// The middle band adds the second effect without removing the first one, so
					// both play together until the low band.
					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.1049304f, 0, 0);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {
					
					// Entering the low band removes the first-hit effect after two seconds. The
					// middle-band effect is left in place until the boss is destroyed.
					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.2071745f, 0, 0);
						Destroy (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
					}
				
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path for the boss; it does not touch the loadLevels tallies.
				if (curValue <= 0) {
					Destroy (healthbar);

					// Boss kills only feed challenges 69 to 71, with small caps: 69 stops at 5,
					// 70 at 10 and 71 at 20. They do not advance the general kill challenges 16
					// to 18.
					int ch_69 = PlayerPrefs.GetInt ("challenge69");
					if (ch_69 <= 4) {
						ch_69 += 1;
						PlayerPrefs.SetInt ("challenge69", ch_69);
					}
					int ch_70 = PlayerPrefs.GetInt ("challenge70");
					if (ch_70 <= 9) {
						ch_70 += 1;
						PlayerPrefs.SetInt ("challenge70", ch_70);
					}
					int ch_71 = PlayerPrefs.GetInt ("challenge71");
					if (ch_71 <= 19) {
						ch_71 += 1;
						PlayerPrefs.SetInt ("challenge71", ch_71);
					}


					// The final explosion is not parented, so its localPosition is a world
					// position. It is placed at the root's x and z with y fixed at 0, scaled to
					// 0.01 and kept for five seconds.
					GameObject final_effect = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
					final_effect.transform.localPosition = new Vector3 (other.transform.parent.position.x, 0, other.transform.parent.position.z);
					Destroy (final_effect, 5.0f);
									
					// Destroying the root after 0.1 seconds also removes the hit point, the
					// HealthScript and every attached effect.
					Destroy (other.transform.parent.gameObject,0.1f);
					// Static completion flag for this boss, read by Mission7_control outside this
					// code.
					Mission7_control.master1_destroy = true;
					SoundHandler.isexplosion2 = true;
					// The missile is removed at once, before the boss root's short delay runs out.
					Destroy (gameObject);			
				} else {
					
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "master2_hitpoint") {
			// Same as the master1 branch, except the hp_obj call comes before the markers are
			// removed. The kill flag goes to Mission10_control.
			hp_obj.master2 ();
			Destroy (circle_position);
			Destroy (path_obj);		
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform.parent;
				hit_effect.transform.localScale = new Vector3 (0.02f, 0.08f, 0.07f);
				hit_effect.transform.localPosition = new Vector3 (-0.2071745f, 0, 0);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				// Health bar by root name plus "_0", as for master1.
				GameObject healthbar = GameObject.Find (other.gameObject.transform.parent.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.1049304f, 0, 0);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.2071745f, 0, 0);
						Destroy (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
					}
				
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path: same boss-only counters 69 to 71 with caps 5, 10 and 20.
				if (curValue <= 0) {
					Destroy (healthbar);

					int ch_69 = PlayerPrefs.GetInt ("challenge69");
					if (ch_69 <= 4) {
						ch_69 += 1;
						PlayerPrefs.SetInt ("challenge69", ch_69);
					}
					int ch_70 = PlayerPrefs.GetInt ("challenge70");
					if (ch_70 <= 9) {
						ch_70 += 1;
						PlayerPrefs.SetInt ("challenge70", ch_70);
					}
					int ch_71 = PlayerPrefs.GetInt ("challenge71");
					if (ch_71 <= 19) {
						ch_71 += 1;
						PlayerPrefs.SetInt ("challenge71", ch_71);
					}
					
					// Unparented final explosion at the root's x and z, y 0, five seconds.
					GameObject final_effect = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
					final_effect.transform.localPosition = new Vector3 (other.transform.parent.position.x, 0, other.transform.parent.position.z);
					Destroy (final_effect, 5.0f);
					
					Destroy (other.transform.parent.gameObject,0.1f);
					// Static completion flag read by Mission10_control.
					Mission10_control.master2_destroy = true;
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "master3_hitpoint") {
			// Same pattern as master2 with offsets -0.3217031 for the first and low-band effects
			// and 0.04722404 for the middle-band effect. The kill flag goes to Mission17_control.
			hp_obj.master3 ();
			Destroy (circle_position);
			Destroy (path_obj);		
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;
			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform.parent;
				hit_effect.transform.localScale = new Vector3 (0.02f, 0.08f, 0.07f);
				hit_effect.transform.localPosition = new Vector3 (-0.3217031f, 0, 0);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.transform.parent.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.04722404f, 0, 0);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.3217031f, 0, 0);
						Destroy (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path with the same three boss counters and caps.
				if (curValue <= 0) {
					Destroy (healthbar);

					int ch_69 = PlayerPrefs.GetInt ("challenge69");
					if (ch_69 <= 4) {
						ch_69 += 1;
						PlayerPrefs.SetInt ("challenge69", ch_69);
					}
					int ch_70 = PlayerPrefs.GetInt ("challenge70");
					if (ch_70 <= 9) {
						ch_70 += 1;
						PlayerPrefs.SetInt ("challenge70", ch_70);
					}
					int ch_71 = PlayerPrefs.GetInt ("challenge71");
					if (ch_71 <= 19) {
						ch_71 += 1;
						PlayerPrefs.SetInt ("challenge71", ch_71);
					}

					GameObject final_effect = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
					final_effect.transform.localPosition = new Vector3 (other.transform.parent.position.x, 0, other.transform.parent.position.z);
					Destroy (final_effect, 5.0f);

					Destroy (other.transform.parent.gameObject,0.1f);
					// Static completion flag read by Mission17_control.
					Mission17_control.master3_destroy = true;
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "master4_hitpoint") {
			// Same as the master3 branch, same effect offsets. The kill flag goes to
			// Mission20_control.
			hp_obj.master4 ();
			Destroy (circle_position);
			Destroy (path_obj);		
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;

			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform.parent;
				hit_effect.transform.localScale = new Vector3 (0.02f, 0.08f, 0.07f);
				hit_effect.transform.localPosition = new Vector3 (-0.3217031f, 0, 0);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.transform.parent.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (0.04722404f, 0, 0);
					}

					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.3217031f, 0, 0);
						Destroy (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path with the same three boss counters and caps.
				if (curValue <= 0) {
					Destroy (healthbar);

					int ch_69 = PlayerPrefs.GetInt ("challenge69");
					if (ch_69 <= 4) {
						ch_69 += 1;
						PlayerPrefs.SetInt ("challenge69", ch_69);
					}
					int ch_70 = PlayerPrefs.GetInt ("challenge70");
					if (ch_70 <= 9) {
						ch_70 += 1;
						PlayerPrefs.SetInt ("challenge70", ch_70);
					}
					int ch_71 = PlayerPrefs.GetInt ("challenge71");
					if (ch_71 <= 19) {
						ch_71 += 1;
						PlayerPrefs.SetInt ("challenge71", ch_71);
					}

					GameObject final_effect = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
					final_effect.transform.localPosition = new Vector3 (other.transform.parent.position.x, 0, other.transform.parent.position.z);
					Destroy (final_effect, 5.0f);

					Destroy (other.transform.parent.gameObject,0.1f);
					// Static completion flag read by Mission20_control.
					Mission20_control.master4_destroy = true;
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "master5_hitpoint") {
			// Same pattern with offsets -0.276417 for the first and low-band effects and
			// -0.02696753 for the middle-band effect. The kill flag goes to Mission27_control.
			hp_obj.master5 ();
			Destroy (circle_position);
			Destroy (path_obj);	
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;

			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform.parent;
				hit_effect.transform.localScale = new Vector3 (0.02f, 0.08f, 0.07f);
				hit_effect.transform.localPosition = new Vector3 (-0.276417f, 0, 0);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.transform.parent.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.02696753f, 0, 0);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {
					
					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.276417f, 0, 0);
						Destroy (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
					}
	
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path with the same three boss counters and caps.
				if (curValue <= 0) {
					Destroy (healthbar);

					int ch_69 = PlayerPrefs.GetInt ("challenge69");
					if (ch_69 <= 4) {
						ch_69 += 1;
						PlayerPrefs.SetInt ("challenge69", ch_69);
					}
					int ch_70 = PlayerPrefs.GetInt ("challenge70");
					if (ch_70 <= 9) {
						ch_70 += 1;
						PlayerPrefs.SetInt ("challenge70", ch_70);
					}
					int ch_71 = PlayerPrefs.GetInt ("challenge71");
					if (ch_71 <= 19) {
						ch_71 += 1;
						PlayerPrefs.SetInt ("challenge71", ch_71);
					}

					GameObject final_effect = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
					final_effect.transform.localPosition = new Vector3 (other.transform.parent.position.x, 0, other.transform.parent.position.z);
					Destroy (final_effect, 5.0f);
					
					Destroy (other.transform.parent.gameObject,0.1f);
					// Static completion flag read by Mission27_control.
					Mission27_control.master5_destroy = true;
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "master6_hitpoint") {
			// Same offsets as master5, but like master1 the markers are removed before the hp_obj
			// call. The kill flag goes to Mission30_control.
			Destroy (circle_position);
			Destroy (path_obj);		
			hp_obj.master6 ();
			float maxValue = hp_obj.hp_value;
			HealthScript sc = (HealthScript)other.gameObject.GetComponentInParent (typeof(HealthScript));
			sc.maxHealth = maxValue;
			float curValue = sc.health;

			if (curValue == 100 && sc.first_hit_bool) {
				GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect1"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
				hit_effect.transform.parent = other.gameObject.transform.parent;
				hit_effect.transform.localScale = new Vector3 (0.02f, 0.08f, 0.07f);
				hit_effect.transform.localPosition = new Vector3 (-0.276417f, 0, 0);
				sc.load_healthbar ();
				sc.first_hit_bool = false;
				curValue = maxValue;
			}
			if (curValue > 0) {
				curValue -= missile_destroy_hp;			
				sc.health = curValue;

				GameObject healthbar = GameObject.Find (other.gameObject.transform.parent.name + "_0");
				if (curValue > sc.maxHealth * 0.7) {

				} else if (curValue > sc.maxHealth * 0.3 && curValue <= sc.maxHealth * 0.7) {

					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect2(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect2"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.02696753f, 0, 0);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (251, 255, 0, 255);
				} else {
					
					if (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect3(Clone)") == null) {
						GameObject hit_effect = Instantiate (Resources.Load ("master_hit_effect3"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
						hit_effect.transform.parent = other.gameObject.transform.parent;
						hit_effect.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
						hit_effect.transform.localPosition = new Vector3 (-0.276417f, 0, 0);
						Destroy (GameObject.Find (string.Empty + other.gameObject.transform.parent.name + "/master_hit_effect1(Clone)"), 2.0f);
					}
						
					healthbar.transform.FindChild ("FrontBar").gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 0, 0, 255);
				}
				// Kill path with the same three boss counters and caps.
				if (curValue <= 0) {
					Destroy (healthbar);

					int ch_69 = PlayerPrefs.GetInt ("challenge69");
					if (ch_69 <= 4) {
						ch_69 += 1;
						PlayerPrefs.SetInt ("challenge69", ch_69);
					}
					int ch_70 = PlayerPrefs.GetInt ("challenge70");
					if (ch_70 <= 9) {
						ch_70 += 1;
						PlayerPrefs.SetInt ("challenge70", ch_70);
					}
					int ch_71 = PlayerPrefs.GetInt ("challenge71");
					if (ch_71 <= 19) {
						ch_71 += 1;
						PlayerPrefs.SetInt ("challenge71", ch_71);
					}

					GameObject final_effect = Instantiate (Resources.Load ("master_d_final"), Vector3.zero, Quaternion.Euler (-90, 0, 0)) as GameObject;
					final_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
					final_effect.transform.localPosition = new Vector3 (other.transform.parent.position.x, 0, other.transform.parent.position.z);
					Destroy (final_effect, 5.0f);

					Destroy (other.transform.parent.gameObject,0.1f);
					// Static completion flag read by Mission30_control.
					Mission30_control.master6_destroy = true;
					SoundHandler.isexplosion2 = true;
					Destroy (gameObject);
				} else {
					
					SoundHandler.isexplosion1 = true;
					Destroy (gameObject);
				}
			}

		} else if (other.gameObject.tag == "master_fire") {
			// Missile meets an incoming boss projectile. Both objects are destroyed, a collision
			// effect plays for three seconds at the projectile's position, and isexplosion4 is
			// raised. No health or counters change.
			SoundHandler.isexplosion4 = true;
			Destroy (circle_position);
			Destroy (path_obj);
			GameObject master_fire_hit = Instantiate (Resources.Load ("missile_collision_effect1"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
			master_fire_hit.transform.localScale = new Vector3 (1, 1, 1);
			Destroy (master_fire_hit, 3.0f);
			Destroy (other.gameObject);
			Destroy (gameObject);
		} else if (other.gameObject.tag == "Infantory") {

			// Ground target. Both effects are parented under the scene object named
			// "oil_tank_store", found by name on each use, so that object must exist. The strike
			// effect lasts three seconds; the second effect is given no lifetime here and stays
			// under that parent.
			SoundHandler.isexplosion3 = true;
			GameObject air_strike_effect = Instantiate (Resources.Load ("air_stike_effect_island"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
			air_strike_effect.transform.parent = GameObject.Find ("oil_tank_store").transform;
			air_strike_effect.transform.localScale = new Vector3 (1, 1, 1);
			Destroy (air_strike_effect, 3.0f);

			GameObject est_effect = Instantiate (Resources.Load ("island_destroy_effect"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
			est_effect.transform.parent = GameObject.Find ("oil_tank_store").transform;
			est_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);


			// One-hit kill with no health check. It raises challenge1 (cap 10), 2 (50), 3 (100), 4
			// (200), 5 (500), 6 (5), 7 (20), 8 (50), 9 (100) and the shared 16 to 18 (500, 1000,
			// 2000).
			int ch_1 = PlayerPrefs.GetInt ("challenge1");
			if (ch_1 <= 9) {
				ch_1 += 1;
				PlayerPrefs.SetInt ("challenge1", ch_1);
			}
			int ch_2 = PlayerPrefs.GetInt ("challenge2");
			if (ch_2 <= 49) {
				ch_2 += 1;
				PlayerPrefs.SetInt ("challenge2", ch_2);
			}
			int ch_3 = PlayerPrefs.GetInt ("challenge3");
			if (ch_3 <= 99) {
				ch_3 += 1;
				PlayerPrefs.SetInt ("challenge3", ch_3);
			}
			int ch_4 = PlayerPrefs.GetInt ("challenge4");
			if (ch_4 <= 199) {
				ch_4 += 1;
				PlayerPrefs.SetInt ("challenge4", ch_4);
			}
			int ch_5 = PlayerPrefs.GetInt ("challenge5");
			if (ch_5 <= 499) {
				ch_5 += 1;
				PlayerPrefs.SetInt ("challenge5", ch_5);
			}
			int ch_6 = PlayerPrefs.GetInt ("challenge6");
			if (ch_6 <= 4) {
				ch_6 += 1;
				PlayerPrefs.SetInt ("challenge6", ch_6);
			}
			int ch_7 = PlayerPrefs.GetInt ("challenge7");
			if (ch_7 <= 19) {
				ch_7 += 1;
				PlayerPrefs.SetInt ("challenge7", ch_7);
			}
			int ch_8 = PlayerPrefs.GetInt ("challenge8");
			if (ch_8 <= 49) {
				ch_8 += 1;
				PlayerPrefs.SetInt ("challenge8", ch_8);
			}
			int ch_9 = PlayerPrefs.GetInt ("challenge9");
			if (ch_9 <= 99) {
				ch_9 += 1;
				PlayerPrefs.SetInt ("challenge9", ch_9);
			}
			int ch_16 = PlayerPrefs.GetInt ("challenge16");
			if (ch_16 <= 499) {
				ch_16 += 1;
				PlayerPrefs.SetInt ("challenge16", ch_16);
			}
			int ch_17 = PlayerPrefs.GetInt ("challenge17");
			if (ch_17 <= 999) {
				ch_17 += 1;
				PlayerPrefs.SetInt ("challenge17", ch_17);
			}
			int ch_18 = PlayerPrefs.GetInt ("challenge18");
			if (ch_18 <= 1999) {
				ch_18 += 1;
				PlayerPrefs.SetInt ("challenge18", ch_18);
			}
			// Static tally of ground targets hit by missiles.
			loadLevels.infantory_d_value++;
			// This branch does not remove the markers earlier, so this is where the circle marker
			// and path object go.
			Destroy (circle_position);
			Destroy (path_obj);
			// rad_num picks the dust prefab: 3 or less gives d1, above 3 up to 6 gives d2, above 6
			// up to 9 gives d3, otherwise d4. A value of exactly 9 is taken by the d3 test first,
			// so d4 needs a value above 9.
			if (rad_num <= 3) {
				// The new dust object is stored in final_dust, replacing any earlier reference,
				// and parented under "oil_tank_store" so it stays with that group.
				final_dust = Instantiate (Resources.Load ("d1"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			} else if (rad_num > 3 && rad_num <= 6) {
				final_dust = Instantiate (Resources.Load ("d2"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			} else if (rad_num > 6 && rad_num <= 9) {
				final_dust = Instantiate (Resources.Load ("d3"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			} else if (rad_num >= 9) {
				final_dust = Instantiate (Resources.Load ("d4"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			}
			// The target is deactivated rather than destroyed, so it stays in the scene hierarchy,
			// hidden and inert.
			other.gameObject.SetActive (false);
			Destroy (gameObject);
		} else if (other.gameObject.tag == "Infantory_fire") {
			// Missile meets ground fire. It is handled like boss fire, with the same effect and
			// sound flag, but the fire object is deactivated instead of destroyed.
			Destroy (circle_position);
			Destroy (path_obj);
			SoundHandler.isexplosion4 = true;
			GameObject infantory_fire_hit = Instantiate (Resources.Load ("missile_collision_effect1"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
			infantory_fire_hit.transform.localScale = new Vector3 (1, 1, 1);
			Destroy (infantory_fire_hit, 3.0f);
			other.gameObject.SetActive (false);
			Destroy (gameObject);
		} else if (other.gameObject.tag == "oil_tanks") {
			// Same two effects and dust choice as the Infantory branch. This branch raises no
			// challenge counters, only the oil_tank_d_value tally.
			SoundHandler.isexplosion3 = true;
			GameObject air_strike_effect = Instantiate (Resources.Load ("air_stike_effect_island"), other.transform.position, Quaternion.Euler (-90, 0, 0)) as GameObject;
			air_strike_effect.transform.parent = GameObject.Find ("oil_tank_store").transform;
			air_strike_effect.transform.localScale = new Vector3 (1, 1, 1);
			Destroy (air_strike_effect, 3.0f);

			GameObject est_effect = Instantiate (Resources.Load ("island_destroy_effect"), other.transform.position, Quaternion.Euler (-90, 90, 0)) as GameObject;
			est_effect.transform.parent = GameObject.Find ("oil_tank_store").transform;
			est_effect.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
	

			loadLevels.oil_tank_d_value++;
			if (rad_num <= 3) {
				final_dust = Instantiate (Resources.Load ("d1"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			} else if (rad_num > 3 && rad_num <= 6) {
				final_dust = Instantiate (Resources.Load ("d2"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			} else if (rad_num > 6 && rad_num <= 9) {
				final_dust = Instantiate (Resources.Load ("d3"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			} else if (rad_num >= 9) {
				final_dust = Instantiate (Resources.Load ("d4"), other.gameObject.transform.position, Quaternion.Euler (90, 00, 0)) as GameObject;
				final_dust.transform.parent = GameObject.Find ("oil_tank_store").transform;
			}
			// Markers are removed after the dust is placed; the order has no bearing on the dust,
			// which uses only the target's position.
			Destroy (circle_position);
			Destroy (path_obj);
			other.gameObject.SetActive (false);
			Destroy (gameObject);
		} else if (other.gameObject.tag == "bg") {
			// Background contact removes the markers again and leaves the missile alive, so it
			// keeps moving and can trigger further contacts.
			Destroy (circle_position);
			Destroy (path_obj);
			if (line_position1 != null) {
				Destroy (line_position1);
			}
			if (line_position2 != null) {
				Destroy (line_position2);
			}

		} else if (other.gameObject.tag == "plane") {
			// Contact with a "plane"-tagged object. Health and counters are untouched; the markers
			// go and two two-second effects are placed.
			Destroy (circle_position);
			Destroy (path_obj);
			if (line_position1 != null) {
				Destroy (line_position1);
			}
			if (line_position2 != null) {
				Destroy (line_position2);
			}

			// Effects use the x and z of final_reach_position with y fixed at -6.4, so they mark
			// the planned end point at that height rather than the contact point.
			GameObject missile_effect = Instantiate (Resources.Load ("mg_planehit_effect"), new Vector3 (final_reach_position.x, -6.4f, final_reach_position.z), Quaternion.Euler (-90, 0, 0)) as GameObject;
			missile_effect.transform.localScale = new Vector3 (1, 1, 1);
			Destroy (missile_effect, 2.0f);

			GameObject missile_des_effect = Instantiate (Resources.Load ("missile_destroy_effect1"), new Vector3 (final_reach_position.x, -6.4f, final_reach_position.z), Quaternion.Euler (-90, 0, 0)) as GameObject;
			missile_des_effect.transform.localScale = new Vector3 (1, 1, 1);
			Destroy (missile_des_effect, 2.0f);
			// The missile gets a two-second delay instead of immediate removal, matching the
			// lifetime of the two effects.
			Destroy (gameObject,2.0f);

		} else {


			// Checkpoint tags 1 to 10 do nothing here. Listing them keeps them out of the name
			// test below, so touching a checkpoint never clears the line markers a second time.
			if (other.gameObject.tag == "checkpoint1") {
				
			} else if (other.gameObject.tag == "checkpoint2") {
				
			} else if (other.gameObject.tag == "checkpoint3") {
				
			} else if (other.gameObject.tag == "checkpoint4") {
				
			} else if (other.gameObject.tag == "checkpoint5") {
				
			} else if (other.gameObject.tag == "checkpoint6") {
				
			} else if (other.gameObject.tag == "checkpoint7") {
				
			} else if (other.gameObject.tag == "checkpoint8") {
				
			} else if (other.gameObject.tag == "checkpoint9") {
				
			} else if (other.gameObject.tag == "checkpoint10") {
				
			} else {
				// Objects with none of the tags above are matched by exact name. Only these four
				// names clear the line markers again; anything else is ignored, and the circle
				// marker, path object and missile all stay.
				if (other.gameObject.name == "Cube" || other.gameObject.name == "Player1(Clone)" || other.gameObject.name == "Player2(Clone)" || other.gameObject.name == "Player3(Clone)") {
					if (line_position1 != null) {
						Destroy (line_position1);
					}
					if (line_position2 != null) {
						Destroy (line_position2);
					}
				} 
			}
		}
	}
}
