/*
 * Switches level sections by the seconds counted in set_time_count. The first part gives way to
 * the second at 10, and the second gives way to the third at 29. The five-hit enemy appears at 48,
 * and the level-complete prompt is raised at 73.
 */
using UnityEngine;
using System.Collections;

public class Mission9_1control : MonoBehaviour {
	/// <summary>
	/// Not set in Start; as a field it starts at 0.
	/// </summary>
	int set_time_count;
	public GameObject first_part;
	public GameObject second_part;
	public GameObject third_part;
	public GameObject five_hit_enemy;
	// Use this for initialization
	void Start () 
	{
		second_part.SetActive(false);
		StartCoroutine("set_time");
		third_part.SetActive(false);
		five_hit_enemy.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(set_time_count==10)
		{
			first_part.SetActive(false);
			second_part.SetActive(true);
		}
		if(set_time_count==29)
		{
			second_part.SetActive(false);
			third_part.SetActive(true);
		}
		if(set_time_count==48)
		{
			five_hit_enemy.SetActive(true);
		}
		if(set_time_count==73)
		{
			loadLevels.isLevelCompletePrompt=true;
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
