/*
 * Shows the first child only while the saved maa value is missing or not above zero.
 */
using UnityEngine;

public class townmaster : MonoBehaviour {

	// Use this for initialization
	void Start () {
if (PlayerPrefs.GetInt("maa") > 0) { 

		} else
		{
			transform.GetChild(0).gameObject.SetActive(true);
		}

	}
}
