/*
 * Plays the wind-turbine clip at a fifth of its normal speed.
 */
using UnityEngine;

public class animhiastaja : MonoBehaviour {

	void Start () {

	 
	   GetComponent<Animation>()["Anim_WindTurbine_Play"].speed = 0.2f;
	}
	

}
