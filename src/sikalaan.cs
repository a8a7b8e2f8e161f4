/*
 * Spawns one copy of the pigsss prefab at the scene object named pigplace on the first hitnow
 * call, and names it pigs.
 */
using UnityEngine;
using UnityEngine.UI;

public class sikalaan : MonoBehaviour
{
    public int hitted;
	public GameObject pigsss;
	 private void Start()
    {


    }

   public void hitnow()
    {
		// hitted is a one-shot latch: once it is 1, later calls do nothing.
		if(hitted==0){
			hitted=1;
			GameObject clone=Instantiate(pigsss, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
			// Canvas supplies only the rotation, because this line replaces the spawn position.
			clone.transform.position=GameObject.Find("pigplace").transform.position;
			clone.name="pigs";
		}
		
	
    }

}
