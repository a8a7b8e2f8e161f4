/*
 * pressnow saves the bike chosen in the render view as PlayerPrefs "mopo", calls bikespawn's
 * makeloading, then loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startcompeti : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}

    public void pressnow()
    {

        PlayerPrefs.SetInt("mopo", GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);
        GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();
        SceneManager.LoadScene(1);

    }
   

}
