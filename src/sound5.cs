/*
 * Plays the assigned fire clip as a one-shot on this object's AudioSource when soitafire is
 * called.
 */
using UnityEngine;

public class sound5 : MonoBehaviour {

    public AudioClip fire;
    // Use this for initialization
    void Start () {
		
	}

    public void soitafire()
    {
        GetComponent<AudioSource>().PlayOneShot(fire);
    }

}
