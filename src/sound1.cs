/*
 * Plays the game's sound effects through the single AudioSource on this GameObject, mixing
 * one-shot clips with one looping clip. The looping clip is whichever clip is assigned to the
 * AudioSource itself, not one of the fields below. soitakumenpoltto and idlesounds start that
 * loop, and lopetakumenpoltto stops it. Most one-shot methods first turn looping off, stop the
 * source and reset pitch to 1, so the effect is not layered over a running loop at a changed
 * pitch. Other scripts look up this object and call the methods; taillight does so through the
 * object named "sound3".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class sound1 : MonoBehaviour
{

    public AudioClip startsound;
    public AudioClip idlesound;
    public AudioClip record;
    public AudioClip record2;
    public AudioClip record3;
    public AudioClip record4;
    public AudioClip blowoff;
    public AudioClip rengasalas;
    public AudioClip suttaa;
    public AudioClip moottoriminus;
    public AudioClip cash;
    public AudioClip licenceplate;
    public AudioClip licenceplate2;
    public AudioClip explosion;
    public AudioClip tail;
    public AudioClip spray;
    public AudioClip buttonpush;
    public AudioClip kissa1;
    public AudioClip kissa2;
    public AudioClip possu1;
    public AudioClip possu2;

    /// <summary>
    /// Plays the start clip once without stopping anything, so it mixes with whatever the source is
    /// already doing.
    /// </summary>
    void Start()
    {

        GetComponent<AudioSource>().PlayOneShot(startsound);
    }
    public void soitaennatys()
    {
        // The int overload of Random.Range excludes the maximum, so randomclip is 0 to 4; 1, 2 and 3 pick
        // one clip each, while 0 and 4 both reach the else branch, so record4 plays with chance 2
        // in 5.
        int randomclip = UnityEngine.Random.Range(0, 5);
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        if (randomclip == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(record2);
        }
        else if (randomclip == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(record);
        }
        else if (randomclip == 3)
        {
            GetComponent<AudioSource>().PlayOneShot(record3);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(record4);
        }



    }


    public void soitakissa()
    {
        // Random.Range(0, 2) yields 0 or 1 with equal chance; unlike most methods here, this one
        // does not stop a running loop, only resets its pitch.
        int randomclip = UnityEngine.Random.Range(0, 2);
        transform.GetComponent<AudioSource>().pitch = 1f;
        if (randomclip == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(kissa1);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(kissa2);
        }



    }

    public void soitapossu()
    {
        int randomclip = UnityEngine.Random.Range(0, 2);
        transform.GetComponent<AudioSource>().pitch = 1f;
        if (randomclip == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(possu1);
        }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(possu2);
        }



    }
    public void soitatail()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;

        GetComponent<AudioSource>().PlayOneShot(tail);
    }

    public void soitabuttonpush()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(buttonpush);
    }
    public void soitalicence()
    {
        // Plays only while the source reports it is not playing; otherwise the call does nothing.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Stop();
            transform.GetComponent<AudioSource>().pitch = 1f;
            GetComponent<AudioSource>().PlayOneShot(licenceplate);
        }
    }
    public void soitalicence2()
    {
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Stop();
            transform.GetComponent<AudioSource>().pitch = 1f;
            GetComponent<AudioSource>().PlayOneShot(licenceplate2);
        }
    }

    public void soitaalennus()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(moottoriminus);
    }

    public void soitaspray()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(spray);
    }

    /// <summary>
    /// Neither stops the source nor resets pitch, so the explosion plays over any loop at the
    /// current pitch.
    /// </summary>
    public void soitapaukku()
    {
        GetComponent<AudioSource>().PlayOneShot(explosion);

    }
    public void soitaosto()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(cash);
    }

    public void soitakumenpoltto()
    {
        // Loops the AudioSource's own assigned clip; the pitch set right after still applies to
        // the clip already started.
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().Play();
        transform.GetComponent<AudioSource>().pitch = 1f;
    }
    /// <summary>
    /// Counterpart of soitakumenpoltto; it stops everything on this source, including one-shots.
    /// </summary>
    public void lopetakumenpoltto()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
    }
    public void soitarengas()
    {
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(rengasalas);

    }
    public void soitablowoff()
    {
        // Only this method also resets volume to 1 before playing.
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();

        transform.GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().PlayOneShot(blowoff);


    }



    /// <summary>
    /// Must be run with StartCoroutine. WaitForSeconds counts scaled time, so while Time.timeScale
    /// is 0, as stopall sets it, the loop does not start. Pitch is left as it is.
    /// </summary>
    public IEnumerator idlesounds()
    {
        yield return new WaitForSeconds(1f);
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().Play();

    }



}
