/*
 * Picks one bike from Bikes by its index and makes it the only one with activeControl set, turning
 * off all the others. It then points the camera's BikeCamera at that bike and copies in the bike's
 * camera view and rider settings from its BikeControl.
 */
using UnityEngine;

public class BikeSwitch : MonoBehaviour {

    public Transform[] Bikes;
        
      
    public Transform MyCamera;



    /// <summary>
    /// If the index is negative or past the end of the array, every bike is turned off and the
    /// camera keeps its old target.
    /// </summary>
    public void CurrentBikeActive(int current)
    {
        int count = 0;
        foreach(Transform t in Bikes)
        {
            if(current == count)
            {
                MyCamera.GetComponent<BikeCamera>().target = t;
                MyCamera.GetComponent<BikeCamera>().Switch = 0;
                MyCamera.GetComponent<BikeCamera>().cameraSwitchView = t.GetComponent<BikeControl>().bikeSetting.cameraSwitchView;
                MyCamera.GetComponent<BikeCamera>().BikerMan = t.GetComponent<BikeControl>().bikeSetting.bikerMan;
                t.GetComponent<BikeControl>().activeControl = true;
            }
            else
            {
                t.GetComponent<BikeControl>().activeControl = false;
            }

            count++;
        }
    }

}
