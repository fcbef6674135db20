/*
 * Times a wave sequence by counting seconds. At 13 seconds the first three enemies give way to the
 * next three. At 27 those are hidden and the static gen_master_enemy is raised, which
 * Master_enemy1 reads to bring in the boss and clears when it arrives.
 */
using UnityEngine;
using System.Collections;

public class Mission5_1control : MonoBehaviour {
	int time_count;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public static bool gen_master_enemy;
	// Use this for initialization
	void Start () 
	{
		time_count=0;
		StartCoroutine("time_set_enum");
		enemy4.SetActive(false);
		enemy5.SetActive(false);
		enemy6.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(time_count==13)
		{
			enemy1.SetActive(false);
			enemy2.SetActive(false);
			enemy3.SetActive(false);
			enemy4.SetActive(true);
			enemy5.SetActive(true);
			enemy6.SetActive(true);
		}

		if(time_count==27)
		{
			enemy4.SetActive(false);
			enemy5.SetActive(false);
			enemy6.SetActive(false);
			gen_master_enemy=true;
		}
	}
	
	IEnumerator time_set_enum()
	{
		yield return new WaitForSeconds(1f);
		set_time_fn();
		StartCoroutine("time_set_enum");
	}
	
	void set_time_fn()
	{
		time_count++;
	}
}
