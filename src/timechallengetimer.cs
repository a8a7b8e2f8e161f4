/*
 * Counts down once a second in the timeattacktext label and crashes the player through kaatuunytt
 * on reaching zero; it stops once the player has finished.
 */
using UnityEngine;
using UnityEngine.UI;

public class timechallengetimer : MonoBehaviour {
public GameObject timetext;
    public int timer = 20;
	// Use this for initialization
	void Start () {
        timetext = GameObject.Find("timeattacktext");
        InvokeRepeating("clock", 1, 1f);
        // Later levels get less time: maa 420 gives 16 seconds, and above 430 gives 14.
        if (PlayerPrefs.GetInt("maa") > 415)
        {
            timer = timer - 4;
        }

        if (PlayerPrefs.GetInt("maa") > 430)
        {
            timer = timer - 2;
        }
	}
    public void clock()
    {
        if (timer > 0 && GameObject.Find("gamelogic").GetComponent<gamelogic>().itsemaalissa == 0)
        {
            timer = timer - 1;
            timetext.GetComponent<Text>().text = timer + " S.";
            if (timer == 0)
            {
                GameObject.Find("Player").GetComponent<BikeAnimation>().kaatuunytt();
            }
        }
    }
}
