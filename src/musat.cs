/*
 * Picks the background music on each launch by cycling through three clips. A counter saved in
 * PlayerPrefs under "musa" tracks the cycle, and the chosen clip plays on this object's
 * AudioSource.
 */
using UnityEngine;

public class musat : MonoBehaviour {

   


    public AudioClip musa1;
    public AudioClip musa2;
    public AudioClip musa3;

    public int musanumero = 1;

    
    void Start () {
		if(PlayerPrefs.HasKey("musa"))
        {
            musanumero = PlayerPrefs.GetInt("musa");

            // A stored 3 wraps to 0, and 0 falls through to musa3, so a stored 1, 2 or 3 plays
            // musa1, musa2 or musa3. The next value is saved, so each launch moves one step.
            if (musanumero < 3)
            {
               
            }
            else
            {
                musanumero = 0;

            }
            PlayerPrefs.SetInt("musa", musanumero+1);
            if (musanumero == 1)
            {
                GetComponent<AudioSource>().clip = musa1;
            }else if (musanumero == 2)
            {
                GetComponent<AudioSource>().clip = musa2;
            }
            else
            {
                GetComponent<AudioSource>().clip = musa3;
            }

            GetComponent<AudioSource>().Play();
        }
        else
        {
            // The first launch plays whatever clip the AudioSource already has and stores 2, so
            // the next launch plays musa2.
            PlayerPrefs.SetInt("musa", 2);
            
            GetComponent<AudioSource>().Play();
        }

        
	}
	

}
