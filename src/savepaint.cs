/*
 * Prices and buys paint for the bike whose index rendercamera on renderplace holds. paint1, paint2
 * and paint3 each set one of three part prices from the colour number and the bike's index tier,
 * and show the running total in the text of child 1. savepainttomopo charges that total from the
 * stored coins and, only if it is affordable, saves the three colour fields under keys made from
 * the bike index, stores that index as mopo and reloads scene 0. loadmopo and clear reset the
 * prices to zero, loadmopo after re-applying the stored colours.
 */
using UnityEngine;
using UnityEngine.UI;

public class savepaint: MonoBehaviour 
{
  /// <summary>
  /// Bike index copied from rendercamera; it prefixes the colour keys, e.g. 4 gives 4bodycolor.
  /// </summary>
  public int mopo;

  public int savedbody;
  public int savedrim;
  public int savedchassis;
  /// <summary>
  /// Prices for the three paint slots set by paint1, paint2 and paint3; their sum is what
  /// savepainttomopo charges.
  /// </summary>
  public int hinta;
  public int hinta2;
  public int hinta3;
  public int coins;
  public int prize = 99999;

	void Start () 
  {
  }


  public void loadmopo()
  {
    mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
    savedbody = PlayerPrefs.GetInt("" + mopo + "bodycolor");
    savedrim = PlayerPrefs.GetInt("" + mopo + "rimcolor");
    savedchassis = PlayerPrefs.GetInt("" + mopo + "chassiscolor");
    // The paid colours go back on the shown bike through the button's own selectpaint.
    int[] saved = { savedbody, savedrim, savedchassis };
    selectpaint paint = GetComponent<selectpaint>();
    // isrim doubles as the loop counter, picking body, rim, then chassis from saved, and is left
    // at 3 afterwards; colour 0 is skipped.
    for (paint.isrim = 0; paint.isrim < 3; paint.isrim++)
    {
      paint.colornumber = saved[paint.isrim];
      if (paint.colornumber > 0)
        paint.select();
    }
    // Zeroed after re-applying, so already owned colours add nothing to the next purchase total.
    hinta=0;
    hinta2=0;
    hinta3=0;
    gameObject.transform.GetChild(1).GetComponent<Text>().text = "0";
  }

  public void clear()
  {
    savedbody = 0;
    savedchassis = 0;
    savedrim = 0;

    hinta=0;
    hinta2=0;
    hinta3=0;
    gameObject.transform.GetChild(1).GetComponent<Text>().text = "0";
  }

  public void savepainttomopo()
  {
        coins = PlayerPrefs.GetInt("coins");
        mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;

        // Recomputed from the current slot prices on each call; with all three at zero, saving is
        // free.
        prize = hinta+hinta2+hinta3;
        // When coins fall short nothing is written and no feedback is given.
        if (coins >= prize)
    {

      coins = coins - prize;

      PlayerPrefs.SetInt("coins", coins);
      PlayerPrefs.SetInt("" + mopo + "bodycolor", savedbody);
      PlayerPrefs.SetInt("" + mopo + "rimcolor", savedrim);
      PlayerPrefs.SetInt("" + mopo + "chassiscolor", savedchassis);
      // restart2 in restart reads this key to build its turbo key.
      PlayerPrefs.SetInt("mopo", mopo);
      // timeScale is global and survives a scene load, so it is reset before reloading scene 0.
      Time.timeScale = 1;
      Application.LoadLevel(0);
    }
  }

  public void paint1(int colornumber)
  {

    // The tier is read from rendercamera on each call: index below 6, 6 to 9, and 10 or more. E.g.
    // bike 7 with colour 9 sets hinta to 40000; with hinta2 at 10000 the label shows 50000.
    if (GameObject.Find("renderplace").GetComponent<rendercamera>().mopo < 6)
    {

      // Colours below 7, including negatives, share the base price; numbers above 11 leave hinta
      // unchanged from its previous value.
      if (colornumber < 7)
      {
        hinta = 5000;
      }
      if (colornumber == 7)
      {
        hinta = 10000;
      }
      if (colornumber == 8)
      {
        hinta = 15000;
      }
      if (colornumber == 9)
      {
        hinta = 20000;
      }
      if (colornumber == 10)
      {
        hinta = 30000;
      }
      if (colornumber == 11)
      {
        hinta = 40000;
      }
    }
    else
    if (GameObject.Find("renderplace").GetComponent<rendercamera>().mopo < 10)
    {

      if (colornumber < 7)
      {
        hinta = 10000;
      }
      if (colornumber == 7)
      {
        hinta = 20000;
      }
      if (colornumber == 8)
      {
        hinta = 30000;
      }
      if (colornumber == 9)
      {
        hinta = 40000;
      }
      if (colornumber == 10)
      {
        hinta = 50000;
      }
      if (colornumber == 11)
      {
        hinta = 60000;
      }
    }
    else
    {
      if (colornumber < 7)
      {
        hinta = 20000;
      }
      if (colornumber == 7)
      {
        hinta = 40000;
      }
      if (colornumber == 8)
      {
        hinta = 50000;
      }
      if (colornumber == 9)
      {
        hinta = 60000;
      }
      if (colornumber == 10)
      {
        hinta = 80000;
      }
      if (colornumber == 11)
      {
        hinta = 100000;
      }
    }
    // The label shows the sum of all three slots, not just the one changed.
    gameObject.transform.GetChild(1).GetComponent<Text>().text = "" + (hinta+hinta2+hinta3);
  }

  public void paint2(int colornumber)
  {
    // Same tiers and prices as paint1, stored in hinta2.
    if (GameObject.Find("renderplace").GetComponent<rendercamera>().mopo < 6)
    {
      if (colornumber < 7)
      {
        hinta2 = 5000;
      }
      if (colornumber == 7)
      {
        hinta2 = 10000;
      }
      if (colornumber == 8)
      {
        hinta2 = 15000;
      }
      if (colornumber == 9)
      {
        hinta2 = 20000;
      }
      if (colornumber == 10)
      {
        hinta2 = 30000;
      }
      if (colornumber == 11)
      {
        hinta2 = 40000;
      }
    }
    else
    if (GameObject.Find("renderplace").GetComponent<rendercamera>().mopo < 10)
    {

      if (colornumber < 7)
      {
        hinta2 = 10000;
      }
      if (colornumber == 7)
      {
        hinta2 = 20000;
      }
      if (colornumber == 8)
      {
        hinta2 = 30000;
      }
      if (colornumber == 9)
      {
        hinta2 = 40000;
      }
      if (colornumber == 10)
      {
        hinta2 = 50000;
      }
      if (colornumber == 11)
      {
        hinta2 = 60000;
      }
    }
    else
    {
      if (colornumber < 7)
      {
        hinta2 = 20000;
      }
      if (colornumber == 7)
      {
        hinta2 = 40000;
      }
      if (colornumber == 8)
      {
        hinta2 = 50000;
      }
      if (colornumber == 9)
      {
        hinta2 = 60000;
      }
      if (colornumber == 10)
      {
        hinta2 = 80000;
      }
      if (colornumber == 11)
      {
        hinta2 = 100000;
      }
    }


    gameObject.transform.GetChild(1).GetComponent<Text>().text = "" + (hinta + hinta2 + hinta3);
  }

  public void paint3(int colornumber)
  {
    // Same tiers and prices as paint1, stored in hinta3.
    if (GameObject.Find("renderplace").GetComponent<rendercamera>().mopo < 6)
    {
      if (colornumber < 7)
      {
        hinta3 = 5000;
      }
      if (colornumber == 7)
      {
        hinta3 = 10000;
      }
      if (colornumber == 8)
      {
        hinta3 = 15000;
      }
      if (colornumber == 9)
      {
        hinta3 = 20000;
      }
      if (colornumber == 10)
      {
        hinta3 = 30000;
      }
      if (colornumber == 11)
      {
        hinta3 = 40000;
      }
    }
    else
    if (GameObject.Find("renderplace").GetComponent<rendercamera>().mopo < 10)
    {

      if (colornumber < 7)
      {
        hinta3 = 10000;
      }
      if (colornumber == 7)
      {
        hinta3 = 20000;
      }
      if (colornumber == 8)
      {
        hinta3 = 30000;
      }
      if (colornumber == 9)
      {
        hinta3 = 40000;
      }
      if (colornumber == 10)
      {
        hinta3 = 50000;
      }
      if (colornumber == 11)
      {
        hinta3 = 60000;
      }
    }
    else
    {
      if (colornumber < 7)
      {
        hinta3 = 20000;
      }
      if (colornumber == 7)
      {
        hinta3 = 40000;
      }
      if (colornumber == 8)
      {
        hinta3 = 50000;
      }
      if (colornumber == 9)
      {
        hinta3 = 60000;
      }
      if (colornumber == 10)
      {
        hinta3 = 80000;
      }
      if (colornumber == 11)
      {
        hinta3 = 100000;
      }
    }


    gameObject.transform.GetChild(1).GetComponent<Text>().text = "" + (hinta + hinta2 + hinta3);
  }

}
