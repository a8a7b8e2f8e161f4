/*
 * Drives the turbo whine and boost gauge for bikes whose saved turbo level is above 1; for other
 * bikes, Start destroys the gauge and this component. After findparts locates the bike, each
 * physics step builds a counter while throttle and revs are up. The counter sets sound pitch,
 * volume and needle angle, and a blow-off sound plays when the throttle drops.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class turbosound : MonoBehaviour {
public int moponumero;
    public int toimii;
    float pitch;
   float volume;

   public GameObject kaasupolin;
    public GameObject turboneedle;
    public GameObject turboneedle3d;
    public GameObject sound3;


    public int laskuri = 0;
	public int ready;

    // Use this for initialization
    void Start () {
moponumero = PlayerPrefs.GetInt("mopo");
        // The key is the bike number plus "turbo", so bike 3 reads "3turbo".
        if (PlayerPrefs.GetInt(moponumero+"turbo") > 1)

        {
            GetComponent<AudioSource>().Play();

            toimii = 1;
			turboneedle = GameObject.Find("boostneedle");
			sound3 = GameObject.Find("sound1");
			gameObject.SendMessage("findparts");
        } else
        {
			Destroy(GameObject.Find("boostmittari").gameObject);
			Destroy(gameObject);
		    }
	}
    /// <summary>
    /// Call after the bike is replaced so findparts finds the new one; the effects pause until
    /// then.
    /// </summary>
    public void resettt()
    {
        ready = 0;
        gameObject.SendMessage("findparts");
    }

    public IEnumerator findparts()
    {

        yield return new WaitForSeconds(1);


        kaasupolin = GameObject.Find("mopo");
        ready = 1;

    }
    void FixedUpdate () {
		if (toimii == 1 && ready == 1)
		{

        try
        {
        if (kaasupolin.GetComponent<BikeControl>().accelFwd > 0 && kaasupolin.GetComponent<BikeControl>().motorRPM > 10)
        {
				if (laskuri < 100)
                    {
            laskuri = laskuri + 1;
					}
        } else
        {
					// Blow-off plays only if the counter had built past 1.
					if (laskuri > 1)
					{
					sound3.GetComponent<sound1>().soitablowoff();
					}
            laskuri = 0;
        }
        } catch
        {
        }

        // At the counter cap of 100, pitch is 1.0 and volume 0.8.
        pitch = 0.5f + (laskuri * 0.005f);
        volume = 0.2f + (laskuri * 0.006f);


        GetComponent<AudioSource>().pitch = pitch;
        GetComponent<AudioSource>().volume = volume;

            // The needle turns 2.5 degrees per count from 30; from count 98 (-215) on it is held
            // at -216.
            if ((30-(laskuri * 2.5f)) > -215 ) { 
            turboneedle.transform.localEulerAngles = new Vector3(0, 0, 30 - (laskuri * 2.5f));
            } else
        {
                turboneedle.transform.localEulerAngles = new Vector3(0, 0, -216);
            }
        }

        }


}
