/*
 * Destroys its object once mytimer, incremented each physics step, exceeds 200.
 */
using UnityEngine;

public class explosion : MonoBehaviour {

public float mytimer;

	// Use this for initialization
	void Start () {
	
	}
	void FixedUpdate(){

		mytimer++;

		if(mytimer > 200){
			Destroy(gameObject);
		}
	}

}
