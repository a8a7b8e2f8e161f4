/*
 * Lets the player choose a drift level from 1 up to the highest unlocked drift level and then
 * start it. Start restores the previous choice from the shared "maa" preference, or falls back to
 * the highest unlocked level. minuslevel and pluslevel step the choice and show or hide the first
 * and second child. click writes the choice back into "maa" and restarts play.
 */
using UnityEngine;

using UnityEngine.UI;


public class selectdriftlevel : MonoBehaviour {
	
	/// <summary>
	/// The one-based level currently shown in the label.
	/// </summary>
	public int selectedlevel = 1;
	public int maxlevel = 1;

	void Start () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 means nothing is stored yet; the
		// key is seeded with 1 so level 1 is always playable.
		maxlevel = PlayerPrefs.GetInt("maxdriftlevel");
		if(maxlevel==0){
			maxlevel = 1;
			PlayerPrefs.SetInt("maxdriftlevel",1);
		}

		// Only "maa" values 301 to 399 are read as a drift level, for example 312 gives level 12;
		// any other value, such as one written by another mode, shows the highest unlocked level
		// instead.
		if(PlayerPrefs.GetInt("maa")>300 && PlayerPrefs.GetInt("maa")<400){
			selectedlevel = PlayerPrefs.GetInt("maa")-300;
		}else{
			selectedlevel = maxlevel;

		}
		GameObject.Find("trackdriftleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /35";
		// The first child is shown only when there is a lower level to step down to.
		if(selectedlevel>1){
			transform.GetChild(0).gameObject.SetActive(true);
		}else{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		
		// The second child is shown only while the choice is below the highest unlocked level.
		if(selectedlevel<maxlevel){
			transform.GetChild(1).gameObject.SetActive(true);
		}else{
			transform.GetChild(1).gameObject.SetActive(false);
		}

		// This clamp runs after both child toggles, so they reflect the unclamped value; the label
		// is written a second time so it shows the clamped number.
		if(selectedlevel>35){
			selectedlevel = 35;
		}
		GameObject.Find("trackdriftleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /35";
		
	}

	public void click () {



		// Level 7 is stored as 307, which Start decodes back to 7 on the next load.
		PlayerPrefs.SetInt("maa",300+selectedlevel);
		
		// The time scale is set back to 1 on both branches so the restarted game runs at normal
		// speed.
		if(GameObject.Find("Player").transform.parent!=null){
			Time.timeScale = 1;
			Application.LoadLevel(0);
		}else{
			Time.timeScale = 1;
			GameObject.Find("restart").GetComponent<restart>().restart2();
		}
		
	}

	public void minuslevel(){
		if(selectedlevel>1){
			selectedlevel-=1;
		}

		GameObject.Find("trackdriftleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /35";
		
		if(selectedlevel>1){
			transform.GetChild(0).gameObject.SetActive(true);
		}else{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		
		if(selectedlevel<maxlevel){
			transform.GetChild(1).gameObject.SetActive(true);
		}else{
			transform.GetChild(1).gameObject.SetActive(false);
		}
		
	}

	public void pluslevel(){

		// The step up is bounded only by maxlevel, while the second child is also hidden once the
		// choice reaches 35.
		if(selectedlevel<maxlevel){
			selectedlevel+=1;
		}
		if(selectedlevel<maxlevel && selectedlevel<35){
			transform.GetChild(1).gameObject.SetActive(true);
		}else{
			transform.GetChild(1).gameObject.SetActive(false);
		}
		if(selectedlevel>1){
			transform.GetChild(0).gameObject.SetActive(true);
		}else{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		GameObject.Find("trackdriftleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /35";
	}

}
