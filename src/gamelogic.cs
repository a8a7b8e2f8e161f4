/*
 * Runs one drag race against the enemy bike. starttii loads the level and difficulty from
 * PlayerPrefs, configures the enemy, moves the finish line and sets up the scenery through
 * vaihagrafffaa. FixedUpdate then advances mytimer by 0.02 per step to drive the start-light
 * countdown, the launch and the reaction measurement. The green light comes at 6, so race time is
 * mytimer - 6 throughout. itsemaaliin records the player's finish and enemymaaliin the enemy's,
 * and the flags itsemaalissa and vihollinenmaalissa tell each which came first. Best times, coins,
 * level unlocks and an adaptive difficulty with its win and loss counters all persist in
 * PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// All race state lives in public fields that the methods below share. Several are reloaded from
/// PlayerPrefs at the top of the methods that use them, so the stored value wins over the field.
/// </summary>
public class gamelogic : MonoBehaviour {

    /// <summary>
    /// Best records in race seconds (mytimer - 6), where lower is better. These defaults survive
    /// only when Start finds no stored key.
    /// </summary>
    public  float bestreaction=5f;
    public  float besttime8 = 50f;
    public  float besttime4 =50f;//101 300
    public  float besttime4manual = 50f;//101 300manual
    public  float besttime1 = 50f;//401-
    public float enemytime = 20f;



    //gamevariables
    public int playing;
    /// <summary>
    /// Countdown and race clock. It starts at -4, -2 or 0 and grows by 0.02 per FixedUpdate. Cues
    /// fire at 2, 4, 6 and 8, and the race starts at 6.
    /// </summary>
    public float mytimer;
    public GameObject textt;
    public GameObject valot;
    public AudioClip startsound1;
    public AudioClip startsound2;
    public Sprite valo0;
    public Sprite valo1;
    public Sprite valo2;
    public Sprite valo3;
    public Sprite empty;
    public GameObject laptime;
    /// <summary>
    /// Launch state. It is 0 until the held-clutch stage is seen after the green light, 1 once
    /// alko1 has been called, and 2 after the launch has been detected and the reaction recorded.
    /// </summary>
    public int liikkuuko=0;
    public GameObject mopo;
    /// <summary>
    /// Finish flags, 0 or 1, for the player and the enemy. Whichever is already 1 when the other
    /// finishes decides win or loss.
    /// </summary>
    public int itsemaalissa;
    public int vihollinenmaalissa;
    public int coins;
    public int totalwins;
    /// <summary>
    /// Level number from the PlayerPrefs key "maa". Its ranges pick the scenery, finish position,
    /// best-time tier and coin reward, and itsemaaliin never stores more than 500.
    /// </summary>
    public int maa=1;
    public float startrpm;
    /// <summary>
    /// Adaptive difficulty from -1 to 3. starttii maps -1, 1, 2 and 3 to enemy setup calls and
    /// leaves the enemy as it is at 0.
    /// </summary>
    public int difficult;
    /// <summary>
    /// Consecutive losses counted at difficulty 0. Any win resets it.
    /// </summary>
    public int haviot;
    /// <summary>
    /// Win counters by margin. voitot0s counts every win, voitot1s counts wins by more than 1.1
    /// seconds, and voitot2s counts wins by more than 2. All are cleared on a loss.
    /// </summary>
    public int voitot0s;
    public int voitot1s;
    public int voitot2s;
    public Material firstskybox;
    public Material secondSkybox;
    public Material secondSkybox2;
    public int totalplays;
    /// <summary>
    /// Guards the one-time setting of racing = 1 after launch. It is reset by starttii and
    /// resettii.
    /// </summary>
    public int said;


	void Start () {
        bestreaction = PlayerPrefs.GetFloat("reaction", bestreaction);
        besttime8 = PlayerPrefs.GetFloat("besttime8", besttime8);
        besttime4 = PlayerPrefs.GetFloat("besttime4", besttime4);
        // These two keys are read without a default, so a missing key yields 0. The checks below
        // turn any value under 1 into 666, so the first real time beats it.
        besttime4manual = PlayerPrefs.GetFloat("besttime4manual");
        besttime1= PlayerPrefs.GetFloat("besttime1");
        difficult = PlayerPrefs.GetInt("difficult");
        if (besttime1<1f)
        {
            besttime1 = 666f;
        }
        if (besttime4manual < 1f)
        {
            besttime4manual = 666f;
        }

        totalwins = PlayerPrefs.GetInt("totalwins");
        
        
        
         
        // maa must be loaded before vaihagrafffaa, which chooses scenery from it.
        maa = PlayerPrefs.GetInt("maa");
        vaihagrafffaa();
        

    }
    int randomsky;
    /// <summary>
    /// Picks one of three skyboxes with a matching light tint, then switches children under
    /// "trackobjects2", "planes", "grasses" and "trackobjects" by level. It runs from Start and
    /// again at the end of starttii, so every race start draws a new skybox.
    /// </summary>
    public void vaihagrafffaa()
    {
        // The int overload excludes the upper bound, giving 0, 1 or 2 with equal odds.
        randomsky = UnityEngine.Random.RandomRange(0, 3);
        if (randomsky == 0)
        {
            RenderSettings.skybox = firstskybox;
            GameObject.Find("Directional Light").GetComponent<Light>().color = new Color(1, 1, 1, 1);
        }
        else if (randomsky == 1)
        {
            RenderSettings.skybox = secondSkybox;
            GameObject.Find("Directional Light").GetComponent<Light>().color = new Color(0.88f, 0.9f, 0.93f, 1f);
        } else
        {
            RenderSettings.skybox = secondSkybox2;
            GameObject.Find("Directional Light").GetComponent<Light>().color = new Color(0.742f, 0.683f, 0.783f, 1f);
        }
        // These two blocks only switch children on. For level 60 both match, leaving trackobjects2
        // children 0, 1 and 2 all active.
        if (maa > 10 && maa < 301)
        {
            GameObject.Find("trackobjects2").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("trackobjects2").transform.GetChild(0).gameObject.SetActive(true);
        }
        if (maa > 50 && maa < 301)
        {
            GameObject.Find("trackobjects2").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("trackobjects2").transform.GetChild(2).gameObject.SetActive(true);
        }



        // For levels up to 300, child 1 of planes and grasses is shown in the ranges 4-6, 21-29,
        // 51-69, 101-119, 151-169, 201-239 and 281-300, and child 0 is shown everywhere else.
        // Level 5 takes the first branch, and level 10 takes the final else.
        if (maa > 3 && maa < 7)
        {
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
        }
       else if (maa > 20 && maa < 30)
        {
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (maa > 50 && maa < 70)
        {
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (maa > 100 && maa < 120)
        {
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (maa > 150 && maa < 170)
        {
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (maa > 200 && maa < 240)
        {
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (maa > 280 && maa < 301)
        {
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (maa > 300)
        {
            // Above 300 the ground uses its own ranges: 301-309, 341-349, 411-419 and 461-469.
            // Every other level above 300 falls back to child 0.
            if (maa > 300 && maa < 310)
            {
                GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
                //desert
                GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (maa > 340 && maa < 350)
            {
                GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
                //desert
                GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (maa > 410 && maa < 420)
            {
                GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
                //desert
                GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (maa > 460 && maa < 470)
            {
                GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(true);
                //desert
                GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(true);
                //desert
                GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(true);
            }

            // All three trackobjects2 children are hidden for every level above 300.
            GameObject.Find("trackobjects2").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("trackobjects2").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("trackobjects2").transform.GetChild(2).gameObject.SetActive(false);


            // Levels 301-400 show trackobjects children 1 and 2 and hide 0. From 401 on, child 2
            // is shown and child 0 hidden, while child 1 keeps whatever state it had.
            if (maa<401)
                {
                GameObject.Find("trackobjects").transform.GetChild(1).gameObject.SetActive(true);
                GameObject.Find("trackobjects").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("trackobjects").transform.GetChild(2).gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("trackobjects").transform.GetChild(2).gameObject.SetActive(true);
                GameObject.Find("trackobjects").transform.GetChild(0).gameObject.SetActive(false);
            }
        }
         else
          {
            GameObject.Find("planes").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("planes").transform.GetChild(0).gameObject.SetActive(true);
            //desert
            GameObject.Find("grasses").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("grasses").transform.GetChild(0).gameObject.SetActive(true);
          }
    }
    /// <summary>
    /// Prepares a race: sets the countdown start, clears flags, reloads difficulty and level, looks
    /// up UI objects by name, configures the enemy and the finish line, then refreshes the scenery.
    /// </summary>
    public void starttii()
    {
      // The first race with no "eka" key starts at -4, 500 steps before the green light. Every
      // later race starts at -2, 400 steps before it. Setting the key makes the long countdown
      // happen once.
      if (!PlayerPrefs.HasKey("eka"))
        {
            mytimer = -4;
            PlayerPrefs.SetInt("eka", 1);
        }
      else
        {
            mytimer = -2;
        }
        playing = 1;
        said = 0;
        
        difficult = PlayerPrefs.GetInt("difficult");
        // FixedUpdate uses textt, valot and laptime directly at its cues, so these names must
        // resolve before mytimer reaches 2.
        textt = GameObject.Find("current wheelie");
        valot = GameObject.Find("startlight");
        laptime = GameObject.Find("timeattacktext");
        // findparts2 waits one second before looking up mopo. FixedUpdate first touches mopo only
        // once mytimer passes 6.
        gameObject.SendMessage("findparts2");
        maa = PlayerPrefs.GetInt("maa");
        // Difficulty 0 has no branch here, so the enemy keeps its existing setup.
        if (difficult == -1)
        {
            GameObject.Find("enemy").GetComponent<enemy>().makeeasy2();
        }
        else if (difficult == 1)
        {
            GameObject.Find("enemy").GetComponent<enemy>().makemedium();
        }
        else if (difficult == 2)
        {
            GameObject.Find("enemy").GetComponent<enemy>().makehard();
        }
        else if (difficult == 3)
        {
            GameObject.Find("enemy").GetComponent<enemy>().makehard2();
        }
        // Only the x coordinate of "maali" changes. It moves to spawnplace4 above level 400 and to
        // spawnplace3 for levels 101-400, and stays where it is for 100 and below.
        if (maa > 400)
        {
            GameObject.Find("maali").transform.position = new Vector3(GameObject.Find("spawnplace4").transform.position.x, GameObject.Find("maali").transform.position.y, GameObject.Find("maali").transform.position.z);
        }
        else if (maa > 100)
        {
            GameObject.Find("maali").transform.position = new Vector3(GameObject.Find("spawnplace3").transform.position.x, GameObject.Find("maali").transform.position.y, GameObject.Find("maali").transform.position.z);
        }
        vaihagrafffaa();

    }
    public IEnumerator findparts2()
    {
        yield return new WaitForSeconds(1f);
        mopo = GameObject.Find("mopo");
    }
    /// <summary>
    /// Restarts a race in place. It clears finish flags and launch state and sets mytimer to 0, so
    /// the first cue comes after 100 steps and the green light after 300. Unlike starttii, it does
    /// not reload difficulty or level or touch the enemy setup.
    /// </summary>
    public void resettii()
    {
        

        itsemaalissa = 0;
        vihollinenmaalissa = 0;
        mytimer = 0;
        liikkuuko=0;
        playing = 1;
        said = 0;
        GameObject.Find("gamemenu").transform.GetChild(0).gameObject.SetActive(true);

    }
    /// <summary>
    /// A fixed 0.02 is added per physics step whatever the configured fixed timestep is, so all cue
    /// times are really step counts.
    /// </summary>
    void FixedUpdate()
    {

        if (playing == 1)
        {
            mytimer = mytimer + 0.02f;
            // Each cue window is 0.03 wide while the timer moves in 0.02 steps. A cue therefore
            // fires on one step, or at most two, rather than on every step after its time.
            if (mytimer > 1.99 && mytimer < 2.02f)
            {
                textt.GetComponent<Text>().text = "Hold Clutch & Gas";
                    gameObject.GetComponent<AudioSource>().PlayOneShot(startsound1);
                    
                valot.GetComponent<SpriteRenderer>().sprite = valo1;

            }
            else if (mytimer > 3.99 && mytimer < 4.02f)
            {
                    textt.GetComponent<Text>().text = "Hold Clutch & Tap Gas";
                    gameObject.GetComponent<AudioSource>().PlayOneShot(startsound1);
                                  
                        valot.GetComponent<SpriteRenderer>().sprite = valo2;

                    
            }
            else if (mytimer > 5.99 && mytimer < 6.02f)
            {
                        //release
                        textt.GetComponent<Text>().text = "Release Clutch!";
                // At 6 the green light shows, the warning light takes the bike's lightoff sprite
                // and the enemy starts. Race time is measured from this point.
                GameObject.Find("warninglight").GetComponent<Image>().sprite = GameObject.Find("mopo").GetComponent<BikeControl>().lightoff;
                        gameObject.GetComponent<AudioSource>().PlayOneShot(startsound2);
                      
                        valot.GetComponent<SpriteRenderer>().sprite = valo3;
                        GameObject.Find("enemy").GetComponent<enemy>().startrace();

                    
            }
            else if (mytimer > 7.99 && mytimer < 8.02f)
            {
                // At 8 the text is cleared only if it still shows the release prompt or contains
                // Perfect or Low. Any other message set in the meantime stays.
                if (textt.GetComponent<Text>().text == "Release Clutch!" || textt.GetComponent<Text>().text.Contains("Perfect")==true || textt.GetComponent<Text>().text.Contains("Low") == true)
                {
                    textt.GetComponent<Text>().text = string.Empty;
                }
                    valot.GetComponent<SpriteRenderer>().sprite = empty;
            }
            if (mytimer > 6)
            {
                    if (itsemaalissa == 0)
                    {
                        // Live race time, frozen once the player has finished. The "#.###" format
                        // drops the leading zero, so 0.5 shows as ".5 S.".
                        laptime.GetComponent<Text>().text = (mytimer - 6).ToString("#.###") + " S.";
                    }
                // While the throttle is off or accelBack is -1, the bike stays in the launch
                // stage. alko is set every step, alko1 runs only on the first such step, and the
                // constraints are replaced by FreezeRotationY alone.
                if (mopo.GetComponent<BikeControl>().accelBack == -1 || mopo.GetComponent<BikeControl>().accel == 0)
                {
                        mopo.GetComponent<BikeControl>().alko = 1;
                    
                        if (liikkuuko == 0)
                        {
                                liikkuuko = 1;
                                mopo.GetComponent<BikeControl>().alko1();
                            
                           
                        }
                            mopo.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationY;
                    
                }

                // A launch counts only after that stage was seen (liikkuuko 1) and the bike then
                // has accel 1 with accelBack 0. Moving to 2 makes this block run once per race.
                if (liikkuuko == 1 && mopo.GetComponent<BikeControl>().accelBack == 0 && mopo.GetComponent<BikeControl>().accel == 1)
                {
                        liikkuuko = 2;
                    
                        if (said == 0)
                        {
                            said = 1;
                            mopo.GetComponent<BikeControl>().racing = 1;

                        }

                        // startrpm captures the engine RPM at the moment of launch.
                        mopo.GetComponent<BikeControl>().startrpm = mopo.GetComponent<BikeControl>().motorRPM;
                        // Reaction is the time after the green light: mytimer 6.34 gives 0.34. The
                        // stored reaction is floored at 0.01, but the best-reaction check below
                        // compares the unclamped value.
                        myreaction = mytimer - 6;
                    if (myreaction < 0.01f)
                    {
                        myreaction = 0.01f;
                    }
                    if (mytimer - 6 < bestreaction)
                    {
                        PlayerPrefs.SetFloat("reaction", mytimer - 6);
                        bestreaction = mytimer - 6;
                    }
                  


                }
            }
        }
    }
    /// <summary>
    /// Last measured reaction in race seconds. It keeps its value until a new launch overwrites it.
    /// </summary>
    public float myreaction = 4f;
    /// <summary>
    /// Records the player's finish. It stops the bike with accelBack -1, stores lap and best times,
    /// then either awards the win when the enemy is still racing or writes the loss screen.
    /// </summary>
    public void itsemaaliin()
    {
       
        GameObject.Find("gamemenu").transform.GetChild(0).gameObject.SetActive(false);
        mopo.GetComponent<BikeControl>().accelBack = -1;
        // Read now because both results texts below show the enemy reaction.
        enemyreaction = GameObject.Find("enemy").GetComponent<enemy>().reaction;
        
        //based on maa
        mylaptime = mytimer - 6;
        // Best times are kept per tier. Levels up to 100 use besttime8; levels 101-400 use
        // besttime4 or besttime4manual depending on the "ismanual" key; higher levels use
        // besttime1. The record is saved whether or not the race was won.
        if (maa < 101)
        {
            if (mytimer - 6 < besttime8)
            {
                PlayerPrefs.SetFloat("besttime8", mytimer - 6);
                besttime8 = mytimer - 6;
            }
        }
        else  if (maa < 401)
        {
            if (PlayerPrefs.GetInt("ismanual")==0)
            {
                if (mytimer - 6 < besttime4)
                {
                    PlayerPrefs.SetFloat("besttime4", mytimer - 6);
                    besttime4 = mytimer - 6;
                }
            }
            else
            {
                if (mytimer - 6 < besttime4manual)
                {
                    PlayerPrefs.SetFloat("besttime4manual", mytimer - 6);
                    besttime4manual = mytimer - 6;
                }
            }
        }
        else
        {
            if (mytimer - 6 < besttime1)
            {
                PlayerPrefs.SetFloat("besttime1", mytimer - 6);
                besttime1 = mytimer - 6;
            }
        }



        // Set before the result branch, this stops the live time in FixedUpdate. It also tells
        // enemymaaliin and tarkastaenemy that the player is done.
        itsemaalissa = 1;

        // vihollinenmaalissa still being 0 means the player finished first.
        if (vihollinenmaalissa == 0)
        {

            GameObject.Find("gamemenu").GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
            GameObject.Find("menurestarttext").GetComponent<Text>().text = "Next\nlevel";
            totalwins = PlayerPrefs.GetInt("totalwins");
            PlayerPrefs.SetInt("totalwins", 1 + totalwins);

            totalplays = PlayerPrefs.GetInt("totalplays");
            PlayerPrefs.SetInt("totalplays", 1 + totalplays);
            maa = PlayerPrefs.GetInt("maa");
            GameObject.Find("enemy").GetComponent<enemy>().voitti = 1;
            
            // At levels 100, 200, 300, 400 and 500 the restart menu is moved to local x 9990.
            if (maa == 100 || maa == 200 || maa == 300 || maa == 400 || maa == 500)
            {
                GameObject.Find("restartmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 0, 0);
                
            }
            // Advances the stored level, capped at 500. The field maa keeps the finished level, so
            // the two unlock keys below refer to the finished level and the next one.
            if (maa < 500)
            {
                PlayerPrefs.SetInt("maa", maa + 1);
            } else
            {
                PlayerPrefs.SetInt("maa", 500);
            }
            PlayerPrefs.SetInt("maaunlocked" + maa.ToString(), 1);
            PlayerPrefs.SetInt("maaunlockedd" + (maa+1).ToString(), 1);
            coins = PlayerPrefs.GetInt("coins");
            // The reward reads the already advanced level. Finishing level 42 stores 43 and pays
            // 3000 + 20 * 43 = 3860 coins. At 500 the level stays 500 and pays 13000.
            coins = coins + (3000 + (20 * PlayerPrefs.GetInt("maa")));
            PlayerPrefs.SetInt("coins", coins);
            // The "0" prefix restores the leading zero that "#.###" drops, so 0.34 prints as
            // "0.34" rather than ".34". The enemy reaction always gets the prefix, and its time
            // shows "-" because the enemy has not finished.
            if (myreaction < 1)
            {
                GameObject.Find("menuinfoa").GetComponent<Text>().text = "You Won!\n" + (3000 + (20 * PlayerPrefs.GetInt("maa"))) + " coins" +
                     "\n\nYour Reaction: 0" + myreaction.ToString("#.###") + "\n Time:" + mylaptime.ToString("#.###")
                    + "\n \n" + GameObject.Find("name1").GetComponent<Text>().text + " Reaction: 0" + enemyreaction.ToString("#.###") + "\n Time:-";
            }
            else
            {
                GameObject.Find("menuinfoa").GetComponent<Text>().text = "You Won!\n" + (3000 + (20 * PlayerPrefs.GetInt("maa"))) + " coins" +
                     "\n\nYour Reaction: " + myreaction.ToString("#.###") + "\n Time:" + mylaptime.ToString("#.###")
                    + "\n \n" + GameObject.Find("name1").GetComponent<Text>().text + " Reaction: 0" + enemyreaction.ToString("#.###") + "\n Time:-";
            }

        }
        else
        {
            // The enemy finished first, so only a play is counted here. The difficulty drop for
            // this loss already happened when enemymaaliin ran with itsemaalissa still 0.
            totalplays = PlayerPrefs.GetInt("totalplays");
            PlayerPrefs.SetInt("totalplays", 1 + totalplays);
            GameObject.Find("gamemenu").GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
            GameObject.Find("menuinfoa").GetComponent<Text>().text = "You lost!\n"  
                + "\n\nYour Reaction: " + (myreaction < 1 ? "0" : "") + myreaction.ToString("#.###") + "\n Time:" + mylaptime.ToString("#.###")
                + "\n\n "+ GameObject.Find("name1").GetComponent<Text>().text + " Reaction: 0" + enemyreaction.ToString("#.###") + "\n Time:" + enemylaptime.ToString("#.###")
                     +"\n\n Try to tune or Upgrade your bike";
        }



    }
    public float mylaptime = 99f;
    /// <summary>
    /// Records the enemy's finish at race time mytimer - 6. If the player already finished, it
    /// rewrites the win text with the enemy's time and adapts difficulty by the winning margin.
    /// Otherwise the player has lost and difficulty is eased.
    /// </summary>
    public void enemymaaliin()
    {
        enemyreaction = GameObject.Find("enemy").GetComponent<enemy>().reaction;
        vihollinenmaalissa = 1;
        enemylaptime = mytimer - 6;
        if (itsemaalissa == 1)
        {
            if (myreaction < 1)
            {
                GameObject.Find("menuinfoa").GetComponent<Text>().text = "You Won!\n" + (3000 + (20 * PlayerPrefs.GetInt("maa"))) + " coins" +
                 "\n\nYour Reaction: 0" + myreaction.ToString("#.###") + "\n Time:" + mylaptime.ToString("#.###")
                + "\n \n" + GameObject.Find("name1").GetComponent<Text>().text + " Reaction: 0" + enemyreaction.ToString("#.###") + "\n Time:" + enemylaptime.ToString("#.###")
                + "\n ";
            }
            else
            {
                GameObject.Find("menuinfoa").GetComponent<Text>().text = "You Won!\n" + (3000 + (20 * PlayerPrefs.GetInt("maa"))) + " coins" +
                "\n\nYour Reaction: " + myreaction.ToString("#.###") + "\n Time:" + mylaptime.ToString("#.###")
                + "\n \n" + GameObject.Find("name1").GetComponent<Text>().text + " Reaction: 0" + enemyreaction.ToString("#.###") + "\n Time:" + enemylaptime.ToString("#.###")
                + "\n ";
            }
            difficult = PlayerPrefs.GetInt("difficult");
            // Any win ends the loss streak.
            PlayerPrefs.SetInt("haviot", 0);
            voitot1s = PlayerPrefs.GetInt("voitot1s");
            voitot2s = PlayerPrefs.GetInt("voitot2s");
            voitot0s = PlayerPrefs.GetInt("voitot0s");

            // The margin is the player's time minus the enemy's, so negative means the player was
            // faster. A margin of -2.5 takes this branch, -1.5 the next one, and -0.5 the last.
            if (mylaptime - enemylaptime < -2)
            {
                Debug.Log("haviikahella");
                // Counters are tested before being raised. From 0, values 0 and 1 are incremented
                // and the third such win, seeing 2, promotes and resets voitot2s. Level 2 goes to
                // 3, and any other level goes to 2.
                if (difficult ==2 )
                {
                    if (voitot2s > 1)
                    {
                        PlayerPrefs.SetInt("difficult", 3);
                        PlayerPrefs.SetInt("voitot2s", 0);
                    }
                    else
                    {
                        voitot2s = voitot2s + 1;
                        PlayerPrefs.SetInt("voitot2s", voitot2s);
                        voitot1s = voitot1s + 1;
                        PlayerPrefs.SetInt("voitot1s", voitot1s);
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);
                    }

                }
                else
                {
                    if (voitot2s > 1)
                    {
                        PlayerPrefs.SetInt("difficult", 2);
                        PlayerPrefs.SetInt("voitot2s", 0);
                    }
                    else
                    {
                        voitot2s = voitot2s + 1;
                        PlayerPrefs.SetInt("voitot2s", voitot2s);
                        voitot1s = voitot1s + 1;
                        PlayerPrefs.SetInt("voitot1s", voitot1s);
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);
                    }
                }
            }
            else if (mylaptime - enemylaptime < -1.1f)
            {
                Debug.Log("haviiyhella");
                // Wins by more than 1.1 up to 2 raise the level by one using the same three-win
                // count on voitot1s. Level 3 has no branch here and stays unchanged.
                if (difficult == -1)
                {
                    if (voitot1s > 1)
                    {
                        PlayerPrefs.SetInt("difficult", 0);
                        PlayerPrefs.SetInt("voitot1s", 0);
                    }
                    else
                    {
                        voitot1s = voitot1s + 1;
                        PlayerPrefs.SetInt("voitot1s", voitot1s);
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);
                    }
                }

                else if (difficult == 0)
                {
                    if (voitot1s > 1)
                    {
                        PlayerPrefs.SetInt("difficult", 1);
                        PlayerPrefs.SetInt("voitot1s", 0);
                    }
                    else
                    {
                        voitot1s = voitot1s + 1;
                        PlayerPrefs.SetInt("voitot1s", voitot1s);
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);
                    }
                }
                else if (difficult == 1)
                {
                    if (voitot1s > 1)
                    {
                        PlayerPrefs.SetInt("difficult", 2);
                        PlayerPrefs.SetInt("voitot1s", 0);
                    }
                    else
                    {
                        voitot1s = voitot1s + 1;
                        PlayerPrefs.SetInt("voitot1s", voitot1s);
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);
                    }
                }
                else if (difficult == 2)
                {
                    if (voitot1s > 1)
                    {
                        PlayerPrefs.SetInt("difficult", 3);
                        PlayerPrefs.SetInt("voitot1s", 0);
                    }
                    else
                    {
                        voitot1s = voitot1s + 1;
                        PlayerPrefs.SetInt("voitot1s", voitot1s);
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);
                    }
                }
            }
            else
            {
                // For closer wins, level -1 returns to 0 at once. Levels 0 and 1 promote when
                // voitot0s is above 3, a count that bigger wins also raise. Levels 2 and 3 stay
                // unchanged.
                difficult = PlayerPrefs.GetInt("difficult");
                if (difficult == -1)
                {
                    PlayerPrefs.SetInt("difficult", 0);
                    PlayerPrefs.SetInt("haviot", 0);
                }
                else if (difficult == 0)
                {
                    if (voitot0s > 3)
                    {
                        PlayerPrefs.SetInt("difficult", 1);
                        PlayerPrefs.SetInt("voitot0s", 0);
                    }
                    else
                    {
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);

                    }
                }
                else if (difficult == 1)
                {
                    if (voitot0s > 3)
                    {
                        PlayerPrefs.SetInt("difficult", 2);
                        PlayerPrefs.SetInt("voitot0s", 0);
                    }
                    else
                    {
                        voitot0s = voitot0s + 1;
                        PlayerPrefs.SetInt("voitot0s", voitot0s);

                    }
                }
            }



        }
        else
        {
            // After a loss, levels 1 to 3 drop one level at once. Level 0 drops to -1 only when
            // haviot is already above 2, which is the fourth counted loss. All three win counters
            // are cleared.
            difficult = PlayerPrefs.GetInt("difficult");
            haviot = PlayerPrefs.GetInt("haviot");
            if (difficult == 0)
            {
                if (haviot > 2)
                {
                    PlayerPrefs.SetInt("difficult", -1);


                }
                else
                {
                    haviot = haviot + 1;
                    PlayerPrefs.SetInt("haviot", haviot);
                }

            }
            else if (difficult == 1)
            {
                PlayerPrefs.SetInt("difficult", 0);

            }
            else if (difficult == 2)
            {
                PlayerPrefs.SetInt("difficult", 1);
            }
            else if (difficult == 3)
            {
                PlayerPrefs.SetInt("difficult", 2);

            }
            PlayerPrefs.SetInt("voitot1s", 0);
            PlayerPrefs.SetInt("voitot0s", 0);
            PlayerPrefs.SetInt("voitot2s", 0);


        }




    }
    /// <summary>
    /// Settles difficulty when the enemy has no finish recorded yet. It applies the big-win
    /// promotion once the player has finished and either more than 2 race seconds have passed since
    /// then or the bikes are over 50 units apart, with enemy liikkuu equal to 1 in both cases. It
    /// also counts a play whenever it runs before the player finishes.
    /// </summary>
    public  void tarkastaenemy()
    {
        // && binds tighter than ||, so itsemaalissa == 1 governs both alternatives inside the
        // outer parentheses. The distance is between the world positions of the objects named
        // enemy and mopo.
        if (itsemaalissa == 1 && (vihollinenmaalissa == 0 && mylaptime- (mytimer - 6)<-2
            && GameObject.Find("enemy").GetComponent<enemy>().liikkuu == 1 || (Vector3.Distance(new Vector3(GameObject.Find("enemy").transform.position.x, GameObject.Find("enemy").transform.position.y, GameObject.Find("enemy").transform.position.z),
            new Vector3(GameObject.Find("mopo").transform.position.x, GameObject.Find("mopo").transform.position.y, GameObject.Find("mopo").transform.position.z))>50 && vihollinenmaalissa == 0 && GameObject.Find("enemy").GetComponent<enemy>().liikkuu == 1)))
        {
            voitot2s = PlayerPrefs.GetInt("voitot2s");
            voitot1s = PlayerPrefs.GetInt("voitot1s");
            voitot0s = PlayerPrefs.GetInt("voitot0s");
            difficult = PlayerPrefs.GetInt("difficult");
            // This uses the same voitot2s count as a big win in enemymaaliin, except that at level
            // 2 voitot0s is not raised.
            if (difficult == 2)
            {
                if (voitot2s > 1)
                {
                    PlayerPrefs.SetInt("difficult", 3);
                    PlayerPrefs.SetInt("voitot2s", 0);
                }
                else
                {
                    voitot2s = voitot2s + 1;
                    PlayerPrefs.SetInt("voitot2s", voitot2s);
                    voitot1s = voitot1s + 1;
                    PlayerPrefs.SetInt("voitot1s", voitot1s);
                }
            }
            else
            {
                if (voitot2s > 1)
                {
                    PlayerPrefs.SetInt("difficult", 2);
                    PlayerPrefs.SetInt("voitot2s", 0);
                }
                else
                {
                    voitot2s = voitot2s + 1;
                    PlayerPrefs.SetInt("voitot2s", voitot2s);
                    voitot1s = voitot1s + 1;
                    PlayerPrefs.SetInt("voitot1s", voitot1s);
                    voitot0s = voitot0s + 1;
                    PlayerPrefs.SetInt("voitot0s", voitot0s);
                }
            }
            PlayerPrefs.SetInt("haviot", 0);
        }
        
        // Each call made while the player is still racing adds one to totalplays.
        if (itsemaalissa == 0)
        {
            totalplays = PlayerPrefs.GetInt("totalplays");
            PlayerPrefs.SetInt("totalplays", 1 + totalplays);
        }

    }
    /// <summary>
    /// Filled by enemymaaliin and itsemaaliin from the enemy component and shown in the results
    /// text.
    /// </summary>
    public float enemyreaction = 1f;
    public float enemylaptime = 20f;
}
