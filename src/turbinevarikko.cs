/*
 * activatee switches on the first two children of this object.
 */
using UnityEngine;

public class turbinevarikko : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
public void activatee()
	{
		transform.GetChild(0).gameObject.SetActive(true);
		transform.GetChild(1).gameObject.SetActive(true);
	}
}
