/*
 * Shows either the first or second child at start with even odds, since integer Random.Range
 * excludes 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class showmopot : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Random.Range(0,2) == 0) {
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
		} else {
			gameObject.transform.GetChild (1).gameObject.SetActive (true);
		}
	}

}
