/*
 * Tracks this object's health and, once load_healthbar has created a bar object from the Resources
 * folder, keeps that bar beside the object every frame and scales the bar's first child to the
 * current health fraction. Update does nothing until load_healthbar has run, and setting
 * firstTimeDes removes the bar.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour {

    public float health;
    public float maxHealth;

    GameObject HealthBar;
    public bool firstTimeDes = false;
    public bool first_hit_bool = true;
    float redx = 1;
    int counter;

    void Start () {
        health = 100;
        maxHealth = 100;
    }
	
    void Update () {
        if(HealthBar != null)
        {
            // The bar's offset is chosen by the object's name first, then by its tag, and
            // otherwise a default is used.
            if (this.gameObject.name == "Player1(Clone)" || this.gameObject.name == "Player2(Clone)" || this.gameObject.name == "Player3(Clone)" || this.gameObject.name == "ship_save1" || this.gameObject.name == "ship_save2" || this.gameObject.name == "ship_save3")
            {
                HealthBar.transform.localPosition = new Vector3(this.transform.position.x - 3, 5, this.transform.position.z + 1);
            }
            else if (this.gameObject.tag == "f1" || this.gameObject.tag == "f2" || this.gameObject.tag == "f3" || this.gameObject.tag == "af1" || this.gameObject.tag == "af2" || this.gameObject.tag == "af3")
            {
                HealthBar.transform.localPosition = new Vector3(this.transform.position.x + .5f, 0, this.transform.position.z - .4f);

            }
            else
            {
                HealthBar.transform.localPosition = new Vector3(this.transform.position.x, 0, this.transform.position.z + 1);
            }
            if (health > 0)
            {
                // This is updated only while health is positive, so at zero or below the bar keeps
                // its last fraction. For example, a health of 40 out of 100 gives 0.4.
                redx = health / maxHealth;
            }
            // GetComponentInChildren returns the bar's own transform first, so GetChild(0) is the
            // bar's first child.
            HealthBar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(redx, 1, 1);
            if (firstTimeDes)
            {
                HealthBar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(0, 1, 1);
                // Once Unity finishes the destruction, HealthBar compares equal to null, so the
                // outer check stops all further bar updates.
                Destroy(HealthBar.gameObject);
                firstTimeDes = false;

            }

        }
        

    }


    public void load_healthbar()
    {
        HealthBar = Instantiate(Resources.Load("HealthBar/BaseHealthBar"), Vector3.zero, Quaternion.identity) as GameObject;

        HealthBar.transform.rotation = Quaternion.Euler(270,0,0);
        HealthBar.transform.localScale = new Vector3(.2f, .2f, .2f);
        HealthBar.transform.localPosition = new Vector3(this.transform.position.x, 2, this.transform.position.z + 1);
        HealthBar.transform.name = this.transform.name + "_" + counter;
     
    }




}
