/*
 * Recycles a road section as the bike rides past it. After a one-second delay it finds the bike.
 * From then on, each frame checks whether the bike has passed this checkpoint. When it has, the
 * parent section jumps forward, and the roadblock child is shown or hidden from the bike's
 * BikeControl counters.
 */
using UnityEngine;
using System.Collections;

public class tarkastuspiste : MonoBehaviour {
public GameObject mopo;
public GameObject reflection;
    public int ready = 0;
public GameObject lanetext;
public GameObject roadblock;


	public int lane;

	// Use this for initialization
	void Start () {
		gameObject.SendMessage("findparts");
	}
    
   
	    public IEnumerator findparts() {

      // Waits a second so the bike and text objects exist before they are looked up; Update does
      // nothing until ready is 1.
      yield return 	new WaitForSeconds (1);
		mopo = GameObject.Find("mopo");
        ready = 1;
       lanetext = GameObject.Find("timetogold");


		if (lane == 0)
		{
		roadblock = transform.parent.GetChild(0).GetChild(0).gameObject;
		}
		else
		{
        roadblock = transform.parent.GetChild(0).GetChild(0).gameObject;
		}
	

		}



	// Update is called once per frame
	void Update () {

		if (ready == 1)
		{

        // Fires once the bike is more than 50 units past this point on x. The 1199-unit jump
        // carries this checkpoint ahead of the bike too, so it fires once per pass.
        if (mopo.transform.position.x - 50 > transform.position.x)
        {
				transform.parent.position = new Vector3(transform.parent.position.x + 1199, transform.parent.position.y, transform.parent.position.z);
			if (mopo.GetComponent<BikeControl>().mytime > 500 || mopo.GetComponent<BikeControl>().suttauslaskuri2 > 500)
			{
				transform.parent.GetChild(1).gameObject.SetActive(true);
			} else
			{
				transform.parent.GetChild(1).gameObject.SetActive(false);
			}
			}
        }
         
        
	}


}
