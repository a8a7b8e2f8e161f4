/*
 * Lets the player choose a lava level from 1 up to the highest unlocked level, capped at 149, and
 * then start it. Start decodes the previous choice from the shared "maa" preference or falls back
 * to the highest unlocked level. minuslevel and pluslevel step the choice and show or hide the
 * first and second child. click writes the choice back as 100 plus the level and restarts play.
 */
using UnityEngine;

using UnityEngine.UI;


public class selectlavalevel : MonoBehaviour {
	
	public int selectedlevel = 1;
	public int maxlevel = 1;
	
	void Start () {
		
		// A missing key reads as 0, which is replaced with 1 and saved.
		maxlevel = PlayerPrefs.GetInt("maxlavalevel");

		if(maxlevel==0){
			maxlevel = 1;
			PlayerPrefs.SetInt("maxlavalevel",1);
		}
		
		// "maa" values 100 to 299 are read as a lava level by subtracting 100, for example 260
		// gives 160, which the clamp below cuts to 149.
		if(PlayerPrefs.GetInt("maa")>99 && PlayerPrefs.GetInt("maa")<300){
			selectedlevel = PlayerPrefs.GetInt("maa")-100;
		}else{
			selectedlevel = maxlevel;
		}
		
		GameObject.Find("tracklavaleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /149";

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

		// The clamp comes after both child toggles, so the label is written again to show the
		// clamped number.
		if(selectedlevel>149){
			selectedlevel = 149;
		}
		GameObject.Find("tracklavaleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /149";
		
	}
	
	public void click () {
		
		
		
		// Level 42 is stored as 142, which Start reads back as 42.
		PlayerPrefs.SetInt("maa",100+selectedlevel);
		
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
		
		GameObject.Find("tracklavaleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /149";
		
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
		
		// Unlike the drift selector, the 149 cap bounds the step up itself as well as the second
		// child's visibility.
		if(selectedlevel<maxlevel && selectedlevel<149){
			selectedlevel+=1;
		}
		if(selectedlevel<maxlevel && selectedlevel<149){
			transform.GetChild(1).gameObject.SetActive(true);
		}else{
			transform.GetChild(1).gameObject.SetActive(false);
		}
		if(selectedlevel>1){
			transform.GetChild(0).gameObject.SetActive(true);
		}else{
			transform.GetChild(0).gameObject.SetActive(false);
		}
		GameObject.Find("tracklavaleveltext").GetComponent<Text>().text = "Level "+selectedlevel.ToString()+" /149";
	}
	
}
