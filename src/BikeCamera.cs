/*
 * The race camera: follows its target, the bike "mopo", from behind and above. newtarget finds the
 * bike at once; findparts2 does it after a second, once a respawned bike stands in the old one's
 * place.
 */
using UnityEngine;
using System.Collections;

public class BikeCamera : MonoBehaviour {

	public Transform target;
	public int Switch, ready;
	public Transform cameraSwitchView;
	public Transform BikerMan;
	public float distance = 6f, height = 2f;

	public void newtarget(){
		target = GameObject.Find("mopo").transform;
		ready = 1;
	}

	public IEnumerator findparts2(){
		yield return new WaitForSeconds(1f);
		newtarget();
	}

	void LateUpdate () {
		if (target)
		{
			transform.position = target.position - target.forward * distance + Vector3.up * height;
			transform.LookAt(target);
		}
	}
}
