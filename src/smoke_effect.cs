using UnityEngine;
using System.Collections;

public class smoke_effect : MonoBehaviour {

	public Material s1;
	public Material s2;
	public Material s3;

	private GameObject smoke;

	// Use this for initialization
	void Start () {
		smoke = GameObject.Find("smoke");

		StartCoroutine("effect");
	}

	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Cycles the smoke through s1, s2 and s3 over 0.6 s, then starts the fade.
	/// </summary>
	IEnumerator effect(){
		yield return new WaitForSeconds(0.1f);
		smoke.transform.renderer.material = s1;
		yield return new WaitForSeconds(0.2f);
		smoke.transform.renderer.material = s2;
		yield return new WaitForSeconds(0.3f);
		smoke.transform.renderer.material = s3;
		
		StartCoroutine("change_effect");
	}

	IEnumerator change_effect(){
		yield return new WaitForSeconds(0.1f);

		Color c = smoke.transform.renderer.material.color;
		// Alpha is 0–1, so each step takes off 5/255 of it, and the fade runs until no more than
		// one step is left; then effect starts the cycle again.
		c.a -= 5f / 255f;
		smoke.transform.renderer.material.color = c;

		if(c.a > 5f / 255f){
			StartCoroutine("change_effect");
		}
		else{
			StartCoroutine("effect");
		}
	}
}
