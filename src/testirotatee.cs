/*
 * Turns its object one degree about y each physics step.
 */
using UnityEngine;

public class testirotatee : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    
	
	void FixedUpdate () {
		transform.Rotate(0,1,0);
	}
}
