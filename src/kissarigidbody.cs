/*
 * Runs the same spawn pattern for a single rigidbody. Start messages Findpartss, which applies an
 * impulse along negative up scaled by bike speed plus a large spin, and enables gravity after 0.2
 * seconds. The object is destroyed after 200 physics steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kissarigidbody : MonoBehaviour
{
	int mytime;
    void Start () 
    {
		gameObject.SendMessage("Findpartss");
    }

	public IEnumerator Findpartss()
	{
		GetComponent<Rigidbody>().AddRelativeForce(gameObject.transform.up*-GameObject.Find("mopo").GetComponent<BikeControl>().speed*1.0f,ForceMode.Impulse);
		GetComponent<Rigidbody>().AddTorque(new Vector3(111,110,110)*10000,ForceMode.Impulse);
		yield return new WaitForSeconds(0.2f);
		transform.GetComponent<Rigidbody>().useGravity=true;

		
	}
	void FixedUpdate()
	{
		mytime+=1;
		if(mytime > 200)
		 Destroy(gameObject);
	}
}
