/*
 * Checks the road's moving parts in the race scene: timed challenges and the daily event, traffic,
 * police, the checkpoint, roadside cars and scenery, hit props, sounds, turbo, tilt and frame
 * timing, and graphics settings, plus ImageEffectBase in a scene of its own. Most tests call
 * Race.Open and then either Race.Launch or Roll, which skips the lights by setting the bike's
 * Rigidbody velocity directly. RaceScene.Activate turns on objects such as the timer and the
 * walker. Triggers and collisions are raised with SendMessage rather than through physics, and
 * Random.InitState fixes which random pieces are picked.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Random = UnityEngine.Random;

// Timed modes, traffic and road, hit props, sound, and the gyro, FPSDisplay, race graphics,
// ImageEffectBase and GizmoObject.
public class RoadTests : GameTest
{
	/// <summary>
	/// The whole text must match, so a won or lost result never counts as a crash.
	/// </summary>
	static bool Crashed { get { return TextOf("menuinfoa") == "Crashed!\n\nTry again?"; } }
	static Vector3 Pos(string name) { return GameObject.Find(name).transform.position; }
	/// <summary>
	/// Counts only the direct children that are active themselves; 1 means exactly one look was
	/// picked from the group.
	/// </summary>
	static int Shown(GameObject parent) { return Enumerable.Range(0, parent.transform.childCount).Count(i => parent.transform.GetChild(i).gameObject.activeSelf); }
	static float X0 { get { return Race.X0; } }
	// Sets the bike standing at the lights rolling at a speed (m/s) along the strip.
	static GameObject Roll(float speed)
	{
		// One frame first, so the spawned "mopo" exists to be found.
		Engine.Frame();
		GameObject mopo = GameObject.Find("mopo");
		// Only x is set; Roll(20) is 20 m/s, the 72 km/h the pig test works from (20 × 3.6).
		mopo.GetComponent<Rigidbody>().velocity = new Vector3(speed, 0, 0);
		return mopo;
	}

	[Fact]
	public void TimedModesCountDownAndCrashTheRiderAtZero()
	{
		// Levels 420 and 431 start their countdowns elsewhere: after 1.05 s they show "15 S." and
		// "13 S.", where level 1 shows "19 S.".
		foreach (int level in new[] { 420, 431 })
		{
			Race.Open(level);
			RaceScene.Activate("timer");
			Engine.Run(1.05f);
			Assert.Equal(level == 420 ? "15 S." : "13 S.", TextOf("timeattacktext"));
		}
		Race.Open();
		var timer = RaceScene.Activate("timer").GetComponent<timechallengetimer>();
		Engine.Run(1.05f);
		Assert.Equal("19 S.", TextOf("timeattacktext"));
		// On level 1 the timer reads 19 after 1.05 s, 1 after 19.05 s and 0 after 20.05 s, one
		// step per second from 20, and only at 0 does the rider crash.
		Engine.Run(18f);
		Assert.Equal(1, timer.timer);
		Assert.False(Crashed);
		Engine.Run(1f);
		Assert.Equal(0, timer.timer);
		Assert.True(Crashed);
		// At the crash the bike's ready drops to 0 and the high engine sound falls silent.
		Assert.Equal(0, Race.Bike.ready);
		Assert.Equal(0f, Find<AudioSource>("High").volume);
		Assert.NotNull(GameObject.Find("Player69"));
		// The menu waits off screen at x 9990 and is moved to the origin within 4.1 s of the
		// crash.
		Assert.Equal(9990f, Pos("gamemenu").x);
		Engine.Run(4.1f);
		Assert.Equal(Vector3.zero, Pos("gamemenu"));

		// A won challenge stays won: the countdown stops at the player's finish.
		Race.Open();
		timer = RaceScene.Activate("timer").GetComponent<timechallengetimer>();
		Race.Launch();
		Assert.True(RaceScene.RunUntil(() => TextOf("menuinfoa").StartsWith("You Won!"), 20));
		int left = timer.timer;
		Engine.Run(left + 2f);
		// The timer holds the value it had at the finish for that many seconds and two more, so
		// the challenge cannot crash a rider who already won.
		Assert.Equal(left, timer.timer);
		Assert.StartsWith("You Won!", TextOf("menuinfoa"));
		Assert.Null(GameObject.Find("Player69"));
		NoErrors();
	}

	[Fact]
	public void DailyEventFromTheGarageCountsDownFellsTheRiderAndRunsOnce()
	{
		// The level window's daily event button opens the race on one of the event's four challenges.
		Random.InitState(7);
		Engine.LoadScene(0);
		Engine.Run(1.5f);
		Find<showoptions2>("dailyeventbutton").showopti();
		Engine.Frames(2);
		var daily = Find<dailyevent>("dailyevent");
		Assert.Equal(0, PlayerPrefs.GetInt("dailyevent"));
		Engine.Run(1f);
		// Exactly one of the event's children is shown, the one daily.random names.
		Assert.Equal(1, Shown(daily.gameObject));
		Assert.True(daily.transform.GetChild(daily.random).gameObject.activeSelf);
		// Its 30 s count down, then the rider falls.
		Assert.Equal("29 S. time left", TextOf("timeattacktext"));
		Engine.Run(27.5f);
		// About 28.5 s into the 30 the remainder is shown with its fraction, "1.5 S.", and the
		// rider has not yet crashed.
		Assert.Equal("1.5 S. time left", TextOf("timeattacktext"));
		Assert.False(Crashed);
		Engine.Run(1f);
		Assert.True(Crashed);
		// The crash removes the event object, so nothing of it survives into the garage.
		Assert.Null(GameObject.Find("dailyevent"));

		// The next race, from the garage's level window, has no daily event.
		Find<gamemenu>("garagebutton").togaragee();
		Engine.Run(1.5f);
		// The event's level 0 has no rival in enemy's tables (index maa-1): only the rival's messages threw.
		Assert.All(Engine.Errors, e => Assert.Contains("at enemy.", e));
		// Cleared so that NoErrors at the end judges only the next race.
		Engine.Errors.Clear();
		Find<showoptions2>("gotoplay").showopti();
		Find<startchallenge>("challenge1").click();
		// The level window's challenge and race buttons start an ordinary race on maa 1, with
		// ollaankodailys at 0 and an empty timer text.
		Find<startcompeti>("racebutton").pressnow();
		Engine.Run(2f);
		Assert.Equal(1, PlayerPrefs.GetInt("maa"));
		Assert.Equal(0, Find<bikespawn>("bikespawn").ollaankodailys);
		Assert.Null(GameObject.Find("dailyevent"));
		Assert.Equal("", TextOf("timeattacktext"));
		NoErrors();
	}

	[Fact]
	public void TrafficCarPaysANearPassOncePerPassAndComesBackAhead()
	{
		// The car drives ahead beside the bike's lane; a fast bike wins its eighth mile and, rolling
		// on, overtakes it within 5 m.
		Race.Open(11, 300, 200);
		Race.Launch();
		Assert.True(RaceScene.RunUntil(() => TextOf("menuinfoa").StartsWith("You Won!"), 20));
		int coins = PlayerPrefs.GetInt("coins");
		// From no coins the win leaves 3000 + 20 × 12 = 3240.
		Assert.Equal(3000 + 20 * 12, coins);
		GameObject mopo = GameObject.Find("mopo");
		Assert.True(Pos("car").x > mopo.transform.position.x);
		Assert.True(RaceScene.RunUntil(() => PlayerPrefs.GetInt("coins") > coins, 20));
		// One near pass pays exactly 200, while the car is between 4 and 6 m from the bike.
		Assert.Equal(coins + 200, PlayerPrefs.GetInt("coins"));
		Assert.InRange(Vector3.Distance(Pos("car"), mopo.transform.position), 4f, 6f);
		Assert.Equal("+200 Near wheelie Coins", Find<Text>("coin(Clone)").text);
		// Left behind, it comes back ahead: that pass paid once, the next pays again.
		Assert.True(RaceScene.RunUntil(() => Pos("car").x > mopo.transform.position.x + 300, 3));
		Assert.Equal(coins + 200, PlayerPrefs.GetInt("coins"));
		Assert.True(RaceScene.RunUntil(() => PlayerPrefs.GetInt("coins") > coins + 200, 20));
		// The next pass pays another 200, so the total is 400 above the win.
		Assert.Equal(coins + 400, PlayerPrefs.GetInt("coins"));
		NoErrors();
	}

	[Fact]
	public void OncomingCarDrivesFromTheThirdSecondAndIsSetBackWhenFarAhead()
	{
		Race.Open(11);
		Engine.Run(2.9f);
		// Until just before the third second the oncoming car still stands at X0 + 40.
		Assert.Equal(X0 + 40, Pos("car2").x);
		Engine.Run(1.2f);
		GameObject near = GameObject.Find("car2");
		// 1.2 s later it has come back toward the start by 0.4 × 50 = 20 to 0.4 × 56 = 22.4 m, to
		// an x between X0 + 17.6 and X0 + 20.
		Assert.InRange(near.transform.position.x, X0 + 40 - 0.4f * 56, X0 + 40 - 0.4f * 50);
		Assert.NotEqual(Quaternion.identity, near.transform.GetChild(0).GetChild(4).localRotation);
		Assert.Equal(Quaternion.identity, near.transform.GetChild(0).GetChild(0).localRotation);
		// The second oncoming car is placed between 350 and 352.01 m behind the start.
		Assert.InRange(Pos("car2b").x, X0 - 352.01f, X0 - 350f);
		NoErrors();
	}

	[Fact]
	public void PoliceCarWaitsThroughTheLightsCatchesASlowBikeAndLetsAFastOneGo()
	{
		// On a quarter-mile police level the car waits beside the road, out of range at the lights.
		Race.Open(101, 60, 30);
		Engine.Frame();
		Vector3 waiting = Pos("police");
		Race.Launch();
		// The police car has not moved from its spot by the time the clutch is let go.
		Assert.Equal(waiting, Pos("police"));
		// A slow bike coming within range is run down as it passes.
		Assert.True(RaceScene.RunUntil(() => Crashed, 20));
		// The crash happens after X0 + 100 and before the police car's waiting x.
		Assert.InRange(Race.Bike.transform.position.x, X0 + 100, waiting.x);
		Assert.NotNull(GameObject.Find("Player69"));
		Assert.True(RaceScene.RunUntil(() => Pos("gamemenu") == Vector3.zero, 5));

		// A fast bike launched well gets by and wins.
		Race.Open(101);
		Race.Launch();
		Assert.True(RaceScene.RunUntil(() => TextOf("menuinfoa").StartsWith("You"), 20));
		Assert.StartsWith("You Won!", TextOf("menuinfoa"));
		// Waits up to 10 for a crash and ignores whether one came; what counts is that "Player69"
		// was never created.
		RaceScene.RunUntil(() => Crashed, 10);
		Assert.Null(GameObject.Find("Player69"));
		NoErrors();
	}

	[Fact]
	public void CheckpointMovesItsRoadAheadAndBlocksItAfterALongRun()
	{
		Race.Open(11);
		Engine.Frame();
		// The roadblock is the section's second child and starts off.
		GameObject section = GameObject.Find("roadsection"), roadblock = section.transform.GetChild(1).gameObject;
		Engine.Run(1.1f);
		GameObject mopo = GameObject.Find("mopo");
		mopo.transform.position = new Vector3(X0 + 150, 0, 0);
		Engine.Frame();
		Assert.Equal(X0, section.transform.position.x);
		mopo.transform.position = new Vector3(X0 + 151, 0, 0);
		Engine.Frames(2);
		// At 150 m past the section nothing moves; at 151 m it jumps 1199 m ahead to X0 + 1199.
		Assert.Equal(X0 + 1199, section.transform.position.x);
		Assert.False(roadblock.activeSelf);
		// More than 500 physics steps of wheel spin (gas with the clutch held) bring the roadblock.
		Engine.Press(KeyCode.Space);
		Engine.Press(KeyCode.UpArrow);
		Engine.Run(10.1f);
		// 10.1 s of gas with the clutch held brings suttauslaskuri2 to between 501 and 520.
		Assert.InRange(mopo.GetComponent<BikeControl>().suttauslaskuri2, 501, 520);
		mopo.transform.position = new Vector3(X0 + 1351, 0, 0);
		Engine.Frame();
		// The bike at X0 + 1351 is 152 m past the section at X0 + 1199, so the section moves
		// another 1199 to X0 + 2398 and now brings its roadblock.
		Assert.Equal(X0 + 2398, section.transform.position.x);
		Assert.True(roadblock.activeSelf);
		NoErrors();
	}

	[Fact]
	public void RoadsideCarsDriveOnlyNearTheBike()
	{
		Race.Open();
		Engine.Run(2.05f);
		GameObject near = GameObject.Find("animcar100"), far = GameObject.Find("animcar200");
		// The near car's Animator has exactly one play recorded, "0/0/0.25", and is running.
		Assert.Equal(new[] { "0/0/0.25" }, near.GetComponent<Animator>().played);
		Assert.True(near.GetComponent<Animator>().enabled);
		Assert.Equal(1, near.GetComponent<animcar>().isgoing);
		Assert.False(far.GetComponent<Animator>().enabled);
		Assert.Equal(0, far.GetComponent<animcar>().isgoing);
		// The parked far car has its second child turned while its first stays at identity.
		Assert.NotEqual(Quaternion.identity, far.transform.GetChild(1).localRotation);
		Assert.Equal(Quaternion.identity, far.transform.GetChild(0).localRotation);
		// Moving the bike 100 m along brings the far car within range, and it starts within 3 s.
		GameObject.Find("mopo").transform.position = new Vector3(X0 + 100, 0, 0);
		Engine.Run(3f);
		Assert.True(far.GetComponent<Animator>().enabled);
		Assert.Equal(1, far.GetComponent<animcar>().isgoing);
		NoErrors();
	}

	[Fact]
	public void RoadsideSceneryPicksOneLookEach()
	{
		// Seed 11 fixes which look each group shows.
		Random.InitState(11);
		Race.Open();
		Engine.Frame();
		GameObject autot = GameObject.Find("autot"), jutut = GameObject.Find("jutut");
		var bikes = Enumerable.Range(0, 8).Select(k => GameObject.Find("showbikes" + k)).ToArray();
		Assert.Equal(1, Shown(autot));
		Assert.Equal(1, Shown(jutut));
		Assert.All(bikes, b => Assert.Equal(1, Shown(b)));
		// All eight showbikes groups show one child, and between them both child 0 and child 1 are
		// used.
		Assert.Contains(bikes, b => b.transform.GetChild(0).gameObject.activeSelf);
		Assert.Contains(bikes, b => b.transform.GetChild(1).gameObject.activeSelf);
		foreach (GameObject g in new[] { autot, jutut })
		{
			foreach (Transform child in g.transform) child.gameObject.SetActive(true);
			// With every child switched on, checknow cuts the group back to a single shown child.
			g.SendMessage("checknow");
			Assert.Equal(1, Shown(g));
		}
		// A player with a saved level sees no town sign.
		Assert.Equal(0, Shown(GameObject.Find("town")));
		NoErrors();
	}

	[Fact]
	public void BikeSetsOffThePigFarmAndTheTunnelOnce()
	{
		Race.Open();
		GameObject mopo = Roll(20);
		Engine.Run(0.5f);
		// Each trigger is entered twice; one pig and one traffic object afterwards show that the
		// second entries spawned nothing more.
		foreach (string trigger in new[] { "pigfarm", "tunnel", "pigfarm", "tunnel" })
			mopo.SendMessage("OnTriggerEnter", GameObject.Find(trigger).GetComponent<Collider>());
		Assert.Single(GameObject.FindGameObjectsWithTag("pig"));
		Assert.Equal(Pos("pigplace"), Pos("pigs"));
		Assert.Single(GameObject.FindGameObjectsWithTag("traffic"));
		Assert.Equal(Pos("carplace"), Pos("cars"));
		// The pig is knocked by the bike's speed (72 km/h, mass 8), spins, and falls after 0.2 s.
		Engine.Frame();
		var pig = Find<Rigidbody>("pigs");
		// At 72 km/h with mass 8 the pig leaves at 72 / 8 = 9 m/s, to two decimals.
		Assert.Equal(72f / 8, pig.velocity.magnitude, 2);
		Assert.True(pig.angularVelocity.magnitude > 1000);
		Assert.False(pig.useGravity);
		Engine.Run(0.25f);
		// Gravity is off at the hit and on again once 0.25 s have passed.
		Assert.True(pig.useGravity);
		Engine.Run(4f);
		Assert.Null(GameObject.Find("pigs"));
		NoErrors();
	}

	[Fact]
	public void PedestrianIsKnockedDownAndClearedAway()
	{
		Race.Open();
		// Roll(10) is 36 km/h, which sets the hips moving at 36 × 5 / 20 = 9 m/s.
		Roll(10);
		Engine.Run(0.2f);
		RaceScene.Activate("walker");
		var bodies = new[] { "hips", "leg", "shin", "spine", "head", "arm" }.Select(Find<Rigidbody>).ToArray();
		Engine.Frame();
		Assert.Equal(36f * 5 / 20, Find<Rigidbody>("hips").velocity.magnitude, 2);
		Assert.All(bodies, b => Assert.False(b.useGravity));
		Engine.Run(0.25f);
		Assert.All(bodies, b => Assert.True(b.useGravity));
		Engine.Run(3.5f);
		Assert.NotNull(GameObject.Find("walker"));
		Engine.Run(0.6f);
		// The walker is still there about 3.75 s after the hit and gone by about 4.35 s.
		Assert.Null(GameObject.Find("walker"));
		NoErrors();
	}

	[Fact]
	public void PassengerFallsOffAtTheFirstBumpOnly()
	{
		Race.Open();
		Func<GameObject> bump = () =>
		{
			Engine.Frame();
			GameObject passenger = GameObject.Find("katumies2");
			var contact = new Collision2D { gameObject = GameObject.Find("kuski") };
			passenger.SendMessage("OnCollisionEnter2D", contact);
			// The same contact is sent twice in one frame, so a second bump must change nothing
			// more.
			passenger.SendMessage("OnCollisionEnter2D", contact);
			Engine.Frame();
			return passenger;
		};
		GameObject first = bump();
		sound1 s = Find<sound1>("sound1");
		var played = Find<AudioSource>("sound1").played;
		// Two clips played on sound1, the first being startsound, as the sound test shows at load,
		// and the second one of the four records.
		Assert.Equal(2, played.Count);
		Assert.Contains(played[1], new[] { s.record, s.record2, s.record3, s.record4 });
		var joints = GameObject.Find("mopo").GetComponents<AnchoredJoint2D>();
		Assert.Equal(2, joints.Length);
		Assert.All(joints, j => Assert.Equal("kuski", j.connectedBody.name));
		Assert.Equal(3f, first.GetComponent<Rigidbody2D>().gravityScale);
		Assert.Equal(3f, first.GetComponent<Rigidbody2D>().mass);
		Assert.Equal(3f, Find<Rigidbody2D>("takarengas").mass);
		Assert.Equal("Bottom", first.transform.parent.name);
		Engine.Run(2.05f);
		// Destroyed within 2.05 s; a destroyed object compares equal to null.
		Assert.True(first == null);
		// On a level without "Bottom" the next bike's passenger lands under "Bottom2".
		GameObject.Find("Bottom").SetActive(false);
		// With "Bottom" inactive, restart2 brings a new passenger for bump to find.
		Find<restart>("restart").restart2();
		Assert.Equal("Bottom2", bump().transform.parent.name);
		NoErrors();
	}

	[Fact]
	public void TailLightOnTheGroundPays200CoinsOnce()
	{
		PlayerPrefs.SetInt("coins", 350);
		Race.Open();
		Func<GameObject> light = () =>
		{
			Engine.Frame();
			GameObject l = GameObject.Find("taillight");
			// Touching the rider pays nothing and leaves the light kinematic; only the ground
			// pays.
			l.SendMessage("OnTriggerEnter2D", Find<Collider2D>("kuski"));
			return l;
		};
		GameObject first = light();
		Assert.Equal(350, PlayerPrefs.GetInt("coins"));
		Assert.True(first.GetComponent<Rigidbody2D>().isKinematic);
		first.SendMessage("OnTriggerEnter2D", Find<Collider2D>("Bottomground"));
		// 350 + 200 = 550, also shown in the coins text.
		Assert.Equal(550, PlayerPrefs.GetInt("coins"));
		Assert.Equal("550", TextOf("coins"));
		Assert.Equal("200+ Tail to ground!", Find<Text>("coin(Clone)").text);
		Assert.Equal(1, PlayerPrefs.GetInt("taillight"));
		Assert.Same(Find<sound1>("sound3").tail, Find<AudioSource>("sound3").played.Last());
		Assert.False(first.GetComponent<Rigidbody2D>().isKinematic);
		Assert.False(first.GetComponent<BoxCollider2D>().isTrigger);
		Assert.Equal("Bottom", first.transform.parent.name);
		Engine.Run(2.05f);
		Assert.True(first == null);
		// On levels 7 to 9 the light lands under "Bottom2".
		Race.Open(8);
		GameObject second = light();
		second.SendMessage("OnTriggerEnter2D", Find<Collider2D>("Bottom2ground"));
		Assert.Equal("Bottom2", second.transform.parent.name);
		Assert.Equal(750, PlayerPrefs.GetInt("coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("taillight"));
		NoErrors();
	}

	[Fact]
	public void SoundEffectsPlayTheirClips()
	{
		Random.InitState(2);
		Race.Open();
		Engine.Frame();
		sound1 s = Find<sound1>("sound1");
		AudioSource a = s.GetComponent<AudioSource>();
		AudioClip[] records = { s.record, s.record2, s.record3, s.record4 };
		// At load only startsound has played.
		Assert.Equal(new[] { s.startsound }, a.played);
		for (int i = 0; i < 40; i++) s.soitaennatys();
		Assert.All(a.played.Skip(1), c => Assert.Contains(c, records));
		Assert.All(records, r => Assert.Contains(r, a.played));
		// Over 40 calls every record plays at least once, and record4 takes between 8 and 24 of
		// them.
		Assert.InRange(a.played.Count(c => c == s.record4), 8, 24);
		// The burnout loop runs at pitch 1; the licence plate waits until it stops; an explosion plays over it.
		a.pitch = 1.6f;
		s.soitakumenpoltto();
		Assert.True(a.loop && a.isPlaying);
		Assert.Equal(1f, a.pitch);
		s.soitapaukku();
		Assert.True(a.isPlaying);
		Assert.Same(s.explosion, a.played.Last());
		s.soitalicence();
		// Asked for while the burnout loop runs, the licence plate clip does not play; explosion
		// is still the last clip.
		Assert.Same(s.explosion, a.played.Last());
		s.lopetakumenpoltto();
		s.soitalicence();
		Assert.Same(s.licenceplate, a.played.Last());
		Assert.False(a.loop);
		a.volume = 0.2f;
		s.soitablowoff();
		// Blow-off puts the volume back to 1 from the 0.2 set just before.
		Assert.Equal(1f, a.volume);
		Assert.Same(s.blowoff, a.played.Last());
		// The idle loop starts a second after it is asked for, in game time.
		Time.timeScale = 0;
		s.SendMessage("idlesounds");
		Engine.Run(2f);
		// With timeScale at 0, 2 s of frames do not reach the one-second delay.
		Assert.False(a.isPlaying);
		Time.timeScale = 1;
		Engine.Run(1.05f);
		Assert.True(a.isPlaying && a.loop);
		Assert.Same(a.clip, a.played.Last());
		GameObject.Find("sound5").SendMessage("soitafire");
		Assert.Equal(new[] { Find<sound5>("sound5").fire }, Find<AudioSource>("sound5").played);
		NoErrors();
	}

	[Fact]
	public void TurboWhinesWithTheThrottleAndBlowsOffWhenTheGasDrops()
	{
		// 0turbo at 2 gives the bike its turbo; at 1, further down, there is none.
		PlayerPrefs.SetInt("0turbo", 2);
		Race.Open();
		AudioClip blowoff = Find<sound1>("sound1").blowoff;
		Engine.Run(1.1f);
		AudioSource turbo = Find<AudioSource>("sound4");
		Transform needle = GameObject.Find("boostneedle").transform;
		Assert.True(turbo.isPlaying);
		Assert.Equal(0.5f, turbo.pitch);
		// Off the gas, the whine runs at pitch 0.5 with the needle at 30 degrees.
		Assert.Equal(30f, needle.localEulerAngles.z, 2);
		Engine.Press(KeyCode.UpArrow);
		Engine.Run(0.5f);
		Assert.InRange(turbo.pitch, 0.6f, 0.65f);
		// After 0.5 s of gas the pitch is 0.6 to 0.65 and the needle between 315 and 335 degrees,
		// that is −45 to −25 wrapped.
		Assert.InRange(needle.localEulerAngles.z, 360 - 45f, 360 - 25f);
		Engine.Run(2f);
		Assert.Equal(1f, turbo.pitch, 3);
		Assert.Equal(0.8f, turbo.volume, 3);
		// At full boost the pitch is 1, the volume 0.8 and the needle at 144 degrees, −216
		// wrapped, and no blow-off has played yet.
		Assert.Equal(360 - 216f, needle.localEulerAngles.z, 2);
		Assert.DoesNotContain(blowoff, Find<AudioSource>("sound1").played);
		Engine.Release(KeyCode.UpArrow);
		Engine.Run(0.1f);
		Assert.Same(blowoff, Find<AudioSource>("sound1").played.Last());
		Assert.Equal(0.5f, turbo.pitch);
		// Within 0.1 s of letting go the blow-off plays and pitch and needle are back at their
		// rest values.
		Assert.Equal(30f, needle.localEulerAngles.z, 2);
		// A bike without the turbo part has no whine and no boost gauge.
		PlayerPrefs.SetInt("0turbo", 1);
		Race.Open();
		Engine.Frames(2);
		Assert.Null(GameObject.Find("sound4"));
		Assert.Null(GameObject.Find("boostmittari"));
		NoErrors();
	}

	[Fact]
	public void TiltFpsCounterAndGizmosOnTheRaceScreen()
	{
		Race.Open();
		// The x of the acceleration is taken as gyropower: 0.4 here and −0.25 later.
		Engine.Acceleration = new Vector3(0.4f, -0.9f, 0);
		Engine.Run(2f);
		Assert.True(Input.gyro.enabled);
		Assert.Equal(0.4f, Find<gyro>("tilt").gyropower);
		GameObject.Find("fps").SendMessage("OnGUI");
		// At the default frame time the label reads 16.7 ms and 60 fps; at 1/30 s it reads 33.3 ms
		// and 30 fps.
		Assert.Equal("16.7 ms (60 fps)", GUI.lastLabel);
		Engine.Acceleration = new Vector3(-0.25f, -0.9f, 0);
		Engine.FrameTime = 1f / 30;
		Engine.Run(3f);
		Assert.Equal(-0.25f, Find<gyro>("tilt").gyropower);
		GameObject.Find("fps").SendMessage("OnGUI");
		Assert.Equal("33.3 ms (30 fps)", GUI.lastLabel);
		GameObject.Find("gizmo").SendMessage("OnDrawGizmos");
		NoErrors();
	}

	/// <summary>
	/// Makes the protected material visible to the test.
	/// </summary>
	class Effect : ImageEffectBase { public Material Made { get { return material; } } }

	[Fact]
	public void ImageEffectNeedsItsShaderAndFreesItsMaterial()
	{
		var shader = new Shader();
		// Only "Main Camera" gets a shader; "mirror" has none, so its effect has switched itself
		// off by the next frame.
		Engine.BuildScene(() => { new GameObject("Main Camera", typeof(Camera), typeof(Effect)).GetComponent<Effect>().shader = shader; new GameObject("mirror", typeof(Camera), typeof(Effect)); }, 1);
		Engine.Frame();
		var fx = Find<Effect>("Main Camera");
		Assert.True(fx.enabled);
		Assert.False(Find<Effect>("mirror").enabled);
		Material m = fx.Made;
		Assert.Same(shader, m.shader);
		Assert.Equal(HideFlags.HideAndDontSave, m.hideFlags);
		// A second read returns the same material rather than making a new one.
		Assert.Same(m, fx.Made);
		fx.enabled = false;
		Assert.True(m == null);
		fx.enabled = true;
		// Disabling destroys the material, and enabling again builds a new one.
		Assert.True(fx.Made != null && fx.Made != m);
		NoErrors();
	}

	[Fact]
	public void RaceGraphicsFollowTheSavedSettingAndTheLevel()
	{
		PlayerPrefs.SetInt("shadow2", 1);
		// Levels 5 and 350 lie on either side of 301, where the camera's effects turn off.
		foreach (int level in new[] { 5, 350 })
		{
			Race.Open(level);
			GameObject effects = GameObject.Find("Main Camera").transform.GetChild(0).gameObject;
			Engine.Run(0.9f);
			// The spectator animation is still off at 0.9 s and running by 1.1 s.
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
