/*
 * Keeps the part levels chosen for one vehicle, identified by the integer mopo taken from the
 * rendercamera component on renderplace, and moves them between PlayerPrefs and the scene. Each
 * level is stored under a key made of mopo followed by a part name, so vehicle 3 reads its exhaust
 * from "3exhaust" and its level-4 purchase flag from "3exhaustpaid4". loadpartss and loadparts
 * read those keys and turn on one model child in each part slot, and loadpartss then sets which
 * level buttons in partsmenu can be pressed. The six prize fields hold pending costs. check shows
 * their total, and savepartsnow charges it from the shared coins key, writes the levels back and
 * calls avaalukot to unlock buttons. clear and clearprizes reset the in-memory fields, and clear
 * also puts every slot back on its first model.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every method looks up its targets with GameObject.Find each time it runs. The named objects must
/// therefore be active in the scene whenever a method is called. Find returns null for a missing or
/// inactive object, and the member access that follows then throws before the rest of the method
/// runs.
/// </summary>
public class saveparts : MonoBehaviour
{
    /// <summary>
    /// Exhaust level. 1 to 5 pick a child of putkenpaikka1, and 0, which GetInt returns for a key
    /// never saved, is shown the same as 1.
    /// </summary>
    public int exhaust;
    /// <summary>
    /// One rim level drives both wheels: child rim of WheelBack1 and child rim-1 of WheelFront1.
    /// </summary>
    public int rim;
    /// <summary>
    /// Suspension level, shown on the children of iskarinpaikka.
    /// </summary>
    public int suspension;
    /// <summary>
    /// Turbo level. Only two models exist for it, so level 0 or 1 shows the first and any of 2 to 5
    /// shows the second.
    /// </summary>
    public int turbo;
    /// <summary>
    /// Nitro level, shown on the children of nitronpaikka.
    /// </summary>
    public int nitro;
	/// <summary>
	/// Brake level, shown on the first five children of chassisparent.
	/// </summary>
	public int brake;
    /// <summary>
    /// Pending cost entries, assigned from outside this file. check displays their sum and
    /// savepartsnow charges it. Every load, clear, clearprizes call and successful save sets all
    /// six back to 0, but a failed save leaves them.
    /// </summary>
    public int prize;
    public int prize2;
	public int prize3;
	public int prize4;
	public int prize5;
    public int prize6;
    /// <summary>
    /// Vehicle id, copied from rendercamera at the start of each load and of a successful save. It
    /// prefixes every per-vehicle PlayerPrefs key. avaalukot uses whatever value it last held
    /// without reading it again.
    /// </summary>
    public int mopo;
    /// <summary>
    /// Working copy of the balance stored under the key coins. That key has no mopo prefix, so all
    /// vehicles share one balance.
    /// </summary>
    public int coins;
    // Use this for initialization
    void Start()
    {
       
    }

  /// <summary>
  /// Coroutine form of loadparts that must be started with StartCoroutine. Because the body
  /// contains a yield, calling it like a plain method only builds the enumerator and runs none of
  /// the body. After the slots are set it also rebuilds the lock state of the partsmenu level
  /// buttons.
  /// </summary>
  public  IEnumerator loadpartss()
    {
        // Waits 0.15 seconds of scaled game time before reading mopo, so it sees the id
        // rendercamera holds at that moment rather than when the coroutine was started. With
        // Time.timeScale at 0 this wait does not end.
        yield return new WaitForSeconds(0.15f);
       mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
        // Builds the key by string concatenation of the int and the name, for example mopo 3 gives
        // "3exhaust". A key never written reads as 0.
        exhaust = PlayerPrefs.GetInt(mopo + "exhaust");
        
		// 0 and 1 both select child 0, so a vehicle with nothing saved shows the first exhaust.
		// Each branch sets all five children, which leaves exactly one on. A value outside 0 to 5
		// matches no branch and leaves the children as they were.
		if (exhaust==1 || exhaust == 0)
        {
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
		}

        else if (exhaust == 2)
        {
            // Level n turns on child n-1. Here level 2 shows child 1 and the other four are
            // switched off.
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
		}
        else if (exhaust == 3)
        {
            // Level 3 shows child 2.
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 4)
        {
            // Level 4 shows child 3.
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (exhaust == 5)
        {
            // Level 5 shows the last of the five children, index 4.
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(true);
        }
        // Read after the exhaust is already switched, so each slot is updated as soon as its level
        // is known.
        rim = PlayerPrefs.GetInt(mopo + "rim");


        // The rear wheel uses children 1 to 5 and the front wheel children 0 to 4. Level 1 (or 0)
        // therefore turns on WheelBack1 child 1 and WheelFront1 child 0. WheelBack1 child 0 is
        // never switched by this code and keeps whatever state it has.
        if (rim == 1 || rim==0)
        {
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }

        else if (rim == 2)
        {
            // Level 2 shows WheelBack1 child 2 with WheelFront1 child 1. The rear index is always
            // one higher than the front index.
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 3)
        {
            // Level 3 shows rear child 3 and front child 2.
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 4)
        {
            // Level 4 shows rear child 4 and front child 3.
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(true);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (rim == 5)
        {
            // Level 5 shows rear child 5, the last rear index used, and front child 4.
            GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(true);
            GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(true);
        }


        // Brake models sit under chassisparent and use the same level-to-child rule as the
        // exhaust: child level-1, with 0 counted as 1.
        brake = PlayerPrefs.GetInt(mopo + "brake");

        // A vehicle with no saved brake shows child 0. Values above 5 leave chassisparent
        // unchanged.
        if (brake == 1 ||brake==0)
        {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
        }

        else if (brake == 2)
        {
            // Level 2 shows chassisparent child 1.
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 3)
        {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 4)
        {
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (brake == 5)
        {
            // Level 5 shows child 4.
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(true);
        }

        // Nitro follows the same five-child pattern under nitronpaikka.
        nitro = PlayerPrefs.GetInt(mopo + "nitro");
        
            if (nitro == 1 || nitro == 0)
            {
                // Level 0 or 1 shows child 0 and hides children 1 to 4.
                GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(true);
                GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }

            else if (nitro == 2)
            {
                // Level 2 shows child 1.
                GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(true);
                GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }
            else if (nitro == 3)
            {
                GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(true);
                GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }
            else if (nitro == 4)
            {
                GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(true);
                GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
            }
            else if (nitro == 5)
            {
                // Level 5 shows child 4.
                GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
                GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(true);
            }
            
        

        // turbonpaikka has only two children switched here, so the five turbo levels map onto two
        // models.
        turbo = PlayerPrefs.GetInt(mopo + "turbo");
       
            // Level 0 or 1 shows child 0.
            if (turbo == 1 || turbo == 0)
            {
                GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(true);
                GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(false);
            }
            
                else if (turbo == 2)
                {
                    // Levels 2 to 5 all show child 1, so a level above 2 changes no model. The
                    // level still matters for the buttons and the paid flags.
                    GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
                    GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
                }
            else if (turbo == 3)
            {
                GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (turbo == 4)
            {
                GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (turbo == 5)
            {
                GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
            }

        

        // Suspension uses five children of iskarinpaikka, again at index level-1.
        suspension = PlayerPrefs.GetInt(mopo + "suspension");
        
            // Level 0 or 1 shows child 0.
            if (suspension == 1 || suspension == 0)
            {
                GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(true);
                GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
                GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
               GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);

        }
            else if (suspension == 2)
            {
                // Level 2 shows child 1.
                GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(true);
                GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
                GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (suspension == 3)
        {
            GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (suspension == 4)
        {
            GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(true);
            GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (suspension == 5)
        {
            // Level 5 shows child 4.
            GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
            GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(true);
        }
        // Clears pending costs after the saved levels are shown, so a fresh load starts with
        // nothing to pay.
        prize3 = 0;
        prize = 0;
        prize2 = 0;
        prize4 = 0;
        prize5 = 0;
        prize6 = 0;
        // Sets the rear wheel's x to the x of takarenkaanpaikka and keeps its own y and z, lining
        // it up horizontally with that object after the rim models are switched.
        GameObject.Find("WheelBack1").transform.position = new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x, GameObject.Find("WheelBack1").transform.position.y, GameObject.Find("WheelBack1").transform.position.z);
		// partsmenu has six groups, one per part. The paid checks below pair them as child 0 rims,
		// 1 exhaust, 2 brake, 3 suspension, 4 turbo and 5 nitro. Buttons 3 to 5 of every group are
		// locked first so the checks only need to unlock. Button 2 is not locked here and keeps
		// its earlier state.
		GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(5).GetChild(4).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(5).GetChild(5).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(4).GetChild(4).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(4).GetChild(5).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(3).GetChild(5).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(2).GetChild(4).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(2).GetChild(5).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(1).GetChild(4).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(1).GetChild(5).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = false;
		GameObject.Find("partsmenu").transform.GetChild(0).GetChild(5).GetComponent<Button>().interactable = false;


		// Purchase flags are checked from level 5 down, and the chain stops at the first flag
		// equal to 1, so only the highest level bought decides the unlock. Owning level n opens
		// buttons 2 through n+1, capped at 5. Example: with mopo 3, "3exhaustpaid3" set and no
		// higher flag, buttons 2, 3 and 4 of group 1 open. Levels 4 and 5 open the same four
		// buttons. With no flag from 2 to 5, buttons 3 to 5 stay locked.
		if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 4 already reaches the last button, index 5, so it unlocks exactly what level 5
			// does.
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 3 opens buttons 2 to 4 and leaves button 5 locked.
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 2 opens buttons 2 and 3 only.
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Rims are group 0. The same highest-flag-first rule applies, with keys such as
		// "3rimpaid5".
		if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 5 opens all four buttons from 2 to 5.
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 3 opens three buttons, leaving 5 locked.
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 2 opens the first two.
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Brakes are group 2, with keys mopo + "brakepaid" + level.
		if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			// Top level opens buttons 2 to 5.
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 3 opens buttons 2 to 4.
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 2 opens buttons 2 and 3.
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Suspension is group 3.
		if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 5) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 5 opens buttons 2 to 5.
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 4) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 3) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 3 opens buttons 2 to 4.
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 2) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 2 opens buttons 2 and 3.
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Turbo is group 4. It has the same four unlock steps as the other parts even though only
		// two turbo models exist.
		if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 5 opens buttons 2 to 5.
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 2 opens buttons 2 and 3.
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Nitro is group 5, the last group checked.
		if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 5 opens buttons 2 to 5.
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 3 opens buttons 2 to 4.
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
		{GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			// Level 2 opens buttons 2 and 3. With no nitro flag set, group 5 keeps buttons 3 to 5
			// locked from the start of this block.
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
		}
	}
    /// <summary>
    /// Runs the same slot update as loadpartss at once, with no wait and without touching partsmenu
    /// buttons. Nitro, suspension and turbo are set by comparisons rather than branch chains, and
    /// this changes only what happens for levels outside 0 to 5.
    /// </summary>
    public void loadparts()
    {


        // mopo is taken from rendercamera at call time, so the caller must have set the vehicle
        // there first.
        mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
        exhaust = PlayerPrefs.GetInt(mopo + "exhaust");

		// Same rule as the coroutine: 0 or 1 shows child 0, and a value above 5 leaves
		// putkenpaikka1 unchanged.
		if (exhaust == 1 || exhaust == 0)
		{
			GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
			}

		else if (exhaust == 2)
		{
			GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (exhaust == 3)
		{
			GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (exhaust == 4)
		{
			GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (exhaust == 5)
		{
			GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(true);
		}
		rim = PlayerPrefs.GetInt(mopo + "rim");


		// Rear child rim with front child rim-1, as in loadpartss.
		if (rim == 1 || rim == 0)
		{
			GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
		}

		else if (rim == 2)
		{
			GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (rim == 3)
		{
			GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (rim == 4)
		{
			GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(true);
			GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (rim == 5)
		{
			GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(true);
			GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(true);
		}


		// Brake branches match the coroutine, index level-1 under chassisparent.
		brake = PlayerPrefs.GetInt(mopo + "brake");

		if (brake == 1 || brake == 0)
		{
			GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
		}

		else if (brake == 2)
		{
			GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (brake == 3)
		{
			GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (brake == 4)
		{
			GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
		}
		else if (brake == 5)
		{
			GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(true);
		}

		// All three levels are read before the loop, because the loop switches nitro and
		// suspension children in the same pass.
		nitro = PlayerPrefs.GetInt(mopo + "nitro");
		turbo = PlayerPrefs.GetInt(mopo + "turbo");
		suspension = PlayerPrefs.GetInt(mopo + "suspension");
		// The child to show has index Mathf.Max(level, 1) - 1, and every other child is turned
		// off. Level 0 or 1 gives index 0 and level 4 gives index 3. A level above 5 gives an
		// index no child has, so all five are turned off. A negative level is raised to 1 and
		// shows child 0.
		for (int i = 0; i < 5; i++)
		{
			GameObject.Find("nitronpaikka").transform.GetChild(i).gameObject.SetActive(i == Mathf.Max(nitro, 1) - 1);
			GameObject.Find("iskarinpaikka").transform.GetChild(i).gameObject.SetActive(i == Mathf.Max(suspension, 1) - 1);
		}
		// Exactly one turbo child is on for any value: below 2 shows child 0, and 2 or more shows
		// child 1. For 0 to 5 this gives the same result as the branches in loadpartss.
		GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(turbo < 2);
		GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(turbo > 1);

		// Pending costs are dropped here as well, the same as after the coroutine.
		prize3 = 0;
		prize = 0;
		prize2 = 0;
		prize4 = 0;
		prize5 = 0;
		prize6 = 0;
		// Realigns the rear wheel's x with takarenkaanpaikka, keeping its y and z.
		GameObject.Find("WheelBack1").transform.position = new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x, GameObject.Find("WheelBack1").transform.position.y, GameObject.Find("WheelBack1").transform.position.z);
	}

    /// <summary>
    /// Drops pending costs and reloads the six levels and mopo from PlayerPrefs into the fields
    /// only. Models, labels and buttons are left as they are, so whatever the scene shows stays
    /// until a load or clear runs.
    /// </summary>
    public void clearprizes()
    {
        prize = 0;
        prize2 = 0;
        prize3 = 0;
        prize4 = 0;
        prize5 = 0;
        prize6 = 0;

        // The levels read here are the saved ones, so a later save without new selections writes
        // the same values back.
        mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
        exhaust = PlayerPrefs.GetInt(mopo + "exhaust");
        prize = 0;
        rim = PlayerPrefs.GetInt(mopo + "rim");
        suspension = PlayerPrefs.GetInt(mopo + "suspension");
        turbo = PlayerPrefs.GetInt(mopo + "turbo");
        nitro = PlayerPrefs.GetInt(mopo + "nitro");
        brake = PlayerPrefs.GetInt(mopo + "brake");
    }
    /// <summary>
    /// Sets every level and cost to 0 in memory and puts each slot back on its first model.
    /// PlayerPrefs is not written, so a later load brings back the saved levels.
    /// </summary>
    public void clear()
    {
        exhaust = 0;
        prize = 0;
        rim = 0;
        suspension = 0;
        turbo = 0;
        nitro = 0;
		brake = 0;
        prize2 = 0;
		prize3 = 0;
		prize4 = 0;
		prize5 = 0;
		prize6 = 0;
		// prize is already 0 here, so the label on this object's child 1 reads "0".
		transform.GetChild(1).GetComponent<Text>().text = prize.ToString();
        // Exhaust child 0 on, the level-0 view used by the loaders.
        GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);

        // Level-1 rims: WheelBack1 child 1 and WheelFront1 child 0. WheelBack1 child 0 is left
        // untouched, as in the loaders.
        GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
        GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
        GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);

        // Brake child 0 on and children 1 to 4 off.
        GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
        GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);

        // Leaves only child 0 on for nitro and suspension, the same result loadparts gives for
        // level 0.
        for (int i = 0; i < 5; i++)
        {
            GameObject.Find("nitronpaikka").transform.GetChild(i).gameObject.SetActive(i == 0);
            GameObject.Find("iskarinpaikka").transform.GetChild(i).gameObject.SetActive(i == 0);
        }
        // Turbo shows its first model, as the loaders do for level 0.
        GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(false);
       
        // Rear wheel x realigned with takarenkaanpaikka, as after each load.
        GameObject.Find("WheelBack1").transform.position = new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x, GameObject.Find("WheelBack1").transform.position.y, GameObject.Find("WheelBack1").transform.position.z);
    }
    /// <summary>
    /// Buys the current selection. If the shared balance covers the sum of the six prize fields,
    /// that sum is charged and every level of the vehicle is stored. Otherwise nothing is stored
    /// and shopmenu is moved to its parent's origin. In both cases avaalukot runs afterwards.
    /// </summary>
    public void savepartsnow()
    {
        coins = PlayerPrefs.GetInt("coins");
        // Example: coins 5000 with prizes 1200 and 800 and the rest 0 gives 5000 >= 2000, so the
        // purchase goes ahead and leaves 3000. A total equal to the balance also passes and leaves
        // 0.
        if (coins >= prize + prize2 +prize3+prize4+prize5+ prize6)
        {
            coins = coins - (prize + prize2+prize3+prize4+prize5+prize6);
            // The new balance is written before any part key.
            PlayerPrefs.SetInt("coins", coins);
          

			// mopo is read again so the parts are saved under the vehicle rendercamera shows now.
			mopo = GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;

			// Each part gets two keys: its current level, and a paid flag named after that level,
			// for example "3exhaust" = 4 and "3exhaustpaid4" = 1. Flags are only ever set to 1
			// here, so levels bought earlier keep their unlocks. Flags with suffix 0 or 1 are
			// never read by the unlock checks.
			PlayerPrefs.SetInt(mopo + "exhaust", exhaust);
			PlayerPrefs.SetInt(mopo + "exhaustpaid" + exhaust, 1);

			// Rim level and its paid flag, following the same two-key pattern.
			PlayerPrefs.SetInt(mopo + "rim", rim);
			PlayerPrefs.SetInt(mopo + "rimpaid" + rim, 1);

			PlayerPrefs.SetInt(mopo + "brake", brake);
			PlayerPrefs.SetInt(mopo + "brakepaid" + brake, 1);

			PlayerPrefs.SetInt(mopo + "suspension", suspension);
			PlayerPrefs.SetInt(mopo + "suspensionpaid" + suspension, 1);

			// Turbo stores levels 3 to 5 and their flags even though those levels share one model.
			PlayerPrefs.SetInt(mopo + "turbo", turbo);
			PlayerPrefs.SetInt(mopo + "turbopaid" + turbo, 1);

			PlayerPrefs.SetInt(mopo + "nitro", nitro);
			PlayerPrefs.SetInt(mopo + "nitropaid" + nitro, 1);

			// Records the vehicle bought for under the unprefixed key mopo.
			PlayerPrefs.SetInt("mopo", mopo);
			GameObject.Find("sound1").GetComponent<sound1>().soitaosto();
			// Groups the digits of the coins label in threes with spaces. For 12345678 a space
			// goes in at index 5 and then at index 2, giving "12 345 678". The later position is
			// inserted first so the earlier index still points at the right digit.
			if (coins > 9999999 && coins < 99999999)
			{
				GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(5, " ").Insert(2, " ");

			}
			else if (coins > 999999 && coins < 9999999)
			{
				// Seven digits: 1234567 becomes "1234 567" and then "1 234 567".
				GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(4, " ").Insert(1, " ");

			}
			else if (coins > 99999 && coins < 999999)
			{
				// Six digits: 123456 becomes "123 456".
				GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(3," ");

			}
			else if (coins > 9999 && coins < 99999)
			{
				// Five digits: 12345 becomes "12 345".
				GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(2, " ");

			}
			else if (coins > 999 && coins < 9999)
			{
				// Four digits: 1234 becomes "1 234".
				GameObject.Find("coins").GetComponent<Text>().text = coins.ToString().Insert(1, " ");

			}
			else
			{
				// Balances not caught above, including every one from 0 to 999, are shown as plain
				// digits.
				GameObject.Find("coins").GetComponent<Text>().text = coins.ToString();
			}
			// Empties the pending-total label and zeroes the costs, so check then shows 0 and
			// another save charges nothing until new prizes are set.
			transform.GetChild(1).GetComponent<Text>().text = string.Empty;
            prize = 0;
            prize2 = 0;
			prize3 = 0;
			prize4 = 0;
			prize5 = 0;
			prize6 = 0;
		}
        else
        {
            // Not enough coins: only the shop menu is moved, to the origin of its parent. Levels,
            // coins and prizes keep their values.
            GameObject.Find("shopmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
        }


		// Runs after either branch. In the failing branch mopo is still the value from the last
		// load or save.
		avaalukot();
	}
	/// <summary>
	/// Unlocks level buttons in partsmenu from the paid flags of vehicle mopo, using the same
	/// highest-flag-first rule as the end of loadpartss. It only ever sets interactable to true.
	/// Locking buttons 3 to 5 is done only by loadpartss.
	/// </summary>
	public void avaalukot()
	{
		// Exhaust group 1. Flags 5 and 4 both open buttons 2 to 5.
		if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
		{
			// Flag 3 opens buttons 2 to 4.
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
		{
			// Flag 2 opens buttons 2 and 3.
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(1).GetChild(3).GetComponent<Button>().interactable = true;
		}


		// Rim group 0, same four steps.
		if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(0).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Brake group 2.
		if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(2).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Suspension group 3.
		if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 5) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 4) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 3) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "suspensionpaid" + 2) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(3).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Turbo group 4.
		if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(4).GetChild(3).GetComponent<Button>().interactable = true;
		}

		// Nitro group 5. A newly written flag such as "3nitropaid3" from savepartsnow is seen here
		// at once, opening buttons 2 to 4.
		if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(4).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(5).GetComponent<Button>().interactable = true;
		}
		else if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(4).GetComponent<Button>().interactable = true;
		}

		else if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
		{
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(2).GetComponent<Button>().interactable = true;
			GameObject.Find("partsmenu").transform.GetChild(5).GetChild(3).GetComponent<Button>().interactable = true;
		}

	}
	/// <summary>
	/// Shows the sum of the six pending costs on this object's child 1, the same label clear sets
	/// to "0" and a successful save empties. For prizes 1200 and 800 it shows "2000".
	/// </summary>
	public void check()
    {
        transform.GetChild(1).GetComponent<Text>().text = (prize + prize2 +prize3+prize4+prize5+prize6).ToString();
    }
       
    
}
