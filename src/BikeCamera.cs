using UnityEngine;

public class BikeCamera : MonoBehaviour {

	public Transform target;
	public int Switch, ready;
	public GameObject cameraSwitchView;
	public GameObject BikerMan;

	public void newtarget(){
	}
	public System.Collections.IEnumerator findparts2(){
		yield return new WaitForSeconds(1f);
		newtarget();
	}
}
