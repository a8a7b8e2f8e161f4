/*
 * Spins four child objects each physics step and, every three seconds after a two-second delay,
 * turns the Animator on only while the object named mopo is within 150 units. The mopo reference
 * is set by findparts after a delay, and a failed distance check asks for that lookup again and
 * keeps the last distance.
 */
using UnityEngine;
using System.Collections;


public class animcar : MonoBehaviour {
public int isgoing;
public float distancee;

public GameObject mopo;

public float animationstartposition;
public Animator animator;

public int ready2 = 1;

	void Start () {
	    InvokeRepeating ("checkifgo",2.0f,3.0f);
		animator = GetComponent <Animator>();
		animator.Play(0, 0, animationstartposition);
		  gameObject.SendMessage("findparts");
	}


	public IEnumerator findparts2(){
		ready2 = 0;
		isgoing = 0;
		yield return new WaitForSeconds(1.7f);
		mopo = GameObject.Find("mopo").gameObject;
		ready2 = 1;
	}


public IEnumerator findparts(){
	
yield return new WaitForSeconds(0.7f);
mopo = GameObject.Find("mopo").gameObject;
}







public void FixedUpdate () {

// findparts2 clears ready2 for 1.7 seconds while it looks mopo up again, which pauses both the
// spinning and the distance check.
if( ready2 == 1 && gameObject.active == true){

  transform.GetChild(4).Rotate(-5,0, 0);
  transform.GetChild(1).Rotate(-5,0, 0);
  transform.GetChild(2).Rotate(-5,0, 0);
  transform.GetChild(3).Rotate(-5,0, 0);

}
}

public void checkifgo(){

if( ready2 == 1 && gameObject.active == true){
try{

distancee = Vector3.Distance(mopo.transform.position, transform.position);

}catch{
gameObject.SendMessage("findparts");

}

// At a distance of 149.9 the animator runs, and at 150 it stops.
if(distancee < 150){
isgoing = 1;
animator.enabled = true;
}else{
animator.enabled = false;
isgoing = 0;
}
}

}



}
