/*
 * Alternates two pairs of pre-placed fire objects. set_fire_ienum reveals one index of master_fire
 * and master_fire1 every 1.5 seconds. After each block of five it stops, waits 2 seconds and hands
 * over to set_fire_ienum2, which does the same for master_fire2 and master_fire3 and then hands
 * back. flag and flag1 decide which chain keeps rescheduling itself.
 */
using UnityEngine;
using System.Collections;

public class master_enemy_2 : MonoBehaviour
{
		/// <summary>
		/// Static, so the indices are shared by every instance and are not reset by Start. Each
		/// wraps to 0 after reaching 20.
		/// </summary>
		private static int fire_mis = 0;
		private static int fire_mis1 = 0;
		private bool flag;
		private bool flag1;
		public GameObject[] master_fire=new GameObject[36];
		public GameObject[] master_fire1=new GameObject[36];
		public GameObject[] master_fire2=new GameObject[36];
		public GameObject[] master_fire3=new GameObject[36];
		int hit_count;


	// Use this for initialization
	void Start ()
	{
				flag = true;
				flag1 = true;
				hit_count = 0;
				// Only indices 0 to 19 are hidden, matching the 20 slots the counters step
				// through. Each slot in that range must be assigned, or this throws.
				for (int i=0; i<=19; i++)
					{
					master_fire[i].SetActive(false);
					master_fire1[i].SetActive(false);
				master_fire2[i].SetActive(false);
				master_fire3[i].SetActive(false);
				}
				StartCoroutine ("set_fire_ienum");	

	}
	
	// Update is called once per frame
	void Update ()
	{		
		// missile.hit_bool is cleared once counted, so each raise adds one hit.
		if (missile.hit_bool) {
						hit_count++;
						missile.hit_bool = false;
			Debug.Log("hit count"+hit_count);
				}
		if(hit_count==15){
			NGUIDebug.Log(new object[]{"master destroy"});
		}
	}

	IEnumerator set_fire_ienum ()
	{
				yield return new WaitForSeconds (1.5f);
				set_fire ();
				if (flag) {
						StartCoroutine ("set_fire_ienum");	
				}
	}

	void set_fire ()
	{
					if (fire_mis <= 19) {
					master_fire[fire_mis].SetActive(true);
					master_fire1[fire_mis].SetActive(true);

							fire_mis++;
				// Example: fire_mis goes from 1 to 5 over 7.5 seconds. At 5 the chain ends, and
				// the second pair's first reveal comes 2 + 1.5 seconds later.
				if (fire_mis==5) {
					flag=false;
						flag1=true;
						StartCoroutine("wait_for_second_fire");
				}else if (fire_mis==10) {
					flag=false;
						flag1=true;
						StartCoroutine("wait_for_second_fire");
				}else if (fire_mis==15) {
					flag=false;
						flag1=true;
						StartCoroutine("wait_for_second_fire");
				}else if(fire_mis == 20){
					Debug.Log("fire_mis1==20");
						flag=false;
					flag1=true;
							fire_mis=0;
							StartCoroutine("wait_for_second_fire");
						}
				
						}
	}

	IEnumerator set_fire_ienum2 ()
	{
				yield return new WaitForSeconds (1.5f);
				set_fire1 ();
				if (flag1) {
						StartCoroutine ("set_fire_ienum2");	
				}
	}

		IEnumerator wait_for_first_fire ()
		{
				yield return new WaitForSeconds (2f);
				StartCoroutine ("set_fire_ienum");	
		}
		IEnumerator wait_for_second_fire ()
		{
				yield return new WaitForSeconds (2f);
				StartCoroutine ("set_fire_ienum2");	
		}
	void set_fire1 ()
					{
					if (fire_mis1 <= 19) {
					master_fire2[fire_mis1].SetActive(true);
					master_fire3[fire_mis1].SetActive(true);
						fire_mis1++;
					if (fire_mis1==5) {
							flag1=false;
							flag=true;
						StartCoroutine("wait_for_first_fire");
					}else if (fire_mis1==10) {
							flag1=false;
							flag=true;
						StartCoroutine("wait_for_first_fire");
					}else if (fire_mis1==15) {
							flag1=false;
							flag=true;
						StartCoroutine("wait_for_first_fire");
					}else if(fire_mis1 == 20){
						Debug.Log("fire_mis1==20");
							flag1=false;
							flag=true;
							fire_mis1=0;
							StartCoroutine("wait_for_first_fire");
						}
					}	
					  		  
	}
}
