/*
 * Offers a rewarded video before continuing, counting free continues in PlayerPrefs under
 * videooswatched. playrefillvideo restarts the bike through bikespawn, and playrefillvideo2 loads
 * scene 0. Each first gives three free calls, then shows the ad when one is ready. Every path sets
 * time scale back to 1 before continuing, and the result handlers continue the same way whatever
 * the ad outcome.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.SceneManagement;

public class unityadsgamemode : MonoBehaviour {
   public string zoneId;

    /// <summary>
    /// Working copy of the saved counter; PlayerPrefs holds the lasting value.
    /// </summary>
    public int videooswatched = 0;
    public int tonextlevel = 0;

    public int rewardQty = 250;
    public int gamereward = 100;

    /// <summary>
    /// Shows the ad with no result callback, so nothing here follows it.
    /// </summary>
    public void playvideo()
    {
        Advertisement.Show(zoneId);



    }
    public void playrefillvideo()
    {
        // Counter values 0, 1 and 2 take the free path below; at 3 or more an ad is due. Example:
        // a saved 2 becomes 3 with no ad, and the next call shows one.
        if (PlayerPrefs.GetInt("videooswatched") > 2)
        {
            if (Advertisement.IsReady(zoneId))
            {
                ShowOptions options = new ShowOptions();
                options.resultCallback = HandleShowResult;
                Advertisement.Show(zoneId, options);
            }
            else
            {
                // No ad is ready: the player continues anyway and the counter stays above 2, so
                // the next call tries again.
                Time.timeScale = 1;
                if (tonextlevel == 0)
                {

                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                } else
                {


                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                }
            }
        }
        else
        {
            videooswatched = PlayerPrefs.GetInt("videooswatched");
            videooswatched = videooswatched + 1;
            PlayerPrefs.SetInt("videooswatched", videooswatched);
            Time.timeScale = 1;
            if (tonextlevel == 0)
            {
                GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
            }
            else
            {
                GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
            }
        }


    }
    public void playrefillvideo2()
    {
        if (PlayerPrefs.GetInt("videooswatched") > 2)
        {
            if (Advertisement.IsReady(zoneId))
            {
                ShowOptions options = new ShowOptions();
                options.resultCallback = HandleShowResultb;
                Advertisement.Show(zoneId, options);
            }
            else
            {
                Time.timeScale = 1;
                // Scene 0 is the first scene in the build list.
                SceneManager.LoadScene(0);
            }
        }
        else
        {
            videooswatched = PlayerPrefs.GetInt("videooswatched");
            videooswatched = videooswatched + 1;
            PlayerPrefs.SetInt("videooswatched", videooswatched);
            Time.timeScale = 1;
            SceneManager.LoadScene(0);
        }

    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:

                // Only a finished ad resets the counter, giving three more free continues; skipped
                // or failed ads still continue but leave it at 3 or more.
                PlayerPrefs.SetInt("videooswatched", 0);

                Time.timeScale = 1;

                if (tonextlevel == 0)
                {
                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                }
                else
                {
                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                }
                break;
            case ShowResult.Skipped:
                Time.timeScale = 1;
                if (tonextlevel == 0)
                {
                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                }
                else
                {


                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                }

                break;
            case ShowResult.Failed:
                Time.timeScale = 1;
                if (tonextlevel == 0)
                {

                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                }
                else
                {


                    GameObject.Find("bikespawn").GetComponent<bikespawn>().restartmopo();
                }
                break;
        }
    }
    void HandleShowResultb(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:

                PlayerPrefs.SetInt("videooswatched", 0);

                Time.timeScale = 1;
                SceneManager.LoadScene(0);
                break;
            case ShowResult.Skipped:
                Time.timeScale = 1;
                SceneManager.LoadScene(0);
                break;
            case ShowResult.Failed:

                Time.timeScale = 1;
                SceneManager.LoadScene(0);
                break;
        }
    }
}
