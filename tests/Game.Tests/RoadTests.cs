using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Random = UnityEngine.Random;

// R7 timed modes, R8 traffic and road, R9 hit props, R10 sound, and R11's gyro, FPSDisplay, race
// graphics, ImageEffectBase and GizmoObject.
public class RoadTests : GameTest
{
	// bikespawn for the methods the props call (its own race start is R1's, so its Start is off).
	static void Spawn()
	{
		Make("Canvas", typeof(RectTransform));
		var spawn = Make("bikespawn", typeof(bikespawn)).GetComponent<bikespawn>();
		spawn.enabled = false;
		spawn.coinprefab = Engine.Prefab(() => Make("coin", typeof(RectTransform), typeof(Text), typeof(coinprefab)));
		spawn.playerrigid = Engine.Prefab(() => Make("ragdoll", typeof(Rigidbody)));
	}

	// The bike "mopo" on a new player's road with what a crash looks up. The rider "Player" carries
	// BikeAnimation (timechallengetimer, dailyevent and tyhmapoliisi look it up there) and the
	// "helmet" the police chases. gamelogic is there for starttii, which BikeControl.Start calls (its
	// lights are R1's, so it is off).
	static void Road()
	{
		Spawn();
		Make("Directional Light", typeof(Light));
		foreach (string n in new[] { "planes", "grasses" }) { GameObject g = Make(n); Make(n + "0", g); Make(n + "1", g); }
		Make("gamelogic", typeof(gamelogic)).GetComponent<gamelogic>().enabled = false;
		Make("sound1", typeof(AudioSource), typeof(sound1));
		Make("Low", typeof(AudioSource));
		Make("High", typeof(AudioSource));
		Make("menubuttons", Make("gamemenu", typeof(RectTransform))).transform.parent.localPosition = new Vector3(9990, 0, 0);
		Label("menuinfoa");
		Label("menurestarttext");
		GameObject mopo = Make("mopo", typeof(Rigidbody), typeof(BikeControl));
		mopo.GetComponent<Rigidbody>().useGravity = false;
		mopo.transform.localEulerAngles = new Vector3(0, 90, 0);
		var bike = mopo.GetComponent<BikeControl>();
		bike.bikeSetting.MainBody = Make("body", mopo);
		GameObject rider = Make("Player", bike.bikeSetting.MainBody, typeof(AudioSource), typeof(BikeAnimation));
		Make("helmet", rider).transform.localPosition = new Vector3(0, 1, 0);
		var anim = rider.GetComponent<BikeAnimation>();
		anim.myBike = mopo.transform;
		anim.player = rider.transform;
		anim.crashSound = rider.GetComponent<AudioSource>();
		Make("WheelFront", mopo);
		Make("WheelBack", mopo);
	}

	static bool Crashed { get { return TextOf("menuinfoa") == "Crashed!\n\nTry again?"; } }
	static Vector3 Pos(string name) { return GameObject.Find(name).transform.position; }
	static bool Until(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !done(); i++) Engine.Frame();
		return done();
	}
	static int Shown(GameObject parent) { return Enumerable.Range(0, parent.transform.childCount).Count(i => parent.transform.GetChild(i).gameObject.activeSelf); }
	static GameObject Hidden(string name, GameObject parent) { GameObject go = Make(name, parent); go.SetActive(false); return go; }

	[Fact]
	public void TimedModesCountDownAndCrashTheRiderAtZero()
	{
		foreach (int level in new[] { 420, 431 })
		{
			PlayerPrefs.SetInt("maa", level);
			Engine.BuildScene(() => { Label("timeattacktext"); Make("timer", typeof(timechallengetimer)); }, 1);
			Engine.Run(1.05f);
			Assert.Equal(level == 420 ? "15 S." : "13 S.", TextOf("timeattacktext"));
		}
		PlayerPrefs.SetInt("maa", 1);
		Engine.BuildScene(() => { Road(); Label("timeattacktext"); Make("timer", typeof(timechallengetimer)); }, 1);
		Engine.Run(1.05f);
		Assert.Equal("19 S.", TextOf("timeattacktext"));
		Engine.Run(18f);
		Assert.Equal("1 S.", TextOf("timeattacktext"));
		Assert.False(Crashed);
		Engine.Run(1f);
		Assert.Equal("0 S.", TextOf("timeattacktext"));
		Assert.True(Crashed);
		Assert.Equal(0, Find<BikeControl>("mopo").ready);
		Assert.Equal(0f, Find<AudioSource>("High").volume);
		Assert.NotNull(GameObject.Find("Player69"));
		Assert.Equal(9990f, Pos("gamemenu").x);
		Engine.Run(4.1f);
		Assert.Equal(Vector3.zero, Pos("gamemenu"));

		// The daily event shows one of its four challenges and crashes the rider when its 30 s run out.
		Random.InitState(7);
		Engine.BuildScene(() => { Road(); Label("timeattacktext"); GameObject d = Make("dailyevent", typeof(dailyevent)); for (int i = 0; i < 4; i++) Make("challenge" + i, d); }, 1);
		Engine.Run(1f);
		var daily = Find<dailyevent>("dailyevent");
		Assert.Equal(1, Shown(daily.gameObject));
		Assert.True(daily.transform.GetChild(daily.random).gameObject.activeSelf);
		Assert.Equal("29 S. time left", TextOf("timeattacktext"));
		Engine.Run(27.5f);
		Assert.Equal("1.5 S. time left", TextOf("timeattacktext"));
		Assert.False(Crashed);
		Engine.Run(1f);
		Assert.True(Crashed);
		Assert.Null(GameObject.Find("dailyevent"));
		NoErrors();
	}

	[Fact]
	public void TrafficCarPaysANearMissOncePerPassAndComesBackAhead()
	{
		Engine.BuildScene(() =>
		{
			Road();
			Make("car", typeof(car)).transform.position = new Vector3(60, 0, 2);
			Make("farcar", typeof(car)).transform.position = new Vector3(60, 0, 8);
		}, 1);
		Find<Rigidbody>("mopo").velocity = new Vector3(40, 0, 0);
		Assert.True(Until(() => PlayerPrefs.GetInt("coins") > 0, 3));
		Assert.Equal(200, PlayerPrefs.GetInt("coins"));
		Assert.InRange(Vector3.Distance(Pos("car"), Pos("mopo")), 4f, 6f);
		Assert.Equal("+200 Near wheelie Coins", GameObject.Find("Canvas").transform.GetChild(0).GetComponent<Text>().text);
		Assert.True(Until(() => Pos("car").x > Pos("mopo").x + 300, 3));
		Assert.Equal(200, PlayerPrefs.GetInt("coins"));
		Assert.True(Pos("farcar").x > Pos("mopo").x + 300);
		// Overtaken again after the jump ahead: the near miss pays again, the far lane never does.
		Assert.True(Until(() => PlayerPrefs.GetInt("coins") > 200, 30));
		Assert.Equal(400, PlayerPrefs.GetInt("coins"));
		NoErrors();
	}

	[Fact]
	public void OncomingCarDrivesFromTheThirdSecondAndIsSetBackWhenFarAhead()
	{
		Engine.BuildScene(() =>
		{
			Road();
			foreach (float x in new[] { 40f, 120f })
			{
				GameObject c = Make("car2_" + x, typeof(car2));
				c.transform.position = new Vector3(x, 0, -3);
				GameObject wheels = Make("wheels", c);
				for (int i = 0; i < 5; i++) Make("wheel" + i, wheels);
			}
		}, 1);
		Engine.Run(2.9f);
		Assert.Equal(40f, Pos("car2_40").x);
		Engine.Run(1.2f);
		GameObject near = GameObject.Find("car2_40");
		Assert.InRange(near.transform.position.x, 40f - 0.4f * 56, 40f - 0.4f * 50);
		Assert.NotEqual(Quaternion.identity, near.transform.GetChild(0).GetChild(4).localRotation);
		Assert.Equal(Quaternion.identity, near.transform.GetChild(0).GetChild(0).localRotation);
		Assert.InRange(Pos("car2_120").x, -352f, -350f);
		NoErrors();
	}

	[Fact]
	public void PoliceCarChasesTheRiderWithinRangeAndCatchesHim()
	{
		Engine.BuildScene(() =>
		{
			Road();
			foreach (float x in new[] { -50f, -150f })
			{
				GameObject police = Make("police" + (-x), typeof(Rigidbody), typeof(tyhmapoliisi));
				police.transform.position = new Vector3(x, 1, 0);
				police.transform.localEulerAngles = new Vector3(0, 90, 0);
				police.GetComponent<Rigidbody>().useGravity = false;
				police.GetComponent<Rigidbody>().mass = 100;
			}
		}, 1);
		Engine.Run(1.5f);
		Assert.True(Pos("police50").x > -50f);
		Assert.True(Until(() => Crashed, 10));
		Assert.InRange(Pos("police50").x, -3f, 0f);
		Assert.NotNull(GameObject.Find("Player69"));
		Engine.Run(2f);
		Assert.Equal(-150f, Pos("police150").x);
		NoErrors();
	}

	[Fact]
	public void CheckpointMovesItsRoadAheadAndBlocksItAfterALongRun()
	{
		GameObject section = null, roadblock = null;
		Engine.BuildScene(() =>
		{
			Road();
			section = Make("section");
			Make("sign", Make("road", section));
			roadblock = Make("roadblock", section);
			Make("checkpoint", section, typeof(tarkastuspiste)).transform.localPosition = new Vector3(100, 0, 0);
		}, 1);
		Engine.Run(1.1f);
		GameObject mopo = GameObject.Find("mopo");
		mopo.transform.position = new Vector3(150, 0, 0);
		Engine.Frame();
		Assert.Equal(0f, section.transform.position.x);
		mopo.transform.position = new Vector3(151, 0, 0);
		Engine.Frames(2);
		Assert.Equal(1199f, section.transform.position.x);
		Assert.False(roadblock.activeSelf);
		// More than 500 physics steps of wheel spin (gas with the clutch held) bring the roadblock.
		Engine.Press(KeyCode.Space);
		Engine.Press(KeyCode.UpArrow);
		Engine.Run(10.1f);
		Assert.InRange(mopo.GetComponent<BikeControl>().suttauslaskuri2, 501, 520);
		mopo.transform.position = new Vector3(1351, 0, 0);
		Engine.Frame();
		Assert.Equal(2398f, section.transform.position.x);
		Assert.True(roadblock.activeSelf);
		NoErrors();
	}

	[Fact]
	public void RoadsideCarsDriveOnlyNearTheBike()
	{
		Engine.BuildScene(() =>
		{
			Road();
			foreach (float x in new[] { 100f, 200f })
			{
				GameObject c = Make("animcar" + x, typeof(Animator), typeof(animcar));
				c.transform.position = new Vector3(x, 0, 10);
				c.GetComponent<animcar>().animationstartposition = 0.25f;
				for (int i = 0; i < 5; i++) Make("part" + i, c);
			}
		}, 1);
		Engine.Run(2.05f);
		GameObject near = GameObject.Find("animcar100"), far = GameObject.Find("animcar200");
		Assert.Equal(new[] { "0/0/0.25" }, near.GetComponent<Animator>().played);
		Assert.True(near.GetComponent<Animator>().enabled);
		Assert.Equal(1, near.GetComponent<animcar>().isgoing);
		Assert.False(far.GetComponent<Animator>().enabled);
		Assert.Equal(0, far.GetComponent<animcar>().isgoing);
		Assert.NotEqual(Quaternion.identity, far.transform.GetChild(1).localRotation);
		Assert.Equal(Quaternion.identity, far.transform.GetChild(0).localRotation);
		GameObject.Find("mopo").transform.position = new Vector3(100, 0, 0);
		Engine.Run(3f);
		Assert.True(far.GetComponent<Animator>().enabled);
		Assert.Equal(1, far.GetComponent<animcar>().isgoing);
		NoErrors();
	}

	[Fact]
	public void RoadsideSceneryPicksOneLookEach()
	{
		Random.InitState(11);
		GameObject autot = null, jutut = null, town = null;
		var bikes = new GameObject[8];
		Engine.BuildScene(() =>
		{
			autot = Make("autot", typeof(randomautot));
			for (int i = 0; i < 3; i++) Hidden("auto" + i, autot);
			jutut = Make("jutut", typeof(randomjutut));
			for (int i = 0; i < 6; i++) Hidden("juttu" + i, jutut);
			town = Make("town", typeof(townmaster));
			Hidden("townsign", town);
			for (int k = 0; k < 8; k++) { bikes[k] = Make("showbikes" + k, typeof(showmopot)); Hidden("a", bikes[k]); Hidden("b", bikes[k]); }
		}, 1);
		Engine.Frame();
		Assert.Equal(1, Shown(autot));
		Assert.Equal(1, Shown(jutut));
		Assert.True(town.transform.GetChild(0).gameObject.activeSelf);
		Assert.All(bikes, b => Assert.Equal(1, Shown(b)));
		Assert.Contains(bikes, b => b.transform.GetChild(0).gameObject.activeSelf);
		Assert.Contains(bikes, b => b.transform.GetChild(1).gameObject.activeSelf);
		foreach (GameObject g in new[] { autot, jutut })
		{
			foreach (Transform child in g.transform) child.gameObject.SetActive(true);
			g.SendMessage("checknow");
			Assert.Equal(1, Shown(g));
		}
		// A player who has raced before (saved level) sees no town sign.
		PlayerPrefs.SetInt("maa", 3);
		GameObject town2 = Make("town2", typeof(townmaster));
		Hidden("townsign", town2);
		Engine.Frame();
		Assert.False(town2.transform.GetChild(0).gameObject.activeSelf);
		NoErrors();
	}

	[Fact]
	public void BikeSetsOffThePigFarmAndTheTunnelOnce()
	{
		Engine.BuildScene(() =>
		{
			Road();
			var farm = Make("pigfarm", typeof(BoxCollider), typeof(sikalaan)).GetComponent<sikalaan>();
			farm.pigsss = Engine.Prefab(() => { GameObject p = Make("pig", typeof(Rigidbody), typeof(kissarigidbody)); p.tag = "pig"; p.GetComponent<Rigidbody>().useGravity = false; p.GetComponent<Rigidbody>().mass = 8; return p; });
			Make("pigplace").transform.position = new Vector3(80, 0, 5);
			var tunnel = Make("tunnel", typeof(BoxCollider), typeof(tunneliin)).GetComponent<tunneliin>();
			tunnel.autot = Engine.Prefab(() => { GameObject c = Make("autot"); c.tag = "traffic"; return c; });
			Make("carplace").transform.position = new Vector3(300, 0, -3);
		}, 1);
		GameObject mopo = GameObject.Find("mopo");
		mopo.GetComponent<Rigidbody>().velocity = new Vector3(20, 0, 0);
		Engine.Run(0.5f);
		foreach (string trigger in new[] { "pigfarm", "tunnel", "pigfarm", "tunnel" })
			mopo.SendMessage("OnTriggerEnter", GameObject.Find(trigger).GetComponent<Collider>());
		Assert.Single(GameObject.FindGameObjectsWithTag("pig"));
		Assert.Equal(new Vector3(80, 0, 5), Pos("pigs"));
		Assert.Single(GameObject.FindGameObjectsWithTag("traffic"));
		Assert.Equal(new Vector3(300, 0, -3), Pos("cars"));
		// The pig is knocked by the bike's speed (72 km/h, mass 8), spins, and falls after 0.2 s.
		Engine.Frame();
		var pig = Find<Rigidbody>("pigs");
		Assert.Equal(72f / 8, pig.velocity.magnitude, 2);
		Assert.True(pig.angularVelocity.magnitude > 1000);
		Assert.False(pig.useGravity);
		Engine.Run(0.25f);
		Assert.True(pig.useGravity);
		Engine.Run(4f);
		Assert.Null(GameObject.Find("pigs"));
		NoErrors();
	}

	[Fact]
	public void PedestrianIsKnockedDownAndClearedAway()
	{
		Engine.BuildScene(() => Road(), 1);
		Find<Rigidbody>("mopo").velocity = new Vector3(10, 0, 0);
		Engine.Run(0.2f);
		GameObject walker = Make("walker", typeof(kavelijarigidbody));
		GameObject armature = Make("armature", walker);
		Make("mesh", armature);
		var bodies = new System.Collections.Generic.List<Rigidbody>();
		Func<string, GameObject, GameObject> bone = (n, p) => { GameObject b = Make(n, p, typeof(Rigidbody)); bodies.Add(b.GetComponent<Rigidbody>()); b.GetComponent<Rigidbody>().useGravity = false; return b; };
		GameObject hips = bone("hips", armature), leg = bone("leg", hips);
		bone("head", bone("spine", hips));
		hips.GetComponent<Rigidbody>().mass = 20;
		bone("shin", leg);
		bone("arm", hips);
		Engine.Frame();
		Assert.Equal(36f * 5 / 20, hips.GetComponent<Rigidbody>().velocity.magnitude, 2);
		Assert.All(bodies, b => Assert.False(b.useGravity));
		Engine.Run(0.25f);
		Assert.All(bodies, b => Assert.True(b.useGravity));
		Engine.Run(3.5f);
		Assert.NotNull(GameObject.Find("walker"));
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("walker"));
		NoErrors();
	}

	[Fact]
	public void PassengerFallsOffAtTheFirstBumpOnly()
	{
		var record = new AudioClip();
		Engine.BuildScene(() =>
		{
			var s = Make("sound1", typeof(AudioSource), typeof(sound1)).GetComponent<sound1>();
			s.record = s.record2 = s.record3 = s.record4 = record;
			Make("takarengas", typeof(Rigidbody2D));
			Make("kuski", typeof(Rigidbody2D));
			Make("mopo");
			Make("Bottom2");
		});
		Func<GameObject> seat = () =>
		{
			GameObject passenger = Make("katumies2", typeof(Rigidbody2D), typeof(kyytilainen)), mopo = GameObject.Find("mopo");
			foreach (GameObject to in new[] { passenger, GameObject.Find("kuski") })
			{
				mopo.AddComponent<SpringJoint2D>().connectedBody = to.GetComponent<Rigidbody2D>();
				mopo.AddComponent<HingeJoint2D>().connectedBody = to.GetComponent<Rigidbody2D>();
			}
			Engine.Frame();
			var bump = new Collision2D { gameObject = GameObject.Find("kuski") };
			passenger.SendMessage("OnCollisionEnter2D", bump);
			passenger.SendMessage("OnCollisionEnter2D", bump);
			Engine.Frame();
			return passenger;
		};
		GameObject first = seat();
		Assert.Equal(new AudioClip[] { null, record }, Find<AudioSource>("sound1").played);
		var joints = GameObject.Find("mopo").GetComponents<AnchoredJoint2D>();
		Assert.Equal(2, joints.Length);
		Assert.All(joints, j => Assert.Equal("kuski", j.connectedBody.name));
		Assert.Equal(3f, first.GetComponent<Rigidbody2D>().gravityScale);
		Assert.Equal(3f, first.GetComponent<Rigidbody2D>().mass);
		Assert.Equal(3f, Find<Rigidbody2D>("takarengas").mass);
		Assert.Equal("Bottom2", first.transform.parent.name);
		Engine.Run(2.05f);
		Assert.True(first == null);
		// Where the level has a "Bottom", the passenger lands there.
		Make("Bottom");
		Assert.Equal("Bottom", seat().transform.parent.name);
		NoErrors();
	}

	[Fact]
	public void TailLightOnTheGroundPays200CoinsOnce()
	{
		PlayerPrefs.SetInt("coins", 350);
		var tail = new AudioClip();
		Engine.BuildScene(() =>
		{
			Spawn();
			Make("sound3", typeof(AudioSource), typeof(sound1)).GetComponent<sound1>().tail = tail;
			Label("coins");
			Make("Bottom");
			Make("Bottom2");
			Make("ground", typeof(BoxCollider2D)).tag = "maa";
			Make("bike", typeof(BoxCollider2D));
		});
		Func<GameObject> light = () =>
		{
			GameObject l = Make("taillight", typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(taillight));
			l.GetComponent<Rigidbody2D>().isKinematic = true;
			l.GetComponent<BoxCollider2D>().isTrigger = true;
			Engine.Frame();
			l.SendMessage("OnTriggerEnter2D", Find<Collider2D>("bike"));
			return l;
		};
		GameObject first = light();
		Assert.Equal(350, PlayerPrefs.GetInt("coins"));
		Assert.True(first.GetComponent<Rigidbody2D>().isKinematic);
		first.SendMessage("OnTriggerEnter2D", Find<Collider2D>("ground"));
		Assert.Equal(550, PlayerPrefs.GetInt("coins"));
		Assert.Equal("550", TextOf("coins"));
		Assert.Equal("200+ Tail to ground!", GameObject.Find("Canvas").transform.GetChild(0).GetComponent<Text>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("taillight"));
		Assert.Same(tail, Find<AudioSource>("sound3").played.Last());
		Assert.False(first.GetComponent<Rigidbody2D>().isKinematic);
		Assert.False(first.GetComponent<BoxCollider2D>().isTrigger);
		Assert.Equal("Bottom", first.transform.parent.name);
		Engine.Run(2.05f);
		Assert.True(first == null);
		// On levels 7 to 9 the light lands under "Bottom2".
		PlayerPrefs.SetInt("maa", 8);
		GameObject second = light();
		second.SendMessage("OnTriggerEnter2D", Find<Collider2D>("ground"));
		Assert.Equal("Bottom2", second.transform.parent.name);
		Assert.Equal(750, PlayerPrefs.GetInt("coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("taillight"));
		NoErrors();
	}

	[Fact]
	public void SoundEffectsPlayTheirClips()
	{
		Random.InitState(2);
		sound1 s = null;
		AudioClip[] records = { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		AudioClip start = new AudioClip(), loop = new AudioClip(), plate = new AudioClip(), blowoff = new AudioClip(), boom = new AudioClip(), fire = new AudioClip();
		Engine.BuildScene(() =>
		{
			s = Make("sound1", typeof(AudioSource), typeof(sound1)).GetComponent<sound1>();
			s.startsound = start; s.record = records[0]; s.record2 = records[1]; s.record3 = records[2]; s.record4 = records[3];
			s.licenceplate = plate; s.blowoff = blowoff; s.explosion = boom;
			s.GetComponent<AudioSource>().clip = loop;
			Make("sound5", typeof(AudioSource), typeof(sound5)).GetComponent<sound5>().fire = fire;
		});
		Engine.Frame();
		AudioSource a = s.GetComponent<AudioSource>();
		Assert.Equal(new[] { start }, a.played);
		for (int i = 0; i < 40; i++) s.soitaennatys();
		Assert.All(a.played.Skip(1), c => Assert.Contains(c, records));
		Assert.All(records, r => Assert.Contains(r, a.played));
		Assert.InRange(a.played.Count(c => c == records[3]), 8, 24);
		// The burnout loop runs at pitch 1; the licence plate waits until it stops; an explosion plays over it.
		a.pitch = 1.6f;
		s.soitakumenpoltto();
		Assert.True(a.loop && a.isPlaying);
		Assert.Equal(1f, a.pitch);
		s.soitapaukku();
		Assert.True(a.isPlaying);
		Assert.Same(boom, a.played.Last());
		s.soitalicence();
		Assert.Same(boom, a.played.Last());
		s.lopetakumenpoltto();
		s.soitalicence();
		Assert.Same(plate, a.played.Last());
		Assert.False(a.loop);
		a.volume = 0.2f;
		s.soitablowoff();
		Assert.Equal(1f, a.volume);
		Assert.Same(blowoff, a.played.Last());
		// The idle loop starts a second after it is asked for, in game time.
		Time.timeScale = 0;
		s.SendMessage("idlesounds");
		Engine.Run(2f);
		Assert.False(a.isPlaying);
		Time.timeScale = 1;
		Engine.Run(1.05f);
		Assert.True(a.isPlaying && a.loop);
		Assert.Same(loop, a.played.Last());
		GameObject.Find("sound5").SendMessage("soitafire");
		Assert.Equal(new[] { fire }, Find<AudioSource>("sound5").played);
		NoErrors();
	}

	[Fact]
	public void TurboWhinesWithTheThrottleAndBlowsOffWhenTheGasDrops()
	{
		PlayerPrefs.SetInt("mopo", 0);
		PlayerPrefs.SetInt("0turbo", 2);
		var blowoff = new AudioClip();
		Action build = () => { Road(); GameObject.Find("sound1").GetComponent<sound1>().blowoff = blowoff; Make("sound4", typeof(AudioSource), typeof(turbosound)); Make("boostneedle", Make("boostmittari")); };
		Engine.BuildScene(build, 1);
		Engine.Run(1.1f);
		AudioSource turbo = Find<AudioSource>("sound4");
		Transform needle = GameObject.Find("boostneedle").transform;
		Assert.True(turbo.isPlaying);
		Assert.Equal(0.5f, turbo.pitch);
		Assert.Equal(30f, needle.localEulerAngles.z, 2);
		Engine.Press(KeyCode.UpArrow);
		Engine.Run(0.5f);
		Assert.InRange(turbo.pitch, 0.6f, 0.65f);
		Assert.InRange(needle.localEulerAngles.z, 360 - 45f, 360 - 25f);
		Engine.Run(2f);
		Assert.Equal(1f, turbo.pitch, 3);
		Assert.Equal(0.8f, turbo.volume, 3);
		Assert.Equal(360 - 216f, needle.localEulerAngles.z, 2);
		Assert.DoesNotContain(blowoff, Find<AudioSource>("sound1").played);
		Engine.Release(KeyCode.UpArrow);
		Engine.Run(0.1f);
		Assert.Same(blowoff, Find<AudioSource>("sound1").played.Last());
		Assert.Equal(0.5f, turbo.pitch);
		Assert.Equal(30f, needle.localEulerAngles.z, 2);
		// A bike without the turbo part has no whine and no boost gauge.
		PlayerPrefs.SetInt("0turbo", 1);
		Engine.BuildScene(build, 1);
		Engine.Frames(2);
		Assert.Null(GameObject.Find("sound4"));
		Assert.Null(GameObject.Find("boostmittari"));
		NoErrors();
	}

	[Fact]
	public void TiltFpsCounterAndGizmosOnTheRaceScreen()
	{
		Engine.BuildScene(() =>
		{
			Make("tilt", typeof(gyro));
			Make("fps", typeof(FPSDisplay));
			var g = Make("gizmo", typeof(GizmoObject)).GetComponent<GizmoObject>();
			g.GColor = Color.red;
			g.GSize = 2;
		}, 1);
		Engine.Acceleration = new Vector3(0.4f, -0.9f, 0);
		Engine.Run(2f);
		Assert.True(Input.gyro.enabled);
		Assert.Equal(0.4f, Find<gyro>("tilt").gyropower);
		GameObject.Find("fps").SendMessage("OnGUI");
		Assert.Equal("16.7 ms (60 fps)", GUI.lastLabel);
		Engine.Acceleration = new Vector3(-0.25f, -0.9f, 0);
		Engine.FrameTime = 1f / 30;
		Engine.Run(3f);
		Assert.Equal(-0.25f, Find<gyro>("tilt").gyropower);
		GameObject.Find("fps").SendMessage("OnGUI");
		Assert.Equal("33.3 ms (30 fps)", GUI.lastLabel);
		GameObject.Find("gizmo").SendMessage("OnDrawGizmos");
		Assert.Equal(Color.red, Find<GizmoObject>("gizmo").GColor);
		Assert.Equal(2f, Find<GizmoObject>("gizmo").GSize);
		NoErrors();
	}

	class Effect : ImageEffectBase { public Material Made { get { return material; } } }

	[Fact]
	public void ImageEffectNeedsItsShaderAndFreesItsMaterial()
	{
		var shader = new Shader();
		Engine.BuildScene(() => { Make("Main Camera", typeof(Camera), typeof(Effect)).GetComponent<Effect>().shader = shader; Make("mirror", typeof(Camera), typeof(Effect)); }, 1);
		Engine.Frame();
		var fx = Find<Effect>("Main Camera");
		Assert.True(fx.enabled);
		Assert.False(Find<Effect>("mirror").enabled);
		Material m = fx.Made;
		Assert.Same(shader, m.shader);
		Assert.Equal(HideFlags.HideAndDontSave, m.hideFlags);
		Assert.Same(m, fx.Made);
		fx.enabled = false;
		Assert.True(m == null);
		fx.enabled = true;
		Assert.True(fx.Made != null && fx.Made != m);
		NoErrors();
	}

	[Fact]
	public void RaceGraphicsFollowTheSavedSettingAndTheLevel()
	{
		PlayerPrefs.SetInt("shadow2", 1);
		foreach (int level in new[] { 5, 350 })
		{
			PlayerPrefs.SetInt("maa", level);
			GameObject effects = null;
			Engine.BuildScene(() =>
			{
				Make("graphics", typeof(shadowsettings));
				Label("graphicstext");
				Make("Directional Light", typeof(Light));
				effects = Hidden("effects", Make("Main Camera", typeof(Camera)));
				Make("katsoja1", typeof(Animation)).GetComponent<Animation>().enabled = false;
			}, 1);
			Engine.Run(0.9f);
			Assert.False(Find<Animation>("katsoja1").enabled);
			Engine.Run(0.2f);
			Assert.Equal("Graphics:\nHigh", TextOf("graphicstext"));
			Assert.Equal(LightShadows.Hard, Find<Light>("Directional Light").shadows);
			Assert.Equal(UnityEngine.Rendering.LightShadowResolution.Medium, Find<Light>("Directional Light").shadowResolution);
			Assert.Equal(level < 301, effects.activeSelf);
			Assert.True(Find<Animation>("katsoja1").enabled);
		}
		NoErrors();
	}
}
