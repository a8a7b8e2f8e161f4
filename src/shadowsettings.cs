/*
 * Reads the saved graphics setting under PlayerPrefs key "shadow2" and applies it to the scene: 1
 * gives hard directional-light shadows at medium resolution and a High label, anything else
 * disables shadows and shows Low. change flips the value, saves it, then reruns findparts to
 * reapply it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class shadowsettings : MonoBehaviour {
	public int shadowison;
	public Sprite empty;
	public Sprite ok;
	public int ismails;
	// Use this for initialization
	void Start () {
		gameObject.SendMessage ("findparts");
	}
	public IEnumerator findparts(){
		yield return new WaitForSeconds (1f);
		// A missing key reads as 0, so the Low branch is the default.
		shadowison = PlayerPrefs.GetInt ("shadow2");
		if (shadowison == 1) {
			GameObject.Find ("graphicstext").GetComponent<Text> ().text = "Graphics:\nHigh";
			GameObject.Find("Directional Light").GetComponent<Light>().shadows = LightShadows.Hard;
			GameObject.Find ("Directional Light").GetComponent<Light> ().shadowResolution = UnityEngine.Rendering.LightShadowResolution.Medium;
			if (PlayerPrefs.GetInt ("maa") < 301) {
				GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (true);
			}
			// Any failure finding katsoja1 or its Animation is ignored, leaving the applied
			// settings in place.
			try{
				GameObject.Find ("katsoja1").GetComponent<Animation> ().enabled = true;
			}catch{
				
			}
		} else {
			GameObject.Find ("graphicstext").GetComponent<Text> ().text = "Graphics:\nLow";
			GameObject.Find("Directional Light").GetComponent<Light>().shadows = LightShadows.None;
			GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (false);
		}
	}
	public void change () {
		if (shadowison == 0) {
			shadowison = 1;
			GameObject.Find ("graphicstext").GetComponent<Text> ().text = "Graphics:\nHigh";
		} else {
			shadowison = 0;
			GameObject.Find ("graphicstext").GetComponent<Text> ().text = "Graphics:\nLow";
		}
		PlayerPrefs.SetInt ("shadow2", shadowison);
		gameObject.SendMessage ("findparts");
	}
}
