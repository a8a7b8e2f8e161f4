/*
 * Forwards a checkpoint hit to the timeattack component on "mapwood". Non-goal checkpoints call
 * checkpointnow. Goal checkpoints call startrace whatever isend holds.
 */
using UnityEngine;

public class checkpoints : MonoBehaviour {
	public int isgoal;
	public int isend;
	// Use this for initialization
	void Start () {
		
	}
	public void hitnow () {
		if (isgoal == 0) {
			GameObject.Find ("mapwood").GetComponent<timeattack> ().checkpointnow ();
		} else if (isend == 0) {
			GameObject.Find ("mapwood").GetComponent<timeattack> ().startrace ();
		} else {
			GameObject.Find ("mapwood").GetComponent<timeattack> ().startrace ();
		}
	}
}
