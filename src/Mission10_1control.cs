/*
 * Times a two-stage wave by counting seconds. At 15 seconds Update swaps the first five-hit enemy
 * for the second. At 30 it shows master_enemy2 and glides it to a fixed spot at 1 unit per second.
 */
using UnityEngine;
using System.Collections;

public class Mission10_1control : MonoBehaviour 
{
	int time_count;
	public GameObject five_hit_enemy1;
	public GameObject five_hit_enemy2;
	public GameObject master_enemy2;
	Vector3 master_enemy_final_position=new Vector3(7.46f,-2f,-0.1211119f);
	bool flag;
	public static bool start_master_fire;
	// Use this for initialization
	void Start () 
	{
		time_count=0;
		flag=false;
		StartCoroutine("time_set_enum");
		five_hit_enemy2.SetActive(false);
		master_enemy2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(time_count==15)
		{
			five_hit_enemy1.SetActive(false);
			five_hit_enemy2.SetActive(true);
		}
		if(time_count==30)
		{
			master_enemy2.SetActive(true);
			flag=true;
		}
		if(flag)
		{
			if(master_enemy2.transform.position!=master_enemy_final_position)
				master_enemy2.transform.position=Vector3.MoveTowards(master_enemy2.transform.position,master_enemy_final_position,1f*Time.deltaTime);
			else if(master_enemy2.transform.position==master_enemy_final_position)
			{
				flag=false;
				// Static and raised when the glide ends, so other scripts can see the boss is in
				// place.
				start_master_fire=true;
			}
				
		}
	}
	
	
	IEnumerator time_set_enum()
	{
		yield return new WaitForSeconds(1f);
		set_time_fn();
		// A one-second wait followed by a fresh coroutine, so time_count rises by one each second
		// while the object stays active.
		StartCoroutine("time_set_enum");
	}
	
	void set_time_fn()
	{
		time_count++;
	}
}
