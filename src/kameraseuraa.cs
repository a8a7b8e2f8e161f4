/*
 * Places the camera at an offset of (+1, +2, -6) from the object named mopo once a delayed lookup
 * sets ready. It quits on Escape, and removeall erases all saved preferences.
 */
using UnityEngine;
using System.Collections;

public class kameraseuraa : MonoBehaviour {
public GameObject mopomies;
public int ready;
public int kaukana;
public GameObject eturengas;
	void Start () {

	  gameObject.SendMessage("findparts");
	
	}
	
	public IEnumerator findparts(){
	
yield return new WaitForSeconds(1.0f);
 eturengas = GameObject.Find("eturengas");

mopomies = GameObject.Find("mopo").gameObject;
ready = 1;
}

	void Update () {
	
	  // mopomies stays unset until findparts runs about a second after Start, so ready gates the
	  // follow.
	  if(ready == 1){
	 transform.position = new Vector3(mopomies.transform.position.x+1, mopomies.transform.position.y+2,mopomies.transform.position.z-6);
	  
	  }
	
if(Input.GetKeyDown(KeyCode.Escape))
         {
             Application.Quit();
         }

	}

public void removeall(){
PlayerPrefs.DeleteAll();
}
}
