/*
 * Keeps the points of the back wheel's skid marks while the bike spins its wheel (gas with the
 * clutch held). testtt finds the bike's back wheel in the first race and again after a respawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Skidmarks : MonoBehaviour {

	public int maxMarks = 256;
	public List<Vector3> marks = new List<Vector3>();
	Transform wheel;
	BikeControl bike;

	// The first race's bike is spawned by bikespawn.Start: its wheel is found a frame later.
	IEnumerator Start(){
		yield return null;
		testtt();
	}

	public void testtt(){
		wheel = GameObject.Find("WheelBack").transform;
		bike = GameObject.Find("mopo").GetComponent<BikeControl>();
	}

	void FixedUpdate () {
		if (bike && wheel && bike.accel == 1 && bike.accelBack == -1)
		{
			marks.Add(wheel.position);
			if (marks.Count > maxMarks)
				marks.RemoveAt(0);
		}
	}
}
