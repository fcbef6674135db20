using System;
using UnityEngine;

/// <summary>
/// Counts hits on aircraft tagged af1 to af3; the second hit removes their enemy_firehp component,
/// so that aircraft stops firing.
/// </summary>
public class collider_hit : MonoBehaviour
{
	public collider_hit()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if ((other.gameObject.tag == "af1" || other.gameObject.tag == "af2" || other.gameObject.tag == "af3") && other.gameObject.GetComponent<enemy_firehp>() != null)
		{
			// The count is capped at 2. Once the second hit has removed the component, later hits
			// find none and are not counted.
			if (other.gameObject.GetComponent<enemy_firehp>().enemy_hit_collider < 2)
			{
				other.gameObject.GetComponent<enemy_firehp>().enemy_hit_collider++;
			}
			if (other.gameObject.GetComponent<enemy_firehp>().enemy_hit_collider == 2)
			{
				UnityEngine.Object.Destroy(other.gameObject.GetComponent<enemy_firehp>());
			}
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
