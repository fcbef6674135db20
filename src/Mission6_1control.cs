/*
 * Counts seconds with a self-restarting one-second coroutine, shows the moving ship at 14 seconds
 * and the triple enemy at 35, and raises the level-complete prompt at 65.
 */
using UnityEngine;
using System.Collections;

public class Mission6_1control : MonoBehaviour {
	int set_time_count;
	public GameObject ship_moving;
	public GameObject triple_enemy;
	
	// Use this for initialization
	void Start () 
	{
		set_time_count=0;
		StartCoroutine("set_time");
		ship_moving.SetActive(false);
		triple_enemy.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each check holds for the whole second the count sits at that value, so SetActive repeats
		// across those frames with no further effect.
		if(set_time_count==14)
		{
			ship_moving.SetActive(true);
		}
		if(set_time_count==35)
		{
			triple_enemy.SetActive(true);
		}

		if(set_time_count==65)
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
