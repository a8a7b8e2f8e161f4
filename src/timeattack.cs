/*
 * Times laps and records a ghost replay. After a one-second delay it finds the bike body and
 * starts running. While running, it counts time, samples the bike's position and rotation every
 * 0.1 s, and moves the ghost along the best run. startrace ends a lap and keeps the recording as
 * the new replay when at least two checkpoints were passed and the time beat record. Replays
 * persist in PlayerPrefs under keys built from maa, a field name and the sample index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class timeattack : MonoBehaviour {
	public float time;
    public float record;
    public int running;
	
    public GameObject timetext;
    /// <summary>
    /// Current lap's samples, one every 0.1 s; paikat[i] and asennot[i] are always added and
    /// cleared together.
    /// </summary>
    public List<Vector3> paikat = new List<Vector3>();
    public List<Quaternion> asennot = new List<Quaternion>();
	public GameObject mopo;
    /// <summary>
    /// Best run replayed by the ghost, loaded at Start or copied from a finished lap.
    /// </summary>
    public List<Vector3> ennatyspaikat = new List<Vector3>();
    public List<Quaternion> ennatysasennot = new List<Quaternion>();
    public GameObject ghostt;
    /// <summary>
    /// Index of the latest sample; the ghost aims at the replay sample one ahead, keeping it in
    /// step with the bike.
    /// </summary>
    public int laskurii;
    public int checkpoint = 1;
    public int coins;
    /// <summary>
    /// Prefix for saved keys, so each maa value keeps its own replay.
    /// </summary>
    public int maa = 6;
    public int paidpart;


	// Use this for initialization
	void Start () {
		gameObject.SendMessage("findparts");
		InvokeRepeating("updateposition", 1f, 0.1f);
        // The saved best lap (whole seconds) is the record to beat.
        if (PlayerPrefs.HasKey("timeattack"))
            record = PlayerPrefs.GetInt("timeattack");
        // Reads samples in index order until the first missing key; with maa 6, sample 3 comes
        // from "6positionx3" and its sibling keys.
        if (PlayerPrefs.HasKey(maa+"positionx0")) { 
            for (int i = 0;PlayerPrefs.HasKey(maa + "positionx" + i); i++)
            {
                ennatyspaikat.Add(new Vector3(PlayerPrefs.GetFloat(maa + "positionx" + i), PlayerPrefs.GetFloat(maa + "positiony" + i), PlayerPrefs.GetFloat(maa + "positionz" + i)));
                ennatysasennot.Add(new Quaternion(PlayerPrefs.GetFloat(maa + "rotationx" + i), PlayerPrefs.GetFloat(maa + "rotationy" + i), PlayerPrefs.GetFloat(maa + "rotationz" + i), PlayerPrefs.GetFloat(maa + "rotationw" + i)));
            }
        }

    }

    public void updateposition()
    {
        if (running == 1) {

            // If the bike object has been destroyed the access throws; recording stops, the lap
            // in progress no longer counts, and findparts looks the body up again after a second.
            try
            {
                paikat.Add(mopo.transform.position);
                asennot.Add(mopo.transform.rotation);
                laskurii++;
            }
            catch
            {
                running = 0;
                checkpoint = 0;
                gameObject.SendMessage("findparts");
            }
        }

    }
    public IEnumerator findparts()
    {
        yield return new WaitForSeconds(1);
        mopo = GameObject.Find("Body");
        running = 1;
    }
    public void Update()
    {
        if (running == 1) { 
        if (ennatyspaikat.Count > 0)
            {
                // The ghost moves only while a replay sample one ahead exists; once the replay
                // runs out it stays put.
                if (laskurii+1 < ennatyspaikat.Count) { 
                    if (laskurii == 0)
                    {
                        ghostt.transform.position = ennatyspaikat[0];
                    } else
                    {
                        // Closes 3% of the remaining gap to the next sample each frame, smoothing
                        // the 0.1 s steps.
                        ghostt.gameObject.transform.position = Vector3.Slerp(ghostt.transform.position, ennatyspaikat[laskurii+1], 0.03f);
                        ghostt.gameObject.transform.rotation = Quaternion.Slerp(ghostt.transform.rotation, ennatysasennot[laskurii+1], 0.03f);
                    }
                }
            }


        }
    }
	void FixedUpdate () {
		if (running == 1) { 
		// Adds a fixed 0.02 per physics step, which equals seconds at Unity's default fixed
		// timestep.
		time = time + 0.02f;
		}
	}
    public void startrace2()
    {
        running = 0;
        // Only a lap that passed at least two checkpoints is kept.
        if (checkpoint > 1)
        {
            record = time;
            ennatyspaikat.Clear();
            ennatysasennot.Clear();
            PlayerPrefs.DeleteKey(maa + "positionx" + paikat.Count);
            for (int i = 0; i < paikat.Count; i++)
            {

                ennatyspaikat.Add(new Vector3(paikat[i].x, paikat[i].y, paikat[i].z));
                ennatysasennot.Add(new Quaternion(asennot[i].x, asennot[i].y, asennot[i].z, asennot[i].w));

                PlayerPrefs.SetFloat(maa + "positionx" + i, paikat[i].x);
                PlayerPrefs.SetFloat(maa + "positiony" + i, paikat[i].y);
                PlayerPrefs.SetFloat(maa + "positionz" + i, paikat[i].z);

                PlayerPrefs.SetFloat(maa + "rotationw" + i, asennot[i].w);
                PlayerPrefs.SetFloat(maa + "rotationx" + i, asennot[i].x);
                PlayerPrefs.SetFloat(maa + "rotationy" + i, asennot[i].y);
                PlayerPrefs.SetFloat(maa + "rotationz" + i, asennot[i].z);
            }

        }

        laskurii = 0;
    }

    /// <summary>
    /// Called at the start line: replaces the ghost, judges the lap just finished, then clears
    /// everything for the next one.
    /// </summary>
    public void startrace()
    {
        try { 
        // Removes the previous ghost by name so only one object named "ghost" exists.
        Destroy( GameObject.Find("ghost"));
        mopo = GameObject.Find("Body");
        }
        catch { }
        var clone = Instantiate(ghostt, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
        // The ghost starts at a fixed spot facing 90 degrees about y; with a replay loaded it is
        // moved 1 unit behind the bike on z instead.
        clone.transform.position = new Vector3(11340.8f, 4.12f, 108.3F);
        clone.transform.localEulerAngles = new Vector3(0, 90, 0);
        clone.name = "ghost";
        ghostt = clone;
        if (ennatyspaikat.Count > 0) { 
        ghostt.transform.position = mopo.transform.position + new Vector3(0, 0, -1);
        }

        running = 1;
        if (checkpoint > 1)
        {
            if (time < record)
            {
                // Rounds to whole seconds: 83.6 becomes "84" and is saved as 84.
                PlayerPrefs.SetInt("timeattack", int.Parse(time.ToString("#")));
                record = time;
                    GameObject.Find("sound1").GetComponent<sound1>().soitaennatys();


                    GameObject.Find("lap record").GetComponent<Text>().text = "Lap time: " + record.ToString("#");

                // The new best lap replaces the old replay, and the saved one ends where it ends.
                ennatyspaikat.Clear();
                ennatysasennot.Clear();
                PlayerPrefs.DeleteKey(maa + "positionx" + paikat.Count);
                for (int i = 0; i < paikat.Count; i++)
                {

                    ennatyspaikat.Add(new Vector3(paikat[i].x, paikat[i].y, paikat[i].z));
                    ennatysasennot.Add(new Quaternion(asennot[i].x, asennot[i].y, asennot[i].z, asennot[i].w));

                    PlayerPrefs.SetFloat(maa + "positionx" + i, paikat[i].x);
                    PlayerPrefs.SetFloat(maa + "positiony" + i, paikat[i].y);
                    PlayerPrefs.SetFloat(maa + "positionz" + i, paikat[i].z);

                    PlayerPrefs.SetFloat(maa + "rotationw" + i, asennot[i].w);
                    PlayerPrefs.SetFloat(maa + "rotationx" + i, asennot[i].x);
                    PlayerPrefs.SetFloat(maa + "rotationy" + i, asennot[i].y);
                    PlayerPrefs.SetFloat(maa + "rotationz" + i, asennot[i].z);
                }

            }

        }

        // Resets for the next lap; two checkpointnow calls are needed again before it counts.
        checkpoint = 0;
        time = 0;
        paikat.Clear();
        asennot.Clear();
        laskurii = 0;
    }
    public void checkpointnow()
    {
        checkpoint = checkpoint + 1;
    }
}
