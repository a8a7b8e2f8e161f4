/*
 * Blinks the mesh renderer, switching it on or off every 21 physics steps; paalla holds the
 * current state.
 */
using UnityEngine;

public class flarekoodi : MonoBehaviour {
public float mytime, paalla;
	// Use this for initialization
	void Start () {
	
	}
	void FixedUpdate(){
mytime++;
		if(mytime > 20){
if(paalla == 0){
paalla = 1;
GetComponent<MeshRenderer>().enabled = true;
mytime = 0;
}
else{
paalla = 0;
GetComponent<MeshRenderer>().enabled = false;
						mytime = 0;
}
}
	}

}
