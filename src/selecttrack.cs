/*
 * Handles a track-selection button: at start it checks saved preferences for its track's unlock
 * flag, and on click it selects the track or buys it with saved coins. Track 0 needs no unlock,
 * and after a selection it reloads scene 0 or calls restart2.
 */
using UnityEngine;
using UnityEngine.UI;


public class selecttrack : MonoBehaviour
{
    public int maanumero;
    public int unlocked;
    public int coinsis;
    public int prize = 10000;

    void Start()
    {
        // Track 0 never reads an unlock key, so its labels stay as the scene sets them.
        if (maanumero > 0)
        {
            if (PlayerPrefs.HasKey("unlockedmaa" + maanumero))
            {
                unlocked = PlayerPrefs.GetInt("unlockedmaa" + maanumero);
                if (unlocked == 1)
                {
                    transform.GetChild(0).GetComponent<Text>().text = "Select";

                    // Moving child 1 to 9999 on each axis pushes it out of view rather than
                    // disabling it.
                    transform.GetChild(1).localPosition = new Vector3(9999, 9999, 9999);

                    transform.GetChild(2).GetComponent<Text>().text = string.Empty;
                }
            }
        }
    }



    public void click()
    {
        coinsis = PlayerPrefs.GetInt("coins");
        if (maanumero == 0)
        {
            PlayerPrefs.SetInt("maa", maanumero);
            // Whether Player has a parent decides between reloading scene 0 and restarting in
            // place through restart2.
            if (GameObject.Find("Player").transform.parent != null)
            {
                Time.timeScale = 1f;
                Application.LoadLevel(0);
            }
            else
            {
                Time.timeScale = 1;
                GameObject.Find("restart").GetComponent<restart>().restart2();
            }
        }
        else
        {


            if (unlocked == 1)
            {
                PlayerPrefs.SetInt("maa", maanumero);
                if (GameObject.Find("Player").transform.parent != null)
                {
                    Time.timeScale = 1f;
                    Application.LoadLevel(0);
                }
                else
                {
                    Time.timeScale = 1;
                    GameObject.Find("restart").GetComponent<restart>().restart2();
                }

            }
            else
            {
                // Example: 12000 coins with prize 10000 leaves 2000 saved. With fewer coins than
                // the prize, nothing is saved and no scene loads.
                if (coinsis >= prize)
                {
                    coinsis = coinsis - prize;
                    PlayerPrefs.SetInt("coins", coinsis);
                    PlayerPrefs.SetInt("maa", maanumero);
                    PlayerPrefs.SetInt("unlockedmaa" + maanumero, 1);

                    Time.timeScale = 1f;
                    Application.LoadLevel(0);

                }
            }
        }
        // On every click, whichever branch ran, a count above 9 is set back to 8.
        if (PlayerPrefs.GetInt("doublecoinswatched") > 9)
            PlayerPrefs.SetInt("doublecoinswatched", 8);
    }
}
