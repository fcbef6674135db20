/*
 * Plays a mission in seven reveal stages followed by an ending. Start finds the ship as Cube's
 * parent and looks up every group by name. It then hides all groups except f1, af1 and af1_1.
 * Update keeps scrolling the island background. When one of ship_script's static flags check_bool1
 * to check_bool7 is raised, Update clears it and switches on that stage's infantry, fighters and
 * aircraft. check_bool8 freezes the scroll and starts level_end. level_end moves the ship right
 * for three seconds and then sets loadLevels.isLevelCompletePrompt.
 */
using UnityEngine;
using System.Collections;

public class Mission16_control : MonoBehaviour {

    private bool bg_movement;
    GameObject island_bg;
    GameObject f1, f1_1, f1_2, f1_3, f1_4, f1_5, f1_6;
    GameObject f2, f2_1, f2_2, f2_3, f2_4, f2_5, f2_6, f2_7;
    GameObject af1, af1_1, af1_2, af1_3, af1_4, af1_5;
    GameObject af2, af2_1, af2_2, af2_3, af2_4, af2_5, af2_6, af2_7;
    GameObject Infantory1, Infantory2, Infantory3, Infantory4, Infantory5, Infantory6, Infantory7, Infantory8, Infantory9, Infantory10, Infantory11, Infantory12;
    bool move_3;
    GameObject cube, ship;
	// Use this for initialization
	void Start () {
	    cube     = GameObject.Find("Cube");
        // Cube's parent is found again through its name. If Cube is missing or has no parent, this
        // throws, and nothing after it in Start runs.
        ship    = GameObject.Find(cube.transform.parent.name);

        island_bg = GameObject.Find("oil_tank_store");
        f1 = GameObject.Find("f1");
        f1_1 = GameObject.Find("f1_1");
        f1_2 = GameObject.Find("f1_2");
        f1_3 = GameObject.Find("f1_3");
        f1_4 = GameObject.Find("f1_4");
        f1_5 = GameObject.Find("f1_5");
        f1_6 = GameObject.Find("f1_6");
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
        af2_6 = GameObject.Find("af2_6");
        af2_7 = GameObject.Find("af2_7");
        f2 = GameObject.Find("f2");
        f2_1 = GameObject.Find("f2_1");
        f2_2 = GameObject.Find("f2_2");        
        f2_3 = GameObject.Find("f2_3");
        f2_4 = GameObject.Find("f2_4");
        f2_5 = GameObject.Find("f2_5");
        f2_6 = GameObject.Find("f2_6");
        f2_7 = GameObject.Find("f2_7");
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
        Infantory11 = GameObject.Find("Infantory11");
        Infantory12 = GameObject.Find("Infantory12");
        

        // Deactivation must follow every GameObject.Find above, because inactive objects cannot be
        // found by name. From here on, the fields are the only way to show these objects again.
        Infantory1.SetActive(false);
        Infantory2.SetActive(false);
        Infantory3.SetActive(false);
        Infantory4.SetActive(false);
        Infantory5.SetActive(false);
        Infantory6.SetActive(false);
        Infantory7.SetActive(false);
        Infantory8.SetActive(false);
        Infantory9.SetActive(false);
        Infantory10.SetActive(false);
        Infantory11.SetActive(false);
        Infantory12.SetActive(false);
        f1_1.SetActive(false);
        f1_2.SetActive(false);
        f1_3.SetActive(false);
        f1_4.SetActive(false);
        f1_5.SetActive(false);
        f1_6.SetActive(false);
        f2.SetActive(false);
        f2_1.SetActive(false);
        f2_2.SetActive(false);
        f2_3.SetActive(false);
        f2_4.SetActive(false);
        f2_5.SetActive(false);
        f2_6.SetActive(false);
        f2_7.SetActive(false);
        // af1 and af1_1 are not hidden, so they are present from the start, as are f1 and this
        // controller's other visible scene objects.
        af1_2.SetActive(false);
        af1_3.SetActive(false);
        af1_4.SetActive(false);
        af1_5.SetActive(false);
        af2.SetActive(false);
        af2_1.SetActive(false);
        af2_2.SetActive(false);
        af2_3.SetActive(false);
        af2_4.SetActive(false);
        af2_5.SetActive(false);
        af2_6.SetActive(false);
        af2_7.SetActive(false);

        // If a lookup returned null, the SetActive call on it throws before this line, and the
        // background stays still.
        bg_movement = true;
	}
	
	void Update () {
        if (bg_movement == true)
        {
            // Uses this controller's right vector, applied by Translate in the island's own space,
            // at 0.8 units per second. A 30 fps frame of about 0.033 s moves the island about
            // 0.027 units.
            island_bg.transform.Translate(-transform.right * 0.8F * Time.deltaTime);
        }

        // Each stage tests one static flag and clears it straight away, so its group is shown once
        // per raise. Several flags raised in one frame are handled together, in order from 1 to 7.
        if (ship_script.check_bool1 == true)
        {
            ship_script.check_bool1 = false;
            Infantory1.SetActive(true);
            Infantory2.SetActive(true);
            Infantory3.SetActive(true);
            Infantory4.SetActive(true);
            f1_1.SetActive(true);
            f2.SetActive(true);
            af1_2.SetActive(true);
        }

        if (ship_script.check_bool2 == true)
        {
            ship_script.check_bool2 = false;
            f1_2.SetActive(true);
            f2_1.SetActive(true);
            af2.SetActive(true);
        }

        if (ship_script.check_bool3 == true)
        {
            ship_script.check_bool3 = false;
            Infantory5.SetActive(true);
            Infantory6.SetActive(true);
            Infantory7.SetActive(true);
            Infantory8.SetActive(true);
            af2_1.SetActive(true);
            af2_2.SetActive(true);
            f2_2.SetActive(true);
            f2_3.SetActive(true);
        }

        if (ship_script.check_bool4 == true)
        {
            ship_script.check_bool4 = false;
            f1_3.SetActive(true);
            f1_4.SetActive(true);
            af1_3.SetActive(true);
            af2_3.SetActive(true);
        }

        // This stage shows the most objects: the last four infantry, two f1 fighters and three f2
        // fighters.
        if (ship_script.check_bool5 == true)
        {
            ship_script.check_bool5 = false;
            Infantory9.SetActive(true);
            Infantory10.SetActive(true);
            Infantory11.SetActive(true);
            Infantory12.SetActive(true);
            f1_5.SetActive(true);
            f1_6.SetActive(true);
            f2_4.SetActive(true);
            f2_5.SetActive(true);
            f2_6.SetActive(true);
        }

        if (ship_script.check_bool6 == true)
        {
            ship_script.check_bool6 = false;
            f2_7.SetActive(true);
            af2_4.SetActive(true);
            af2_5.SetActive(true);
            af1_4.SetActive(true);
        }

        if (ship_script.check_bool7 == true)
        {
            ship_script.check_bool7 = false;
            af2_6.SetActive(true);
            af2_7.SetActive(true);
            af1_5.SetActive(true);
        }

        if (ship_script.check_bool8 == true)
        {
            // Resetting check_bool8 before starting the coroutine keeps level_end from being
            // launched on every frame. StartCoroutine finds the method by its name string.
            ship_script.check_bool8 = false;
            bg_movement = false;
            StartCoroutine("level_end");
        }

        if (move_3 == true)
        {
            // The target is always one unit ahead of the ship's current position, so the ship
            // keeps sliding right at 2 units per second. It covers about 6 units during the
            // three-second wait. The step is capped at 1 unit only if a frame lasts more than half
            // a second.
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

        // The three-second wait is in scaled time, so it pauses while Time.timeScale is 0. Setting
        // isLevelCompletePrompt hands the end of the level to loadLevels, and only then is the
        // ship's motion switched off.
        yield return new WaitForSeconds(3);
        loadLevels.isLevelCompletePrompt = true;

        move_3 = false;
    }
}
