/*
 * Drives the bike's crash and finish sequence, the pause key and rider attachment. kaatuunytt
 * detaches the rider, plays a crash or finish sound, flags BikeControl.crash and calls
 * katumieskaatuu. That method runs once, guarded by time: it frees the wheels, silences the engine
 * audio and fills the result menu according to isgoal. kaatui then starts a FixedUpdate countdown
 * that moves the menu on screen. Update pauses on Escape and reparents the rider onto the bike
 * body until the crash or finish sequence has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class BikeAnimation : MonoBehaviour
{

    public Transform myBike;
    public Transform player;
	public Transform eventPoint;

	public AudioSource crashSound;
	public int flydistance;
	public int myexp;
	public int expkerroin=1;
	public bool grounded = true;
	public float mitta = 0.1f;

	private Rigidbody bikeRigidbody;
	private BikeControl BikeScript;

    float timer;
    float steer;
    float speed;
	/// <summary>
	/// Guard for katumieskaatuu: 0 until the first crash or finish, then 1, so the sequence runs
	/// once.
	/// </summary>
	public int time;
	public int rewardcoins;
	public int onfly;
	/// <summary>
	/// Set to 1 after the result sequence, starting the countdown that shows the menu.
	/// </summary>
	public int kaatui;
	public int drifting;
	/// <summary>
	/// Selects the outcome: 0 is a crash, 1 and 3 pay 20 or 25 coins per maa, and 2 pays 20000.
	/// </summary>
	public int isgoal;
	public float mytimer;
	public int coins;
	public int doublecoinswatched;



    /// <summary>
    /// Caches the bike's components in Awake, before any Start, because kaatuunytt and Update use
    /// them.
    /// </summary>
    void Awake()
    {
        BikeScript = myBike.GetComponent<BikeControl>();
        bikeRigidbody = myBike.GetComponent<Rigidbody>();
    }

	public void kaatuunytt()
	{
	  // A sound plays only while the rider is still attached; unparenting the rider makes later
	  // calls skip it.
	  if(player.parent != null)
      {
	   if(isgoal==0)
       crashSound.GetComponent<AudioSource>().Play();
	   else
       GameObject.Find("sound1").GetComponent<sound1>().soitaennatys();
	   player.parent = null;
      }
     // Update's crash branch reads this flag and clears it.
     BikeScript.crash = true;
     katumieskaatuu();
	}
    public void katumieskaatuu()
    {
	   if(time==0)
		{
		time=1;
		GameObject.Find("bikespawn").GetComponent<bikespawn>().createrigid();

		// Each wheel is unparented before it gets its own Rigidbody, so it falls away on its own.
		GameObject.Find("WheelFront").transform.parent=null;
		GameObject.Find("WheelBack").transform.parent=null;
		GameObject.Find("WheelFront").AddComponent<Rigidbody>();
		GameObject.Find("WheelBack").AddComponent<Rigidbody>();
		GameObject.Find("WheelBack").GetComponent<Rigidbody>().AddForce(transform.right*10);
		GameObject.Find("WheelFront").GetComponent<Rigidbody>().AddForce(transform.right*10);

		// If sound4 or its turbosound is missing, the access throws and the catch lets the
		// sequence continue.
		try
		{
        GameObject.Find("sound4").GetComponent<AudioSource>().volume=0;
        GameObject.Find("sound4").GetComponent<turbosound>().ready=0;
		}
		catch
		{
			
		}

		GameObject.Find("gamemenu").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("mopo").GetComponent<BikeControl>().ready=0;
        // Drag and angular drag of 10 quickly bring the bike body to rest.
        GameObject.Find("mopo").GetComponent<Rigidbody>().angularDrag=10;
        GameObject.Find("mopo").GetComponent<Rigidbody>().drag=10;
     
		GameObject.Find("Low").GetComponent<AudioSource>().volume=0;
		GameObject.Find("High").GetComponent<AudioSource>().volume=0;
		// sound1 is muted only on a crash; finishes leave it audible.
		if(isgoal==0)
		GameObject.Find("sound1").GetComponent<AudioSource>().volume=0;
		if(isgoal ==0)
		{
		// A crash changes only the text and the menu appears later through the countdown, while
		// finishes show the menu at once.
		GameObject.Find("menuinfoa").GetComponent<Text>().text="Crashed!\n\nTry again?";
		}
		else if(isgoal==1)
		{
			GameObject.Find("gamemenu").GetComponent<RectTransform>().localPosition=new Vector2(0,0);

         GameObject.Find("menurestarttext").GetComponent<Text>().text="Next\nlevel"; 
		 coins=PlayerPrefs.GetInt("coins");
		 // The reward scales with the stored maa: with maa 3, 60 coins are added and the message
		 // shows +60.
		 coins=coins+(20*PlayerPrefs.GetInt("maa"));
         PlayerPrefs.SetInt("coins",coins);
		GameObject.Find("menuinfoa").GetComponent<Text>().text="Good!\n+"+(20*PlayerPrefs.GetInt("maa"))+" Coins\nRound exp: "+GameObject.Find("mopo").GetComponent<BikeControl>().roundexp;
		}		
		else if(isgoal==2)
		{
			GameObject.Find("gamemenu").GetComponent<RectTransform>().localPosition=new Vector2(0,0);

         GameObject.Find("menurestarttext").GetComponent<Text>().text="Restart"; 
		 coins=PlayerPrefs.GetInt("coins");
		 coins=coins+20000;
         PlayerPrefs.SetInt("coins",coins);
		 GameObject.Find("menuinfoa").GetComponent<Text>().text="Nice Lap!\n+20000 Coins\nRound exp: "+GameObject.Find("mopo").GetComponent<BikeControl>().roundexp;
		}
		else if(isgoal==3)
		{
			GameObject.Find("gamemenu").GetComponent<RectTransform>().localPosition=new Vector2(0,0);

         GameObject.Find("menurestarttext").GetComponent<Text>().text="Next\nlevel"; 
		 coins=PlayerPrefs.GetInt("coins");
		 // Same as isgoal 1 but at 25 per maa, so maa 4 adds 100.
		 coins=coins+(25*PlayerPrefs.GetInt("maa"));
         PlayerPrefs.SetInt("coins",coins);
		 GameObject.Find("menuinfoa").GetComponent<Text>().text="Congratulations!\n+"+(25*PlayerPrefs.GetInt("maa"))+" Coins\nRound exp: "+GameObject.Find("mopo").GetComponent<BikeControl>().roundexp;
		}




	   kaatui=1;



		}
    }

	void FixedUpdate()
	{
		if(kaatui==1)
		{
			mytimer+=1;
			// 200 physics steps, about four seconds at a 0.02 s step, let the crash play out;
			// clearing kaatui stops the countdown.
			if(mytimer>200)
			{
			 GameObject.Find("gamemenu").GetComponent<RectTransform>().localPosition=new Vector2(0,0);
			 kaatui=0;
			}
		}
	}
    void Update()
    {
		// Escape, which is also the Android back button, pauses the game.
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			GameObject.Find("gamemenu").GetComponent<RectTransform>().localPosition=new Vector2(0,0);
		   try
		   {
             GameObject.Find("sound4").GetComponent<AudioSource>().volume=0;
             GameObject.Find("sound4").GetComponent<turbosound>().ready=0;
		   }
		   catch
		   {
			   
		   }
		   // The current Wheelie value is saved into wheelieoli and olipaussil is set to 1 before
		   // BikeControl is disabled.
		   GameObject.Find("mopo").GetComponent<BikeControl>().wheelieoli=GameObject.Find("mopo").GetComponent<BikeControl>().Wheelie;
		   GameObject.Find("mopo").GetComponent<BikeControl>().ready=0;
		   GameObject.Find("mopo").GetComponent<BikeControl>().olipaussil=1;
		   GameObject.Find("mopo").GetComponent<BikeControl>().accelFwd=0;
		   GameObject.Find("mopo").transform.GetChild(0).gameObject.SetActive(false);
           GameObject.Find("mopo").GetComponent<BikeControl>().enabled=false;
           // enabled is this component's own flag, which is true while Update runs, so the bike
           // body becomes kinematic.
           GameObject.Find("mopo").GetComponent<Rigidbody>().isKinematic=enabled;
		   GameObject.Find("sound1").GetComponent<AudioSource>().volume=0;
		   // A time scale of 0 also halts FixedUpdate; gamemenu.togaragee sets it back to 1 on its
		   // premium path.
		   Time.timeScale = 0.0f;
		}
		if(kaatui==1)
		{
		}


        // Nothing in this class changes timer, so this block runs every frame.
        if (timer == 0f)
        {
            // Put drivers on the correct bodies until a crash or finish detaches them
            if (time == 0)
            player.parent = BikeScript.bikeSetting.MainBody.transform;
            // If this is a crash animation move the bike up just a bit when entering the event
            if (BikeScript.crash)
            {
                // The upward force is speed times 100, so speed 5 gives 500, and MoveRotation
                // keeps only the yaw.
                bikeRigidbody.AddForce(new Vector3(0, BikeScript.speed * 100, 0));
                bikeRigidbody.MoveRotation(Quaternion.Euler(0, transform.eulerAngles.y, 0));
                // After crash
                BikeScript.crash = false;
			}
        }
    }

	/// <summary>
	/// driftaany sets drifting to 1 and eidriftaa sets it back to 0.
	/// </summary>
	public void driftaany()
	{
      drifting=1;
	}
	public void eidriftaa()
	{
      drifting=0;
	}
    void DisableRagdoll(bool active)
    {
    }
}
