using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using CompleteProject;
using System.Collections.Generic;
using Xunit;

// R3 crash, R4 restart and continue, R5 pause and resume, R6 time attack.
public class RaceEventsTests : GameTest
{
	static BikeControl Bike { get { return GameObject.Find("mopo").GetComponent<BikeControl>(); } }
	static Vector3 MenuAt { get { return GameObject.Find("gamemenu").transform.localPosition; } }
	static float Volume(string name) { return Find<AudioSource>(name).volume; }

	static void SaveBike(int maa = 1)
	{
		PlayerPrefs.SetInt("mopo", 0);
		PlayerPrefs.SetInt("maa", maa);
		PlayerPrefs.SetInt("arvospeed", 150);
		PlayerPrefs.SetInt("arvoacc", 100);
	}

	// The result the rider's BikeAnimation (on "Player" in the bike prefab) writes at a crash or finish.
	static void RiderOnBike(int isgoal)
	{
		((GameObject)Resources.Load("mopo1manki")).transform.Find("Player").GetComponent<BikeAnimation>().isgoal = isgoal;
	}

	// The race with the rider on the bike, a turbo whine, and what the test adds.
	static void BuildRace(int isgoal = 0, System.Action extra = null)
	{
		PlayerPrefs.SetInt("0turbo", 2);
		Engine.BuildScene(() =>
		{
			RaceScene.Build(enemyMaxSpeed: 200f, enemyAcceleration: 20f);
			RiderOnBike(isgoal);
			Make("sound4", typeof(AudioSource), typeof(turbosound));
			Make("boostneedle");
			Make("boostmittari");
			if (extra != null) extra();
		}, 1);
	}

	// Holds clutch and gas through the lights and lets the clutch go.
	static void Launch()
	{
		Engine.Press(KeyCode.Space);
		Engine.Press(KeyCode.UpArrow);
		for (int i = 0; i < 900 && TextOf("current wheelie") != "Release Clutch!"; i++) Engine.Frame();
		Assert.Equal("Release Clutch!", TextOf("current wheelie"));
		Engine.Run(0.2f);
		Engine.Release(KeyCode.Space);
	}

	// Runs frames until done, watching for the rival's explosion.
	static bool rivalBlown;
	static bool RunUntil(System.Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !done(); i++)
		{
			Engine.Frame();
			rivalBlown |= GameObject.Find("enemy").transform.Find("explosion(Clone)") != null;
		}
		return done();
	}

	[Theory]
	[InlineData("police", 0, 1)]
	[InlineData("timer", 1, 3)]
	[InlineData("daily", 2, 2)]
	[InlineData("police", 3, 4)]
	public void CrashThrowsTheRiderAndShowsTheResult(string source, int isgoal, int maa)
	{
		Random.InitState(7);
		SaveBike(maa);
		PlayerPrefs.SetInt("coins", 1000);
		BuildRace(isgoal, () =>
		{
			if (source == "police")
			{
				var police = Make("police", typeof(Rigidbody), typeof(tyhmapoliisi));
				police.GetComponent<Rigidbody>().useGravity = false;
				police.GetComponent<Rigidbody>().drag = 10;
				police.transform.position = new Vector3(150, 0, 0);
				police.transform.localEulerAngles = new Vector3(0, -90, 0);
			}
			else if (source == "timer")
				Make("timer", typeof(timechallengetimer));
			else
			{
				var daily = Make("daily", typeof(dailyevent));
				for (int i = 0; i < 4; i++) Make("challenge" + i, daily);
			}
		});
		rivalBlown = false;
		Launch();
		GameObject rider = GameObject.Find("Player");
		Assert.True(RunUntil(() => GameObject.Find("Player69") != null, 40), "no crash");
		float crashedAt = Bike.transform.position.x;
		Assert.True(crashedAt > 20f);

		// The rider is swapped for the ragdoll where he sat; the wheels come off and fall.
		GameObject ragdoll = GameObject.Find("Player");
		Assert.NotSame(rider, ragdoll);
		Assert.NotNull(ragdoll.GetComponent<Rigidbody>());
		Assert.Null(ragdoll.transform.parent);
		Assert.InRange(ragdoll.transform.position.x, crashedAt - 1f, crashedAt);
		Assert.True(rider.transform.position.y > 9000f);
		foreach (string wheel in new[] { "WheelFront", "WheelBack" })
		{
			Assert.Null(GameObject.Find(wheel).transform.parent);
			Assert.NotNull(GameObject.Find(wheel).GetComponent<Rigidbody>());
		}
		float wheelY = GameObject.Find("WheelBack").transform.position.y;

		// Engine, turbo and (on a crash) effects go quiet; the bike takes no more input.
		Assert.Equal(0f, Volume("Low"));
		Assert.Equal(0f, Volume("High"));
		Assert.Equal(0f, Volume("sound4"));
		Assert.Equal(0, Find<turbosound>("sound4").ready);
		Assert.Equal(isgoal == 0 ? 0f : 1f, Volume("sound1"));
		Assert.Equal(isgoal == 0, Bike.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, Bike.ready);
		Assert.False(GameObject.Find("gamemenu").transform.GetChild(0).gameObject.activeSelf);

		string[] results = { "Crashed!\n\nTry again?", "Good!\n+60 Coins\nRound exp: 0", "Nice Lap!\n+20000 Coins\nRound exp: 0", "Congratulations!\n+100 Coins\nRound exp: 0" };
		int[] coins = { 1000, 1060, 21000, 1100 };
		Assert.Equal(results[isgoal], TextOf("menuinfoa"));
		Assert.Equal(coins[isgoal], PlayerPrefs.GetInt("coins"));
		if (isgoal > 0)
			Assert.Equal(isgoal == 2 ? "Restart" : "Next\nlevel", TextOf("menurestarttext"));

		// A crash shows its menu after the countdown of 200 physics steps; a finish shows it at once.
		RunUntil(() => false, 3.8f);
		Assert.Equal(isgoal == 0 ? 9990f : 0f, MenuAt.x);
		RunUntil(() => false, 0.3f);
		Assert.Equal(Vector3.zero, MenuAt);
		Assert.True(GameObject.Find("WheelBack").transform.position.y < wheelY - 10f);
		Assert.True(Bike.speed < 2f, "still moving at " + Bike.speed);
		Assert.Null(GameObject.Find("daily"));

		// The bike's explosion goes off where it lies; the level-2 rival blows up past x 355.
		Find<bikespawn>("bikespawn").createexplosion();
		Assert.Equal(Bike.transform.position, GameObject.Find("explosion(Clone)").transform.position);
		RunUntil(() => rivalBlown, 12);
		Assert.True(GameObject.Find("enemy").transform.position.x > 355f);
		Assert.Equal(maa == 2, rivalBlown);
		NoErrors();
	}

	// The shop of the garage: the one way a test player pays.
	static void BuyPremium()
	{
		Engine.BuildScene(() => { Make("premiumpaintimage"); Make("buybutton1"); Label("coins"); Make("shop", typeof(Purchaser)); });
		Engine.Frame();
		Find<Purchaser>("shop").ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition("buy1a", ProductType.NonConsumable))));
	}

	// The race menu's buttons and what they look up.
	static void RaceMenu()
	{
		Find<bikespawn>("bikespawn").loadingicon = Engine.Prefab(() => Make("loading"));
		Make("restart", typeof(restart));
		Make("unityads", typeof(unityadsgamemode));
		Make("garagebutton", typeof(gamemenu));
	}

	static void Crash()
	{
		Find<BikeAnimation>("Player").kaatuunytt();
		Engine.Run(4.1f);
		Assert.Equal("Crashed!\n\nTry again?", TextOf("menuinfoa"));
	}

	static void Escape()
	{
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Engine.Release(KeyCode.Escape);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TryAgainRespawnsTheBikeAndFreeContinuesAreCounted(bool paid)
	{
		Random.InitState(5);
		if (paid) BuyPremium();
		SaveBike();
		BuildRace(extra: RaceMenu);
		for (int round = 1; round <= 4; round++)
		{
			Launch();
			Engine.Run(1f);
			GameObject old = GameObject.Find("mopo");
			Assert.True(old.transform.position.x > 5f);
			Crash();
			Find<restart>("restart").restart2();
			Assert.Equal(9990f, MenuAt.x);
			Assert.Equal("Restart", TextOf("menurestarttext"));
			Assert.Equal("Menu", TextOf("menuinfoa"));
			Assert.True(GameObject.Find("menubuttons").activeSelf);
			Assert.Equal(1f, Time.timeScale);
			Engine.Frame();

			// A new bike with its rider and wheels stands at the start; the rival is back beside it.
			GameObject bike = GameObject.Find("mopo");
			Assert.NotSame(old, bike);
			Assert.Equal(Vector3.zero, bike.transform.position);
			Assert.Null(GameObject.Find("Player69"));
			Assert.Same(bike.transform, GameObject.Find("WheelBack").transform.parent);
			Assert.Same(bike.transform, GameObject.Find("Player").transform.root);
			Assert.Equal(new Vector3(0, 0, 3), GameObject.Find("enemy").transform.position);
			Assert.Equal(0, Find<enemy>("enemy").liikkuu);
			Assert.Equal(1f, Volume("sound1"));
			Assert.Equal(paid ? 0 : System.Math.Min(round, 3), PlayerPrefs.GetInt("videooswatched"));
			Assert.Equal(round, PlayerPrefs.GetInt("totalplays"));
			Engine.Run(1.1f);
			Assert.Same(bike.transform, Find<BikeCamera>("Main Camera").target);
			Assert.Equal(1, Find<turbosound>("sound4").ready);
		}

		// The skid marks follow the respawned bike's back wheel while it spins (gas with the clutch held).
		Engine.Press(KeyCode.Space);
		Engine.Run(0.5f);
		var marks = Find<Skidmarks>("Skidmarks").marks;
		Assert.NotEmpty(marks);
		Assert.Equal(GameObject.Find("WheelBack").transform.position, marks[marks.Count - 1]);

		// From the paused race to the garage.
		Escape();
		Assert.Equal(0f, Time.timeScale);
		Find<gamemenu>("garagebutton").togaragee();
		Assert.NotNull(GameObject.Find("loading(Clone)"));
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(paid ? 0 : 3, PlayerPrefs.GetInt("videooswatched"));
		NoErrors();
	}

	[Fact]
	public void LevelButtonsInTheRaceMenuLeaveOrRestartAtTheNewLevel()
	{
		SaveBike();
		PlayerPrefs.SetInt("coins", 12000);
		System.Action build = () =>
		{
			RaceMenu();
			Make("spawnplace3").transform.position = new Vector3(400, 0, 0);
			Label("tracklavaleveltext"); Label("trackdriftleveltext");
			foreach (string level in new[] { "lava", "drift" })
			{
				var button = Make(level, level == "lava" ? typeof(selectlavalevel) : typeof(selectdriftlevel));
				Make("down", button); Make("up", button);
			}
			foreach (int n in new[] { 7, 3 })
			{
				var track = Make("track" + n, typeof(selecttrack));
				Label("label", "Buy").transform.SetParent(track.transform, false);
				Make("price", track);
				Label("prize", "10 000").transform.SetParent(track.transform, false);
				track.GetComponent<selecttrack>().maanumero = n;
				track.GetComponent<selecttrack>().prize = n == 7 ? 20000 : 10000;
			}
		};
		BuildRace(extra: build);
		Engine.Frame();
		Assert.Equal("Level 1 /35", TextOf("trackdriftleveltext"));

		// A locked track the player cannot pay for does nothing.
		Find<selecttrack>("track7").click();
		Engine.Frame();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(1, PlayerPrefs.GetInt("maa"));
		Assert.Equal(12000, PlayerPrefs.GetInt("coins"));

		// After a crash the rider lies off the bike: the drift level starts here and now.
		Launch();
		Crash();
		GameObject old = GameObject.Find("mopo");
		Find<selectdriftlevel>("drift").click();
		Engine.Run(1.1f);
		Assert.Equal(301, PlayerPrefs.GetInt("maa"));
		Assert.NotSame(old, GameObject.Find("mopo"));
		Assert.Equal("Rival 301", TextOf("name1"));
		Assert.Equal(400f, GameObject.Find("maali").transform.position.x);
		Assert.Equal(1, Find<enemy>("enemy").keulintahaaste);
		Assert.Equal(9990f, MenuAt.x);

		// With the rider on the bike a paid track goes to the garage.
		Find<selecttrack>("track3").click();
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(3, PlayerPrefs.GetInt("maa"));
		Assert.Equal(2000, PlayerPrefs.GetInt("coins"));

		// Back in the race the track shows as bought; the lava level also leaves for the garage.
		BuildRace(extra: build);
		Engine.Frame();
		Transform bought = GameObject.Find("track3").transform;
		Assert.Equal("Select", bought.GetChild(0).GetComponent<Text>().text);
		Assert.Equal("", bought.GetChild(2).GetComponent<Text>().text);
		Escape();
		Find<selectlavalevel>("lava").click();
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(101, PlayerPrefs.GetInt("maa"));
		NoErrors();
	}

	[Fact]
	public void RaceMenuTogglesReloadTheRaceAndRefillsCount()
	{
		SaveBike();
		Engine.RegisterScene(1, () => { RaceScene.Build(); RaceMenu(); });
		Engine.LoadScene(1);
		foreach (int flag in new[] { 1, 0 })
		{
			var menu = Find<gamemenu>("garagebutton");
			menu.buttons = flag;
			menu.changecontrols();
			Engine.Frame();
			Assert.Equal(1 - flag, PlayerPrefs.GetInt("buttons"));
			Assert.NotSame(menu, Find<gamemenu>("garagebutton"));
			menu = Find<gamemenu>("garagebutton");
			menu.gears = flag;
			menu.changegears();
			Engine.Frame();
			Assert.Equal(1 - flag, PlayerPrefs.GetInt("gears"));
			Assert.NotSame(menu, Find<gamemenu>("garagebutton"));
		}

		Make("gasbutton");
		Make("refillwindow");
		var r = Find<restart>("restart");
		r.gasposition = new Vector3(5, 6, 0);
		r.plusone();
		r.plusone();
		Assert.Equal(2, PlayerPrefs.GetInt("howmany"));
		r.minusone();
		Assert.Equal(1, PlayerPrefs.GetInt("howmany"));
		r.ispremium = 1;
		r.minusone();
		Assert.Equal(1, PlayerPrefs.GetInt("howmany"));
		r.fill5();
		Assert.Equal(10, r.howmany);
		Assert.Equal(new Vector3(5, 6, 0), GameObject.Find("gasbutton").transform.localPosition);
		Assert.Equal(9999f, GameObject.Find("refillwindow").transform.localPosition.x);
		r.isold();
		r.fill5();
		Assert.Equal(5, r.howmany);
		NoErrors();
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PauseStopsTheRaceUntilResumed(bool escape)
	{
		SaveBike();
		BuildRace(extra: () =>
		{
			Make("pausebutton", typeof(showoptions2)).GetComponent<showoptions2>().shownumber = 11;
			Make("resumebutton", typeof(showoptions2)).GetComponent<showoptions2>().shownumber = 11;
			Make("close", Make("tip"), typeof(showoptions2)).GetComponent<showoptions2>().shownumber = 12;
		});
		Launch();
		Engine.Run(1f);
		if (escape) Escape();
		else Find<showoptions2>("pausebutton").showopti();
		BikeControl bike = Bike;
		Vector3 at = bike.transform.position;
		string lap = TextOf("timeattacktext");
		Assert.Equal(Vector3.zero, MenuAt);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(bike.enabled);
		Assert.Equal(0, bike.ready);
		Assert.Equal(1, bike.olipaussil);
		Assert.True(bike.GetComponent<Rigidbody>().isKinematic);
		Assert.False(bike.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(0f, Volume("sound1"));
		Assert.Equal(0f, Volume("sound4"));
		Assert.Equal(0, Find<turbosound>("sound4").ready);
		Engine.Run(2f);
		Assert.Equal(at, bike.transform.position);
		Assert.Equal(lap, TextOf("timeattacktext"));

		Find<showoptions2>("resumebutton").hideoptions();
		Assert.Equal(9990f, MenuAt.x);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(bike.enabled);
		Assert.Equal(1, bike.ready);
		Assert.False(bike.GetComponent<Rigidbody>().isKinematic);
		Assert.True(bike.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(1f, Volume("sound1"));
		Assert.Equal(0.2f, Volume("sound4"));
		Assert.Equal(1, Find<turbosound>("sound4").ready);
		Engine.Run(1f);
		Assert.True(bike.transform.position.x > at.x + 5f);
		Assert.NotEqual(lap, TextOf("timeattacktext"));

		// A race panel's close entry removes the panel.
		Find<showoptions2>("close").hideoptions();
		Engine.Frame();
		Assert.Null(GameObject.Find("tip"));
		NoErrors();
	}

	[Fact]
	public void TimeAttackKeepsABestLapThroughTwoCheckpointsAndTheGhostReplaysIt()
	{
		Random.InitState(3);
		SaveBike();
		float[] gateX = { 2, 20, 40, 60, 80, 100, 115, 130, 145 };
		var gates = new List<GameObject>();
		System.Action track = () =>
		{
			Engine.Prefab(() => { var b = (GameObject)Resources.Load("mopo1manki"); Make("Body", b); return b; }, "mopo1manki");
			var ta = Make("mapwood", typeof(timeattack)).GetComponent<timeattack>();
			ta.ghostt = Engine.Prefab(() => Make("ghostbike"));
			ta.record = 100;
			gates.Clear();
			for (int i = 0; i < gateX.Length; i++)
			{
				var gate = Make("gate" + i, typeof(BoxCollider), typeof(checkpoints));
				gate.GetComponent<checkpoints>().isgoal = i == 0 || i == 3 || i == 5 || i == 8 ? 1 : 0;
				gate.transform.position = new Vector3(gateX[i], 0, 0);
				gates.Add(gate);
			}
		};
		BuildRace(extra: track);
		timeattack attack = Find<timeattack>("mapwood");
		Launch();
		int next = 0;
		// Rides up to gate last, passing the gates before it; passing last is left to the caller.
		System.Action<int> rideTo = last =>
		{
			for (; ; next++)
			{
				Assert.True(RunUntil(() => Bike.transform.position.x >= gateX[next], 10));
				if (next == last) return;
				Bike.SendMessage("OnTriggerEnter", gates[next].GetComponent<Collider>());
			}
		};
		System.Action pass = () => Bike.SendMessage("OnTriggerEnter", gates[next++].GetComponent<Collider>());

		// Lap 1 passes two checkpoints and beats the record: kept, saved, announced.
		rideTo(3);
		var lap1 = new List<Vector3>(attack.paikat);
		float time1 = attack.time;
		Assert.True(lap1.Count > 10);
		pass();
		Assert.Equal("Lap time: " + time1.ToString("#"), TextOf("lap record"));
		Assert.Equal(int.Parse(time1.ToString("#")), PlayerPrefs.GetInt("timeattack"));
		Assert.Equal(lap1, attack.ennatyspaikat);
		Assert.Equal(lap1[5].x, PlayerPrefs.GetFloat("6positionx5"));

		// Lap 2, faster but through one checkpoint only, is not kept; the ghost rides lap 1.
		Engine.Frame();
		Vector3 ghostStart = GameObject.Find("ghost").transform.position;
		Assert.Equal(lap1[0], ghostStart);
		rideTo(5);
		Vector3 ghost = GameObject.Find("ghost").transform.position;
		Assert.InRange(ghost.x, ghostStart.x + 5f, lap1[lap1.Count - 1].x);
		pass();
		Assert.True(attack.record == time1);
		Assert.Equal(lap1, attack.ennatyspaikat);

		// Lap 3 through two checkpoints beats lap 1: its replay alone is kept and saved.
		rideTo(8);
		var lap3 = new List<Vector3>(attack.paikat);
		pass();
		Assert.True(attack.record < time1);
		Assert.Equal(lap3, attack.ennatyspaikat);

		// The next start loads the saved replay.
		BuildRace(extra: track);
		Engine.Frame();
		Assert.Equal(lap3, Find<timeattack>("mapwood").ennatyspaikat);
		NoErrors();
	}
}
