/*
 * Freezes the game at start by setting Time.timeScale to 0; nothing here restores it.
 */
using UnityEngine;

public class stopall : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Time.timeScale = 0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
