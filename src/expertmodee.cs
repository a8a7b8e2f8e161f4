/*
 * Matches a UI toggle to the saved expertmode flag and removes the gear button when the flag is
 * off or mopo is 0, 23 or 25; click saves the toggle and reloads scene 0.
 */
using UnityEngine;

public class expertmodee : MonoBehaviour {
public int paalla, ready;
	// Use this for initialization
	void Start () {
paalla = PlayerPrefs.GetInt("expertmode");
if(paalla == 1){
GameObject.Find("Toggle").GetComponent<UnityEngine.UI.Toggle>().isOn = true;
if(PlayerPrefs.GetInt("mopo") == 0 || PlayerPrefs.GetInt("mopo") == 23 || PlayerPrefs.GetInt("mopo") == 25){
	Destroy(GameObject.Find("gearbutton"));
}
}

else{
Destroy(GameObject.Find("gearbutton"));
}
ready = 1;
	}
	public void click(){
		// Does nothing until Start has finished and set ready to 1.
		if(ready == 1){
		if(GameObject.Find("Toggle").GetComponent<UnityEngine.UI.Toggle>().isOn){
			PlayerPrefs.SetInt("expertmode",1);
		}
		else{
			PlayerPrefs.SetInt("expertmode",0);
		}
Application.LoadLevel(0);
}
}

}
