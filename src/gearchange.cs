/*
 * Forwards a gear button press to BikeControl on mopo, shifting down when isup is 0 and up
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class gearchange : MonoBehaviour
{
	public int isup;
    void Start () 
    {
        
    }

    public void changegear()
    {
		if(isup==0)
		GameObject.Find("mopo").GetComponent<BikeControl>().ShiftDown();
		else
		GameObject.Find("mopo").GetComponent<BikeControl>().ShiftUp();

    }
}
