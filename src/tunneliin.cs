/*
 * Spawns the autot prefab once, at the carplace object, the first time hitnow is called; hitted
 * stays 1, so later calls do nothing.
 */
using UnityEngine;

public class tunneliin : MonoBehaviour {
public int hitted;
    public GameObject autot;
    // Use this for initialization
    void Start () {
	
	}
    public void hitnow()
    {
        if (hitted == 0)
        {
            hitted = 1;
            var clone = Instantiate(autot, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation);
            clone.transform.position = GameObject.Find("carplace").transform.position;
            clone.name = "cars";
        }
    }
	
}
