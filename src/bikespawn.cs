/*
 * Builds the player's bike in a Unity race scene and dresses it from values saved in PlayerPrefs,
 * all keyed by the number held in moponumero. The keys pick which prefab is loaded from Resources,
 * which exhaust, rim, chassis, nitro, turbo and suspension child objects are shown, which special
 * paint and sticker apply, and what colors the shared materials take. Start does this once when
 * the scene opens. restartmopo destroys the current bike, wheels and riders by name and spawns a
 * fresh one, then hands part and sticker selection to coroutines that wait one second before
 * searching the scene. Almost every step finds objects with GameObject.Find by name and child
 * index, so scene names and child order are part of the contract. The other methods are small
 * helpers called from outside: explosions, a rider swap, floating reward texts on the Canvas, a
 * manual/automatic toggle, name generation and a career reset.
 */
using UnityEngine;
 using System.Collections;

 /// <summary>
 /// The int fields moponumero, parts1, parts2, parts3 and number are shared scratch state. Each
 /// part method overwrites them from PlayerPrefs just before reading them, so after a call they
 /// hold the last category read rather than one meaning. For example, after changeparts, parts1
 /// holds the rim value, not the exhaust value.
 /// </summary>
 public class bikespawn : MonoBehaviour
 {

    /// <summary>
    /// Index of the chosen bike. Values 0 to 11 each select one prefab in Start and restartmopo. It
    /// is also the prefix or suffix of every per-bike key: bike 3 reads "3exhaust", "3rim",
    /// "paintmopo3", "stickermopo3" and "3bodycolor1". Start loads it from PlayerPrefs "mopo";
    /// restartmopo does not reload it and uses whatever the field holds.
    /// </summary>
    public int moponumero;

    /// <summary>
    /// Prefab that makeloading places at the centre of the Canvas.
    /// </summary>
    public GameObject loadingicon;

    /// <summary>
    /// colorize sets the color of these Material objects directly, not a renderer's own copy, so
    /// every renderer that shares one of them shows the new color at once.
    /// </summary>
    public Material bodymaterial;
    public Material chassismaterial;

    /// <summary>
    /// vanne1material takes the colors saved under the "rim1color" keys and vanne2material those
    /// under the "rim2color" keys.
    /// </summary>
    public Material vanne1material;
    public Material vanne2material;

    /// <summary>
    /// Colored from the "seatcolor" keys by colorize, in the same swapped channel order as the
    /// other four materials.
    /// </summary>
    public Material seatmaterial;


     public float storedchassis1;//koska colizedit testaa kahdesti, joutuu varastoimaan värit ensin...
     /// <summary>
     /// colorize fills each stored triple from the material's r, b and g channels, in that order.
     /// Because colorize puts key 3 into green and key 2 into blue, this order makes storedX1,
     /// storedX2 and storedX3 equal the saved values ending in 1, 2 and 3.
     /// </summary>
     public float storedchassis2;
     public float storedchassis3;
     public float storedrim11;
     public float storedrim12;
     public float storedrim13;
     public float storedrim21;
     public float storedrim22;
     public float storedrim23;
     public float storedbody1;
     public float storedbody2;
     public float storedbody3;
     public float storedseat1;
     public float storedseat2;
     public float storedseat3;

    public GameObject townobjektit1;

    public GameObject dailyevent;

    public int paidpart;

     public GameObject newplayerhelper;
     public GameObject newplayerhelpergarage;

    public GameObject ghost;


    /// <summary>
    /// Set to 1 by Start when PlayerPrefs "dailyevent" was 1, and set back to 0 by restartmopo.
    /// Only Start ever sets it to 1.
    /// </summary>
    public int ollaankodailys;

    /// <summary>
    /// Sprite put on the Tachometer image only when the bike number is 0, 1, 2 or 7. Other numbers
    /// leave the image as it was.
    /// </summary>
    public Sprite mittarihidas;


    /// <summary>
    /// Amount written into the coin popups by spawncoins, spawnstuntcoins5 and spawncoinspoltto.
    /// Here it is only displayed and never added to a saved balance.
    /// </summary>
    public float coins;
    /// <summary>
    /// UI Text prefab used for every floating popup. spawncoinslap also expects a coinprefab
    /// component on it and sets that component's maxtime.
    /// </summary>
    public GameObject coinprefab;

    public int randomsky;
    /// <summary>
    /// Loaded from PlayerPrefs "maa" both in Start and in restartmopo. GetInt gives 0 when the key
    /// was never saved.
    /// </summary>
    public int maa;

    /// <summary>
    /// Shown in whole seconds by spawncoinslap.
    /// </summary>
    public float laptime;

    public Mesh hienovanne;

    /// <summary>
    /// Reused by every paint branch. It holds all objects tagged "body" at the moment of the call,
    /// including any from a bike that is still waiting to be destroyed.
    /// </summary>
    public GameObject[] respawns;

    public int colornumber;
    public int parts1;
    public int parts2;
    public int parts3;

    public int flips;
    public int tricks;
    public int donitsit;

    /// <summary>
    /// Prefab spawned by both createexplosion and createenemyexplosion.
    /// </summary>
    public GameObject explosion;

    /// <summary>
    /// Prefab that createrigid spawns in place of the current "Player" object.
    /// </summary>
    public GameObject playerrigid;

    /// <summary>
    /// Paint value n, saved under "paintmopo" plus the bike number, selects specialpaint n for n
    /// from 1 to 16. A value of 0, or anything above 16, leaves the body materials that came with
    /// the prefab.
    /// </summary>
    public Material specialpaint1;
    public Material specialpaint2;
    public Material specialpaint3;
    public Material specialpaint4;
    public Material specialpaint5;
    public Material specialpaint6;
    public Material specialpaint7;
    public Material specialpaint8;
    public Material specialpaint9;
    public Material specialpaint10;
    public Material specialpaint11;
    public Material specialpaint12;
    public Material specialpaint13;
    public Material specialpaint14;
    public Material specialpaint15;
    public Material specialpaint16;

    /// <summary>
    /// Copy of PlayerPrefs "ismanual". activatemanual reloads it before flipping, so an outdated
    /// field value does no harm.
    /// </summary>
    public int ismanual;
    /// <summary>
    /// olimanual and olipremium are filled by resetcareer before it wipes PlayerPrefs, so the two
    /// flags can be written back afterwards.
    /// </summary>
    public int olimanual;
    public int olipremium;

     public float color1=1f;
     public float color2=1f;
     public float color3=1f;

    public int[] targettimes = new int[300];

    /// <summary>
    /// The initial 1 is replaced in Start by PlayerPrefs "expkerroin". GetInt returns 0 for a key
    /// that was never saved, so in that case the exp popups read "+0 exp".
    /// </summary>
    public int expkerroin=1;

    /// <summary>
    /// Scratch value for the brake, nitro, turbo and suspension keys in the part methods.
    /// </summary>
    public int number =1;


//===========================================================================


 public void createrigid()
 {
     // Swaps the current rider for a new instance of playerrigid at the same position and angles.
     // The old "Player" is detached from its parent, moved to a fixed position, renamed "Player69"
     // and kept rather than destroyed. The order matters: every Find("Player") in this method must
     // hit the old rider, which holds because the clone keeps its "(Clone)" name until the last
     // line. After that, Find("Player") returns the new object. restartmopo destroys both names.
     GameObject rigidplayer;
     // The Canvas pose is only a starting transform. The next two lines overwrite position and
     // angles with those of the current rider.
     rigidplayer = Instantiate(playerrigid, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     rigidplayer.transform.position=GameObject.Find("Player").transform.position;//mopon paikkaan
     rigidplayer.transform.localEulerAngles=GameObject.Find("Player").transform.localEulerAngles;
     // Detaching before moving makes the next position a world position and stops the old rider
     // from following the bike.
     GameObject.Find("Player").transform.parent=null;//Irroittaa pelaajan mopon kuskin alta
     GameObject.Find("Player").transform.position=new Vector3(9990f,99990f,99990f);
     // The rename must come before the new object takes the name "Player". Otherwise two objects
     // would share it, and Find would return either one.
     GameObject.Find("Player").gameObject.name="Player69";
     rigidplayer.name="Player";
 }


 public void createexplosion()
 {
     // Spawns the explosion prefab at the current "mopo" position with zero rotation. It has no
     // parent, so it stays where the bike was even if the bike moves or is destroyed.
     GameObject newexplosion;
     newexplosion = Instantiate(explosion, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     newexplosion.transform.position=GameObject.Find("mopo").transform.position;
     newexplosion.transform.localEulerAngles=new Vector3(0f,0f,0f);
 }


   public void createenemyexplosion()
 {
     GameObject newexplosion;
     // Same as createexplosion, but placed at "enemyplacee".
     newexplosion = Instantiate(explosion, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     newexplosion.transform.position=GameObject.Find("enemyplacee").transform.position;
     newexplosion.transform.localEulerAngles=new Vector3(0f,0f,0f);
       // worldPositionStays true keeps the world position just set while making the explosion
       // follow the "enemy" object from now on.
       newexplosion.transform.SetParent(GameObject.Find("enemy").transform, true);
 }


     /// <summary>
     /// Toggles between manual and automatic using the saved flag. A saved 0 becomes 1 and the
     /// label reads "Mode:\nManual". Any other saved value falls into the else branch, becomes 0
     /// and reads "Mode:\nAutomatic". Both the field and PlayerPrefs end with the same value.
     /// </summary>
     public void activatemanual()
     {

         // Rereading from PlayerPrefs makes the toggle follow the saved state, which resetcareer
         // or another script may have changed.
         ismanual=PlayerPrefs.GetInt("ismanual");

         if(ismanual==0)
         {
             GameObject.Find("manualtext").GetComponent<UnityEngine.UI.Text> ().text= "Mode:\nManual";
             PlayerPrefs.SetInt("ismanual",1);
             ismanual=1;
         }
         else  //1
         {
             GameObject.Find("manualtext").GetComponent<UnityEngine.UI.Text> ().text= "Mode:\nAutomatic";
             PlayerPrefs.SetInt("ismanual",0);
             ismanual=0;
         }

     }




//=====================================================================================================================










public void restartmopo()
{
    // Respawns the bike for the current moponumero. It resets the UI and audio, destroys the old
    // bike, wheels and riders by name, instantiates the prefab, messages the camera, starts
    // changeparts3, then applies paint and stickers. UnloadUnusedAssets runs asynchronously and is
    // only started here; assets still referenced by the old bike are not freed by this call.
    Resources.UnloadUnusedAssets();
    // Clears the daily flag that Start may have set.
    ollaankodailys=0;
    maa=PlayerPrefs.GetInt("maa");

    GameObject.Find("menuinfoa").GetComponent<UnityEngine.UI.Text> ().text= "Menu";
    GameObject.Find("sound1").GetComponent<AudioSource>().volume=1f;
    GameObject.Find("gamemenu").transform.GetChild(0).gameObject.SetActive(true);
    // If "sound4" is missing, Find returns null and the exception is swallowed. The volume line is
    // skipped as well, since it sits in the same try.
    try
    {
      GameObject.Find("sound4").SendMessage("findparts");
        GameObject.Find("sound4").GetComponent<AudioSource>().volume=0.2f;
    }
    catch
    {
    }

    // The camera's ready flag is cleared before its old target is destroyed. It is told about the
    // new bike only later, through the findparts2 message.
    GameObject.Find("Main Camera").GetComponent<BikeCamera>().ready=0;

    // Destroy only takes effect at the end of the frame. Until then "mopo", the wheels and the
    // riders stay findable by name for the rest of this call. The one-second waits in changeparts3
    // and tarratmyohas run after they are gone.
    Destroy(GameObject.Find("mopo"));
    try
    {
        Destroy(GameObject.Find("WheelFront"));
        Destroy(GameObject.Find("WheelBack"));
        Destroy(GameObject.Find("Player"));
        Destroy(GameObject.Find("Player69"));
    }
    catch
    {
    }

    // Empties the lap record, time attack and current wheelie texts left over from the previous
    // run.
    GameObject.Find("lap record").GetComponent<UnityEngine.UI.Text> ().text= string.Empty;
    GameObject.Find("timeattacktext").GetComponent<UnityEngine.UI.Text> ().text= string.Empty;
    GameObject.Find("current wheelie").GetComponent<UnityEngine.UI.Text> ().text= string.Empty;


    // Twelve branches, one per bike number, each load one prefab from Resources. Every bike spawns
    // at spawnplace facing 90 degrees about y and is renamed "mopo", which later Find calls rely
    // on. A number outside 0 to 11 matches no branch, so no bike is spawned. Prefab names do not
    // follow the index: 3 loads "mopo5cross" and 4 loads "mopo4streetbike600cc".
    if (moponumero == 0)
    {
       GameObject newbike;
       // Resources.Load returns an Object, so the clone is cast with "as GameObject". A null
       // result means the asset name or type did not match.
       newbike = Instantiate(Resources.Load("mopo1manki"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       // The clone has no parent, so its localPosition is its world position. Assigning
       // spawnplace's world position therefore puts it exactly on the spawn point.
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

       // Bikes 3 to 6 and 8 to 11 do not touch the Tachometer, so after a restart it keeps the
       // sprite set for an earlier bike.
       GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
    else if (moponumero == 1)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo2isorengasmopo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

       GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
    else if (moponumero == 2)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo3kevari1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

       GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
    else if (moponumero == 3)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo5cross"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
    else if (moponumero == 4)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo4streetbike600cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
    else if (moponumero == 5)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo6fighter"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 6)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo7r1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 7)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo8harley"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

      GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
     else if (moponumero == 8)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo9busa"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 9)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo10turbinebike"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 10)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo11dragbike"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 11)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo12dragbike2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
        // Start calls BikeCamera.newtarget directly instead. Here the camera is told by message,
        // while the old bike may still be findable in this frame.
        GameObject.Find("Main Camera").SendMessage("findparts2");
        // Sent by message to this object, changeparts3 starts as a coroutine and waits before
        // choosing parts. This call returns at once, and the paint and sticker steps below run
        // first.
        gameObject.SendMessage("changeparts3");



          // Each else-if reads the same key again; the value cannot change between reads. For
          // example, "paintmopo4" = 7 gives every "body"-tagged renderer specialpaint7. Tagged
          // objects without a Renderer would make GetComponent return null.
          if(PlayerPrefs.GetInt("paintmopo"+moponumero)==1)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint1;
              }

          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==2)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint2;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==3)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint3;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==4)
          {
             respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint4;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==5)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint5;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==6)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint6;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==7)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint7;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==8)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint8;
              }

          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==9)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint9;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==10)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint10;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==11)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint11;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==12)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint12;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==13)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint13;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==14)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint14;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==15)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint15;
              }
          }

          else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==16)
          {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
              foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
              {
                  respawn.GetComponent<Renderer>().material = specialpaint16;
              }
          }


       // Sticker value n from 1 to 9 activates child n-1 of "stickerparent". Example:
       // "stickermopo2" = 3 turns on child 2. No child is switched off here, so stickers already
       // active stay on. A value of 0, or above 9, activates nothing.
       if(PlayerPrefs.GetInt("stickermopo"+moponumero)==1)
       {

            // Find returns the first active "stickerparent" it meets. In restartmopo the old bike
            // may still exist this frame, which is why tarratmyohas repeats this selection later.
            GameObject.Find ("stickerparent").transform.GetChild (0).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==2)
       {

            GameObject.Find ("stickerparent").transform.GetChild (1).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==3)
       {

            GameObject.Find ("stickerparent").transform.GetChild (2).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==4)
       {

            GameObject.Find ("stickerparent").transform.GetChild (3).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==5)
       {

            GameObject.Find ("stickerparent").transform.GetChild (4).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==6)
       {

            GameObject.Find ("stickerparent").transform.GetChild (5).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==7)
       {

            GameObject.Find ("stickerparent").transform.GetChild (6).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==8)
       {

            GameObject.Find ("stickerparent").transform.GetChild (7).gameObject.SetActive (true);

       }


       else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==9)
       {

            GameObject.Find ("stickerparent").transform.GetChild (8).gameObject.SetActive (true);

       }


    // Starts tarratmyohas as a coroutine through a message to this same object.
    gameObject.SendMessage("tarratmyohas");
}






       /// <summary>
       /// Repeats the sticker selection from restartmopo after one second of scaled time.
       /// WaitForSeconds follows Time.timeScale, so at timeScale 0 it does not resume until time
       /// runs again. moponumero and the saved key are read when it resumes, not when it was
       /// started.
       /// </summary>
       public IEnumerator tarratmyohas()
       {
         yield return new WaitForSeconds(1f);//instantisoinnin sekuntilaskuri

         // Same mapping as before: value n from 1 to 9 activates child n-1 of "stickerparent", and
         // no child is turned off.
         if(PlayerPrefs.GetInt("stickermopo"+moponumero)==1)
         {

              GameObject.Find ("stickerparent").transform.GetChild (0).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==2)
         {

              GameObject.Find ("stickerparent").transform.GetChild (1).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==3)
         {

              GameObject.Find ("stickerparent").transform.GetChild (2).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==4)
         {

              GameObject.Find ("stickerparent").transform.GetChild (3).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==5)
         {

              GameObject.Find ("stickerparent").transform.GetChild (4).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==6)
         {

              GameObject.Find ("stickerparent").transform.GetChild (5).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==7)
         {

              GameObject.Find ("stickerparent").transform.GetChild (6).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==8)
         {

              GameObject.Find ("stickerparent").transform.GetChild (7).gameObject.SetActive (true);

         }


         else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==9)
         {

              GameObject.Find ("stickerparent").transform.GetChild (8).gameObject.SetActive (true);

         }
       }


/// <summary>
/// Runs once when the scene opens. It loads expkerroin, maa, the daily flag, the saved name and the
/// bike number, then spawns the bike and points the camera at it. It then applies parts and colors
/// at once through changeparts, followed by paint and stickers. No delay is used here, unlike
/// restartmopo.
/// </summary>
void Start()
    {

        // Replaces the initial value of 1. A key that was never saved gives 0.
        expkerroin=PlayerPrefs.GetInt("expkerroin");


        maa=PlayerPrefs.GetInt("maa");

        // The garage's daily event button opened this race: its challenge is shown once.
        if(PlayerPrefs.GetInt("dailyevent")==1)
        {
            // The flag is cleared as soon as it is seen, so loading the scene again does not
            // reopen dailyevent unless the flag is set again.
            PlayerPrefs.SetInt("dailyevent",0);
            ollaankodailys=1;
            dailyevent.SetActive(true);
        }

        // GetString returns an empty string for a name that was never saved, so name2 stays blank
        // until newplayergarage stores one.
        GameObject.Find("name2").GetComponent<UnityEngine.UI.Text> ().text= PlayerPrefs.GetString("myname");


         // A bike number that was never saved reads as 0, which selects "mopo1manki" below.
         moponumero =PlayerPrefs.GetInt("mopo");


    // Same twelve-way prefab choice as in restartmopo, with the same spawn point, angle, "mopo"
    // name and Tachometer rule.
    if (moponumero == 0)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo1manki"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

       GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
    else if (moponumero == 1)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo2isorengasmopo"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

       GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
    else if (moponumero == 2)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo3kevari1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

       GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
    else if (moponumero == 3)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo5cross"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
    else if (moponumero == 4)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo4streetbike600cc"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
    else if (moponumero == 5)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo6fighter"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 6)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo7r1"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 7)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo8harley"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";

       GameObject.Find("Tachometer").GetComponent<UnityEngine.UI.Image>().sprite = mittarihidas;
    }
     else if (moponumero == 8)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo9busa"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 9)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo10turbinebike"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 10)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo11dragbike"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }
     else if (moponumero == 11)
    {
       GameObject newbike;
       newbike = Instantiate(Resources.Load("mopo12dragbike2"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
       newbike.transform.localPosition=GameObject.Find("spawnplace").transform.position; newbike.transform.localEulerAngles=new Vector3(0f,90f,0f); newbike.name= "mopo";
    }


        // Called directly on the component right after Instantiate. The new "mopo" already exists
        // at this point, and in Start there is no old one to confuse the lookup.
        GameObject.Find("Main Camera").GetComponent<BikeCamera>().newtarget();



       // Runs synchronously and finishes with colorize, so parts and material colors are set
       // before paint and stickers.
       changeparts();


           // Same paint mapping as in restartmopo: value 1 to 16 selects specialpaint1 to
           // specialpaint16 for every "body"-tagged object.
           if(PlayerPrefs.GetInt("paintmopo"+moponumero)==1)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint1;
               }

           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==2)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint2;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==3)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint3;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==4)
           {
              respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint4;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==5)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint5;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==6)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint6;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==7)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint7;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==8)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint8;
               }

           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==9)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint9;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==10)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint10;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==11)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint11;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==12)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint12;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==13)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint13;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==14)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint14;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==15)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint15;
               }
           }

           else if(PlayerPrefs.GetInt("paintmopo"+moponumero)==16)
           {
               respawns = GameObject.FindGameObjectsWithTag("body");// Assigns all object with this tag to targets array
               foreach (GameObject respawn in respawns)// Retrieves each item in objects array, storing values in new variable: respawn
               {
                   respawn.GetComponent<Renderer>().material = specialpaint16;
               }
           }



        // Same sticker mapping: value 1 to 9 activates child value-1 of "stickerparent".
        if(PlayerPrefs.GetInt("stickermopo"+moponumero)==1)
        {

             GameObject.Find ("stickerparent").transform.GetChild (0).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==2)
        {

             GameObject.Find ("stickerparent").transform.GetChild (1).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==3)
        {

             GameObject.Find ("stickerparent").transform.GetChild (2).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==4)
        {

             GameObject.Find ("stickerparent").transform.GetChild (3).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==5)
        {

             GameObject.Find ("stickerparent").transform.GetChild (4).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==6)
        {

             GameObject.Find ("stickerparent").transform.GetChild (5).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==7)
        {

             GameObject.Find ("stickerparent").transform.GetChild (6).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==8)
        {

             GameObject.Find ("stickerparent").transform.GetChild (7).gameObject.SetActive (true);

        }


        else if(PlayerPrefs.GetInt("stickermopo"+moponumero)==9)
        {

             GameObject.Find ("stickerparent").transform.GetChild (8).gameObject.SetActive (true);

        }

    }



 /// <summary>
 /// Adds one loading icon to the Canvas. SetParent with worldPositionStays false keeps the prefab's
 /// local values under the Canvas, then the icon is centred. Each call adds another icon; nothing
 /// here removes it.
 /// </summary>
 public void makeloading()
 {
     GameObject loadinghandle;
     loadinghandle = Instantiate(loadingicon, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     loadinghandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     loadinghandle.transform.localPosition = new Vector3 (0f, 0f, 0f);
 }




         /// <summary>
         /// Coroutine form of changeparts, started by restartmopo. It waits one second, calls
         /// Skidmarks.testtt, then applies the same exhaust, rim, brake, nitro, turbo and
         /// suspension choices. It does not call colorize. After the wait, the Find lookups reach
         /// the part holders of the freshly spawned bike.
         /// </summary>
         public IEnumerator changeparts3()
         {
           yield return new WaitForSeconds(1f);//instantisoinnin sekuntilaskuri
           GameObject.Find("Skidmarks").GetComponent<Skidmarks>().testtt();




           //parts1
           parts1 =PlayerPrefs.GetInt(""+moponumero+"exhaust");

               // Exhaust values 2 to 5 show child value-1 of putkenpaikka and hide the other four.
               // Example: "3exhaust" = 4 shows only child 3. Values 1, 0 or above 5 change
               // nothing, so the prefab's own default setup stays.
               if(parts1 == 2)
               {
                   // Each line calls Find again. The parent must be active to be found, but
                   // children are reached by index, so inactive ones can still be switched on.
                   // putkenpaikka needs at least five children, or GetChild throws.
                   GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(true);
                   GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(parts1 ==3)
               {
                   GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(true);
                   GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(parts1==4 )
               {
                   GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(true);
                   GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(parts1 == 5)
               {
                   GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(true);
               }




           //parts2
           //RIM:
             parts1 = PlayerPrefs.GetInt(""+moponumero+"rim");

               // The rim value controls both wheels. WheelBack uses children 1 to 5 and WheelFront
               // uses children 0 to 4, so WheelBack's child 0 is never touched. Example: rim 2
               // shows WheelBack child 2 and WheelFront child 1.
               if(parts1 == 1)
               {
                   GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(true);
                   GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

                   GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(true);
                   GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(parts1 ==2)
               {
                   GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(true);
                   GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

                   GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(true);
                   GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(parts1==3 )
               {
                   GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(true);
                   GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

                   GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(true);
                   GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(parts1 == 4)
               {
                   GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(true);
                   GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

                   GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(true);
                   GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(parts1==5)
               {
                   GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
                   GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(true);

                   GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
                   GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(true);
               }





           //chassis parts
           number = PlayerPrefs.GetInt(""+moponumero+"brake");

               // The saved "brake" value chooses which of chassisparent's first five children is
               // shown: value n shows child n-1. Value 0, or above 5, leaves the prefab's setup.
               if(number == 1)
               {
                    GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(true);
                    GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);

               }

               else if(number == 2)
               {
                    GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(true);
                    GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(number == 3 )
               {
                    GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(true);
                    GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(number == 4)
               {
                    GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(true);
                    GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(number == 5 )
               {
                    GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(true);
               }






           //nitro parts
           number = PlayerPrefs.GetInt(""+moponumero+"nitro");

               // Nitro value n from 1 to 5 shows child n-1 of nitronpaikka and hides the rest.
               if(number == 1)
               {
                    GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(true);
                    GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(number == 2)
               {
                    GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(true);
                    GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(number == 3)
               {
                    GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(true);
                    GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(number == 4)
               {
                    GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(true);
                    GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
               }

               else if(number == 5)
               {
                    GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                    GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(true);
               }






            //Turbon paikka
            number = PlayerPrefs.GetInt(""+moponumero+"turbo");

        // turbonpaikka has only two children toggled here. Value 1 shows child 0. Values 2, 3, 4
        // and 5 all show child 1, so for example 4 and 2 look the same.
        if(number == 1)
        {
             GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(true);
             GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(false);
        }

        else if(number == 2)
        {
             GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
             GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
        }

        else if(number == 3)
        {
             GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
             GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
        }

        else if(number == 4)
        {
             GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
             GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
        }

        else if(number == 5)
        {
             GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
             GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
        }








             //jousitus parts
           number = PlayerPrefs.GetInt(""+moponumero+"suspension");

            // Suspension value n from 1 to 5 shows child n-1 of iskarinpaikka and hides the other
            // four.
            if(number == 1)
            {
                 GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(true);
                 GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }

            else if(number == 2)
            {
                 GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(true);
                 GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }

            else if(number == 3)
            {
                 GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(true);
                 GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }

            else if(number == 4)
            {
                 GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(true);
                 GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }

           else if(number == 5)
            {
                 GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
                 GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(true);
            }







       // Slides the rear wheel and its wheel collider to takarenkaanpaikka's x, keeping their own
       // y and z, so both share the same x. This runs after the part toggles. Because Find only
       // returns active objects, which takarenkaanpaikka is found can depend on what was just
       // activated.
       GameObject.Find("WheelBack").transform.position=new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x,GameObject.Find("WheelBack").transform.position.y,GameObject.Find("WheelBack").transform.position.z);
       GameObject.Find("WheelBackWheelCollider").transform.position=new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x,GameObject.Find("WheelBackWheelCollider").transform.position.y,GameObject.Find("WheelBackWheelCollider").transform.position.z);
         }














 /// <summary>
 /// Synchronous part setup used by Start. It applies the same selections as changeparts3, without
 /// the wait or the Skidmarks call, then calls colorize. Every Find relies on the new bike's named
 /// holders existing right now.
 /// </summary>
 public void changeparts()
 {
   //parts1
   parts1 =PlayerPrefs.GetInt(""+moponumero+"exhaust");

       // Keys are built by joining an empty string with the number, so bike 10 reads "10exhaust".
       // The mapping matches changeparts3: values 2 to 5 show child value-1, and anything else
       // leaves the prefab default.
       if(parts1 == 2)
       {
           GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(true);
           GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(parts1 ==3)
       {
           GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(true);
           GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(parts1==4 )
       {
           GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(true);
           GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(parts1 == 5)
       {
           GameObject.Find("putkenpaikka").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("putkenpaikka").transform.GetChild(4).gameObject.SetActive(true);
       }




   //parts2
   //RIM:
     parts1 = PlayerPrefs.GetInt(""+moponumero+"rim");

       // Rim selection reuses parts1, so from here on parts1 no longer holds the exhaust value.
       // The child index rules are the same as in changeparts3: WheelBack uses 1 to 5, WheelFront
       // uses 0 to 4.
       if(parts1 == 1)
       {
           GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(true);
           GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

           GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(true);
           GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(parts1 ==2)
       {
           GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(true);
           GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

           GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(true);
           GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(parts1==3 )
       {
           GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(true);
           GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

           GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(true);
           GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(parts1 == 4)
       {
           GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(true);
           GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(false);

           GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(true);
           GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(parts1==5)
       {
           GameObject.Find("WheelBack").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(4).gameObject.SetActive(false);
           GameObject.Find("WheelBack").transform.GetChild(5).gameObject.SetActive(true);

           GameObject.Find("WheelFront").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(1).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(2).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(3).gameObject.SetActive(false);
           GameObject.Find("WheelFront").transform.GetChild(4).gameObject.SetActive(true);
       }





   //chassis parts
   number = PlayerPrefs.GetInt(""+moponumero+"brake");

       // The "brake" key drives chassisparent: value n from 1 to 5 shows child n-1 and hides the
       // others.
       if(number == 1)
       {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 2)
       {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 3 )
       {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 4)
       {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 5 )
       {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(true);
       }






   //nitro parts
   number = PlayerPrefs.GetInt(""+moponumero+"nitro");

       // Nitro value n from 1 to 5 shows child n-1 of nitronpaikka.
       if(number == 1)
       {
            GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 2)
       {
            GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 3)
       {
            GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 4)
       {
            GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
       }

       else if(number == 5)
       {
            GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(true);
       }






    //Turbon paikka
    number = PlayerPrefs.GetInt(""+moponumero+"turbo");

// Value 1 shows turbonpaikka child 0. Any value from 2 to 5 shows child 1.
if(number == 1)
{
     GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(true);
     GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(false);
}

else if(number == 2)
{
     GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
     GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
}

else if(number == 3)
{
     GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
     GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
}

else if(number == 4)
{
     GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
     GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
}

else if(number == 5)
{
     GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
     GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
}








     //jousitus parts
   number = PlayerPrefs.GetInt(""+moponumero+"suspension");

    // Suspension value n from 1 to 5 shows child n-1 of iskarinpaikka.
    if(number == 1)
    {
         GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(true);
         GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
    }

    else if(number == 2)
    {
         GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(true);
         GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
    }

    else if(number == 3)
    {
         GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(true);
         GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
    }

    else if(number == 4)
    {
         GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(true);
         GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
    }

   else if(number == 5)
    {
         GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
         GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(true);
    }







       // Same x-only rear wheel alignment as in changeparts3, done after the chassis and other
       // parts are chosen.
       GameObject.Find("WheelBack").transform.position=new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x,GameObject.Find("WheelBack").transform.position.y,GameObject.Find("WheelBack").transform.position.z);
       GameObject.Find("WheelBackWheelCollider").transform.position=new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x,GameObject.Find("WheelBackWheelCollider").transform.position.y,GameObject.Find("WheelBackWheelCollider").transform.position.z);

     // changeparts3 never calls colorize. After restartmopo, the shared materials keep the colors
     // set by the last colorize call.
     colorize();






 }





    /// <summary>
    /// Applies saved parts to the preview objects whose names end in "1" (putkenpaikka1,
    /// WheelBack1, WheelFront1, Steer1). The bike number comes from the mopo field of rendercamera
    /// on "renderplace", not from moponumero. Each category has only three options here, and the
    /// "brake" key drives Steer1.
    /// </summary>
    public void changeparts2()
    {



//parts1
       parts1 =PlayerPrefs.GetInt(""+GameObject.Find("renderplace").GetComponent<rendercamera>().mopo+"exhaust");
    //parts2
    //RIM:
      parts2 = PlayerPrefs.GetInt(""+GameObject.Find("renderplace").GetComponent<rendercamera>().mopo+"rim");
        //chassis parts
        parts3 = PlayerPrefs.GetInt(""+GameObject.Find("renderplace").GetComponent<rendercamera>().mopo+"brake");

        // Only exhaust values 2 and 3 act, showing child 1 or 2 of putkenpaikka1. Value 1 changes
        // nothing.
        if(parts1 == 2)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
        }

        else if(parts1 ==3)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
        }




        // Rim values 1 to 3. WheelBack1 uses children 1 to 3 and WheelFront1 uses children 0 to 2,
        // the same offset as the full wheels.
        if(parts2 == 1)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);

            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
        }

        else if(parts2 ==2)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);

            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
        }

        else if(parts2==3 )
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);

            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
        }








            // Only brake values 2 and 3 switch Steer1. Value 1 changes nothing here, while
            // changepartsmenu handles it.
            if(parts3 == 2)
            {
                 GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
                 GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
                 GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
            }

            else if(parts3 == 3 )
            {
                 GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
                 GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
                 GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
            }

    }


     /// <summary>
     /// Menu version of the preview setup. It uses moponumero instead of the rendercamera field and
     /// sets only the exhaust and Steer1; rims are not touched.
     /// </summary>
     public void changepartsmenu()
     {
       //parts1
       parts1 =PlayerPrefs.GetInt(""+moponumero+"exhaust");
           //chassis parts
           parts3 = PlayerPrefs.GetInt(""+moponumero+"brake");

           // Exhaust 2 or 3 shows child 1 or 2 of putkenpaikka1. Other values leave it as it is.
           if(parts1 == 2)
           {
               GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
               GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
               GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
           }

           else if(parts1 ==3)
           {
               GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
               GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
               GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
           }






               // Unlike changeparts2, brake value 1 is handled here and shows Steer1 child 0.
               // Values 2 and 3 show children 1 and 2.
               if(parts3 == 1)
               {
                    GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(true);
                    GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
               }

               else if(parts3 == 2)
               {
                    GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(true);
                    GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(false);
               }

               else if(parts3 == 3 )
               {
                    GameObject.Find("Steer1").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("Steer1").transform.GetChild(1).gameObject.SetActive(false);
                    GameObject.Find("Steer1").transform.GetChild(2).gameObject.SetActive(true);
               }







     }





 /// <summary>
 /// Sets the five shared materials from saved floats, then stores the resulting channels. A missing
 /// key reads as 0, so an unset part turns black, with alpha 1 from the three-argument Color.
 /// Example: chassiscolor1 0.2, chassiscolor2 0.5, chassiscolor3 0.9 give Color(0.2, 0.9, 0.5): red
 /// 0.2, green 0.9, blue 0.5.
 /// </summary>
 public void colorize()
 {

         //värit
         chassismaterial.color = new Color(PlayerPrefs.GetFloat(""+moponumero+"chassiscolor1"), PlayerPrefs.GetFloat(""+moponumero+"chassiscolor3"), PlayerPrefs.GetFloat(""+moponumero+"chassiscolor2"));

         // Same swapped order as the chassis: key 3 goes to green and key 2 goes to blue.
         vanne1material.color = new Color(PlayerPrefs.GetFloat(""+moponumero+"rim1color1"), PlayerPrefs.GetFloat(""+moponumero+"rim1color3"), PlayerPrefs.GetFloat(""+moponumero+"rim1color2"));

         vanne2material.color = new Color(PlayerPrefs.GetFloat(""+moponumero+"rim2color1"), PlayerPrefs.GetFloat(""+moponumero+"rim2color3"), PlayerPrefs.GetFloat(""+moponumero+"rim2color2"));

         bodymaterial.color = new Color(PlayerPrefs.GetFloat(""+moponumero+"bodycolor1"), PlayerPrefs.GetFloat(""+moponumero+"bodycolor3"), PlayerPrefs.GetFloat(""+moponumero+"bodycolor2"));

         seatmaterial.color = new Color(PlayerPrefs.GetFloat(""+moponumero+"seatcolor1"), PlayerPrefs.GetFloat(""+moponumero+"seatcolor3"), PlayerPrefs.GetFloat(""+moponumero+"seatcolor2"));

       storedchassis1 = chassismaterial.color.r;//koska colizedit testaa kahdesti, joutuu varastoimaan värit ensin...
       // Reading blue here returns the value saved under key 2, because of the swap above. In the
       // example, storedchassis2 becomes 0.5.
       storedchassis2 =chassismaterial.color.b;
       // Green holds key 3, so storedchassis3 becomes 0.9 in the example, and the stored triple
       // matches the saved keys 1, 2, 3.
       storedchassis3 = chassismaterial.color.g;
       storedrim11=  vanne1material.color.r;
       storedrim12 = vanne1material.color.b;
       storedrim13= vanne1material.color.g;
       storedrim21 = vanne2material.color.r;
       storedrim22 = vanne2material.color.b;
       storedrim23 = vanne2material.color.g;
       storedbody1 = bodymaterial.color.r;
       storedbody2 = bodymaterial.color.b;
       storedbody3 = bodymaterial.color.g;
       storedseat1 = seatmaterial.color.r;
       storedseat2= seatmaterial.color.b;
       storedseat3 = seatmaterial.color.g;





}













 /// <summary>
 /// Shows "+N Coins" 100 units below the Canvas centre. The "#" format rounds to a whole number, so
 /// 1234.6 shows "+1235 Coins". For 0 it produces an empty string, so the text reads "+ Coins".
 /// </summary>
 public void spawncoins()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -100f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "+"+coins.ToString("#")+" Coins";

 }


 /// <summary>
 /// Shows the multiplier itself as the exp gained, 140 units below centre. Example: expkerroin 3
 /// gives "+3 exp".
 /// </summary>
 public void spawnexp()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -140f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "+"+expkerroin+" exp";

 }



 /// <summary>
 /// Three times the multiplier: expkerroin 2 gives "+6 exp". It uses the same -140 slot as spawnexp
 /// and spawnexp3, so popups fired together land on one spot.
 /// </summary>
 public void spawnexp2()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -140f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "+"+3*expkerroin+" exp";

 }


 /// <summary>
 /// Five times the multiplier: expkerroin 2 gives "+10 exp".
 /// </summary>
 public void spawnexp3()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -140f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "+"+5*expkerroin+" exp";

 }







 public void newplayer()
 {

 }

 /// <summary>
 /// Makes a default name such as "Dragracer42". The int form of Random.Range excludes its upper
 /// bound, so the number runs from 0 to 9999998 with no leading zeros. The name is written into
 /// three UI elements and saved to "myname" at once, so Start shows it in name2 on the next load.
 /// </summary>
 public void newplayergarage()
 {

     string kaunha="Dragracer"+Random.Range(0,9999999);

    // Moves namemenu to its parent's local origin and activates its child 3, which must exist or
    // GetChild throws.
    GameObject.Find("namemenu").GetComponent<Transform>().localPosition= new Vector3(0f,0f,0f);
    GameObject.Find("namemenu").transform.GetChild(3).gameObject.SetActive(true);


     GameObject.Find("nametext").GetComponent<UnityEngine.UI.Text>().text=kaunha;
     GameObject.Find("inputfieldtextt").GetComponent<UnityEngine.UI.Text>().text=kaunha;
     GameObject.Find("InputFieldname").GetComponent<UnityEngine.UI.InputField>().text=kaunha;



        PlayerPrefs.SetString("myname",kaunha );


 }






 /// <summary>
 /// Shows the lap time in whole seconds, 220 units above centre. For example, laptime 83.4 gives
 /// "Laptime: 83 S.". The coin line is fixed text and adds nothing to any balance. It also sets
 /// maxtime to 200 on the popup's coinprefab component.
 /// </summary>
 public void spawncoinslap()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, 220f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "Laptime: "+laptime.ToString("#")+" S.\n+20k coins";
     coinhandle.GetComponent<coinprefab>().maxtime=200f;

 }


 /// <summary>
 /// Fixed wheelie popup text, 220 units below centre. It does not read coins.
 /// </summary>
 public void spawncoinswheelie()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -220f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "+200 Near wheelie Coins";

 }


 /// <summary>
 /// Fixed popup text at -160, the slot that spawnstuntcoins5 and spawncoinspoltto also use.
 /// </summary>
 public void spawnstuntcoins3()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -160f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "+50 Clutch bomb!";

 }


 /// <summary>
 /// Uses the float's default string, not the "#" format, so coins 12.5 shows "12.5+ Tail to
 /// ground!".
 /// </summary>
 public void spawnstuntcoins5()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -160f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = ""+coins+"+ Tail to ground!";

 }


 /// <summary>
 /// Same text as spawncoins, but placed at -160 instead of -100.
 /// </summary>
 public void spawncoinspoltto()
 {
     GameObject coinhandle;
     coinhandle = Instantiate(coinprefab, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
     coinhandle.transform.SetParent (GameObject.Find ("Canvas").transform, false);
     coinhandle.transform.localPosition = new Vector3 (0f, -160f, 0f);
     coinhandle.GetComponent<UnityEngine.UI.Text>().text = "+"+coins.ToString("#")+" Coins";

 }


 /// <summary>
 /// Overwrites the saved "coins" with this fixed int rather than adding to it, and sets "ispremium"
 /// to 1.
 /// </summary>
 public void givemoney()
 {
     PlayerPrefs.SetInt("coins",100000000);
     PlayerPrefs.SetInt("ispremium",1);

 }





 /// <summary>
 /// Wipes all saved progress except two flags, then reloads build index 0. Every other key is gone,
 /// including bike number, parts, colors, name and coins, so Start then reads the defaults and
 /// spawns bike 0.
 /// </summary>
 public void resetcareer()
 {

     // Must run before DeleteAll, because afterwards every GetInt returns 0.
     if(PlayerPrefs.GetInt("ispremium")==1)
     {
         olipremium=1;
     }

     if(PlayerPrefs.GetInt("ismanual")==1)
     {
         olimanual=1;
     }


     // Removes every PlayerPrefs key, not only this class's keys.
     PlayerPrefs.DeleteAll();


     // Only flags that were 1 are written back. A flag that was 0 stays absent, which GetInt also
     // reads as 0.
     if(olipremium==1)
     {
         PlayerPrefs.SetInt("ispremium",1);
     }

     if(olimanual==1)
     {
         PlayerPrefs.SetInt("ismanual",1);
     }
     // Loads the scene at build index 0, which destroys this scene's objects unless they are kept
     // elsewhere.
     Application.LoadLevel (0);

 }




}
