/*
 * Lets a panel open an external web page or destroy itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ridermainos : MonoBehaviour 
{
public void openaddress ()
{
Application.OpenURL("http://www.facebook.com/examplestudio/");
}


public void closee ()
{
Destroy(this.gameObject);
}

}
