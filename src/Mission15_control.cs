/*
 * Plays a longer mission in eight reveal stages followed by an ending. Start takes the ship from
 * Cube's parent and stores every group by name. It then hides all of them except Infantory1 to
 * Infantory3, f1, af1 and af2. Update scrolls the island background and answers the static
 * ship_script flags check_bool1 to check_bool8 by showing that stage's objects, clearing each flag
 * as it goes. check_bool9 stops the scroll and starts level_end, which moves the ship right for
 * three seconds and then raises loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission15_control : MonoBehaviour {

    private bool bg_movement;
    GameObject island_bg;
    GameObject f1, f1_1, f1_2, f1_3, f1_4;
    GameObject f2, f2_1, f2_2, f2_3, f2_4, f2_5, f2_6, f2_7, f2_8;
    GameObject af1, af1_1, af1_2, af1_3, af1_4, af1_5;
    GameObject af2, af2_1, af2_2, af2_3, af2_4, af2_5;
    GameObject Infantory1, Infantory2, Infantory3,Infantory4,Infantory5,Infantory6,Infantory7,Infantory8,Infantory9,Infantory10;
    bool move_3;
    GameObject cube, ship;
	// Use this for initialization
	void Start () {
	    cube     = GameObject.Find("Cube");
        // Cube must exist and have a parent. Otherwise this line throws, the rest of Start is
        // skipped, and the background never starts scrolling.
        ship    = GameObject.Find(cube.transform.parent.name);

        island_bg = GameObject.Find("oil_tank_store");
        f1 = GameObject.Find("f1");
        f1_1 = GameObject.Find("f1_1");
        f1_2 = GameObject.Find("f1_2");
        f1_3 = GameObject.Find("f1_3");
        f1_4 = GameObject.Find("f1_4");
        af1 = GameObject.Find("af1");
        af1_1 = GameObject.Find("af1_1");
        af1_2 = GameObject.Find("af1_2");
        af1_3 = GameObject.Find("af1_3");
        af1_4 = GameObject.Find("af1_4");
        af1_5 = GameObject.Find("af1_5");
        af2 = GameObject.Find("af2");
        af2_1 = GameObject.Find("af2_1");
        af2_2 = GameObject.Find("af2_2");
        af2_3 = GameObject.Find("af2_3");
        af2_4 = GameObject.Find("af2_4");
        af2_5 = GameObject.Find("af2_5");
        f2 = GameObject.Find("f2");
        f2_1 = GameObject.Find("f2_1");
        f2_2 = GameObject.Find("f2_2");
        f2_3 = GameObject.Find("f2_3");
        f2_4 = GameObject.Find("f2_4");
        f2_5 = GameObject.Find("f2_5");
        f2_6 = GameObject.Find("f2_6");
        f2_7 = GameObject.Find("f2_7");
        f2_8 = GameObject.Find("f2_8");
        Infantory1 = GameObject.Find("Infantory1");
        Infantory2 = GameObject.Find("Infantory2");
        Infantory3 = GameObject.Find("Infantory3");
        Infantory4 = GameObject.Find("Infantory4");
        Infantory5 = GameObject.Find("Infantory5");
        Infantory6 = GameObject.Find("Infantory6");
        Infantory7 = GameObject.Find("Infantory7");
        Infantory8 = GameObject.Find("Infantory8");
        Infantory9 = GameObject.Find("Infantory9");
        Infantory10 = GameObject.Find("Infantory10");
        
        // Every object must be found before any is hidden, because GameObject.Find cannot see
        // inactive objects. After this point the fields are the only handle on them.
        Infantory4.SetActive(false);
        Infantory5.SetActive(false);
        Infantory6.SetActive(false);
        Infantory7.SetActive(false);
        Infantory8.SetActive(false);
        Infantory9.SetActive(false);
        Infantory10.SetActive(false);
        f1_1.SetActive(false);
        f1_2.SetActive(false);
        f1_3.SetActive(false);
        f1_4.SetActive(false);
        f2.SetActive(false);
        f2_1.SetActive(false);
        f2_2.SetActive(false);
        f2_3.SetActive(false);
        f2_4.SetActive(false);
        f2_5.SetActive(false);
        f2_6.SetActive(false);
        f2_7.SetActive(false);
        f2_8.SetActive(false);
        af1_1.SetActive(false);
        af1_2.SetActive(false);
        af1_3.SetActive(false);
        af1_4.SetActive(false);
        af1_5.SetActive(false);
        af2_1.SetActive(false);
        af2_2.SetActive(false);
        af2_3.SetActive(false);
        af2_4.SetActive(false);
        af2_5.SetActive(false);

        // bg_movement defaults to false and becomes true only once the whole setup has finished.
        bg_movement = true;
	}
	
	void Update () {
        if (bg_movement == true)
        {
            // The direction comes from this controller's right vector, and Translate applies it in
            // the island's local space. At 0.8 units per second the island shifts about 8 units in
            // ten seconds of play.
            island_bg.transform.Translate(-transform.right * 0.8F * Time.deltaTime);
        }

        // Each flag is reset before the objects are shown, so a stage runs once for each time
        // ship_script raises its flag. Raising the same flag again only calls SetActive(true) on
        // objects that are already active.
        if (ship_script.check_bool1 == true)
        {
            ship_script.check_bool1 = false;
            f2.SetActive(true);
            f2_1.SetActive(true);
            af1_1.SetActive(true);
        }

        if (ship_script.check_bool2 == true)
        {
            ship_script.check_bool2 = false;
            f1_1.SetActive(true);
            af2_1.SetActive(true);
            f2_2.SetActive(true);
            Infantory4.SetActive(true);
            Infantory5.SetActive(true);
            Infantory6.SetActive(true);
            Infantory7.SetActive(true);
        }

        if (ship_script.check_bool3 == true)
        {
            ship_script.check_bool3 = false;
            f2_3.SetActive(true);
            af1_2.SetActive(true);
            f1_2.SetActive(true);
        }

        if (ship_script.check_bool4 == true)
        {
            ship_script.check_bool4 = false;
            Infantory8.SetActive(true);
            Infantory9.SetActive(true);
            Infantory10.SetActive(true);
            f2_4.SetActive(true);
            f2_5.SetActive(true);
            af2_2.SetActive(true);
        }

        if (ship_script.check_bool5 == true)
        {
            ship_script.check_bool5 = false;
            af2_3.SetActive(true);
            f2_6.SetActive(true);
            f2_7.SetActive(true);
        }


        // Stages six to eight add only fighters and aircraft. All ten infantry are already visible
        // after stage four.
        if (ship_script.check_bool6 == true)
        {
            ship_script.check_bool6 = false;
            f1_3.SetActive(true);
            f1_4.SetActive(true);
            f2_8.SetActive(true);
        }


        if (ship_script.check_bool7 == true)
        {
            ship_script.check_bool7 = false;
            af1_3.SetActive(true);
            af1_4.SetActive(true);
            af2_4.SetActive(true);
        }


        if (ship_script.check_bool8 == true)
        {
            ship_script.check_bool8 = false;
            af1_5.SetActive(true);
            af2_5.SetActive(true);
        }

        if (ship_script.check_bool9 == true)
        {
            // Clearing check_bool9 first stops a second level_end from starting on the next frame.
            // The coroutine is looked up by its name string.
            ship_script.check_bool9 = false;
            bg_movement = false;
            StartCoroutine("level_end");
        }

        if (move_3 == true)
        {
            // The goal is recomputed one unit ahead on every frame, so it is never reached. The
            // ship advances 2 * deltaTime per frame, for example about 0.033 units at 60 fps, or
            // about 6 units over three seconds.
            Vector3 f = new Vector3(ship.transform.position.x + 1, ship.transform.position.y, ship.transform.position.z);

            if (ship.transform.position != f)
            {
                ship.transform.position = Vector3.MoveTowards(ship.transform.position, f, 2 * Time.deltaTime);
            }
        }
	}

    IEnumerator level_end()
    {
        move_3 = true;

        // The wait uses scaled time. After it ends, loadLevels is told to show the completion
        // prompt, and the ship's forward motion stops.
        yield return new WaitForSeconds(3);
        loadLevels.isLevelCompletePrompt = true;

        move_3 = false;
    }
}
