/*
 * Toggles all game audio through AudioListener.volume and saves the state under "ismuted". Start
 * reapplies a saved mute on launch and swaps the button sprite to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class mutesound : MonoBehaviour {

    public int muteison;
    public Sprite muted;
    public Sprite normal;

    // Use this for initialization
    void Start () {

        // When the key is missing it reads as 0, so the game starts unmuted with the Image's
        // current sprite.
        if(PlayerPrefs.GetInt("ismuted")==1)
        {
            muteison = 1;
            AudioListener.volume = 0;
            gameObject.GetComponent<Image>().sprite = normal;
        }

    }

    public void changevoice()
    {
        if (muteison == 0)
        {
            muteison = 1;
            AudioListener.volume = 0;
            // Muting shows the normal sprite, and unmuting shows the muted sprite.
            gameObject.GetComponent<Image>().sprite = normal;
            

        }
        else
        {
            muteison = 0;
            AudioListener.volume = 1;
            gameObject.GetComponent<Image>().sprite = muted;
        }

        PlayerPrefs.SetInt("ismuted", muteison);
    }
    
}
