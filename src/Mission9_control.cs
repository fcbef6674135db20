/*
 * Runs one mission scene: it hides enemy and unit objects found by name, reveals them in waves as
 * one-shot flags on ship_script turn on, scrolls a background object until the last flag, then
 * moves the player ship and a second ship forward for three seconds before raising the
 * level-complete prompt. Start has to finish the lookups before Update reads the references, and
 * the coroutine alone ends the forward movement.
 */
using UnityEngine;
using System.Collections;

public class Mission9_control : MonoBehaviour {

    /// <summary>
    /// True from Start until check_bool6 is seen; while true, island_bg scrolls every frame.
    /// </summary>
    private bool bg_movement;
    private GameObject island_bg;

    private GameObject f1,f1_1,f1_2,f1_3,f1_4;
    private GameObject af1,af1_1,af1_2,af1_3,af1_4,af1_5;
    private GameObject as1, as1_1,as1_2,as1_3,as1_4;
    private GameObject Infantory1, Infantory2, Infantory3, Infantory4, Infantory5, Infantory6, Infantory7;
    /// <summary>
    /// Set only for the three seconds level_end runs; Update moves both ships while it holds.
    /// </summary>
    private bool move_3;
    private GameObject cube,ship,save_ship;

    void Start() {
        cube = GameObject.Find("Cube");
        // The player ship is whichever object is the parent of "Cube", looked up again by that
        // parent's name.
        ship = GameObject.Find(cube.transform.parent.name);
        save_ship = GameObject.Find("ship_save1");

        island_bg = GameObject.Find("oil_tank_store");

        f1 = GameObject.Find("f1"); f1_1 = GameObject.Find("f1_1"); f1_2 = GameObject.Find("f1_2");
        f1_3 = GameObject.Find("f1_3"); f1_4 = GameObject.Find("f1_4"); af1 = GameObject.Find("af1");
        af1_1 = GameObject.Find("af1_1"); af1_2 = GameObject.Find("af1_2"); af1_3 = GameObject.Find("af1_3");
        af1_4 = GameObject.Find("af1_4"); af1_5 = GameObject.Find("af1_5"); as1 = GameObject.Find("as1");
        as1_1 = GameObject.Find("as1_1"); as1_2 = GameObject.Find("as1_2"); as1_3 = GameObject.Find("as1_3");
        as1_4 = GameObject.Find("as1_4");

        bg_movement = true;

        // Every lookup comes before any SetActive(false), since GameObject.Find returns only
        // active objects and a later lookup would miss the hidden ones. af1 and af1_1 are not
        // hidden here.
        f1.SetActive(false); f1_1.SetActive(false); f1_2.SetActive(false);
        f1_3.SetActive(false); f1_4.SetActive(false); af1_2.SetActive(false);
        af1_3.SetActive(false); af1_4.SetActive(false); af1_5.SetActive(false);
        as1.SetActive(false); as1_1.SetActive(false); as1_2.SetActive(false);
        as1_3.SetActive(false); as1_4.SetActive(false); 

        Infantory1 = GameObject.Find("Infantory1");
        Infantory2 = GameObject.Find("Infantory2");
        Infantory3 = GameObject.Find("Infantory3");
        Infantory4 = GameObject.Find("Infantory4");
        Infantory5 = GameObject.Find("Infantory5");
        Infantory6 = GameObject.Find("Infantory6");
        Infantory7 = GameObject.Find("Infantory7");
        Infantory1.SetActive(false);
        Infantory2.SetActive(false);
        Infantory3.SetActive(false);
        Infantory4.SetActive(false);
        Infantory5.SetActive(false);
        Infantory6.SetActive(false);
        Infantory7.SetActive(false);
    }

    void Update() {
        if (bg_movement)
            island_bg.transform.Translate(-transform.right * 0.8f * Time.deltaTime);

        // Each flag is cleared the same frame it is read, so each wave shows once per time the
        // flag is set.
        if (ship_script.check_bool1) {
            ship_script.check_bool1 = false;
            f1.SetActive(true);
            f1_1.SetActive(true);
            Infantory1.SetActive(true);
            Infantory2.SetActive(true);
            Infantory3.SetActive(true);
            as1.SetActive(true);
            as1_1.SetActive(true);
        }
        if (ship_script.check_bool2) {
            ship_script.check_bool2 = false;
            af1_2.SetActive(true);
            f1_2.SetActive(true);
            Infantory4.SetActive(true);
            Infantory5.SetActive(true);
            as1_2.SetActive(true);
        }

        if (ship_script.check_bool3) {
            ship_script.check_bool3 = false;
            af1_3.SetActive(true);
            af1_4.SetActive(true);
        }

        if (ship_script.check_bool4) {
            ship_script.check_bool4 = false;
            af1_5.SetActive(true);
            f1_3.SetActive(true);
            Infantory6.SetActive(true);
            Infantory7.SetActive(true);
            as1_3.SetActive(true);
            as1_4.SetActive(true);
        }
        if (ship_script.check_bool5) {
            ship_script.check_bool5 = false;
            f1_4.SetActive(true);
        }

        if (ship_script.check_bool6) {
            ship_script.check_bool6 = false;
            bg_movement = false;
            StartCoroutine("level_end");
        }

        if (move_3) {
            // The targets are rebuilt from the current positions each frame, so they stay 1 unit
            // ahead and the check below stays true. Both ships keep going +x at 2 units per
            // second, about 6 units over the 3 seconds.
            Vector3 targetPosition = new Vector3(ship.transform.position.x +1f, ship.transform.position.y, ship.transform.position.z);
            Vector3 targetPosition1 = new Vector3(save_ship.transform.position.x + 1f, save_ship.transform.position.y, save_ship.transform.position.z);
            if (ship.transform.position != targetPosition) {
                ship.transform.position = Vector3.MoveTowards(ship.transform.position, targetPosition, 2f * Time.deltaTime);
                save_ship.transform.position = Vector3.MoveTowards(save_ship.transform.position, targetPosition1, 2f * Time.deltaTime);
            }
        }
    }

    IEnumerator level_end() {
        move_3 = true; yield return new WaitForSeconds(3f);
        move_3 = false;
        // Set only after the movement stops, so the prompt comes after the ships finish moving.
        loadLevels.isLevelCompletePrompt = true;
    }

}
