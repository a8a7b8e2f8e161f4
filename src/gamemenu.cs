/*
 * Handles the in-game menu buttons: returning to the garage scene and toggling the stored control
 * and gear modes. Each toggle writes the opposite of the inspector flag to PlayerPrefs and then
 * reloads scene 1, so the new setting takes effect in the fresh scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamemenu : MonoBehaviour
{
    public int buttons;
    public int gears;

    void Start () 
    {
        if(buttons==1)
        {

        }
        if(gears==1)
        {

        }
    }

    public void togaragee()
    {
        GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
        if(PlayerPrefs.GetInt("ispremium")==1)
        {
			// Time scale carries across scene loads, and the pause key sets it to 0, so it is
			// restored before loading scene 0.
			Time.timeScale = 1.0f;
			 SceneManager.LoadScene(0);
        }
        else
        {
			GameObject.Find("unityads").GetComponent<unityadsgamemode>().playrefillvideo2();

        }

    }

	public void changecontrols()
	{
		GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
		Time.timeScale = 1.0f;
	    // With buttons at 1 the saved value becomes 0, and with any other value it becomes 1.
	    if (buttons==1)
		{
        PlayerPrefs.SetInt("buttons",0);
        SceneManager.LoadScene(1);
		}
		else
		{
        PlayerPrefs.SetInt("buttons",1);
        SceneManager.LoadScene(1);
		}
	}

	public void changegears()
	{
		Time.timeScale = 1.0f;
	    if(gears==1)
		{
        gears=0;
		PlayerPrefs.SetInt("gears",0);
		SceneManager.LoadScene(1);
	    }
		else
		{
		PlayerPrefs.SetInt("gears",1);
		SceneManager.LoadScene(1);
		}

	}
}
