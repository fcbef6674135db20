/*
 * Scripts a level by the seconds counted in set_time_count. At 18 the ship glides to a fixed spot
 * at 1.5 units per second, and when it arrives the main camera pans to its own target at 1 unit
 * per second. Enemy groups appear at 23, 35, 45 and 60, and the level-complete prompt is raised at
 * 80. flag and flag1 chain the two moves so the camera waits for the ship.
 */
using UnityEngine;
using System.Collections;

public class Mission8_1control : MonoBehaviour {
	int set_time_count;
	GameObject camera;
	GameObject ship;
	public GameObject triple_hit_enemy;
	public GameObject triple_hit_enemy1;
	public GameObject triple_hit_enemy2;
	public GameObject double_hit_group;
	public GameObject double_hit_group1;
	Vector3 ship_final_position=new Vector3(-2.28f,-2f,0.18f);
	Vector3 final_position=new Vector3(2.69f,12.48015f,0f);
	bool flag;
	bool flag1;
	// Use this for initialization
	void Start () 
	{
		// Looked up by name, so the scene needs objects named exactly "Main Camera" and "ship".
		camera=GameObject.Find("Main Camera");
		ship=GameObject.Find("ship");
		StartCoroutine("set_time");
		flag=false;
		flag1=false;
		triple_hit_enemy1.SetActive(false);
		triple_hit_enemy2.SetActive(false);
		double_hit_group.SetActive(false);
		double_hit_group1.SetActive(false);
		triple_hit_enemy.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(set_time_count==23)
		{
			double_hit_group1.SetActive(true);
			double_hit_group.SetActive(true);
		}

		if(set_time_count==18)
		{
			flag=true;
		}
		if(set_time_count==35)
		{
			triple_hit_enemy.SetActive(true);
		}
		if(set_time_count==45)
		{
			triple_hit_enemy1.SetActive(true);
		}
		if(set_time_count==60)
		{
			triple_hit_enemy2.SetActive(true);
		}
		if(set_time_count==80)
		{
			loadLevels.isLevelCompletePrompt=true;
		}
		if(flag)
		{
			if(ship.transform.position!=ship_final_position)
			{
				ship.transform.position=Vector3.MoveTowards(ship.transform.position,ship_final_position,1.5f*Time.deltaTime);	
			}
			else if(ship.transform.position==ship_final_position)
			{	
				// Handing over from flag to flag1 stops the ship branch and starts the camera pan
				// on the next frame.
				flag1=true;
				flag=false;
			}
			
			
		}
		if(flag1)
		{
			if(camera.transform.position!=final_position)
			{
				camera.transform.position=Vector3.MoveTowards(camera.transform.position,final_position,1f*Time.deltaTime);
			}
			else
			{
				flag1=false;
			}
		}
		
	}
	
	
	IEnumerator set_time()
	{
		yield return new WaitForSeconds(1f);
		set_time_fn();
		StartCoroutine("set_time");
	}
	
	void set_time_fn()
	{
		set_time_count++;
	}
}
