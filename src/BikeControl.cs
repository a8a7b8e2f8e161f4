using UnityEngine;

public class BikeControl : MonoBehaviour {

	[System.Serializable]
	public class BikeSetting
	{
		public GameObject MainBody;
		public GameObject cameraSwitchView;
		public GameObject bikerMan;
	}

	public BikeSetting bikeSetting = new BikeSetting();
	public bool activeControl = true;
	public bool crash;
	public float speed;
	public int ready, racing, alko, olipaussil;
	public float Wheelie, wheelieoli;
	public float accel, accelBack, accelFwd;
	public float motorRPM, startrpm;
	public int mytime, suttauslaskuri2;
	public int roundexp;
	public Sprite lightoff;

	public void alko1(){
	}
	public void ShiftUp(){
	}
	public void ShiftDown(){
	}
	public void lahellanyt(){
	}
}
