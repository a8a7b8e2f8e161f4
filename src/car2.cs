/*
 * Moves an oncoming traffic car. Three seconds after Start it finds "mopo", then every physics
 * step it moves 0.4 units along its negative local x and spins four wheel children of child 0 by
 * -5 degrees. From three seconds on, once a second, Updateposition checks whether the car is more
 * than 50 units ahead of "mopo" along x. If so, it places the car 350 units behind that x.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class car2 : MonoBehaviour {
	public GameObject mopo;
	public float distancetomopo;
	public int keulii;
	public GameObject eturengas;
	public float keuliilaskuri;
	public int color = 1;

	public float startspeed = 8f;
	public float maxspeed = 14f;
	public int maa;
	public int ready;
	public int sent=0;
	void Start(){
		gameObject.SendMessage ("findparts");
		InvokeRepeating("Updateposition",3.0f,1.0f);
	}
	public IEnumerator findparts(){
		yield return new WaitForSeconds(3); 
		mopo = GameObject.Find ("mopo").gameObject;
		ready = 1;

	}
	void Updateposition(){
		// InvokeRepeating can fire before findparts has finished, so this check avoids using mopo
		// while it is null.
		if(ready==1){

			if(mopo.transform.position.x < transform.position.x-50){
				transform.position = new Vector3(mopo.transform.position.x-350, transform.position.y, transform.position.z);
				sent=0;
			}
		}
	}
	void FixedUpdate () {
		if(ready==1){
			// The distance is per fixed step rather than scaled by time, so the speed follows the
			// physics step rate.
			transform.Translate(Vector3.right *-0.4f);
			transform.GetChild (0).GetChild (4).Rotate (-5, 0, 0);
			transform.GetChild (0).GetChild (1).Rotate (-5, 0, 0);
			transform.GetChild (0).GetChild (2).Rotate (-5, 0, 0);
			transform.GetChild (0).GetChild (3).Rotate (-5, 0, 0);
		}
	}
}
