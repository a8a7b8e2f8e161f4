/*
 * Runs menu navigation for the garage and race scenes of a bike game. Each button instance has its
 * own shownumber code, and showopti or hideoptions runs the branch for that code. Panels are shown
 * by moving their transform to the origin or to a marker object's position, and hidden by moving
 * them far off-screen (x 9990 or 99990); they stay active, so GameObject.Find can still reach
 * them. Many branches also play the click sound, switch off the Main Camera's first child, move
 * the camera pivot, or set rendercamera.working to 0 while a panel is open and back to 1 when it
 * closes. Progress and settings go through PlayerPrefs: the stats page and level pages read
 * records and unlock flags, and the scene-launch branches write the chosen bike and track before
 * loading scene 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement; 
using UnityEngine.Purchasing;

/// <summary>
/// The same script sits on many buttons, and shownumber picks the branch each button runs. Any code
/// with no matching branch does nothing in either method.
/// </summary>
public class showoptions2 : MonoBehaviour {

    /// <summary>
    /// Container for the scrolling level list. The level-page loops index its children 0 to 99
    /// directly, so it needs at least 100 rows. Each row needs a startchallenge component, a Text
    /// at child 1 for the rank and a Text at child 2 for the opponent name.
    /// </summary>
    public GameObject contentlevels;
    public GameObject contentachi;
    /// <summary>
    /// Its enemy component supplies the names array. The fifth level page reads names[400] to
    /// names[499], so the array must hold at least 500 entries.
    /// </summary>
    public GameObject enemy;
    public Sprite skootteri1, skootteri2, skootteri3, isorengasmopo, harley, dragster, streetbike, streetbike2, streetbike3, faikteri, busa, busa2, busa3;
    /// <summary>
    /// Codes used in showopti: 1 level window, 2 parts, 222 sell, 3 paint, 4 upgrades, 5 stats,
    /// 6/66/666/6666 and 600 rankings, 7 shop, 8 name, 9/12/13 scene loads,
    /// 10/100/1000/10000/100000 level pages, 11 pause. hideoptions also handles 15 and 16.
    /// </summary>
    public int shownumber = 1;
    /// <summary>
    /// Work values for the stats branch. They are public fields, so they keep the last computed
    /// values between calls. completed is a 0 to 1 fraction of 500 tracks.
    /// </summary>
    public float ratio, completed, trackscompleted;
    

    void Start()
    {
        // Moves restoremenuopen off-screen at startup. If that object is absent from the scene,
        // Find returns null and the resulting NullReferenceException is swallowed.
        try {
            GameObject.Find("restoremenuopen").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
        }catch { }
    }
    /// <summary>
    /// Performs the show action for this instance's shownumber. Nearly every step looks up objects
    /// by name on each call, and only a few steps sit inside try blocks. A missing or inactive
    /// object therefore throws partway through a branch, leaving the steps before it applied and
    /// the steps after it skipped.
    /// </summary>
    public void showopti()
    {
        if (shownumber == 1)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // SendMessage calls loadpartss on whichever component of savepartsbutton defines it.
            // calculatepowers runs after the parts load, and tallennastatsit runs last, after the
            // bike choice is stored.
            GameObject.Find("savepartsbutton").SendMessage("loadpartss");
            GameObject.Find("mopo33").GetComponent<rendertiedot>().calculatepowers();



            // Stores the index of the bike currently rendered under "mopo", so the same selection
            // is read back later. The scene-load branches store it the same way.
            PlayerPrefs.SetInt("mopo", GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);
            // Shows the level window at the origin. hideoptions code 15 moves it back to x 9990.
            GameObject.Find("levelwindow").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            // The Main Camera's first child is switched off in every showopti branch except the
            // paint branch, which may switch it on.
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            // The pivot sits at x 0.13 for the plain garage view and at x 1 while the parts, paint
            // or upgrade panel is open. hideoptions resets it to 0.13 when those panels close.
            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);
            GameObject.Find("mopo33").GetComponent<rendertiedot>().tallennastatsit();

        }
        else if (shownumber == 2)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

            // The parts panel takes the local position of the menuparent marker, so moving that
            // marker moves where the panel appears. The other side panels are sent off-screen, so
            // only one panel shows at a time.
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = GameObject.Find("menuparent").GetComponent<Transform>().localPosition;
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            // The info panel is placed at the mopoinfopaikka marker, the same spot used by the
            // upgrade and sell branches.
            GameObject.Find("mopoinfomenu").GetComponent<Transform>().localPosition = GameObject.Find("mopoinfopaikka").GetComponent<Transform>().localPosition;
            

            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);

            GameObject.Find("camerapivot").transform.position = new Vector3(1f, -4.8f, 40.31f);
        }
        else if (shownumber == 222)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // Shows the sell menu, then calls checkprize so the price is refreshed when the menu
            // appears. hideoptions code 222 moves the menu back off-screen.
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            GameObject.Find("sellmenu").GetComponent<sellmenu>().checkprize();
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("mopoinfomenu").GetComponent<Transform>().localPosition = GameObject.Find("mopoinfopaikka").GetComponent<Transform>().localPosition;
           

            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);

            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);
        }
        else if (shownumber == 3)
        {
            // Field of view 71.4 is set only in the paint branch in this file.
            GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>().fieldOfView = 71.4f;
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

            // The paint panel uses the menuparent2 marker rather than menuparent. The info panel
            // is hidden here instead of placed.
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = GameObject.Find("menuparent2").GetComponent<Transform>().localPosition;
            GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("mopoinfomenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);

            // The key is "paintmopo" plus the bike index, so bike 3 reads "paintmopo3". A stored
            // 0, which is also what a missing key returns, switches on the camera's first child.
            if (PlayerPrefs.GetInt("paintmopo" + GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo) == 0)
            {
                GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(true);
            }
            GameObject.Find("camerapivot").transform.position = new Vector3(1f, -4.8f, 40.31f);

        }
        else if (shownumber == 4)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

            GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = GameObject.Find("menuparent").GetComponent<Transform>().localPosition;
            // Each buyupgrade under the upgrade panel first receives the current bike index, and
            // only then runs check(). Swapping these two steps would make check see the previous
            // bikenumber.
            foreach (buyupgrade upgrade in GameObject.Find("upgradeskehys").GetComponentsInChildren<buyupgrade>())
            {
                upgrade.bikenumber = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
                upgrade.check();
            }
            // Either offset, 9990 or 99990, puts a panel off-screen; the paint panel uses 99990 in
            // several branches.
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990.0f, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);

            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("mopoinfomenu").GetComponent<Transform>().localPosition = GameObject.Find("mopoinfopaikka").GetComponent<Transform>().localPosition;
            // Set to 0 while upgrades are open; hideoptions code 4 sets it back to 1.
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 0;

            GameObject.Find("camerapivot").transform.position = new Vector3(1f, -4.8f, 40.31f);
        }
        else if (shownumber == 5)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);
            // The "#" format prints nothing for 0, so an empty profile shows "Wheelie record:
            // M.". A value of 123.6 rounds to "124".
            GameObject.Find("wheelie record").GetComponent<UnityEngine.UI.Text>().text = "Wheelie record: " + PlayerPrefs.GetFloat("myrecord").ToString("#") + " M.";
            GameObject.Find("max wheeliespeed").GetComponent<UnityEngine.UI.Text>().text = "Max wheelie speed: " + PlayerPrefs.GetInt("fastest").ToString("#") + " Km/h";
            GameObject.Find("speed record").GetComponent<UnityEngine.UI.Text>().text = "Max speed: " + PlayerPrefs.GetInt("maxspeed").ToString("#") + " Km/h";
            // "#.##" drops the leading zero, turning 0.345 into ".35", so the literal "0" in front
            // yields "0.35".
            GameObject.Find("reaction record").GetComponent<UnityEngine.UI.Text>().text = "Reaction record: 0" + PlayerPrefs.GetFloat("reaction").ToString("#.##") + " s.";



            // 666 is the stored value for "no time yet" and shows a dash. A key that was never
            // written reads 0, falls to the else branch, and prints an empty number.
            if (PlayerPrefs.GetFloat("besttime1") == 666)
            {
                GameObject.Find("time record3").GetComponent<UnityEngine.UI.Text>().text = "Best  mile: -";
            }
            else
            {
                // With a stored best of 12.5, the label reads "Best mile: 12.5 S.".
                GameObject.Find("time record3").GetComponent<UnityEngine.UI.Text>().text = "Best mile: " + PlayerPrefs.GetFloat("besttime1").ToString("#.##") + " S.";
            }

            if (PlayerPrefs.GetFloat("besttime4") == 666)
            {
                GameObject.Find("time record").GetComponent<UnityEngine.UI.Text>().text = "Best 1/4 mile: -";
            }
            else
            {
                GameObject.Find("time record").GetComponent<UnityEngine.UI.Text>().text = "Best 1/4 mile: " + PlayerPrefs.GetFloat("besttime4").ToString("#.##") + " S.";
            }

            if (PlayerPrefs.GetFloat("besttime8") == 666)
            {
                GameObject.Find("time record2").GetComponent<UnityEngine.UI.Text>().text = "Best 1/8 mile: -";
            }
            else
            {
                GameObject.Find("time record2").GetComponent<UnityEngine.UI.Text>().text = "Best 1/8 mile: " + PlayerPrefs.GetFloat("besttime8").ToString("#.##") + " S.";
            }

            if (PlayerPrefs.GetFloat("besttime4manual") == 666)
            {
                GameObject.Find("time record4").GetComponent<UnityEngine.UI.Text>().text = "Best 1/4 mile manual: -";
            }
            else
            {
                GameObject.Find("time record4").GetComponent<UnityEngine.UI.Text>().text = "Best 1/4 mile manual: " + PlayerPrefs.GetFloat("besttime4manual").ToString("#.##") + " S.";
            }

            // The label text says Total Wins and takes its value from the totalwins key.
            GameObject.Find("total wheelie").GetComponent<UnityEngine.UI.Text>().text = "Total Wins: " + PlayerPrefs.GetInt("totalwins");

            // This guard prevents division by zero. With no plays recorded, the win-ratio text
            // keeps whatever it held before.
            if (PlayerPrefs.GetInt("totalplays") > 0)
            {
                try
                {

                    // Both counts are turned into floats through their string form and then
                    // divided: 30 wins over 120 plays gives 0.25, shown as "25 %". The catch
                    // swallows any parse or missing-object exception.
                    ratio = float.Parse(PlayerPrefs.GetInt("totalwins").ToString()) / float.Parse(PlayerPrefs.GetInt("totalplays").ToString());

                    GameObject.Find("total wins").GetComponent<UnityEngine.UI.Text>().text = "Win ratio: " + (ratio * 100).ToString("#.#") + " %";
                }
                catch { }
            }

            // trackscompleted is a field that survives between calls, so it must be zeroed here or
            // each visit would add to the previous count.
            trackscompleted = 0;

            // Counts the keys maaunlocked1 to maaunlocked500 whose value is exactly 1.
            for (int i = 0; i < 500; i++)
            {
                if (PlayerPrefs.GetInt("maaunlocked" + (i + 1)) == 1)
                {
                    trackscompleted++;
                }
            }

            // trackscompleted is a float, so this is real division: 3 tracks gives 0.006, and 250
            // tracks gives 0.5.
            completed = trackscompleted / 500;

            // With no completed tracks the completion text is left unchanged.
            if (trackscompleted > 0)
            {
                // Below 1 % the "#.#" format loses the leading zero: 0.006 × 100 = 0.6 formats as
                // ".6", and the literal 0 makes it "0.6 %". At 250 tracks the text reads "50 %".
                if (completed < 0.01f)
                {
                    GameObject.Find("gameplayed").GetComponent<UnityEngine.UI.Text>().text = "Game completed: 0" + (completed * 100).ToString("#.#") + " %";
                }
                else
                {
                    GameObject.Find("gameplayed").GetComponent<UnityEngine.UI.Text>().text = "Game completed: " + (completed * 100).ToString("#.#") + " %";
                }
            }

            // The manual toggle is enabled when more than 99 % of the 500 tracks are done, or
            // manual mode is already on, or premium is set. Otherwise its interactable state is
            // left as it was.
            if (completed > 0.99f || PlayerPrefs.GetInt("ismanual") == 1 || PlayerPrefs.GetInt("ispremium") == 1)
            {
                GameObject.Find("activatemanual").GetComponent<UnityEngine.UI.Button>().interactable = true;

                // The label shows the current mode read from ismanual.
                if (PlayerPrefs.GetInt("ismanual") == 0)
                {
                    GameObject.Find("manualtext").GetComponent<UnityEngine.UI.Text>().text = "Mode:\nAutomatic";
                }
                else
                {
                    GameObject.Find("manualtext").GetComponent<UnityEngine.UI.Text>().text = "Mode:\nManual";
                }
            }


            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            // Shows the stats window. hideoptions code 5 moves it back to x 9990.
            GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);

        }
        else if (shownumber == 6)
        {
            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);
            // Switches on the ranking menu's first child, then calls gotoleadernow on playfaboma.
            // Codes 66, 666 and 6666 do the same, except they call gotoleadernow3, gotoleadernow4
            // and gotoleadernow4b, and they leave the pivot unchanged.
            GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(true);

            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            GameObject.Find("playfab").GetComponent<playfaboma>().gotoleadernow();
            GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(99990, 0, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 600)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // Unlike codes 6, 66, 666 and 6666, which only switch on the menu's first child, this
            // branch moves the ranking panel itself to the origin. hideoptions code 6 undoes both.
            GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(99990, 0, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            // Set to 0 while the ranking panel is open.
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 0;
        }
        else if (shownumber == 66)
        {
            GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(true);

            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // Same steps as code 6 apart from the leaderboard call.
            GameObject.Find("playfab").GetComponent<playfaboma>().gotoleadernow3();
            GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(99990, 0, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 666)
        {
            GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(true);

            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // Same steps as code 6 apart from the leaderboard call.
            GameObject.Find("playfab").GetComponent<playfaboma>().gotoleadernow4();
            GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(99990, 0, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 6666)
        {
            GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(true);

            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // Same steps as code 6 apart from the leaderboard call.
            GameObject.Find("playfab").GetComponent<playfaboma>().gotoleadernow4b();
            GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(99990, 0, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 7)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // hideoptions code 7 moves the shop back to x 9990 and sets working to 1.
            GameObject.Find("shopmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 8)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // hideoptions code 8 moves the name menu back to x 9990 and sets working to 1.
            GameObject.Find("namemenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 9)
        {
            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // "maa" 999 is written before loading. Code 12 writes the same value without moving
            // the pivot, and code 13 writes 0 and sets dailyevent to 1.
            PlayerPrefs.SetInt("maa", 999);
            // Time.timeScale is global and persists across scene loads. The pause branch sets it
            // to 0, so it is reset to 1 here before loading.
            Time.timeScale = 1;

            // makeloading is called before the load is requested.
            GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();

            PlayerPrefs.SetInt("mopo", GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);

            // Loads scene 1 by build index. A non-additive LoadScene completes on the next frame,
            // so the line after it still finds the current scene's camera.
            SceneManager.LoadScene(1);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 10)
        {
            // Opening any level page disables the start button and resets its label.
            GameObject.Find("startcompetiontext").GetComponent<UnityEngine.UI.Text>().text = "select\nopponent"; GameObject.Find("startcompetion").GetComponent<UnityEngine.UI.Button>().interactable = false;

            GameObject.Find("levelmenu").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // The five page codes share one row layout with different offsets: 10 uses 0, 100 uses
            // 100, 1000 uses 200, 10000 uses 300 and 100000 uses 400. Row i shows rank 100-i, gets
            // challengenumber i+1+offset and shows names[i+offset]. For example, row 0 of code
            // 100000 shows rank "100", gets challenge 401, shows names[400] and reads
            // maaunlocked401.
            for (int i = 0; i < 100; i++)
            {
                contentlevels.transform.GetChild(i).GetChild(1).GetComponent<UnityEngine.UI.Text>().text = (100-i).ToString();
                contentlevels.transform.GetChild(i).GetComponent<startchallenge>().challengenumber = i + 1;


                // Spaces become line breaks so that each word of the name sits on its own line.
                contentlevels.transform.GetChild(i).GetChild(2).GetComponent<Text>().text = enemy.GetComponent<enemy>().names[i].Replace(" ", "\n");

                // iswon is assigned first and check() runs after it, so check sees the new value.
                if (PlayerPrefs.GetInt("maaunlocked" + (i + 1)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 1;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                    // Each won row moves the whole list down by Screen.height / 9, which is
                    // integer division: a 1920-pixel screen gives 213. The shift builds on the
                    // list's current position, which is why hideoptions code 16 resets it before
                    // another page opens.
                    contentlevels.transform.position = new Vector3(contentlevels.transform.position.x, contentlevels.transform.position.y - (Screen.height / 9), contentlevels.transform.position.z);
                }
                else
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 0;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                }

                // "maaunlockedd" is a separate key from "maaunlocked". This loop only ever raises
                // unlocked to 1.
                if (PlayerPrefs.GetInt("maaunlockedd" + (i+1)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().unlocked = 1;
                }
            }
            // The list panel is shown only after all rows are filled.
            GameObject.Find("levelmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);

        }
        else if (shownumber == 100)
        {
            GameObject.Find("startcompetiontext").GetComponent<UnityEngine.UI.Text>().text = "select\nopponent"; GameObject.Find("startcompetion").GetComponent<UnityEngine.UI.Button>().interactable = false;

            GameObject.Find("levelmenu").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            for (int i = 0; i < 100; i++)
            {
                // Same layout as code 10 with offset 100: names[i+100], challengenumber i+101, and
                // keys at i+101.
                contentlevels.transform.GetChild(i).GetChild(2).GetComponent<Text>().text = enemy.GetComponent<enemy>().names[i+100].Replace(" ", "\n");
                contentlevels.transform.GetChild(i).GetChild(1).GetComponent<UnityEngine.UI.Text>().text = (100 - i).ToString();
                contentlevels.transform.GetChild(i).GetComponent<startchallenge>().challengenumber = i + 101;

                

                // With 5 of 101–200 won, the list ends up five row-heights lower.
                if (PlayerPrefs.GetInt("maaunlocked" + (i+101)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 1;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                    contentlevels.transform.position = new Vector3(contentlevels.transform.position.x, contentlevels.transform.position.y - (Screen.height / 9), contentlevels.transform.position.z);
                }
                else
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 0;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                }

                if (PlayerPrefs.GetInt("maaunlockedd" + (i + 101)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().unlocked = 1;
                }
            }
            GameObject.Find("levelmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);

        }
        else if (shownumber == 1000)
        {
            GameObject.Find("startcompetiontext").GetComponent<UnityEngine.UI.Text>().text = "select\nopponent"; GameObject.Find("startcompetion").GetComponent<UnityEngine.UI.Button>().interactable = false;

            GameObject.Find("levelmenu").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            for (int i = 0; i < 100; i++)
            {
                contentlevels.transform.GetChild(i).GetChild(1).GetComponent<UnityEngine.UI.Text>().text = (100 - i).ToString();
                // Offset 200: rows map to challenges 201–300 and names[200] to names[299].
                contentlevels.transform.GetChild(i).GetComponent<startchallenge>().challengenumber = i + 201;
                contentlevels.transform.GetChild(i).GetChild(2).GetComponent<Text>().text = enemy.GetComponent<enemy>().names[i + 200].Replace(" ", "\n");

                if (PlayerPrefs.GetInt("maaunlocked" + (i+201)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 1;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                    contentlevels.transform.position = new Vector3(contentlevels.transform.position.x, contentlevels.transform.position.y - (Screen.height / 9), contentlevels.transform.position.z);
                }
                else
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 0;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                }

                if (PlayerPrefs.GetInt("maaunlockedd" + (i + 201)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().unlocked = 1;
                }
            }
            GameObject.Find("levelmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);

        }
        else if (shownumber == 10000)
        {
            GameObject.Find("startcompetiontext").GetComponent<UnityEngine.UI.Text>().text = "select\nopponent"; GameObject.Find("startcompetion").GetComponent<UnityEngine.UI.Button>().interactable = false;

            GameObject.Find("levelmenu").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            for (int i = 0; i < 100; i++)
            {
                contentlevels.transform.GetChild(i).GetChild(1).GetComponent<UnityEngine.UI.Text>().text = (100 - i).ToString();
                contentlevels.transform.GetChild(i).GetChild(2).GetComponent<Text>().text = enemy.GetComponent<enemy>().names[i + 300].Replace(" ", "\n");
                // Offset 300: rows map to challenges 301–400 and names[300] to names[399].
                contentlevels.transform.GetChild(i).GetComponent<startchallenge>().challengenumber = i + 301;

                if (PlayerPrefs.GetInt("maaunlocked" + (i+301)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 1;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                    contentlevels.transform.position = new Vector3(contentlevels.transform.position.x, contentlevels.transform.position.y - (Screen.height / 9), contentlevels.transform.position.z);
                }
                else
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 0;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                }

                if (PlayerPrefs.GetInt("maaunlockedd" + (i + 301)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().unlocked = 1;
                }
            }
            GameObject.Find("levelmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);

        }
        else if (shownumber == 100000)
        {
            GameObject.Find("startcompetiontext").GetComponent<UnityEngine.UI.Text>().text = "select\nopponent"; GameObject.Find("startcompetion").GetComponent<UnityEngine.UI.Button>().interactable = false;

            GameObject.Find("levelmenu").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            for (int i = 0; i < 100; i++)
            {

                contentlevels.transform.GetChild(i).GetChild(1).GetComponent<UnityEngine.UI.Text>().text = (100 - i).ToString();
                // Offset 400: rows map to challenges 401–500 and names[400] to names[499].
                contentlevels.transform.GetChild(i).GetComponent<startchallenge>().challengenumber = i + 401;
                contentlevels.transform.GetChild(i).GetChild(2).GetComponent<Text>().text = enemy.GetComponent<enemy>().names[i + 400].Replace(" ", "\n");
                                

                if (PlayerPrefs.GetInt("maaunlocked" + (i + 401)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 1;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                    contentlevels.transform.position = new Vector3(contentlevels.transform.position.x, contentlevels.transform.position.y - (Screen.height / 9), contentlevels.transform.position.z);
                }
                else
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().iswon = 0;
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().check();
                }

                if (PlayerPrefs.GetInt("maaunlockedd" + (i + 401)) == 1)
                {
                    contentlevels.transform.GetChild(i).GetComponent<startchallenge>().unlocked = 1;
                }
            }
            GameObject.Find("levelmenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);

        }
        else if (shownumber == 11)
        {
            // Pause: shows the game menu and freezes the bike. hideoptions code 11 reverses every
            // step.
            GameObject.Find("gamemenu").GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
            // Mutes the turbo sound and stops it. The catch covers a scene without sound4.
            try {
                GameObject.Find("sound4").GetComponent<AudioSource>().volume = 0f;
                GameObject.Find("sound4").GetComponent<turbosound>().ready = 0;
            }
            catch { }

            // Saves Wheelie into wheelieoli before the bike is disabled, because resuming copies
            // wheelieoli back. Resuming without this save restores a stale value.
            GameObject.Find("mopo").GetComponent<BikeControl>().wheelieoli = GameObject.Find("mopo").GetComponent<BikeControl>().Wheelie;

            // Clears ready and throttle and marks the bike as paused through olipaussil.
            GameObject.Find("mopo").GetComponent<BikeControl>().ready = 0;
            GameObject.Find("mopo").GetComponent<BikeControl>().olipaussil = 1;
            GameObject.Find("mopo").GetComponent<BikeControl>().accelFwd = 0;
            
            // Hides the bike's first child while paused; resume shows it again.
            GameObject.Find("mopo").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("mopo").GetComponent<BikeControl>().enabled = false;

            GameObject.Find("mopo").GetComponent<Rigidbody>().isKinematic = enabled;

            // Silences sound1; resume sets its volume back to 1.
            GameObject.Find("sound1").GetComponent<AudioSource>().volume = 0;
            
            // A time scale of 0 stops time-scaled updates and physics. Resume and the scene-load
            // branches set it back to 1.
            Time.timeScale = 0;
        }
        else if (shownumber == 12)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            PlayerPrefs.SetInt("maa", 999);
            Time.timeScale = 1;

            GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();

            PlayerPrefs.SetInt("mopo", GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);

            SceneManager.LoadScene(1);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
        else if (shownumber == 13)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            PlayerPrefs.SetInt("maa", 0);
            PlayerPrefs.SetInt("dailyevent", 1);

            Time.timeScale = 1;

            GameObject.Find("bikespawn").GetComponent<bikespawn>().makeloading();

            PlayerPrefs.SetInt("mopo", GameObject.Find("renderplace").GetComponent<rendercamera>().mopo);

            SceneManager.LoadScene(1);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Runs the close action for shownumber. Codes 15 and 16 exist only here, and several show
    /// codes have no branch here.
    /// </summary>
    public void hideoptions()
    {
        if (shownumber == 1)
        {
            // Plays the click sound only; the level window is closed by code 15.
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

        }
        else if (shownumber == 2)
        {
             
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

            // Leaving parts clears prices, reloads parts through loadpartss and recalculates
            // powers, in that order. working is then set back to 1.
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("savepartsbutton").GetComponent<saveparts>().clearprizes();
            GameObject.Find("savepartsbutton").SendMessage("loadpartss");
            GameObject.Find("mopo33").GetComponent<rendertiedot>().calculatepowers();
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;
            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);
        }
        else if (shownumber == 3)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

            // Hides all side panels and the camera child that the paint branch may have switched
            // on.
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("Main Camera").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;
            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);
        }
        else if (shownumber == 4)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();

            // Undoes the upgrade branch, which had set working to 0 and moved the pivot to x 1.
            GameObject.Find("upgradeskehys").GetComponent<Transform>().localPosition = new Vector3(9990f, 150, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990.0f, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;
            GameObject.Find("camerapivot").transform.position = new Vector3(0.13f, -4.8f, 40.31f);

        }
        else if (shownumber == 5)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            // The stats window was shown at the origin and goes back to x 9990.
            GameObject.Find("mystatswindow").GetComponent<Transform>().localPosition = new Vector3(9990, 0, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;
        }
        else if (shownumber == 6)
        {
            // Switches off the child that ranking codes 6, 66, 666 and 6666 switched on, and moves
            // away the panel that code 600 moved in.
            GameObject.Find("dailyrankingmenu").transform.GetChild(0).gameObject.SetActive(false);

            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 0, 0);
            GameObject.Find("paintmenu").GetComponent<Transform>().localPosition = new Vector3(99990, 150, 0);
            GameObject.Find("partsmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;
        }
        else if (shownumber == 7)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            GameObject.Find("shopmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 0, 0);
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;
        }
        else if (shownumber == 8)
        {
            GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
            GameObject.Find("namemenu").GetComponent<Transform>().localPosition = new Vector3(9990, 0, 0);
            GameObject.Find("renderplace").GetComponent<rendercamera>().working = 1;
        }
        else if (shownumber == 11)
        {
            // Resume: hides the game menu and brings back the turbo sound at volume 0.2. The catch
            // covers a missing sound4.
            GameObject.Find("gamemenu").GetComponent<Transform>().localPosition = new Vector3(9990f, 0, 0);
            try {
                GameObject.Find("sound4").GetComponent<AudioSource>().volume = 0.2f;
                GameObject.Find("sound4").GetComponent<turbosound>().ready = 1;
            }
            catch { }

            // Re-enables control and physics, then shows the bike's first child and marks it
            // ready.
            GameObject.Find("mopo").GetComponent<BikeControl>().enabled = true;
            GameObject.Find("mopo").GetComponent<Rigidbody>().isKinematic = false;
            
            GameObject.Find("mopo").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("mopo").GetComponent<BikeControl>().ready = 1;


            // Restores the Wheelie value saved by the pause branch.
            GameObject.Find("mopo").GetComponent<BikeControl>().Wheelie = GameObject.Find("mopo").GetComponent<BikeControl>().wheelieoli;
            GameObject.Find("sound1").GetComponent<AudioSource>().volume = 1f;
            // Unfreezes time, which the pause branch had set to 0.
            Time.timeScale = 1;
        }
        else if (shownumber == 12)
        {
            try {
                // Destroys the parent object of this button. If there is no parent, the null
                // access throws and is swallowed.
                Destroy(transform.parent.gameObject);
            }
            catch { }
        }
        else if(shownumber == 15)
        {
            // Closes the level window opened by code 1.
            GameObject.Find("levelwindow").GetComponent<Transform>().localPosition = new Vector3(9990, 0, 0);
        }
        else if (shownumber == 222)
        {
            // Closes the sell menu opened by code 222.
            GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 0, 0);
        }
        else if (shownumber == 16)
        {
            // Closes the level list, removes vastusmopo if Find returns it, and clears the
            // opponent name.
            GameObject.Find("levelmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 0, 0);

            try {
                Destroy(GameObject.Find("vastusmopo"));
            }
            catch { }
            GameObject.Find("opponentnametext").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
            // Resets the list to local y 14809, discarding the downward shifts that won rows added
            // when a page was opened.
            contentlevels.transform.localPosition = new Vector3(0, 14809, 0);
        }
    }
}
