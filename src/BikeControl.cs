/*
 * Drives the race bike "mopo". Gas (Up arrow) and clutch (Space) go into accel and accelBack; the
 * revs rise with gas and fall without. After gamelogic's lights call alko1 and set racing, the
 * body is pushed along its forward axis by a force from the saved acceleration figure "arvoacc" and
 * the gear, up to a top speed from "arvospeed" (km/h); gears shift up at the rev limit unless
 * "ismanual" is 1, when only ShiftUp and ShiftDown shift. Start calls gamelogic.starttii and plays
 * the engine's Low and High sounds, whose pitch and volume follow the revs.
 */
using UnityEngine;

public class BikeControl : MonoBehaviour {

	[System.Serializable]
	public class BikeSetting
	{
		public GameObject MainBody;
		public Transform cameraSwitchView;
		public Transform bikerMan;
	}

	public BikeSetting bikeSetting = new BikeSetting();
	public bool activeControl = true;
	public bool crash;
	public float speed;
	public int ready, racing, alko, olipaussil;
	public float Wheelie, wheelieoli;
	public float accel, accelBack, accelFwd;
	public float motorRPM = 1000f, startrpm;
	public float idleRPM = 1000f, maxRPM = 9000f;
	public int currentGear = 1, gears = 5;
	public int mytime, suttauslaskuri2;
	public int roundexp;
	public Sprite lightoff;

	float topspeed, power;
	int ismanual;
	Rigidbody body;
	gamelogic logic;
	AudioSource low, high;

	void Start () {
		body = GetComponent<Rigidbody>();
		topspeed = PlayerPrefs.GetInt("arvospeed");
		power = PlayerPrefs.GetInt("arvoacc");
		ismanual = PlayerPrefs.GetInt("ismanual");
		ready = 1;
		low = GameObject.Find("Low").GetComponent<AudioSource>();
		high = GameObject.Find("High").GetComponent<AudioSource>();
		low.Play();
		high.Play();
		logic = GameObject.Find("gamelogic").GetComponent<gamelogic>();
		logic.starttii();
	}

	void Update () {
		if (activeControl && ready == 1)
		{
			accel = Input.GetKey(KeyCode.UpArrow) ? 1 : 0;
			// After the finish gamelogic holds the clutch (accelBack -1), so the bike is not pushed.
			if (logic.itsemaalissa == 0)
				accelBack = Input.GetKey(KeyCode.Space) ? -1 : 0;
		}
		// The engine: Low is loudest at idle, High near the rev limit (BikeAnimation mutes both at a crash or finish).
		if (ready == 1)
		{
			float rev = (motorRPM - idleRPM) / (maxRPM - idleRPM);
			low.pitch = high.pitch = 1 + rev;
			low.volume = 1 - rev;
			high.volume = rev;
		}
	}

	void FixedUpdate () {
		accelFwd = accel;
		speed = body.velocity.magnitude * 3.6f;
		float geartop = topspeed * currentGear / gears;
		if (racing == 1 && accelBack == 0)
		{
			mytime++;
			motorRPM = Mathf.Max(idleRPM, maxRPM * speed / geartop);
			if (accel == 1 && ready == 1 && speed < geartop)
				body.AddForce(transform.forward * power * 0.2f * (gears + 1 - currentGear) / gears, ForceMode.Acceleration);
			if (ismanual != 1 && motorRPM >= maxRPM * 0.95f && currentGear < gears)
				currentGear++;
			if (speed > PlayerPrefs.GetInt("maxspeed"))
				PlayerPrefs.SetInt("maxspeed", Mathf.RoundToInt(speed));
		}
		else if (accel == 1)
			motorRPM = Mathf.Min(maxRPM, motorRPM + 6000f * Time.deltaTime);
		else
			motorRPM = Mathf.Max(idleRPM, motorRPM - 4000f * Time.deltaTime);
		if (accel == 1 && accelBack == -1)
			suttauslaskuri2++;
	}

	// The lights turned green with the clutch held: the launch starts from first gear.
	public void alko1(){
		currentGear = 1;
		mytime = 0;
	}

	public void ShiftUp(){
		if (currentGear < gears)
			currentGear++;
	}

	public void ShiftDown(){
		if (currentGear > 1)
			currentGear--;
	}

	// A traffic car passed close by (car.cs).
	public void lahellanyt(){
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 200);
		GameObject.Find("bikespawn").GetComponent<bikespawn>().spawncoinswheelie();
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "maali")
			GameObject.Find("gamelogic").GetComponent<gamelogic>().itsemaaliin();
		else
			other.gameObject.SendMessage("hitnow", SendMessageOptions.DontRequireReceiver);
	}
}
