/*
 * Keeps the counter howmany in PlayerPrefs and runs the menu restart sequence. Each counter method
 * saves under the key howmany right after changing it, and isold lowers the cap fill5 fills to.
 * restart2 resets objects found by name, relabels the menu, then resumes time and calls
 * restartmopo when the stored ispremium key is 1, or starts the ad refill video otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class restart: MonoBehaviour 
{
public int howmany;
public int ispremium;
public int maxnumber = 10;
public Vector3 gasposition;
public int isoldnow;
public int isadsend;

public int tonextlevel;

	void Start () 
	{
	}
		

public void plusone()
{
howmany++;
PlayerPrefs.SetInt("howmany",howmany);
}

public void removeall()
{
PlayerPrefs.DeleteAll();
}
public void fill5()
{
howmany = maxnumber;
PlayerPrefs.SetInt("howmany",howmany);
GameObject.Find("gasbutton").GetComponent<Transform>().localPosition = gasposition;
GameObject.Find("refillwindow").GetComponent<Transform>().localPosition = new Vector3(9999,-20,0);
}
public void minusone()
{
// Uses this field, not the stored key restart2 checks; when nonzero the count is only re-saved.
if(ispremium == 0)
{
howmany--;
}
PlayerPrefs.SetInt("howmany",howmany);
}

public void isold()
{
isoldnow = 1;
maxnumber = 5;
}
public void restart2()
{
// The key is the saved mopo followed by turbo, e.g. 3turbo.
if(PlayerPrefs.GetInt(PlayerPrefs.GetInt("mopo")+"turbo")>1)
  {
    GameObject.Find("sound4").GetComponent<turbosound>().resettt();
  }

  GameObject.Find("gamelogic").GetComponent<gamelogic>().tarkastaenemy();

  GameObject.Find("enemy").GetComponent<enemy>().resettii();
  GameObject.Find("gamelogic").GetComponent<gamelogic>().resettii();
  
			GameObject.Find("menurestarttext").GetComponent<Text>().text = "Restart";
			GameObject.Find("menuinfoa").GetComponent<Text>().text = "Menu";
			GameObject.Find("gamemenu").transform.GetChild(0).gameObject.SetActive(true);
if(PlayerPrefs.GetInt("ispremium")==1)
{
Time.timeScale = 1;
  if(tonextlevel==0)
{
GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
}
else
{
GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
}
}
else
{
GameObject.Find("unityads").GetComponent<unityadsgamemode>().playrefillvideo();
}
GameObject.Find("gamemenu").GetComponent<Transform>().localPosition = new Vector3(9990,0,0);
 
}

}
