/*
 * Drives the opponent bike. Reaction, top speed, acceleration and name come from per-level arrays,
 * using the level stored in PlayerPrefs under "maa". After its reaction delay it pushes forward
 * each physics step and fires nitro once past a level-dependent x. It also performs scripted or
 * random wheelies and crashes, and stops at the finish trigger. startrace must be called for it to
 * move, and resettii restores it for a new race.
 */
using UnityEngine;
using UnityEngine.UI;
public class enemy : MonoBehaviour {
	public float reaction=0.3f;
	public float acceleration=50f;
	public float maxspeed=60f;
	public float speed=1f;
	/// <summary>
	/// The four arrays are read at index level minus one, so the stored level must be between 1 and
	/// 200.
	/// </summary>
	public float[] reactions=new float[200];
	public float[] maxspeeds=new float[200];
	public float [] accelerations=new float[200];
	public string[] names=new string[200];
	/// <summary>
	/// Set to 1 while the bike is racing. It is cleared at the finish, on a crash and on reset.
	/// </summary>
	public int liikkuu;
	public Rigidbody mybody;
	public float mytimer;
	public GameObject vanne;
	public GameObject vanne2;
	public int easynow;
	public int maa=1;
	/// <summary>
	/// Every behaviour here is gated on this being 1.
	/// </summary>
	public int onkorata=1;
	public Material color1;
	public Material color2;
	public Material color3;
	public int random;
	public int keulintahaaste;
	public int voitti;
	public int randomact;
	public int nitrois;
	public int nitroison;
	public int randomnitrometer;
	// Use this for initialization
	void Start () {
		if(onkorata==1)
		{
			random=Random.Range(0,4);
			maa=PlayerPrefs.GetInt("maa");
			mybody=GetComponent<Rigidbody>();
			// Adds up to ±0.05 s of jitter to the per-level reaction time.
			reaction=(reactions[maa-1]+Random.Range(-0.05f,0.05f));
			maxspeed=maxspeeds[maa-1];
			acceleration=accelerations[maa-1];
			GameObject.Find("name1").GetComponent<Text>().text=names[maa-1];
			// The int overload gives -5 to 4, which shifts the nitro trigger point along x.
			randomnitrometer=Random.RandomRange(-5,5);
			vaihavastus();
		}
	}
	/// <summary>
	/// Called after each start or reset to spawn through enemyspawn and to pick this race's random
	/// act and challenge flags. The nitro level is read at index level, not level minus one.
	/// </summary>
	public void vaihavastus () {
		maa=PlayerPrefs.GetInt("maa");
		GameObject.Find("enemyspawn").gameObject.GetComponent<enemyspawn>().spawnenemy();
		if(voitti==1)
		{
			voitti=0;
		}
			if(maa>9)
		{
			// Gives 0 to 9 above level 9. Act 3 (a crash) has a 1 in 10 chance, and acts 4 or 5 (a
			// wheelie) have 2 in 10. The value 99 matches no act.
			randomact=Random.RandomRange(0,10);
		}else
		{
			randomact=99;
		}
		// Levels 301 to 400 are the wheelie challenge, checked in FixedUpdate.
		if(maa>300 && maa<401)
		{
			keulintahaaste=1;
		}
		vanne=GameObject.Find("WheelBack1a").gameObject;
		vanne2=GameObject.Find("WheelFront1a").gameObject;
		nitrois=GameObject.Find("enemyspawn").gameObject.GetComponent<enemyspawn>().nitro[maa];
	}
	public void resettii () {
		mybody.velocity=Vector3.zero;
		easynow=0;
		mybody.angularVelocity=Vector3.zero;
		liikkuu=0;
		mytimer=0f;
		maa=PlayerPrefs.GetInt("maa");
		// The level may have changed since Start, so all per-level values are read again.
		reaction=(reactions[maa-1]+Random.Range(-0.05f,0.05f));
		maxspeed=maxspeeds[maa-1];
		acceleration=accelerations[maa-1];
		GameObject.Find("name1").GetComponent<Text>().text=names[maa-1];
			transform.position=GameObject.Find("spawnplace2").transform.position;
			keulintahaaste=0;
			if(maa>300 && maa<401)
		{
			keulintahaaste=1;
			transform.GetChild(0).localEulerAngles=new Vector3(0,180,0);
		}
		GameObject.Find("nitrochild").transform.GetChild(0).gameObject.SetActive(false);
		vaihavastus();
		randomnitrometer=Random.RandomRange(-5,5);

		// Clearing this lets nitro fire again next race.
		nitroison=0;
	}
	public void makeeasey () {
		// The easynow flag limits this slowdown to once per reset, while makeeasy2 applies every
		// call.
		if(easynow==0)
		{easynow=1;
		maxspeed-=1;
		}
	}
	public void makeeasy2 () {
			maxspeed-=1;
	}
	public void makemedium () {
		maxspeed+=7;
		Debug.Log("med");
	}
	public void makehard () {
		maxspeed+=16;
		Debug.Log("hard");
	}
	public void makehard2 () {
		maxspeed+=19;
		Debug.Log("hard");
	}
	public void startrace () {
		
		liikkuu=1;
		vanne=GameObject.Find("WheelBack1a").gameObject;
		vanne2=GameObject.Find("WheelFront1a").gameObject;
	}
	public void Update () {
		if(onkorata==1)
		{
			// The scaled speed is compared against maxspeed in FixedUpdate.
			speed=mybody.velocity.magnitude*4.7f;
		}
	}
	void FixedUpdate () {
		if(onkorata==1)
		{
			if(liikkuu==1)
				mytimer+=0.02f;
			// mytimer grows 0.02 per step, so the bike waits about reaction seconds before moving.
			if(liikkuu==1  && mytimer>reaction)
			{
				if(maa<101)
				{
					if(nitrois>1)
					{
						// Nitro fires once per race. For example, at level 50 with nitrois 4 and
						// an offset of -3, it fires past x 512 and adds 12 to maxspeed.
						if(transform.position.x>515+randomnitrometer && nitroison==0)
						{
							nitroison=1;
							GameObject.Find("nitrochild").transform.GetChild(0).gameObject.SetActive(true);
							maxspeed=maxspeed+nitrois*3;
						}
					}
				}else if(maa>100 && maa<401)
				{
					if(nitrois>1)
					{
						if(transform.position.x>790+randomnitrometer && nitroison==0)
						{
							nitroison=1;
							GameObject.Find("nitrochild").transform.GetChild(0).gameObject.SetActive(true);
							maxspeed=maxspeed+nitrois*5;
						}
					}

				}else
				{
					if(nitrois>1)
					{
						if(transform.position.x>1600+randomnitrometer && nitroison==0)
						{
							nitroison=1;
							GameObject.Find("nitrochild").transform.GetChild(0).gameObject.SetActive(true);
							maxspeed=maxspeed+nitrois*5;
						}
					}

				}
				// Force is applied only below maxspeed minus 10. With maxspeed 60, pushing stops
				// at a speed of 50.
				if(speed<maxspeed-10)
					mybody.AddRelativeForce(transform.right*-acceleration);

try{
				vanne.transform.Rotate(15,0,0);

				vanne2.transform.Rotate(15,0,0);

}catch
{
				// When rotating throws, both wheels are looked up again and that step's spin is
				// skipped.
				vanne=GameObject.Find("WheelBack1a").gameObject;
		vanne2=GameObject.Find("WheelFront1a").gameObject;
}
				if(keulintahaaste==1)
				{
						if(transform.position.x>400)
					{
						transform.GetChild(0).localEulerAngles=new Vector3(30,180,0);
					}
				}

				// The crash is tested first, so at level 2 the bike always explodes past x 355 and
				// stops moving.
				if((randomact==3 && transform.position.x>355 )|| (maa==2 && transform.position.x>355))
				{
					GameObject.Find("bikespawn").GetComponent<bikespawn>().createenemyexplosion();
					liikkuu=0;
				}else 	if((randomact==4 && transform.position.x>308  && keulintahaaste==0 &&  transform.position.x<312) || (randomact==5 && transform.position.x>308  && keulintahaaste==0 &&  transform.position.x<312) || (maa==3 && transform.position.x>308  && transform.position.x<312))
				{
					// The bike tilts 15 degrees between x 308 and 312, then levels again in the
					// next branch.
					transform.GetChild(0).localEulerAngles=new Vector3(15,180,0);
				}else if((randomact==4 && transform.position.x>312 && keulintahaaste==0 )|| (randomact==5 && transform.position.x>312 && keulintahaaste==0 )|| (maa==3 && transform.position.x>312 ))
				{
					transform.GetChild(0).localEulerAngles=new Vector3(0,180,0);
				}
			}
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(onkorata==1)
		{
		if(other.tag=="maali")
		{
			// At the finish the nitro effect is hidden, gamelogic is notified, the bike is
			// levelled and it stops.
			GameObject.Find("nitrochild").transform.GetChild(0).gameObject.SetActive(false);
			 GameObject.Find("gamelogic").GetComponent<gamelogic>().enemymaaliin();
			transform.GetChild(0).localEulerAngles=new Vector3(0,180,0);
				liikkuu=0;
				
		}
}
	}
}
