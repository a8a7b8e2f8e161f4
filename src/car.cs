/*
 * Moves a traffic car forward at 25 units per second, starting one second after Start once it has
 * found "mopo". The first time the car comes within 5 units of "mopo", it sends "lahellanyt". When
 * it falls more than 20 units behind along x, it jumps 350 ahead, which rearms that message.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class car : MonoBehaviour {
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
	}
	public IEnumerator findparts(){
		yield return new WaitForSeconds(1); 
		mopo = GameObject.Find ("mopo").gameObject;
		ready = 1;

	}

	void Update () {
		// Update does nothing until findparts has set mopo, which avoids using it while it is
		// still null.
		if(ready==1){
			distancetomopo = Vector3.Distance(transform.position, mopo.transform.position);
			if(distancetomopo<5 && sent==0){
				mopo.SendMessage("lahellanyt");
				sent=1;
			}
			if(mopo.transform.position.x>transform.position.x+20){
					transform.position = new Vector3(mopo.transform.position.x+350, transform.position.y, transform.position.z);
				sent=0;
			}
			transform.Translate(Vector3.right *25*Time.deltaTime);
		}
	}
}
