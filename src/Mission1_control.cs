/*
 * Polls static flags on ship_script each frame to script one mission. oil_store scrolls until
 * check_bool3. check_bool1 and check_bool2 drive a two-stage camera move and reveal f1 and f1_1.
 * check_bool3 starts level_end, which nudges the ship forward before raising
 * loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections; 

public class Mission1_control : MonoBehaviour {
		public GameObject oil_store;

		public GameObject camera_;
		private bool move_1;
		private bool move_2;			//Checks whether the second poartion of Cam Happens.
		private bool move_3;	
		private bool obj_move;
	
		 private Vector3 first_cam_move = new Vector3(0, 12.48015f, 3.3f);
		private Vector3 second_cam_mov = new Vector3(0, 12.48015f, 0);
	
	
		private GameObject cube;
		private GameObject ship;
		private GameObject f1;
		private GameObject f1_1;


		// Use this for initialization
		void Start () {
		
			obj_move = true;

			cube = GameObject.Find ("Cube");
			ship = GameObject.Find (cube.transform.parent.name);
		
			move_1 = false;
			move_2 = false;
		
		
			// GameObject.Find sees only active objects, so f1 and f1_1 must be active in the scene
			// at load; once they are hidden, these cached references are the only way back to
			// them.
			f1 = GameObject.Find ("f1");
			f1_1 = GameObject.Find ("f1_1");
			f1.SetActive (false);
			f1_1.SetActive (false);
		
		
			// Replaces whatever camera_ was assigned in the Inspector.
			camera_ = GameObject.Find ("MainCamera");
		
		}
	
		// Update is called once per frame
		void Update () {
 
		if (obj_move == true) {
						oil_store.transform.Translate (- base.transform.right * 1f * Time.deltaTime);
				}




 

			// check_bool1 is not cleared here; it stays set until the check_bool2 branch below
			// resets it, so move_1 is re-armed every frame until then.
			if(ship_script.check_bool1){
						move_1 = true;
				}

	if (move_1 == true && camera_.transform.position != first_cam_move) {
						camera_.transform.position = Vector3.MoveTowards (camera_.transform.position, first_cam_move, 2f * Time.deltaTime);
				}


			if(ship_script.check_bool2){
				ship_script.check_bool1 = false;
				ship_script.check_bool2 = false;

				f1.SetActive (true);
				f1_1.SetActive (true);
				move_1 = false;
				move_2 = true;
				
			}
		
	if (move_2 == true) {
						if (camera_.transform.position != second_cam_mov) {
								camera_.transform.position = Vector3.MoveTowards (camera_.transform.position, second_cam_mov, 2f * Time.deltaTime);
						} else {
								move_2 = false;
						}
				}

			if(ship_script.check_bool3){
				obj_move = false;
				ship_script.check_bool3 = false;
			
				StartCoroutine("level_end");
			}

		if (move_3 == true) {
				// The target is rebuilt one unit ahead each frame, so it is never reached; at 2
				// units per second the ship travels about 6 units during level_end's 3-second
				// wait.
				Vector3 target = new Vector3(ship.transform.position.x + 1f, ship.transform.position.y , ship.transform.position.z);
				if(ship.transform.position != target){
					ship.transform.position = Vector3.MoveTowards(ship.transform.position, target, 2f * Time.deltaTime);
				}		
			}
 
	}




	 IEnumerator level_end(){
		
		move_3 = true;
		
		yield return new WaitForSeconds(3);
		
		loadLevels.isLevelCompletePrompt = true;
		
		move_3 = false;
		
	}




}
