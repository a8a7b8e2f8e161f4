/*
 * Destroys its object on the physics step where mytime passes maxtime, the 51st step with the
 * default of 50.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class coinprefab : MonoBehaviour {
	public float mytime;
	public float maxtime = 50;
	void Start () {

	}
	void FixedUpdate () {
	mytime= mytime+1;
	if(mytime>maxtime){
			Destroy(gameObject);
		}
	}

}
