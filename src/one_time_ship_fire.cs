/*
 * Flies a projectile from where it spawns to a target it finds by name, then settles the hit when
 * it gets there. Start reads the target's position once. Each Update moves the projectile 13 units
 * per second toward that stored point and turns its up axis along the path. On arrival, the
 * target's tag picks one branch. That branch spawns an effect, raises a SoundHandler flag, adds to
 * a static counter on loadLevels and to capped PlayerPrefs challenge counters, then the target and
 * the projectile are destroyed. If the target is gone before arrival, the projectile bursts at the
 * stored point and changes no counts.
 */
using UnityEngine;

public class one_time_ship_fire : MonoBehaviour
{
/// <summary>
/// World point the projectile flies to. It is set once in Start and never follows the target
/// afterwards, so a moving target is judged hit when the projectile reaches where the target was,
/// with no collision test.
/// </summary>
private	Vector3 final_reach_position;
/// <summary>
/// Name looked up with GameObject.Find in Start. The spawner is expected to set it before Start
/// runs; a name that matches nothing makes the projectile end on its first Update.
/// </summary>
public	string enemy_name;
/// <summary>
/// Target object found in Start. Unity's overloaded == makes it compare equal to null once the
/// object is destroyed, and Update relies on that to tell whether the target is still alive.
/// </summary>
private	GameObject find_enemy;

	/// <summary>
	/// Runs once before the first Update, so the aim point and target reference are fixed before
	/// any movement happens.
	/// </summary>
	void Start ()
	{
		// The target is found by name just once. If two objects share the name, GameObject.Find
		// returns only one of them. If none matches, the aim point is where the projectile is, and
		// Update ends it there.
		find_enemy = GameObject.Find (enemy_name);
		if (find_enemy != null) {
			final_reach_position = find_enemy.transform.position;
		} else {
			final_reach_position = transform.position;
		}
	}

	/// <summary>
	/// Moves the projectile first and then settles the outcome in the same frame. The order
	/// matters: on the frame MoveTowards lands exactly on the aim point, the arrival branch below
	/// fires in that same frame.
	/// </summary>
	void Update ()
	{
		// Vector3 != is an approximate comparison in Unity, so the turning and moving stop once
		// the projectile is within a tiny distance of the aim point, which also keeps normalized
		// from being taken on a zero vector.
		if(gameObject.transform.position!=final_reach_position)
		{
			// Points the projectile's local up axis along the flight direction, so the model is
			// expected to face along +Y.
			transform.up = ( final_reach_position- transform.position).normalized;
			// MoveTowards never overshoots: it returns the target itself once the remaining
			// distance is at most the step. At 60 frames per second the step is 13/60 ≈ 0.217
			// units, so a target 26 units away is reached after about 2 seconds, and the last
			// frame snaps exactly onto the point.
			gameObject.transform.position=Vector3.MoveTowards(gameObject.transform.position, final_reach_position,13f * Time.deltaTime);
		}

		// True when Start found nothing, or when the target was destroyed meanwhile, for example
		// by another projectile. Either way no tag branch runs and no counter changes.
		if(find_enemy==null)
		{
			// The burst appears at the stored aim point, not at the projectile's current position,
			// even if the projectile is still in flight.
			GameObject muzzleP = Instantiate(Resources.Load("missile_collision_effect1"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
			muzzleP.transform.localScale = Vector3.one;
			Destroy (muzzleP, 3f);
			// Ends the projectile here. Destroy is deferred to the end of the frame, but the else
			// below keeps the arrival branch from also running this frame.
			Destroy (gameObject);
		}

		else if(gameObject.transform.position==final_reach_position && find_enemy!=null)
		{
			// Looks for a companion object named after the target with "_0" appended and removes
			// it if present. A target without one is fine, since the null check skips it.
			GameObject heath_bar=GameObject.Find(find_enemy.gameObject.name + "_0");
		if(heath_bar!=null)
			{Destroy(heath_bar);}

			 
			// Tags are matched by exact string, one branch at most. A tag that matches none,
			// including "Untagged" set on planes already hit, runs no branch, but the projectile
			// is still destroyed at the end.
			if(find_enemy.tag=="s1")
			{
				// Static counter on loadLevels for this tag. Each of s1, s2, s3, as1, as2, as3,
				// f1, f2, f3, af1, af2, af3, Infantory and oil_tanks has its own counter, and all
				// are increments by one.
				loadLevels.s1_d_value++;
				// Sets a static flag on SoundHandler rather than playing a sound here. Ship and
				// plane branches use isexplosion2, ground targets isexplosion3, and the fire
				// targets isexplosion4.
				SoundHandler.isexplosion2=true;
				// Resources.Load needs a prefab named ship_destroy_effect3 under a Resources
				// folder; the rotation of -90 degrees about X matches the other effects spawned in
				// this file.
				GameObject muzzleP = Instantiate(Resources.Load("ship_destroy_effect3"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
				muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
				Destroy (muzzleP, 1f);
				// Ships are removed at the end of this frame, unlike planes, which are hidden and
				// kept for a second.
				Destroy(find_enemy);
				
				
				// GetInt returns 0 for a key that has never been saved, so a fresh install starts
				// every challenge at 0.
				int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
				
				// Each challenge counter below follows the same pattern: read, add one only while
				// under its cap, write back. Example with challenge16 and cap 500: 499 becomes 500
				// and is saved; at 500 the test fails, so the value stays at 500. A stored value
				// above the cap is left untouched.
				if(challenge16_d_value<500)
				{
					challenge16_d_value++;
					PlayerPrefs.SetInt("challenge16",challenge16_d_value);
				}
				
				
				
				// Caps in this ship group, in key order 16 to 25: 500, 1000, 2000, 20, 50, 100,
				// 200, 100, 500, 1000. The s2 and s3 branches repeat this exact set.
				int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
				
				if(challenge17_d_value<1000)
				{
					challenge17_d_value++;
					PlayerPrefs.SetInt("challenge17",challenge17_d_value);
				}
				
				
				int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
				
				if(challenge18_d_value<2000)
				{
					challenge18_d_value++;
					PlayerPrefs.SetInt("challenge18",challenge18_d_value);
				}	
				
				
				
				int challenge19_d_value=PlayerPrefs.GetInt("challenge19");
				
				if(challenge19_d_value<20)
				{
					challenge19_d_value++;
					PlayerPrefs.SetInt("challenge19",challenge19_d_value);
				}				
				
				
				int challenge20_d_value=PlayerPrefs.GetInt("challenge20");
				
				if(challenge20_d_value<50)
				{
					challenge20_d_value++;
					PlayerPrefs.SetInt("challenge20",challenge20_d_value);
				}
				
				
				int challenge21_d_value=PlayerPrefs.GetInt("challenge21");
				
				if(challenge21_d_value<100)
				{
					challenge21_d_value++;
					PlayerPrefs.SetInt("challenge21",challenge21_d_value);
				}	
				
				
				int challenge22_d_value=PlayerPrefs.GetInt("challenge22");
				
				if(challenge22_d_value<200)
				{
					challenge22_d_value++;
					PlayerPrefs.SetInt("challenge22",challenge22_d_value);
				}								
				
				
				int challenge23_d_value=PlayerPrefs.GetInt("challenge23");
				
				if(challenge23_d_value<100)
				{
					challenge23_d_value++;
					PlayerPrefs.SetInt("challenge23",challenge23_d_value);
				}	
				
				
				int challenge24_d_value=PlayerPrefs.GetInt("challenge24");
				
				if(challenge24_d_value<500)
				{
					challenge24_d_value++;
					PlayerPrefs.SetInt("challenge24",challenge24_d_value);
				}	
				
				
				int challenge25_d_value=PlayerPrefs.GetInt("challenge25");
				
				if(challenge25_d_value<1000)
				{
					challenge25_d_value++;
					PlayerPrefs.SetInt("challenge25",challenge25_d_value);
				}															
				
			}
			
			else
				if(find_enemy.tag=="s2")
			{
				// Same steps as the s1 branch, differing only in the loadLevels counter it
				// increments.
				loadLevels.s2_d_value++;
				SoundHandler.isexplosion2=true;
				GameObject muzzleP = Instantiate(Resources.Load("ship_destroy_effect3"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
				muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
				Destroy (muzzleP, 1f);
				Destroy(find_enemy);
				
				
				int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
				
				if(challenge16_d_value<500)
				{
					challenge16_d_value++;
					PlayerPrefs.SetInt("challenge16",challenge16_d_value);
				}
				
				
				
				int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
				
				if(challenge17_d_value<1000)
				{
					challenge17_d_value++;
					PlayerPrefs.SetInt("challenge17",challenge17_d_value);
				}
				
				
				int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
				
				if(challenge18_d_value<2000)
				{
					challenge18_d_value++;
					PlayerPrefs.SetInt("challenge18",challenge18_d_value);
				}	
				
				
				
				int challenge19_d_value=PlayerPrefs.GetInt("challenge19");
				
				if(challenge19_d_value<20)
				{
					challenge19_d_value++;
					PlayerPrefs.SetInt("challenge19",challenge19_d_value);
				}				
				
				
				int challenge20_d_value=PlayerPrefs.GetInt("challenge20");
				
				if(challenge20_d_value<50)
				{
					challenge20_d_value++;
					PlayerPrefs.SetInt("challenge20",challenge20_d_value);
				}
				
				
				int challenge21_d_value=PlayerPrefs.GetInt("challenge21");
				
				if(challenge21_d_value<100)
				{
					challenge21_d_value++;
					PlayerPrefs.SetInt("challenge21",challenge21_d_value);
				}	
				
				
				int challenge22_d_value=PlayerPrefs.GetInt("challenge22");
				
				if(challenge22_d_value<200)
				{
					challenge22_d_value++;
					PlayerPrefs.SetInt("challenge22",challenge22_d_value);
				}								
				
				
				int challenge23_d_value=PlayerPrefs.GetInt("challenge23");
				
				if(challenge23_d_value<100)
				{
					challenge23_d_value++;
					PlayerPrefs.SetInt("challenge23",challenge23_d_value);
				}	
				
				
				int challenge24_d_value=PlayerPrefs.GetInt("challenge24");
				
				if(challenge24_d_value<500)
				{
					challenge24_d_value++;
					PlayerPrefs.SetInt("challenge24",challenge24_d_value);
				}	
				
				
				int challenge25_d_value=PlayerPrefs.GetInt("challenge25");
				
				if(challenge25_d_value<1000)
				{
					challenge25_d_value++;
					PlayerPrefs.SetInt("challenge25",challenge25_d_value);
				}															
				
			}	
			
			else
				if(find_enemy.tag=="s3")
			{
				// Same steps as the s1 branch, differing only in the loadLevels counter it
				// increments.
				loadLevels.s3_d_value++;
				SoundHandler.isexplosion2=true;
				GameObject muzzleP = Instantiate(Resources.Load("ship_destroy_effect3"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
				muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
				Destroy (muzzleP, 1f);
				Destroy(find_enemy);
				
				
				int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
				
				if(challenge16_d_value<500)
				{
					challenge16_d_value++;
					PlayerPrefs.SetInt("challenge16",challenge16_d_value);
				}
				
				
				
				int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
				
				if(challenge17_d_value<1000)
				{
					challenge17_d_value++;
					PlayerPrefs.SetInt("challenge17",challenge17_d_value);
				}
				
				
				int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
				
				if(challenge18_d_value<2000)
				{
					challenge18_d_value++;
					PlayerPrefs.SetInt("challenge18",challenge18_d_value);
				}	
				
				
				
				int challenge19_d_value=PlayerPrefs.GetInt("challenge19");
				
				if(challenge19_d_value<20)
				{
					challenge19_d_value++;
					PlayerPrefs.SetInt("challenge19",challenge19_d_value);
				}				
				
				
				int challenge20_d_value=PlayerPrefs.GetInt("challenge20");
				
				if(challenge20_d_value<50)
				{
					challenge20_d_value++;
					PlayerPrefs.SetInt("challenge20",challenge20_d_value);
				}
				
				
				int challenge21_d_value=PlayerPrefs.GetInt("challenge21");
				
				if(challenge21_d_value<100)
				{
					challenge21_d_value++;
					PlayerPrefs.SetInt("challenge21",challenge21_d_value);
				}	
				
				
				int challenge22_d_value=PlayerPrefs.GetInt("challenge22");
				
				if(challenge22_d_value<200)
				{
					challenge22_d_value++;
					PlayerPrefs.SetInt("challenge22",challenge22_d_value);
				}								
				
				
				int challenge23_d_value=PlayerPrefs.GetInt("challenge23");
				
				if(challenge23_d_value<100)
				{
					challenge23_d_value++;
					PlayerPrefs.SetInt("challenge23",challenge23_d_value);
				}	
				
				
				int challenge24_d_value=PlayerPrefs.GetInt("challenge24");
				
				if(challenge24_d_value<500)
				{
					challenge24_d_value++;
					PlayerPrefs.SetInt("challenge24",challenge24_d_value);
				}	
				
				
				int challenge25_d_value=PlayerPrefs.GetInt("challenge25");
				
				if(challenge25_d_value<1000)
				{
					challenge25_d_value++;
					PlayerPrefs.SetInt("challenge25",challenge25_d_value);
				}															
				
			}	
			
			else
				if(find_enemy.tag=="as1")
				{
					
					// The as tags also carry an enemy_firehp component, which is removed
					// explicitly before the object itself is destroyed.
					Destroy(find_enemy.GetComponent<enemy_firehp>());
					
					// The as1, as2 and as3 branches share challenge16 to 18 with the ships, then
					// use challenge26 to 31 instead of 19 to 25.
					loadLevels.as1_d_value++;
					SoundHandler.isexplosion2=true;
					GameObject muzzleP = Instantiate(Resources.Load("ship_destroy_effect3"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					Destroy (muzzleP, 1f);
					Destroy(find_enemy);
				
				
				int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
				
				if(challenge16_d_value<500)
				{
					challenge16_d_value++;
					PlayerPrefs.SetInt("challenge16",challenge16_d_value);
				}
				
				
				
				int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
				
				if(challenge17_d_value<1000)
				{
					challenge17_d_value++;
					PlayerPrefs.SetInt("challenge17",challenge17_d_value);
				}
				
				
				int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
				
				if(challenge18_d_value<2000)
				{
					challenge18_d_value++;
					PlayerPrefs.SetInt("challenge18",challenge18_d_value);
				}	
				
				
				
				// Caps for challenge26 to 31 in order: 30, 50, 100, 100, 500, 1000.
				int challenge26_d_value=PlayerPrefs.GetInt("challenge26");
				
				if(challenge26_d_value<30)
				{
					challenge26_d_value++;
					PlayerPrefs.SetInt("challenge26",challenge26_d_value);
				}				
				
				
				int challenge27_d_value=PlayerPrefs.GetInt("challenge27");
				
				if(challenge27_d_value<50)
				{
					challenge27_d_value++;
					PlayerPrefs.SetInt("challenge27",challenge27_d_value);
				}
				
				
				int challenge28_d_value=PlayerPrefs.GetInt("challenge28");
				
				if(challenge28_d_value<100)
				{
					challenge28_d_value++;
					PlayerPrefs.SetInt("challenge28",challenge28_d_value);
				}	
				
				
				int challenge29_d_value=PlayerPrefs.GetInt("challenge29");
				
				if(challenge29_d_value<100)
				{
					challenge29_d_value++;
					PlayerPrefs.SetInt("challenge29",challenge29_d_value);
				}							
				
				
				int challenge30_d_value=PlayerPrefs.GetInt("challenge30");
				
				if(challenge30_d_value<500)
				{
					challenge30_d_value++;
					PlayerPrefs.SetInt("challenge30",challenge30_d_value);
				}	
				
				
				int challenge31_d_value=PlayerPrefs.GetInt("challenge31");
				
				if(challenge31_d_value<1000)
				{
					challenge31_d_value++;
					PlayerPrefs.SetInt("challenge31",challenge31_d_value);
				}															
				
			}

			else
				if(find_enemy.tag=="as2")
				{
					
					// Same as the as1 branch except for the loadLevels counter.
					Destroy(find_enemy.GetComponent<enemy_firehp>());
					
					loadLevels.as2_d_value++;
					SoundHandler.isexplosion2=true;
					GameObject muzzleP = Instantiate(Resources.Load("ship_destroy_effect3"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					Destroy (muzzleP, 1f);
					Destroy(find_enemy);
					
					
					int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
					
					if(challenge16_d_value<500)
					{
						challenge16_d_value++;
						PlayerPrefs.SetInt("challenge16",challenge16_d_value);
					}
					
					
					
					int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
					
					if(challenge17_d_value<1000)
					{
						challenge17_d_value++;
						PlayerPrefs.SetInt("challenge17",challenge17_d_value);
					}
					
					
					int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
					
					if(challenge18_d_value<2000)
					{
						challenge18_d_value++;
						PlayerPrefs.SetInt("challenge18",challenge18_d_value);
					}	
					
					
					
					int challenge26_d_value=PlayerPrefs.GetInt("challenge26");
					
					if(challenge26_d_value<30)
					{
						challenge26_d_value++;
						PlayerPrefs.SetInt("challenge26",challenge26_d_value);
					}				
					
					
					int challenge27_d_value=PlayerPrefs.GetInt("challenge27");
					
					if(challenge27_d_value<50)
					{
						challenge27_d_value++;
						PlayerPrefs.SetInt("challenge27",challenge27_d_value);
					}
					
					
					int challenge28_d_value=PlayerPrefs.GetInt("challenge28");
					
					if(challenge28_d_value<100)
					{
						challenge28_d_value++;
						PlayerPrefs.SetInt("challenge28",challenge28_d_value);
					}	
					
					
					
					
					int challenge29_d_value=PlayerPrefs.GetInt("challenge29");
					
					if(challenge29_d_value<100)
					{
						challenge29_d_value++;
						PlayerPrefs.SetInt("challenge29",challenge29_d_value);
					}							
					
					
					int challenge30_d_value=PlayerPrefs.GetInt("challenge30");
					
					if(challenge30_d_value<500)
					{
						challenge30_d_value++;
						PlayerPrefs.SetInt("challenge30",challenge30_d_value);
					}	
					
					
					int challenge31_d_value=PlayerPrefs.GetInt("challenge31");
					
					if(challenge31_d_value<1000)
					{
						challenge31_d_value++;
						PlayerPrefs.SetInt("challenge31",challenge31_d_value);
					}															
					
				}

			else
	if(find_enemy.tag=="as3")
	{
		
		// Same as the as1 branch except for the loadLevels counter.
		Destroy(find_enemy.GetComponent<enemy_firehp>());
		
		
		loadLevels.as3_d_value++;
		SoundHandler.isexplosion2=true;
		GameObject muzzleP = Instantiate(Resources.Load("ship_destroy_effect3"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
		muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		Destroy (muzzleP, 1f);
		Destroy(find_enemy);
		
		
		int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
		
		if(challenge16_d_value<500)
		{
			challenge16_d_value++;
			PlayerPrefs.SetInt("challenge16",challenge16_d_value);
		}
		
		
		
		int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
		
		if(challenge17_d_value<1000)
		{
			challenge17_d_value++;
			PlayerPrefs.SetInt("challenge17",challenge17_d_value);
		}
		
		
		int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
		
		if(challenge18_d_value<2000)
		{
			challenge18_d_value++;
			PlayerPrefs.SetInt("challenge18",challenge18_d_value);
		}	
		
		
		
		int challenge26_d_value=PlayerPrefs.GetInt("challenge26");
		
		if(challenge26_d_value<30)
		{
			challenge26_d_value++;
			PlayerPrefs.SetInt("challenge26",challenge26_d_value);
		}				
		
		
		int challenge27_d_value=PlayerPrefs.GetInt("challenge27");
		
		if(challenge27_d_value<50)
		{
			challenge27_d_value++;
			PlayerPrefs.SetInt("challenge27",challenge27_d_value);
		}
		
		
		int challenge28_d_value=PlayerPrefs.GetInt("challenge28");
		
		if(challenge28_d_value<100)
		{
			challenge28_d_value++;
			PlayerPrefs.SetInt("challenge28",challenge28_d_value);
		}	
		
		
		
		
		int challenge29_d_value=PlayerPrefs.GetInt("challenge29");
		
		if(challenge29_d_value<100)
		{
			challenge29_d_value++;
			PlayerPrefs.SetInt("challenge29",challenge29_d_value);
		}							
		
		
		int challenge30_d_value=PlayerPrefs.GetInt("challenge30");
		
		if(challenge30_d_value<500)
		{
			challenge30_d_value++;
			PlayerPrefs.SetInt("challenge30",challenge30_d_value);
		}	
		
		
		int challenge31_d_value=PlayerPrefs.GetInt("challenge31");
		
		if(challenge31_d_value<1000)
		{
			challenge31_d_value++;
			PlayerPrefs.SetInt("challenge31",challenge31_d_value);
		}															
		
	}

			else
			if(find_enemy.tag=="f1") 
				{
					// The plane branches f1 to f3 count the kill at once, even though the object
					// lingers for a second.
					loadLevels.f1_d_value++;
				
				SoundHandler.isexplosion2=true;
				// The plane is hidden and its waypoint movement stopped at once, but it is
				// destroyed only after 1 second. The effect is parented to it, so the effect
				// goes with the plane when it is destroyed.
				find_enemy.GetComponent<MeshRenderer>().enabled=false;
				// WaypointMover is fetched with GetComponent and used directly, so an f-tagged
				// object needs both a MeshRenderer and a WaypointMover attached.
				find_enemy.GetComponent<WaypointMover>().enabled=false;
					
					// The spawn position given here is overwritten two lines down by localPosition
					// once the effect is parented, so Vector3.zero has no lasting effect.
					GameObject muzzleP = Instantiate(Resources.Load("plane_destroy_effect"),Vector3.zero, Quaternion.Euler(0f, 0f, 0f)) as GameObject;
					// After parenting, the 0.1 local scale is relative to the plane's own scale,
					// and the effect sits 0.3 units along the plane's local Z axis.
					muzzleP.transform.parent=find_enemy.gameObject.transform;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					muzzleP.transform.localPosition = new Vector3(0f,0f,0.3f);
					// The effect's 1 second lifetime matches the plane's, so both end together.
					Destroy (muzzleP, 1f);
					
					Destroy(find_enemy,1f);
					// Untagged, so a second missile that arrives before the removal finds no
					// branch and counts no second kill.
					find_enemy.tag="Untagged";
				
				
				// Plane kills count toward challenge10 to 15 (caps 20, 50, 100, 200, 200, 1000) as
				// well as the shared challenge16 to 18 (caps 500, 1000, 2000). The f2 and f3
				// branches use the same set.
				int challenge10_d_value=PlayerPrefs.GetInt("challenge10");

				if(challenge10_d_value<20)
				{
					challenge10_d_value++;
					PlayerPrefs.SetInt("challenge10",challenge10_d_value);
				}
				
				int challenge11_d_value=PlayerPrefs.GetInt("challenge11");
				
				if(challenge11_d_value<50)
				{
					challenge11_d_value++;
					PlayerPrefs.SetInt("challenge11",challenge11_d_value);
				}	
				
				
				int challenge12_d_value=PlayerPrefs.GetInt("challenge12");
				
				if(challenge12_d_value<100)
				{
					challenge12_d_value++;
					PlayerPrefs.SetInt("challenge12",challenge12_d_value);
				}	
				
				int challenge13_d_value=PlayerPrefs.GetInt("challenge13");
				if(challenge13_d_value<200)
				{
					challenge13_d_value++;
					PlayerPrefs.SetInt("challenge13",challenge13_d_value);
				}					
				

				int challenge14_d_value=PlayerPrefs.GetInt("challenge14");
				if(challenge14_d_value<200)
				{
					challenge14_d_value++;
					PlayerPrefs.SetInt("challenge14",challenge14_d_value);
				}
				
				
				int challenge15_d_value=PlayerPrefs.GetInt("challenge15");
				if(challenge15_d_value<1000)
				{
					challenge15_d_value++;
					PlayerPrefs.SetInt("challenge15",challenge15_d_value);
				}
				
				
				
				
				int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
				
				if(challenge16_d_value<500)
				{
					challenge16_d_value++;
					PlayerPrefs.SetInt("challenge16",challenge16_d_value);
				}
				
				
				
				int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
				
				if(challenge17_d_value<1000)
				{
					challenge17_d_value++;
					PlayerPrefs.SetInt("challenge17",challenge17_d_value);
				}
				
				
				int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
				
				if(challenge18_d_value<2000)
				{
					challenge18_d_value++;
					PlayerPrefs.SetInt("challenge18",challenge18_d_value);
				}	
					
					
				}
			
			else
				if(find_enemy.tag=="f2")
				{
					// Same steps as the f1 branch, differing only in the loadLevels counter.
					loadLevels.f2_d_value++;
					
					SoundHandler.isexplosion2=true;
					find_enemy.GetComponent<MeshRenderer>().enabled=false;
					find_enemy.GetComponent<WaypointMover>().enabled=false;
					
					GameObject muzzleP = Instantiate(Resources.Load("plane_destroy_effect"),Vector3.zero, Quaternion.Euler(0f, 0f, 0f)) as GameObject;
					muzzleP.transform.parent=find_enemy.gameObject.transform;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					muzzleP.transform.localPosition = new Vector3(0f,0f,0.3f);
					Destroy (muzzleP, 1f);
					
					Destroy(find_enemy,1f);
					find_enemy.tag="Untagged";
					
					
					int challenge10_d_value=PlayerPrefs.GetInt("challenge10");
					
					if(challenge10_d_value<20)
					{
						challenge10_d_value++;
						PlayerPrefs.SetInt("challenge10",challenge10_d_value);
					}
					
					int challenge11_d_value=PlayerPrefs.GetInt("challenge11");
					
					if(challenge11_d_value<50)
					{
						challenge11_d_value++;
						PlayerPrefs.SetInt("challenge11",challenge11_d_value);
					}	
					
					
					int challenge12_d_value=PlayerPrefs.GetInt("challenge12");
					
					if(challenge12_d_value<100)
					{
						challenge12_d_value++;
						PlayerPrefs.SetInt("challenge12",challenge12_d_value);
					}	
					
					int challenge13_d_value=PlayerPrefs.GetInt("challenge13");
					if(challenge13_d_value<200)
					{
						challenge13_d_value++;
						PlayerPrefs.SetInt("challenge13",challenge13_d_value);
					}					
					
					
					int challenge14_d_value=PlayerPrefs.GetInt("challenge14");
					if(challenge14_d_value<200)
					{
						challenge14_d_value++;
						PlayerPrefs.SetInt("challenge14",challenge14_d_value);
					}
					
					
					int challenge15_d_value=PlayerPrefs.GetInt("challenge15");
					if(challenge15_d_value<1000)
					{
						challenge15_d_value++;
						PlayerPrefs.SetInt("challenge15",challenge15_d_value);
					}
					
					
					
					
					int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
					
					if(challenge16_d_value<500)
					{
						challenge16_d_value++;
						PlayerPrefs.SetInt("challenge16",challenge16_d_value);
					}
					
					
					
					int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
					
					if(challenge17_d_value<1000)
					{
						challenge17_d_value++;
						PlayerPrefs.SetInt("challenge17",challenge17_d_value);
					}
					
					
					int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
					
					if(challenge18_d_value<2000)
					{
						challenge18_d_value++;
						PlayerPrefs.SetInt("challenge18",challenge18_d_value);
					}	
					
				}	
			
			else
				if(find_enemy.tag=="f3")
				{
					// Same steps as the f1 branch, differing only in the loadLevels counter.
					loadLevels.f3_d_value++;
					
					SoundHandler.isexplosion2=true;
					find_enemy.GetComponent<MeshRenderer>().enabled=false;
					find_enemy.GetComponent<WaypointMover>().enabled=false;
					
					GameObject muzzleP = Instantiate(Resources.Load("plane_destroy_effect"),Vector3.zero, Quaternion.Euler(0f, 0f, 0f)) as GameObject;
					muzzleP.transform.parent=find_enemy.gameObject.transform;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					muzzleP.transform.localPosition = new Vector3(0f,0f,0.3f);
					Destroy (muzzleP, 1f);
					
					Destroy(find_enemy,1f);
					find_enemy.tag="Untagged";
					
					
					int challenge10_d_value=PlayerPrefs.GetInt("challenge10");
					
					if(challenge10_d_value<20)
					{
						challenge10_d_value++;
						PlayerPrefs.SetInt("challenge10",challenge10_d_value);
					}
					
					int challenge11_d_value=PlayerPrefs.GetInt("challenge11");
					
					if(challenge11_d_value<50)
					{
						challenge11_d_value++;
						PlayerPrefs.SetInt("challenge11",challenge11_d_value);
					}	
					
					
					int challenge12_d_value=PlayerPrefs.GetInt("challenge12");
					
					if(challenge12_d_value<100)
					{
						challenge12_d_value++;
						PlayerPrefs.SetInt("challenge12",challenge12_d_value);
					}	
					
					int challenge13_d_value=PlayerPrefs.GetInt("challenge13");
					if(challenge13_d_value<200)
					{
						challenge13_d_value++;
						PlayerPrefs.SetInt("challenge13",challenge13_d_value);
					}					
					
					
					int challenge14_d_value=PlayerPrefs.GetInt("challenge14");
					if(challenge14_d_value<200)
					{
						challenge14_d_value++;
						PlayerPrefs.SetInt("challenge14",challenge14_d_value);
					}
					
					
					int challenge15_d_value=PlayerPrefs.GetInt("challenge15");
					if(challenge15_d_value<1000)
					{
						challenge15_d_value++;
						PlayerPrefs.SetInt("challenge15",challenge15_d_value);
					}
					
					
					
					
					int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
					
					if(challenge16_d_value<500)
					{
						challenge16_d_value++;
						PlayerPrefs.SetInt("challenge16",challenge16_d_value);
					}
					
					
					
					int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
					
					if(challenge17_d_value<1000)
					{
						challenge17_d_value++;
						PlayerPrefs.SetInt("challenge17",challenge17_d_value);
					}
					
					
					int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
					
					if(challenge18_d_value<2000)
					{
						challenge18_d_value++;
						PlayerPrefs.SetInt("challenge18",challenge18_d_value);
					}	
					
				}										
			
else
				if(find_enemy.tag=="af1")
				{
					
					
					// The af1 branch combines the plane handling with removal of enemy_firehp. It
					// counts toward challenge16 to 18 and challenge32 to 34, not challenge10 to
					// 15.
					loadLevels.af1_d_value++;
					
					SoundHandler.isexplosion2=true;
					find_enemy.GetComponent<MeshRenderer>().enabled=false;
					find_enemy.GetComponent<WaypointMover>().enabled=false;
					
					// Removing enemy_firehp now, rather than with the plane a second later, keeps
					// it from acting during the second the hidden plane remains.
					Destroy(find_enemy.GetComponent<enemy_firehp>());
					
					GameObject muzzleP = Instantiate(Resources.Load("plane_destroy_effect"),Vector3.zero, Quaternion.Euler(0f, 0f, 0f)) as GameObject;
					muzzleP.transform.parent=find_enemy.gameObject.transform;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					muzzleP.transform.localPosition = new Vector3(0f,0f,0.3f);
					Destroy (muzzleP, 1f);
					
					Destroy(find_enemy,1f);
					find_enemy.tag="Untagged";
				
				
				int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
				
				if(challenge16_d_value<500)
				{
					challenge16_d_value++;
					PlayerPrefs.SetInt("challenge16",challenge16_d_value);
				}
				
				
				
				int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
				
				if(challenge17_d_value<1000)
				{
					challenge17_d_value++;
					PlayerPrefs.SetInt("challenge17",challenge17_d_value);
				}
				
				
				int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
				
				if(challenge18_d_value<2000)
				{
					challenge18_d_value++;
					PlayerPrefs.SetInt("challenge18",challenge18_d_value);
				}	
				
				
				
				// Caps for challenge32, 33 and 34: 100, 500 and 1000.
				int challenge32_d_value=PlayerPrefs.GetInt("challenge32");
				
				if(challenge32_d_value<100)
				{
					challenge32_d_value++;
					PlayerPrefs.SetInt("challenge32",challenge32_d_value);
				}											
				
				// The local named challenge29_d_value carries the challenge33 key here, and
				// challenge30_d_value below carries challenge34. The key strings decide what is
				// stored.
				int challenge29_d_value=PlayerPrefs.GetInt("challenge33");
				
				if(challenge29_d_value<500)
				{
					challenge29_d_value++;
					PlayerPrefs.SetInt("challenge33",challenge29_d_value);
				}							
				
				
				int challenge30_d_value=PlayerPrefs.GetInt("challenge34");
				
				if(challenge30_d_value<1000)
				{
					challenge30_d_value++;
					PlayerPrefs.SetInt("challenge34",challenge30_d_value);
				}																		
				
					
				}
			
			else
				if(find_enemy.tag=="af2")
				{
					
					// Same as the af1 branch except for the loadLevels counter. Here enemy_firehp
					// is removed before the counter and renderer changes, which makes no
					// difference within the frame.
					Destroy(find_enemy.GetComponent<enemy_firehp>());
					
					loadLevels.af2_d_value++;
					
					SoundHandler.isexplosion2=true;
					find_enemy.GetComponent<MeshRenderer>().enabled=false;
					find_enemy.GetComponent<WaypointMover>().enabled=false;
					
					GameObject muzzleP = Instantiate(Resources.Load("plane_destroy_effect"),Vector3.zero, Quaternion.Euler(0f, 0f, 0f)) as GameObject;
					muzzleP.transform.parent=find_enemy.gameObject.transform;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					muzzleP.transform.localPosition = new Vector3(0f,0f,0.3f);
					Destroy (muzzleP, 1f);
					
					Destroy(find_enemy,1f);
					find_enemy.tag="Untagged";
					
					
					int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
					
					if(challenge16_d_value<500)
					{
						challenge16_d_value++;
						PlayerPrefs.SetInt("challenge16",challenge16_d_value);
					}
					
					
					
					int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
					
					if(challenge17_d_value<1000)
					{
						challenge17_d_value++;
						PlayerPrefs.SetInt("challenge17",challenge17_d_value);
					}
					
					
					int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
					
					if(challenge18_d_value<2000)
					{
						challenge18_d_value++;
						PlayerPrefs.SetInt("challenge18",challenge18_d_value);
					}	
					
					
					
					int challenge32_d_value=PlayerPrefs.GetInt("challenge32");
					
					if(challenge32_d_value<100)
					{
						challenge32_d_value++;
						PlayerPrefs.SetInt("challenge32",challenge32_d_value);
					}											
					
					int challenge29_d_value=PlayerPrefs.GetInt("challenge33");
					
					if(challenge29_d_value<500)
					{
						challenge29_d_value++;
						PlayerPrefs.SetInt("challenge33",challenge29_d_value);
					}							
					
					
					int challenge30_d_value=PlayerPrefs.GetInt("challenge34");
					
					if(challenge30_d_value<1000)
					{
						challenge30_d_value++;
						PlayerPrefs.SetInt("challenge34",challenge30_d_value);
					}																		
					
				}
			
			else
				if(find_enemy.tag=="af3")
				{
					
					// Same as the af2 branch except for the loadLevels counter.
					Destroy(find_enemy.GetComponent<enemy_firehp>());
					
					loadLevels.af3_d_value++;
					
					SoundHandler.isexplosion2=true;
					find_enemy.GetComponent<MeshRenderer>().enabled=false;
					find_enemy.GetComponent<WaypointMover>().enabled=false;
					
					GameObject muzzleP = Instantiate(Resources.Load("plane_destroy_effect"),Vector3.zero, Quaternion.Euler(0f, 0f, 0f)) as GameObject;
					muzzleP.transform.parent=find_enemy.gameObject.transform;
					muzzleP.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
					muzzleP.transform.localPosition = new Vector3(0f,0f,0.3f);
					Destroy (muzzleP, 1f);
					
					Destroy(find_enemy,1f);
					find_enemy.tag="Untagged";
					
					
					int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
					
					if(challenge16_d_value<500)
					{
						challenge16_d_value++;
						PlayerPrefs.SetInt("challenge16",challenge16_d_value);
					}
					
					
					
					int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
					
					if(challenge17_d_value<1000)
					{
						challenge17_d_value++;
						PlayerPrefs.SetInt("challenge17",challenge17_d_value);
					}
					
					
					int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
					
					if(challenge18_d_value<2000)
					{
						challenge18_d_value++;
						PlayerPrefs.SetInt("challenge18",challenge18_d_value);
					}	
					
					
					
					int challenge32_d_value=PlayerPrefs.GetInt("challenge32");
					
					if(challenge32_d_value<100)
					{
						challenge32_d_value++;
						PlayerPrefs.SetInt("challenge32",challenge32_d_value);
					}											
					
					int challenge29_d_value=PlayerPrefs.GetInt("challenge33");
					
					if(challenge29_d_value<500)
					{
						challenge29_d_value++;
						PlayerPrefs.SetInt("challenge33",challenge29_d_value);
					}							
					
					
					int challenge30_d_value=PlayerPrefs.GetInt("challenge34");
					
					if(challenge30_d_value<1000)
					{
						challenge30_d_value++;
						PlayerPrefs.SetInt("challenge34",challenge30_d_value);
					}																		
					
				}
			
			else
				if(find_enemy.tag=="Infantory")
				{
					
					// Ground targets place their effects at the target's live position rather than
					// at the stored aim point, though for a static target the two coincide.
					SoundHandler.isexplosion3=true;
					
					
					GameObject muzzleP = Instantiate(Resources.Load("air_stike_effect_island"),find_enemy.transform.position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
					// Needs an object named oil_tank_store in the scene; GameObject.Find would
					// return null and the .transform access would throw. The lookup runs again for
					// each effect.
					muzzleP.transform.parent=GameObject.Find("oil_tank_store").transform;
					muzzleP.transform.localScale = Vector3.one;
					Destroy (muzzleP, 3f);
					
					
					// This second effect is given no Destroy timer, so its lifetime is left to the
					// prefab or to its oil_tank_store parent.
					GameObject muzzleP_1 = Instantiate(Resources.Load("island_destroy_effect"),find_enemy.transform.position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
					muzzleP_1.transform.parent=GameObject.Find("oil_tank_store").transform;
					// Scaled to 0.01 locally, so its world size depends on the scale of
					// oil_tank_store.
					muzzleP_1.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
					
					
					
					Destroy(find_enemy);
					
					// Infantory kills count toward challenge1 to 9 (caps 10, 50, 100, 200, 500, 5,
					// 20, 50, 100) and the shared challenge16 to 18.
					int challenge1_d_value=PlayerPrefs.GetInt("challenge1");
					
					if(challenge1_d_value<10)
					{
						challenge1_d_value++;
						PlayerPrefs.SetInt("challenge1",challenge1_d_value);
					}
					
					int challenge2_d_value=PlayerPrefs.GetInt("challenge2");
					
					if(challenge2_d_value<50)
					{
						challenge2_d_value++;
						PlayerPrefs.SetInt("challenge2",challenge2_d_value);
					}	
					
					
					int challenge3_d_value=PlayerPrefs.GetInt("challenge3");
					
					if(challenge3_d_value<100)
					{
						challenge3_d_value++;
						PlayerPrefs.SetInt("challenge3",challenge3_d_value);
					}	
					
					int challenge4_d_value=PlayerPrefs.GetInt("challenge4");
					if(challenge4_d_value<200)
					{
						challenge4_d_value++;
						PlayerPrefs.SetInt("challenge4",challenge4_d_value);
					}					
					
					
					int challenge5_d_value=PlayerPrefs.GetInt("challenge5");
					if(challenge5_d_value<500)
					{
						challenge5_d_value++;
						PlayerPrefs.SetInt("challenge5",challenge5_d_value);
					}
					
					
					// This cap is 5, the lowest in the file, so challenge6 stops changing after
					// five counted kills.
					int challenge6_d_value=PlayerPrefs.GetInt("challenge6");
					if(challenge6_d_value<5)
					{
						challenge6_d_value++;
						PlayerPrefs.SetInt("challenge6",challenge6_d_value);
					}
					
					
					
					int challenge7_d_value=PlayerPrefs.GetInt("challenge7");
					
					if(challenge7_d_value<20)
					{
						challenge7_d_value++;
						PlayerPrefs.SetInt("challenge7",challenge7_d_value);
					}	
					
					
					int challenge8_d_value=PlayerPrefs.GetInt("challenge8");
					
					if(challenge8_d_value<50)
					{
						challenge8_d_value++;
						PlayerPrefs.SetInt("challenge8",challenge8_d_value);
					}	
					
					
					int challenge9_d_value=PlayerPrefs.GetInt("challenge9");
					
					if(challenge9_d_value<100)
					{
						challenge9_d_value++;
						PlayerPrefs.SetInt("challenge9",challenge9_d_value);
					}	
					
					
					
					
					int challenge16_d_value=PlayerPrefs.GetInt("challenge16");
					
					if(challenge16_d_value<500)
					{
						challenge16_d_value++;
						PlayerPrefs.SetInt("challenge16",challenge16_d_value);
					}
					
					
					
					int challenge17_d_value=PlayerPrefs.GetInt("challenge17");
					
					if(challenge17_d_value<1000)
					{
						challenge17_d_value++;
						PlayerPrefs.SetInt("challenge17",challenge17_d_value);
					}
					
					
					int challenge18_d_value=PlayerPrefs.GetInt("challenge18");
					
					if(challenge18_d_value<2000)
					{
						challenge18_d_value++;
						PlayerPrefs.SetInt("challenge18",challenge18_d_value);
					}	
					
					
					
					// The loadLevels counter is incremented after the PlayerPrefs updates here,
					// where the other branches do it first; nothing in between reads it, so the
					// order makes no difference.
					loadLevels.infantory_d_value++;
				}
			else
				if(find_enemy.tag=="oil_tanks")
				{
					
					// Oil tanks raise the same flag and spawn the same two effects as infantry but
					// change only their loadLevels counter, with no challenge keys.
					SoundHandler.isexplosion3=true;
					
					loadLevels.oil_tank_d_value++;
					
					
					// The first effect is rotated (-90, 0, 0) here, where the infantry branch uses
					// (-90, 90, 0).
					GameObject muzzleP = Instantiate(Resources.Load("air_stike_effect_island"),find_enemy.transform.position, Quaternion.Euler(-90f, 0f, 0f)) as GameObject;
					muzzleP.transform.parent=GameObject.Find("oil_tank_store").transform;
					muzzleP.transform.localScale = Vector3.one;
					Destroy (muzzleP, 3f);
					
					
					GameObject muzzleP_1 = Instantiate(Resources.Load("island_destroy_effect"),find_enemy.transform.position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
					muzzleP_1.transform.parent=GameObject.Find("oil_tank_store").transform;
					muzzleP_1.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
					
					
					Destroy(find_enemy);
					
					
				}
			
			else
				if(find_enemy.tag=="Infantory_fire")
				{
					
					// Infantory_fire and master_fire targets are removed with the small collision
					// burst at the aim point and change no counters.
					SoundHandler.isexplosion4=true;
					GameObject muzzleP = Instantiate(Resources.Load("missile_collision_effect1"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
					muzzleP.transform.localScale = Vector3.one;
					Destroy (muzzleP, 3f);
					Destroy(find_enemy);
					
					
				}	
			
			
			else
				if(find_enemy.tag=="master_fire")
				{
					
					// Same handling as Infantory_fire.
					SoundHandler.isexplosion4=true;
					GameObject muzzleP = Instantiate(Resources.Load("missile_collision_effect1"),final_reach_position, Quaternion.Euler(-90f, 90f, 0f)) as GameObject;
					muzzleP.transform.localScale = Vector3.one;
					Destroy (muzzleP, 3f);
					Destroy(find_enemy);
					
					
				}																																					
			
			
			// Runs after whichever branch matched, or none. The projectile therefore never
			// outlives its arrival frame, and any enemy_firehp or target Destroy calls above
			// complete alongside it.
			Destroy (gameObject);
		}

	}
}
