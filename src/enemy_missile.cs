/*
 * Homes a spawned missile on the object named ship: each frame it turns its up axis toward the
 * ship and moves 2 units per second. When it touches a host_ship-tagged collider, it clears
 * enemy_ship_script.set_mis_host and destroys itself.
 */
using UnityEngine;

public class enemy_missile : MonoBehaviour
{
		private GameObject host_ship;
		private Quaternion rotation1;
		private Vector3 targetPostition;
		private Vector3 lookPos;
		private Quaternion rotation;
		private Vector3 dir;
		private float a;
		private float b;
		private float c;
	
		// Use this for initialization
		void Start ()
		{
				host_ship = GameObject.Find ("ship");
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (gameObject.transform.position != host_ship.transform.position) {
						
						transform.up = (host_ship.transform.position - transform.position).normalized;
						gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, host_ship.transform.position, 2f * Time.deltaTime);
				}
		}

		void OnTriggerEnter (Collider other)
		{
				if (other.gameObject.tag == "host_ship") {
						enemy_ship_script.set_mis_host = false;	
						Destroy (gameObject);
				}
		}
}
