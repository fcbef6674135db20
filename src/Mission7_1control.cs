/*
 * Scripts a level by the seconds counted in time_count. At 20 it shows triple_hit_enemy1, and at
 * 40 it hides the current enemies and pans the main camera to a fixed spot at 5 units per second.
 * Two seconds after the pan ends it shows triple_hit_enemy2, and at 70 the level-complete prompt
 * is raised.
 */
using UnityEngine;
using System.Collections;

public class Mission7_1control : MonoBehaviour {
	int time_count;
	public GameObject triple_hit_enemy1;
	public GameObject triple_hit_enemy2;
	public GameObject triple_hit_enemy;
	public GameObject double_hit_enemy;
	public GameObject camera;
	public GameObject ship;
	Vector3 final_position=new Vector3(-11.33f,12.48015f,0f);
	bool flag;
	bool flag1;
	// Use this for initialization
	void Start () 
	{
		// Found by name, which replaces any value set on the public fields.
		camera=GameObject.Find("Main Camera");
		ship=GameObject.Find("ship");
		StartCoroutine("set_time_ienum");
		triple_hit_enemy1.SetActive(false);
		flag=false;
		triple_hit_enemy2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(time_count==70)
		{
			loadLevels.isLevelCompletePrompt=true;
		}

		if(time_count==20)
		{
			triple_hit_enemy1.SetActive(true);
		}
		if(time_count==40)
		{
			triple_hit_enemy.SetActive(false);
			triple_hit_enemy1.SetActive(false);
			double_hit_enemy.SetActive(false);
			flag=true;
		}
		if(flag)
		{
			if(camera.transform.position!=final_position)
			{
				camera.transform.position=Vector3.MoveTowards(camera.transform.position,final_position,5f*Time.deltaTime);
			}
			if(camera.transform.position==final_position)
			{
				flag=true;
				flag1=true;
			}

		}
		// flag1 is never cleared, so a new wait_for_sec starts every frame once the pan ends;
		// showing triple_hit_enemy2 again changes nothing.
		if(flag1)
		{
			StartCoroutine("wait_for_sec");
		}
	}
	
	
	IEnumerator set_time_ienum()
	{
		yield return new WaitForSeconds(1f);
		set_time_fn();
		StartCoroutine("set_time_ienum");
	}
	
	void set_time_fn()
	{
		time_count++;
	}
	IEnumerator wait_for_sec()
	{
		yield return new WaitForSeconds(2f);
		set_enemy_true();
		
	}
	
	void set_enemy_true()
	{
		triple_hit_enemy2.SetActive(true);
	}
}
