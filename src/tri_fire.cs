/*
 * Handles what happens when this object's trigger collider touches another object, by dispatching
 * on the other object's tag. For each accepted tag it first removes an object named after the hit
 * object, then takes exactly one tag-specific branch. Each branch spawns a prefab loaded from
 * Resources as an effect and removes or deactivates the hit object. Most branches also add one to
 * a static counter on loadLevels and to a set of capped counters in PlayerPrefs. A SoundHandler
 * flag is raised, and this object deactivates itself at the end. All state it touches is static or
 * persisted, so it is shared with any other code that reads those counters and flags.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Declares no fields of its own, so every effect of a hit lands in shared places: loadLevels
/// statics, SoundHandler statics, PlayerPrefs keys and the scene itself.
/// </summary>
public class tri_fire : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls this once when another collider enters this object's trigger, which needs at
	/// least one of the two objects to carry a Rigidbody. The body is a single tag check followed
	/// by one else-if chain and two separate ifs; a hit counts at most once per entry, and the
	/// branch decides every effect.
	/// </summary>
	void OnTriggerEnter(Collider other){
		// Sixteen tags pass this gate. Any other tag, including an untagged object, returns
		// without touching either object, so this object keeps flying and can still hit something
		// else.
		if (other.gameObject.tag == "f1" || other.gameObject.tag == "f2" || other.gameObject.tag == "f3" ||
		    other.gameObject.tag == "af1" || other.gameObject.tag == "af2"|| other.gameObject.tag == "af3"|| 
		    other.gameObject.tag == "Infantory_fire"||other.gameObject.tag == "master_fire"||
		    other.gameObject.tag == "as1" || other.gameObject.tag == "as2" || other.gameObject.tag == "as3"|| other.gameObject.tag == "s1" || other.gameObject.tag == "s2"|| other.gameObject.tag == "s3"||
		    other.gameObject.tag == "oil_tanks" || other.gameObject.tag == "Infantory") {
			
			// Looks up an object named after the hit object plus "_0": a hit object named "enemy3"
			// gives "enemy3_0". GameObject.Find only sees active objects and returns the first
			// match. This runs for every accepted tag, including the two fire tags, and before the
			// branch.
			GameObject lineRenderer_object = GameObject.Find(other.gameObject.name + "_0");
			// A missing companion object is simply skipped. Destroy is deferred to the end of the
			// frame, so it still exists for the rest of this call.
			if (lineRenderer_object != null) {
					Destroy (lineRenderer_object);
			}
			
			// For s1 the hit object is deactivated rather than destroyed, and challenge keys 16 to
			// 25 are each advanced by one up to their caps.
			if (other.gameObject.tag == "s1") {
					// A static tally with no cap, raised once per hit. Because the target is
					// deactivated a few lines below, its colliders stop raising triggers, so one
					// target adds one here.
					loadLevels.s1_d_value +=1;

					// Only ever set to true in this class; nothing here clears it.
					SoundHandler.isexplosion2 = true;
					// Needs a prefab named ship_destroy_effect3 under a Resources folder. If
					// Resources.Load returns null, Instantiate throws. If the asset is not a
					// GameObject, the as cast gives null and the next line throws instead.
					GameObject s_d = Instantiate(Resources.Load("ship_destroy_effect3"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					// The effect has no parent, so this 0.1 scale is its world scale.
					s_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					// The effect removes itself 1.5 seconds later, whatever state the game is in
					// by then.
					Destroy(s_d,1.5f);
					// Deactivating keeps the object in the scene, reachable by any existing
					// reference, while disabling its renderers and colliders.
					other.gameObject.SetActive(false);

					// This is the capped-counter pattern used throughout. GetInt returns 0 for a
					// key that was never set, so the first hit stores 1. Once the stored value
					// reaches the cap it is no longer written: 499 becomes 500, and the next hit
					// leaves it at 500.
					int challenge_value = PlayerPrefs.GetInt("challenge16");
						if (challenge_value < 500) {
								challenge_value += 1;
								PlayerPrefs.SetInt ("challenge16",challenge_value);}

					// challenge16, challenge17 and challenge18 are advanced by every branch except
					// oil_tanks and the two fire tags, so these three counters add up hits across
					// almost all target kinds.
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}

					// The cap of 2000 is the highest in this method. A counter at 1999 is written
					// as 2000 and then frozen.
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}

					// Keys 19 to 25 are advanced only by the three s tags, so hits on s1, s2 and
					// s3 count together. With a cap of 20, the twentieth combined hit stores 20
					// and any hit after that changes nothing.
					int challenge_value4 = PlayerPrefs.GetInt("challenge19");
					if (challenge_value4 < 20) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge19",challenge_value4);
					}

					int challenge_value5 = PlayerPrefs.GetInt("challenge20");
					if (challenge_value5 < 50) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge20",challenge_value5);
					}

					// challenge21 and challenge23 both cap at 100 and are advanced by the same
					// three branches. In this method they therefore always move together.
					int challenge_value6 = PlayerPrefs.GetInt("challenge21");
					if (challenge_value6 < 100) {
							challenge_value6 += 1;
						PlayerPrefs.SetInt ("challenge21",challenge_value6);
					}

					int challenge_value7 = PlayerPrefs.GetInt("challenge22");
					if (challenge_value7 < 200) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge22",challenge_value7);
					}

					int challenge_value8 = PlayerPrefs.GetInt("challenge23");
					if (challenge_value8 < 100) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge23",challenge_value8);
					}

					int challenge_value9 = PlayerPrefs.GetInt("challenge24");
					if (challenge_value9 < 500) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge24",challenge_value9);
					}

					// challenge25 is the last key for the s tags. A new per-hit counter for them
					// must be added here and in the s2 and s3 branches alike.
					int challenge_value10 = PlayerPrefs.GetInt("challenge25");
					if (challenge_value10 < 1000) {
							challenge_value10 += 1;
							PlayerPrefs.SetInt ("challenge25",challenge_value10);
					}


					// Deactivating this object disables its collider, so it raises no further
					// trigger callbacks. The method still runs to its end, but the remaining
					// checks test other tags.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "s2"){
					
					// Apart from the loadLevels field it raises, the s2 branch matches s1 step for
					// step. A change to the effect or the challenge keys has to be made in all
					// three s branches to keep them alike.
					loadLevels.s2_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					// Same prefab, rotation and position rule as s1, placed where the hit object
					// stands at the moment of contact.
					GameObject s_d = Instantiate(Resources.Load("ship_destroy_effect3"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					s_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(s_d,1.5f);
					other.gameObject.SetActive(false);

					// Same keys 16 to 25 with the same caps as s1, so an s2 hit and an s1 hit
					// advance identical counters.
					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					int challenge_value4 = PlayerPrefs.GetInt("challenge19");
					if (challenge_value4 < 20) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge19",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge20");
					if (challenge_value5 < 50) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge20",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge21");
					if (challenge_value6 < 100) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge21",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge22");
					if (challenge_value7 < 200) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge22",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge23");
					if (challenge_value8 < 100) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge23",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge24");
					if (challenge_value9 < 500) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge24",challenge_value9);
					}
					
					int challenge_value10 = PlayerPrefs.GetInt("challenge25");
					if (challenge_value10 < 1000) {
							challenge_value10 += 1;
							PlayerPrefs.SetInt ("challenge25",challenge_value10);
					}
					
					

					// This object is switched off only after the persisted counters are written,
					// as in every branch.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "s3"){
					
					// The s3 branch differs from s1 and s2 only in this counter.
					loadLevels.s3_d_value +=1;
				SoundHandler.isexplosion2 = true;
					GameObject s_d = Instantiate(Resources.Load("ship_destroy_effect3"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					s_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(s_d,1.5f);
					other.gameObject.SetActive(false);

					// The key set matches the other s branches, so hits on any of the three tags
					// share every challenge counter from 16 to 25.
					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
						PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					int challenge_value4 = PlayerPrefs.GetInt("challenge19");
					if (challenge_value4 < 20) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge19",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge20");
					if (challenge_value5 < 50) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge20",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge21");
					if (challenge_value6 < 100) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge21",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge22");
					if (challenge_value7 < 200) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge22",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge23");
					if (challenge_value8 < 100) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge23",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge24");
					if (challenge_value9 < 500) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge24",challenge_value9);
					}
					
					int challenge_value10 = PlayerPrefs.GetInt("challenge25");
					if (challenge_value10 < 1000) {
							challenge_value10 += 1;
							PlayerPrefs.SetInt ("challenge25",challenge_value10);
					}
					
					

					// Ends the s group. The as group next uses the same effect but a different
					// range of keys.
					this.gameObject.SetActive(false);
			}
			
			else if(other.gameObject.tag == "as1"){
					// Removes the enemy_firehp component from the hit object before deactivating
					// it. Component destruction is deferred to the end of the frame.
					Destroy(other.gameObject.GetComponent<enemy_firehp>());
					
					// Raised for the as1 tag only. The other as tags have their own fields.
					loadLevels.as1_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject s_d = Instantiate(Resources.Load("ship_destroy_effect3"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					s_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(s_d,1.5f);
					other.gameObject.SetActive(false);

					// The as tags share keys 16 to 18 with the s tags but then use keys 26 to 31
					// instead of 19 to 25.
					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					// challenge26 caps at 30. A value of 29 is written as 30, and later as hits
					// leave it there.
					int challenge_value4 = PlayerPrefs.GetInt("challenge26");
					if (challenge_value4 < 30) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge26",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge27");
					if (challenge_value5 < 50) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge27",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge28");
					if (challenge_value6 < 100) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge28",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge29");
					if (challenge_value7 < 100) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge29",challenge_value7);
					}
					
					// challenge30 caps at 500 and challenge31 at 1000. Both are advanced only by
					// the as tags.
					int challenge_value8 = PlayerPrefs.GetInt("challenge30");
					if (challenge_value8 < 500) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge30",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge31");
					if (challenge_value9 < 1000) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge31",challenge_value9);
					}


					// This projectile is removed from play after the nine key updates.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "as2"){
					// The as2 branch repeats as1, including removing the same component, with only
					// the loadLevels field changed.
					Destroy(other.gameObject.GetComponent<enemy_firehp>());
					
					// Tallied separately from as1 and as3, while the PlayerPrefs keys below are
					// shared with them.
					loadLevels.as2_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject s_d = Instantiate(Resources.Load("ship_destroy_effect3"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					s_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(s_d,1.5f);
					other.gameObject.SetActive(false);

					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					// Same key and cap as in the as1 branch, so as1 and as2 hits add up toward the
					// 30.
					int challenge_value4 = PlayerPrefs.GetInt("challenge26");
					if (challenge_value4 < 30) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge26",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge27");
					if (challenge_value5 < 50) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge27",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge28");
					if (challenge_value6 < 100) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge28",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge29");
					if (challenge_value7 < 100) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge29",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge30");
					if (challenge_value8 < 500) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge30",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge31");
					if (challenge_value9 < 1000) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge31",challenge_value9);
					}
					
					// Every as branch ends by deactivating this object.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "as3"){
					// The as3 branch uses the same sequence as as1 and as2.
					Destroy(other.gameObject.GetComponent<enemy_firehp>());
					
					// This is the last of the three as tallies.
					loadLevels.as3_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject s_d = Instantiate(Resources.Load("ship_destroy_effect3"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					s_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(s_d,1.5f);
					other.gameObject.SetActive(false);

					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					int challenge_value4 = PlayerPrefs.GetInt("challenge26");
					if (challenge_value4 < 30) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge26",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge27");
					if (challenge_value5 < 50) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge27",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge28");
					if (challenge_value6 < 100) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge28",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge29");
					if (challenge_value7 < 100) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge29",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge30");
					if (challenge_value8 < 500) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge30",challenge_value8);
					}
					
					// challenge31's cap of 1000 is the highest among the as-only keys.
					int challenge_value9 = PlayerPrefs.GetInt("challenge31");
					if (challenge_value9 < 1000) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge31",challenge_value9);
					}
					
					// This closes the as group. The f tags below use a different prefab and remove
					// their targets outright.
					this.gameObject.SetActive(false);
			}
			
			else if (other.gameObject.tag == "f1") {
					
					// For f1 the hit object is destroyed instead of deactivated, and keys 10 to 18
					// are advanced.
					loadLevels.f1_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					// Needs plane_destroy_effect under Resources. Quaternion.Euler(0,0,0) is the
					// identity rotation, unlike the -90-degree tilt the s and as effects receive.
					GameObject p_d = Instantiate(Resources.Load("plane_destroy_effect"),other.transform.position,Quaternion.Euler(0,0,0)) as GameObject;
					p_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					// This effect lives 2 seconds, half a second longer than the
					// ship_destroy_effect3 instances.
					Destroy(p_d,2f);
					// A zero delay still defers destruction to the end of the current frame, so
					// other stays usable for the rest of this call.
					Destroy(other.gameObject,0f);
					
					// challenge10 caps at 20. It is the lowest of the nine keys the f tags
					// advance.
					int challenge_value = PlayerPrefs.GetInt("challenge10");
					if (challenge_value < 20) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge10",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge11");
					if (challenge_value2 <50) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge11",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge12");
					if (challenge_value3 < 100) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge12",challenge_value3);
					}
					
					// challenge13 and challenge14 both cap at 200 and are advanced only by the f
					// branches. In this method they always hold the same value.
					int challenge_value4 = PlayerPrefs.GetInt("challenge13");
					if (challenge_value4 < 200) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge13",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge14");
					if (challenge_value5 < 200) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge14",challenge_value5);
					}
					
					// challenge15 caps at 1000 and is advanced only by f hits.
					int challenge_value6 = PlayerPrefs.GetInt("challenge15");
					if (challenge_value6 < 1000) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge15",challenge_value6);
					}
					
					// Here challenge16 sits in challenge_value7, not challenge_value. The variable
					// suffix differs by branch, but the key string is what matters.
					int challenge_value7 = PlayerPrefs.GetInt("challenge16");
					if (challenge_value7 < 500) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value8 < 1000) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge17",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value9 < 2000) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value9);
					}
					// The f1 branch ends with the same self-deactivation as the others.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "f2"){
					
					// f2 differs from f1 only in this counter.
					loadLevels.f2_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject p_d = Instantiate(Resources.Load("plane_destroy_effect"),other.transform.position,Quaternion.Euler(0,0,0)) as GameObject;
					p_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(p_d,2f);
					// The target is removed at the end of the frame, as in f1.
					Destroy(other.gameObject,0f);
					
					// Keys and caps match f1 exactly, so f1, f2 and f3 hits add up toward the same
					// limits.
					int challenge_value = PlayerPrefs.GetInt("challenge10");
					if (challenge_value < 20) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge10",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge11");
					if (challenge_value2 <50) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge11",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge12");
					if (challenge_value3 < 100) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge12",challenge_value3);
					}
					
					int challenge_value4 = PlayerPrefs.GetInt("challenge13");
					if (challenge_value4 < 200) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge13",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge14");
					if (challenge_value5 < 200) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge14",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge15");
					if (challenge_value6 < 1000) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge15",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge16");
					if (challenge_value7 < 500) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value8 < 1000) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge17",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value9 < 2000) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value9);
					}

					// This projectile is switched off after the counters are written.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "f3"){
					
					// The f3 branch is the last of the f group and repeats the same steps.
					loadLevels.f3_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject p_d = Instantiate(Resources.Load("plane_destroy_effect"),other.transform.position,Quaternion.Euler(0,0,0)) as GameObject;
					p_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(p_d,2f);
					// Same deferred destroy of the hit object as the other f branches.
					Destroy(other.gameObject,0f);
					
					int challenge_value = PlayerPrefs.GetInt("challenge10");
					if (challenge_value < 20) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge10",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge11");
					if (challenge_value2 <50) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge11",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge12");
					if (challenge_value3 < 100) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge12",challenge_value3);
					}
					
					int challenge_value4 = PlayerPrefs.GetInt("challenge13");
					if (challenge_value4 < 200) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge13",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge14");
					if (challenge_value5 < 200) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge14",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge15");
					if (challenge_value6 < 1000) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge15",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge16");
					if (challenge_value7 < 500) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value8 < 1000) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge17",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value9 < 2000) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value9);
					}
					
					// f3 ends like f1 and f2.
					this.gameObject.SetActive(false);
			}
			
			else if(other.gameObject.tag == "af1"){
					// The af branches remove enemy_firehp and then also destroy the whole hit
					// object two steps later, both at the end of the frame.
					Destroy(other.gameObject.GetComponent<enemy_firehp>());
					
					// Raised for af1 only.
					loadLevels.af1_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject p_d = Instantiate(Resources.Load("plane_destroy_effect"),other.transform.position,Quaternion.Euler(0,0,0)) as GameObject;
					p_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(p_d,2f);
					// Destroys the hit object outright, as the f branches do, instead of
					// deactivating it like the as branches.
					Destroy(other.gameObject,0f);
					
					
					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					// The af tags advance keys 16 to 18 and then keys 32 to 34. challenge32 caps
					// at 100.
					int challenge_value4 = PlayerPrefs.GetInt("challenge32");
					if (challenge_value4 < 100) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge32",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge33");
					if (challenge_value5 < 500) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge33",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge34");
					if (challenge_value6 < 1000) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge34",challenge_value6);
					}
					
					

					// The af1 branch ends by deactivating this object.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "af2"){
					// af2 repeats af1 with its own loadLevels field.
					Destroy(other.gameObject.GetComponent<enemy_firehp>());
					
					// This is a separate tally from af1 and af3.
					loadLevels.af2_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject p_d = Instantiate(Resources.Load("plane_destroy_effect"),other.transform.position,Quaternion.Euler(0,0,0)) as GameObject;
					p_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(p_d,2f);
					Destroy(other.gameObject,0f);
					
					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					
					// Same key and cap as af1, so af1, af2 and af3 hits add up here.
					int challenge_value4 = PlayerPrefs.GetInt("challenge32");
					if (challenge_value4 < 100) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge32",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge33");
					if (challenge_value5 < 500) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge33",challenge_value5);
					}
					
					int challenge_value6 = PlayerPrefs.GetInt("challenge34");
					if (challenge_value6 < 1000) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge34",challenge_value6);
					}
					

					// The af2 branch ends with self-deactivation.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "af3"){
					// af3 is the last of the af group.
					Destroy(other.gameObject.GetComponent<enemy_firehp>());
					
					// Raised for af3 only.
					loadLevels.af3_d_value +=1;
					
					SoundHandler.isexplosion2 = true;
					GameObject p_d = Instantiate(Resources.Load("plane_destroy_effect"),other.transform.position,Quaternion.Euler(0,0,0)) as GameObject;
					p_d.transform.localScale =new Vector3(0.1f,0.1f,0.1f);
					Destroy(p_d,2f);
					Destroy(other.gameObject,0f);
					
					int challenge_value = PlayerPrefs.GetInt("challenge16");
					if (challenge_value < 500) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value2 <1000) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value3 < 2000) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value3);
					}
					
					
					int challenge_value4 = PlayerPrefs.GetInt("challenge32");
					if (challenge_value4 < 100) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge32",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge33");
					if (challenge_value5 < 500) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge33",challenge_value5);
					}
					
					// challenge34 caps at 1000. These are the last keys the af tags touch.
					int challenge_value6 = PlayerPrefs.GetInt("challenge34");
					if (challenge_value6 < 1000) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge34",challenge_value6);
					}
					// This closes the af group.
					this.gameObject.SetActive(false);
			}
			else if(other.gameObject.tag == "Infantory"){
					// The Infantory branch raises isexplosion3 rather than isexplosion2, spawns
					// two effects parented under a scene object and deactivates the target.
					SoundHandler.isexplosion3 = true;
					// Needs air_stike_effect_island under Resources. It is rotated -90 degrees
					// about X only.
					GameObject oil_display = Instantiate(Resources.Load("air_stike_effect_island"),other.transform.position,Quaternion.Euler(-90,0,0)) as GameObject;
					// Requires an active object named oil_tank_store. Otherwise GameObject.Find
					// returns null and reading its transform throws. Assigning transform.parent
					// keeps the effect's world position.
					oil_display.transform.parent = GameObject.Find("oil_tank_store").transform;
					// Because the scale is set after parenting, Vector3.one means the effect takes
					// on the parent's scale.
					oil_display.transform.localScale =Vector3.one;
					// The first effect is removed after 3 seconds.
					Destroy(oil_display,3);
					// The second effect needs island_destroy_effect under Resources and is
					// parented the same way.
					GameObject oil_tanks_destory = Instantiate(Resources.Load("island_destroy_effect"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					oil_tanks_destory.transform.parent = GameObject.Find("oil_tank_store").transform;
					// A local scale of 0.01 makes this effect a hundredth of oil_tank_store's
					// scale.
					oil_tanks_destory.transform.localScale =new Vector3(0.01f,0.01f,0.01f);
					// Deactivated, as the s and as targets are, not destroyed.
					other.gameObject.SetActive(false);

					// Keys 1 to 9 are advanced only by Infantory hits. Their caps do not rise in
					// step with the key number: 10, 50, 100, 200 and 500, then 5, 20, 50 and 100.
					int challenge_value = PlayerPrefs.GetInt("challenge1");
					if (challenge_value < 10) {
							challenge_value += 1;
							PlayerPrefs.SetInt ("challenge1",challenge_value);}
					
					int challenge_value2 = PlayerPrefs.GetInt("challenge2");
					if (challenge_value2 <50) {
							challenge_value2 +=1;
							PlayerPrefs.SetInt ("challenge2",challenge_value2);
					}
					
					int challenge_value3 = PlayerPrefs.GetInt("challenge3");
					if (challenge_value3 < 100) {
							challenge_value3 += 1;
							PlayerPrefs.SetInt ("challenge3",challenge_value3);
					}
					
					int challenge_value4 = PlayerPrefs.GetInt("challenge4");
					if (challenge_value4 < 200) {
							challenge_value4 += 1;
							PlayerPrefs.SetInt ("challenge4",challenge_value4);
					}
					
					int challenge_value5 = PlayerPrefs.GetInt("challenge5");
					if (challenge_value5 < 500) {
							challenge_value5 += 1;
							PlayerPrefs.SetInt ("challenge5",challenge_value5);
					}
					
					// challenge6 has the smallest cap in the method. The fifth Infantory hit
					// stores 5, and later hits leave it there.
					int challenge_value6 = PlayerPrefs.GetInt("challenge6");
					if (challenge_value6 < 5) {
							challenge_value6 += 1;
							PlayerPrefs.SetInt ("challenge6",challenge_value6);
					}
					
					int challenge_value7 = PlayerPrefs.GetInt("challenge7");
					if (challenge_value7 < 20) {
							challenge_value7 += 1;
							PlayerPrefs.SetInt ("challenge7",challenge_value7);
					}
					
					int challenge_value8 = PlayerPrefs.GetInt("challenge8");
					if (challenge_value8 < 50) {
							challenge_value8 += 1;
							PlayerPrefs.SetInt ("challenge8",challenge_value8);
					}
					
					int challenge_value9 = PlayerPrefs.GetInt("challenge9");
					if (challenge_value9 < 100) {
							challenge_value9 += 1;
							PlayerPrefs.SetInt ("challenge9",challenge_value9);
					}


					// Infantory hits also feed the shared keys 16 to 18, here through
					// challenge_value10 to challenge_value12.
					int challenge_value10 = PlayerPrefs.GetInt("challenge16");
					if (challenge_value10 < 500) {
							challenge_value10 += 1;
							PlayerPrefs.SetInt ("challenge16",challenge_value10);}
					
					int challenge_value11 = PlayerPrefs.GetInt("challenge17");
					if (challenge_value11 <1000) {
							challenge_value11 +=1;
							PlayerPrefs.SetInt ("challenge17",challenge_value11);
					}
					
					int challenge_value12 = PlayerPrefs.GetInt("challenge18");
					if (challenge_value12 < 2000) {
							challenge_value12 += 1;
							PlayerPrefs.SetInt ("challenge18",challenge_value12);
					}

					// Raised after the persisted counters, while oil_tanks raises its tally first.
					// Nothing in between reads the tally, so the order has no effect.
					loadLevels.infantory_d_value += 1;
					// Infantory hits also consume this projectile.
					this.gameObject.SetActive(false);
			
			}
			else if(other.gameObject.tag == "oil_tanks"){
					// oil_tanks is the only target branch that writes no PlayerPrefs key. Only
					// this static tally records the hit.
					loadLevels.oil_tank_d_value += 1;
					SoundHandler.isexplosion3 = true;
					GameObject oil_display = Instantiate(Resources.Load("air_stike_effect_island"),other.transform.position,Quaternion.Euler(-90,0,0)) as GameObject;
					// Requires the oil_tank_store object in the same way as the Infantory branch.
					oil_display.transform.parent = GameObject.Find("oil_tank_store").transform;
					oil_display.transform.localScale =Vector3.one;
					Destroy(oil_display,3);
					GameObject oil_tanks_destory = Instantiate(Resources.Load("island_destroy_effect"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					// The second effect receives the same 0.01 local scale as in the Infantory
					// branch.
					oil_tanks_destory.transform.parent = GameObject.Find("oil_tank_store").transform;
					oil_tanks_destory.transform.localScale =new Vector3(0.01f,0.01f,0.01f);
					other.gameObject.SetActive(false);
					// Both the tank and this projectile are deactivated, not destroyed.
					this.gameObject.SetActive(false);

			
			}
			// This is a separate if, not part of the chain above. Because the tags are distinct
			// strings, at most one block in the whole method runs for a single contact.
			if(other.gameObject.tag == "Infantory_fire"){
					// Raises a third SoundHandler flag, distinct from the ones the target branches
					// use.
					SoundHandler.isexplosion4 = true;
					// Needs missile_collision_effect1 under Resources. It is placed where the
					// other object stands.
					GameObject Infantory_fire_collision = Instantiate(Resources.Load("missile_collision_effect1"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					// It keeps the prefab's own scale, unlike the 0.1 and 0.01 used for target
					// effects.
					Infantory_fire_collision.transform.localScale = Vector3.one;
					Destroy(Infantory_fire_collision,3);
					// The other object lingers for 0.1 seconds before it is destroyed. No counter
					// or PlayerPrefs key changes for these tags.
					Destroy(other.gameObject,0.1f);
					// The two objects cancel each other out: this one is deactivated immediately.
					this.gameObject.SetActive(false);
			}
			// master_fire is handled exactly like Infantory_fire, down to the prefab, delay and
			// flag.
			if (other.gameObject.tag == "master_fire"){
					SoundHandler.isexplosion4 = true;
					GameObject master_fire_collision = Instantiate(Resources.Load("missile_collision_effect1"),other.transform.position,Quaternion.Euler(-90,90,0)) as GameObject;
					master_fire_collision.transform.localScale = Vector3.one;
					Destroy(master_fire_collision,3);
					Destroy(other.gameObject,0.1f);
					// As in every accepted case, this object finishes the contact deactivated.
					this.gameObject.SetActive(false);
			}

		}
	}
}
