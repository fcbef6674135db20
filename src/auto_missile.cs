/*
 * Moves a launched missile in three phases. For 0.4 seconds it flies along its own forward axis,
 * then it heads right and slightly down until x passes 3.28, then it homes on final_position at 6
 * units per second and destroys itself there. OnTriggerEnter hides most tagged targets and
 * destroys the missile. A hit_point contact only raises missile.hit_bool and spawns smoke, and the
 * missile keeps flying.
 */
using UnityEngine;
using System.Collections;

public class auto_missile : MonoBehaviour 
{
	int count;
	public Vector3 final_position =new Vector3(8.28f,0f,-0.74f);
	bool flag1;
	bool flag2;
	bool flag;
	// Use this for initialization
	void Start () 
	{
		count=1;
    	StartCoroutine("set_counter");
		flag1=true;
		flag2=false;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(flag2)
		{
			if(transform.position!=final_position)
			{
				transform.position=Vector3.MoveTowards(transform.position,final_position,6f*Time.deltaTime);
			}
			else if(transform.position==final_position)
			{
				Destroy(gameObject);
			}
		}
		if(!flag && count==1)
			transform.position=transform.position + transform.forward*Time.deltaTime*5;
		else if(flag && count==1)
		{
		if(flag1 )
			transform.position=transform.position + new Vector3(1f,-0.1f,0)*Time.deltaTime*5;
			if(transform.position.x>3.28f)
			{
				// Setting count to 2 shuts off both direct-flight branches, leaving only the
				// homing branch driven by flag2.
				count=2;
				flag1=false;
				flag2=true;
				flag=false;
			}
		}
	}
	
	IEnumerator set_counter()
	{
		yield return new WaitForSeconds(0.4f);
		set_flag();
	}
	
	void set_flag()
	{
		flag=true;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="oil_tanks")
		{
		}
		else if(other.gameObject.tag=="enemy_ship")
		{
			other.gameObject.SetActive(false);
			Destroy(gameObject);
		}
		else if(other.gameObject.tag=="enemy_missile")
		{
			other.gameObject.SetActive(false);
			Destroy(gameObject);
		}
		else if(other.gameObject.tag=="master_fire")
		{
			other.gameObject.SetActive(false);
			Destroy(gameObject);
		}
		else if(other.gameObject.tag=="double_enemy_plane")
		{
			other.gameObject.SetActive(false);	
			Destroy(gameObject);
		}
		else if(other.gameObject.tag=="hit_point")
		{
			Debug.Log("hit_point");
			missile.hit_bool=true;
			GameObject effects = (GameObject) Instantiate(Resources.Load("CFX_SmokeExplosion"), 
		                                                  other.transform.position, 
		                                                  Quaternion.Euler(0,0,0));
			effects.transform.localScale=Vector3.one;
			Destroy(effects, 2);
		}
		
	}
}
