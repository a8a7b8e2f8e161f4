/*
 * Police car that chases the rider. After one second it finds the helmet. Then, each physics step
 * within 100 units, it turns toward the helmet on the level plane and pushes forward with a force
 * of 500. Within 3 units it crashes the player every step.
 */
using UnityEngine;
using System.Collections;

public class tyhmapoliisi : MonoBehaviour {

	public int ready = 0;
	public GameObject mopo;
	public float distancee;


	// Use this for initialization
	void Start () {

		gameObject.SendMessage("findparts");



	}

	public IEnumerator findparts()
	{

		yield return new WaitForSeconds(1);
		ready = 1;

		mopo = GameObject.Find("helmet");

	}
	void FixedUpdate () {

		if (ready == 1)
		{
			distancee = Vector3.Distance(mopo.transform.position, transform.position);
			if (distancee < 3) { 
			GameObject.Find("Player").GetComponent<BikeAnimation>().kaatuunytt();
			}
			if (distancee < 100) { 
            // The target takes the car's own height, so the car turns only about y.
            Quaternion rot = Quaternion.LookRotation(new Vector3(mopo.transform.position.x, transform.position.y, mopo.transform.position.z) - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rot, 5 * Time.deltaTime);

            gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 500);
			}

		}
	}
}
