/*
 * Relays a click to the parent's buyupgrade component by calling minuspower.
 */
using UnityEngine;
using UnityEngine.UI;

public class minuslevel : MonoBehaviour
{
    void Start () 
    {
        
    }

    public void click()
    {
		transform.parent.GetComponent<buyupgrade>().minuspower();  
    }
}
