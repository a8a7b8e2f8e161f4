/*
 * Shows the prompt once the stored totalwheelies passes 50000 and it has not been shown before;
 * otherwise it destroys its own object.
 */
using UnityEngine;

public class rate : MonoBehaviour
{
public int israted;
public string myaddress= string.Empty;
    // Start is called before the first frame update
    void Start()
    {
     myaddress = "http://play.google.com/store/apps/details?id=com.calrera.wheelieking";
        israted = PlayerPrefs.GetInt("israted");
        if (PlayerPrefs.GetFloat("totalwheelies") > 50000)
        {
            if (israted == 0)
            {
                // The flag is set as soon as the prompt appears, so later starts destroy it even
                // if it was only dismissed.
                PlayerPrefs.SetInt("israted", 1);
                transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                killme();
            }
        }
        else
        {
            killme();
        }
    }
    public void openmylink()
    {
        Application.OpenURL(myaddress);
        killme();
    }
    public void killme()
    {
        Destroy(gameObject);
    }
}
