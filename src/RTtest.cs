/*
 * Every refresh seconds from Start, copies renderimage's RawImage texture onto this object's
 * RawImage.
 */
using UnityEngine;
using UnityEngine.UI;  

public class RTtest : MonoBehaviour {

	public float refresh = 1f;

	void Start () {
		InvokeRepeating("SimulateRenderTexure", 0f, refresh);
	}

	void SimulateRenderTexure() {
		GetComponent<RawImage>().texture = GameObject.Find("renderimage").GetComponent<RawImage>().texture;
	}
}
