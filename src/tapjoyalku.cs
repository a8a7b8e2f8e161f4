/*
 * Holds no behaviour: its Start and Update methods are empty.
 */
using UnityEngine;

public class tapjoyalku : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
