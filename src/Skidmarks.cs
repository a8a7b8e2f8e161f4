using UnityEngine;

public class Skidmarks : MonoBehaviour {

	public void testtt(){
	}
}
