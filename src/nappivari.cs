/*
 * Tints a button's Image grey when it is pressed and back to white when it is released. When
 * childtoo is 1, its first child's Image is tinted too.
 */
using UnityEngine;
using UnityEngine.UI;

public class nappivari : MonoBehaviour
{


    public int childtoo;


    void Start()
    {
    }

    public void clicknow()
    {
        gameObject.GetComponent<Image>().color = Color.grey;

        // Any other childtoo value leaves the child alone. When it is 1, the child must exist and
        // have an Image.
        if (childtoo == 1)
        {
            transform.GetChild(0).gameObject.GetComponent<Image>().color = Color.grey;
        }
    }

    public void clicknow2()
    {
        gameObject.GetComponent<Image>().color = Color.white;

        if (childtoo == 1)
        {
            transform.GetChild(0).gameObject.GetComponent<Image>().color = Color.white;
        }
    }


}
