/*
 * Holds one number, hp_value, that each public method overwrites with its own constant; the most
 * recent call decides the value.
 */
using UnityEngine;

public class health_power {
	/// <summary>
	/// Stays 0 until one of the setters runs.
	/// </summary>
	public float hp_value;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void I_fn(){
		hp_value = 10f;
	}
	public void f1(){
		hp_value = 100f;
	}
	public void f2(){
		hp_value = 200f;
	}
	public void f3(){
		hp_value = 300f;
	}
	public void s1(){
		hp_value = 200f;
	}
	public void s2(){
		hp_value = 300f;
	}
	public void s3(){
		hp_value = 400f;
	}
	public void af1(){
		hp_value = 200f;
	}
	public void af2(){
		hp_value = 300f;
	}
	public void af3(){
		hp_value = 400f;
	}
	public void as1(){
		hp_value = 300f;
	}
	public void as2(){
		hp_value = 400f;
	}
	public void as3(){
		hp_value = 500f;
	}
	/// <summary>
	/// The master tier climbs in steps of 500, from 1000 to 3500.
	/// </summary>
	public void master1(){
		hp_value = 1000f;
	}
	public void master2(){
		hp_value = 1500f;
	}
	public void master3(){
		hp_value = 2000f;
	}
	public void master4(){
		hp_value = 2500f;
	}
	public void master5(){
		hp_value = 3000f;
	}
	public void master6(){
		hp_value = 3500f;
	}
}
