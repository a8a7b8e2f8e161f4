/*
 * Launches a pedestrian ragdoll when it spawns and removes it later. Start sends the findparts
 * message, which Unity runs as a coroutine because it returns IEnumerator. The coroutine kicks one
 * body part with an impulse scaled by the bike's speed, waits 0.2 seconds, and then turns on
 * gravity for that part and its nested limbs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kavelijarigidbody : MonoBehaviour
{
	int mytime;
    void Start () 
    {
		gameObject.SendMessage("findparts");
    }

	public IEnumerator findparts()
	{
		// The force is the negated world up vector times speed times 5, applied in local space; at
		// speed 10 its magnitude is 50.
		gameObject.transform.GetChild(0).GetChild(1).GetComponent<Rigidbody>().AddRelativeForce(gameObject.transform.up*-GameObject.Find("mopo").GetComponent<BikeControl>().speed*5,ForceMode.Impulse);

		// Gravity stays off for the first 0.2 seconds, so the kick alone moves the part at first.
		yield return new WaitForSeconds(0.2f);

		gameObject.transform.GetChild(0).GetChild(1).GetComponent<Rigidbody>().useGravity=true;

		gameObject.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Rigidbody>().useGravity=true;

		gameObject.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<Rigidbody>().useGravity=true;

		gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Rigidbody>().useGravity=true;

		gameObject.transform.GetChild(0).GetChild(1).GetChild(1).GetChild(0).GetComponent<Rigidbody>().useGravity=true;

		gameObject.transform.GetChild(0).GetChild(1).GetChild(2).GetComponent<Rigidbody>().useGravity=true;

			
	}
	void FixedUpdate()
	{
		// Counts physics steps; at a 0.02 s fixed step, 200 steps is about four seconds.
		mytime+=1;
		if(mytime > 200)
		 Destroy(gameObject);
	}
}
