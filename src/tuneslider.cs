/*
 * Slider callback that saves tune settings through rendertiedot on the mopo33 object whenever its
 * value changes.
 */
using UnityEngine;

public class tuneslider : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    public void valuechangee()
    {
        GameObject.Find("mopo33").GetComponent<rendertiedot>().savetunes();

    }
}
