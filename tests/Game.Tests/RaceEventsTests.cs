using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using CompleteProject;
using System.Collections.Generic;
using Xunit;

// Crash, restart and continue (with the ads' free continues and the coin offer), pause and
// resume, time attack.
public class RaceEventsTests : GameTest
{
	static Vector3 MenuAt { get { return GameObject.Find("gamemenu").transform.localPosition; } }
	static float Volume(string name) { return Find<AudioSource>(name).volume; }

	// A saved bike with the turbo part (its whine is on sound4) opens the race.
	static void Open(int maa = 1, int speed = 150, int acc = 100)
	{
		PlayerPrefs.SetInt("0turbo", 2);
		Race.Open(maa, speed, acc);
	}

	static void Crash()
	{
		Find<BikeAnimation>("Player").kaatuunytt();
		Engine.Run(4.1f);
		Assert.Equal("Crashed!\n\nTry again?", TextOf("menuinfoa"));
	}

	[Theory]
	[InlineData("police", 0, 101)]
	[InlineData("timer", 1, 3)]
	[InlineData("timer", 2, 2)]
	[InlineData("police", 3, 102)]
	public void CrashThrowsTheRiderAndShowsTheResult(string source, int isgoal, int maa)
	{
		Random.InitState(7);
		PlayerPrefs.SetInt("coins", 1000);
		// On a quarter-mile police level the police car catches a slow bike.
		Open(maa, source == "police" ? 60 : 150, source == "police" ? 30 : 100);
		Engine.Frame();
		// What the crash or finish means is the rider's setting.
		Find<BikeAnimation>("Player").isgoal = isgoal;
		if (source == "police")
			Race.Launch();
		else
			RaceScene.Activate(source);
		GameObject rider = GameObject.Find("Player");
		bool rivalBlown = false;
		System.Func<bool> blown = () => rivalBlown |= GameObject.Find("enemy").transform.Find("explosion(Clone)") != null;
		System.Func<bool> watch = () => blown() && false;
		Assert.True(RaceScene.RunUntil(() => { watch(); return GameObject.Find("Player69") != null; }, 40), "no crash");
		float crashedAt = Race.Bike.transform.position.x;
		Assert.True(source == "police" ? crashedAt > Race.X0 + 20f : crashedAt == Race.X0);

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
		Assert.Equal(isgoal == 0, Race.Bike.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, Race.Bike.ready);
		Assert.False(GameObject.Find("gamemenu").transform.GetChild(0).gameObject.activeSelf);

		int[] pay = { 0, 20 * maa, 20000, 25 * maa };
		string[] results = { "Crashed!\n\nTry again?", "Good!", "Nice Lap!", "Congratulations!" };
		Assert.Equal(isgoal == 0 ? results[0] : results[isgoal] + "\n+" + pay[isgoal] + " Coins\nRound exp: 0", TextOf("menuinfoa"));
		Assert.Equal(1000 + pay[isgoal], PlayerPrefs.GetInt("coins"));
		if (isgoal > 0)
			Assert.Equal(isgoal == 2 ? "Restart" : "Next\nlevel", TextOf("menurestarttext"));

		// A crash shows its menu after the countdown of 200 physics steps; a finish shows it at once.
		RaceScene.RunUntil(watch, 3.8f);
		Assert.Equal(isgoal == 0 ? 9990f : 0f, MenuAt.x);
		RaceScene.RunUntil(watch, 0.3f);
		Assert.Equal(Vector3.zero, MenuAt);
		Assert.True(GameObject.Find("WheelBack").transform.position.y < wheelY - 10f);
		Assert.True(Race.Bike.speed < 2f, "still moving at " + Race.Bike.speed);

		// The bike's explosion goes off where it lies; the level-2 rival (and one in ten from level 10
		// on) blows up past x 355.
		Find<bikespawn>("bikespawn").createexplosion();
		Assert.Equal(Race.Bike.transform.position, GameObject.Find("explosion(Clone)").transform.position);
		RaceScene.RunUntil(blown, 12);
		Assert.True(GameObject.Find("enemy").transform.position.x > 355f);
		Assert.Equal(maa == 2 || Find<enemy>("enemy").randomact == 3, rivalBlown);

		// The rider stays off the bike, and a later crash call plays no sound again.
		Assert.Null(rider.transform.parent);
		System.Func<int> sounds = () => Race.Bike.GetComponent<AudioSource>().played.Count + Find<AudioSource>("sound1").played.Count;
		int heard = sounds();
		rider.GetComponent<BikeAnimation>().kaatuunytt();
		Assert.Equal(heard, sounds());
		NoErrors();
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TryAgainRespawnsTheBikeAndFreeContinuesAreCounted(bool paid)
	{
		Random.InitState(5);
		Open();
		// The race's shop (the coin offer opens it) is the one way to pay.
		if (paid) Find<Purchaser>("shopmenu").ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition("buy1a", ProductType.NonConsumable))));
		for (int round = 1; round <= 4; round++)
		{
			Race.Launch();
			Engine.Run(1f);
			GameObject old = GameObject.Find("mopo");
			Assert.True(old.transform.position.x > Race.X0 + 5f);
			Crash();
			Find<restart>("restart").restart2();
			Assert.Equal(9990f, MenuAt.x);
			Assert.Equal("Restart", TextOf("menurestarttext"));
			Assert.Equal("Menu", TextOf("menuinfoa"));
			Assert.Equal("", TextOf("lap record"));
			Assert.True(GameObject.Find("menubuttons").activeSelf);
			Assert.Equal(1f, Time.timeScale);
			Engine.Frame();

			// A new bike with its rider and wheels stands at the start; the rival is back beside it.
			// Unpaid, three continues are free; then no ad is ready and play goes on.
			GameObject bike = GameObject.Find("mopo");
			Assert.NotSame(old, bike);
			Assert.Equal(RaceScene.Start, bike.transform.position);
			Assert.Null(GameObject.Find("Player69"));
			Assert.Same(bike.transform, GameObject.Find("WheelBack").transform.parent);
			Assert.Same(bike.transform, GameObject.Find("Player").transform.root);
			Assert.Equal(RaceScene.Start + new Vector3(0, 0, 3), GameObject.Find("enemy").transform.position);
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
		Race.Escape();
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
	public void RestartAfterACrashCountsNoWin()
	{
		// On a long level the rival is far ahead and still racing when the player restarts.
		Open(101);
		Race.Launch();
		Engine.Run(1f);
		Crash();
		RaceScene.RunUntil(() => false, 4f);
		Assert.Equal(0, Find<gamelogic>("gamelogic").vihollinenmaalissa);
		Find<restart>("restart").restart2();
		Assert.Equal(0, PlayerPrefs.GetInt("voitot2s"));
		Assert.Equal(0, PlayerPrefs.GetInt("difficult"));
		NoErrors();
	}

	[Fact]
	public void LevelButtonsInTheRaceMenuLeaveOrRestartAtTheNewLevel()
	{
		PlayerPrefs.SetInt("coins", 12000);
		Open();
		Engine.Frame();
		Assert.Equal("Level 1 /35", TextOf("trackdriftleveltext"));
		Assert.Equal("Level 1 /149", TextOf("tracklavaleveltext"));

		// A locked track the player cannot pay for does nothing.
		Find<selecttrack>("track7").click();
		Engine.Frame();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(1, PlayerPrefs.GetInt("maa"));
		Assert.Equal(12000, PlayerPrefs.GetInt("coins"));

		// After a crash the rider lies off the bike: the drift level starts here and now, its
		// finish at spawnplace3.
		Race.Launch();
		Crash();
		GameObject old = GameObject.Find("mopo");
		Find<selectdriftlevel>("drift").click();
		Engine.Run(1.1f);
		Assert.Equal(301, PlayerPrefs.GetInt("maa"));
		Assert.NotSame(old, GameObject.Find("mopo"));
		Assert.Equal("Rival 301", TextOf("name1"));
		Assert.Equal(GameObject.Find("spawnplace3").transform.position.x, GameObject.Find("maali").transform.position.x);
		Assert.Equal(Race.X0 + 400, GameObject.Find("maali").transform.position.x);
		Assert.Equal(1, Find<enemy>("enemy").keulintahaaste);
		Assert.Equal(9990f, MenuAt.x);

		// With the rider on the bike a paid track goes to the garage.
		Find<selecttrack>("track3").click();
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(3, PlayerPrefs.GetInt("maa"));
		Assert.Equal(2000, PlayerPrefs.GetInt("coins"));

		// Back in the race the track shows as bought; the lava level also leaves for the garage.
		Engine.LoadScene(1);
		Engine.Frame();
		Transform bought = GameObject.Find("track3").transform;
		Assert.Equal("Select", bought.GetChild(0).GetComponent<Text>().text);
		Assert.Equal("", bought.GetChild(2).GetComponent<Text>().text);
		Race.Escape();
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
		Open();
		// Each toggle is pressed in the paused race's menu; the new race runs.
		foreach (int flag in new[] { 1, 0 })
		{
			Engine.Frame();
			Race.Escape();
			var menu = Find<gamemenu>("garagebutton");
			menu.buttons = flag;
			menu.changecontrols();
			Engine.Frame();
			Assert.Equal(1 - flag, PlayerPrefs.GetInt("buttons"));
			Assert.Equal(1f, Time.timeScale);
			Assert.NotSame(menu, Find<gamemenu>("garagebutton"));
			Engine.Frame();
			Race.Escape();
			menu = Find<gamemenu>("garagebutton");
			menu.gears = flag;
			menu.changegears();
			Engine.Frame();
			Assert.Equal(1 - flag, PlayerPrefs.GetInt("gears"));
			Assert.Equal(1f, Time.timeScale);
			Assert.NotSame(menu, Find<gamemenu>("garagebutton"));
		}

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
		Assert.Equal(new Vector3(9999, -20, 0), GameObject.Find("refillwindow").transform.localPosition);
		r.isold();
		r.fill5();
		Assert.Equal(5, r.howmany);

		// The first trip to the garage is a free one, counted.
		Find<gamemenu>("garagebutton").togaragee();
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(1, PlayerPrefs.GetInt("videooswatched"));
		NoErrors();
	}

	[Fact]
	public void CoinOfferOpensTheShopAndBuysRefillsWithEnoughCoins()
	{
		Open();
		Engine.Frame();
		coinoffer offer = Find<coinoffer>("coinoffers");
		offer.openshop();
		Assert.Equal(new Vector3(9990, 9990, 0), GameObject.Find("coinoffers").transform.localPosition);
		Assert.Equal(new Vector3(0, -20, 0), GameObject.Find("shopmenu").transform.localPosition);
		PlayerPrefs.SetInt("coins", 9999);
		offer.buygas();
		Engine.Frame();
		Assert.Equal(9999, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		PlayerPrefs.SetInt("coins", 12000);
		offer.buygas();
		Engine.Frame();
		Assert.Equal(2000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(5, PlayerPrefs.GetInt("howmany"));
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		NoErrors();
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PauseStopsTheRaceUntilResumed(bool escape)
	{
		Open();
		Race.Launch();
		Engine.Run(1f);
		if (escape) Race.Escape();
		else Find<showoptions2>("pausebutton").showopti();
		BikeControl bike = Race.Bike;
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
		// A plain race on levels 1-300 runs no time attack.
		Random.InitState(3);
		Open(4);
		Race.Launch();
		Assert.True(RaceScene.RunUntil(() => TextOf("menuinfoa").StartsWith("You"), 20));
		Assert.Equal("", TextOf("lap record"));
		Assert.False(PlayerPrefs.HasKey("timeattack"));
		Assert.Null(GameObject.Find("ghost"));

		// Time attack: the gates stand on the strip, and the bike passes them as it rides.
		Open(999);
		System.Func<int, bool> past = g => RaceScene.RunUntil(() => Race.Bike.transform.position.x > GameObject.Find("gate" + g).transform.position.x, 10);

		// A lap left through two checkpoints by a restart counts for nothing at the next start.
		Race.Launch();
		Assert.True(past(2));
		Race.Escape();
		Find<restart>("restart").restart2();
		Race.Launch();
		Assert.True(past(0));
		Assert.False(PlayerPrefs.HasKey("timeattack"));
		Assert.Equal("", TextOf("lap record"));
		timeattack attack = Find<timeattack>("mapwood");

		// Lap 1 (gates 0-3) passes two checkpoints and beats the record: kept, saved, announced.
		Assert.True(past(3));
		var lap1 = new List<Vector3>(attack.ennatyspaikat);
		float time1 = attack.record;
		Assert.True(lap1.Count > 10);
		Assert.InRange(lap1[0].x, Race.X0 + 2, Race.X0 + 5);
		Assert.Equal("Lap time: " + time1.ToString("#"), TextOf("lap record"));
		Assert.Equal(int.Parse(time1.ToString("#")), PlayerPrefs.GetInt("timeattack"));
		Assert.Equal(lap1[5].x, PlayerPrefs.GetFloat("6positionx5"));

		// Lap 2 (gates 3-5), faster but through one checkpoint only, is not kept; the ghost rides lap 1.
		Engine.Frame();
		Vector3 ghostStart = GameObject.Find("ghost").transform.position;
		Assert.Equal(lap1[0], ghostStart);
		Assert.True(past(4));
		Assert.InRange(GameObject.Find("ghost").transform.position.x, ghostStart.x + 2f, lap1[lap1.Count - 1].x);
		Assert.True(past(5));
		Assert.True(attack.record == time1);
		Assert.Equal(lap1, attack.ennatyspaikat);

		// Lap 3 (gates 5-8) through two checkpoints beats lap 1: its replay alone is kept and saved.
		Assert.True(past(8));
		var lap3 = new List<Vector3>(attack.ennatyspaikat);
		Assert.True(attack.record < time1);
		Assert.True(lap3[0].x > Race.X0 + 100);

		// The next start loads the saved replay, and the saved best is the record to beat.
		Engine.LoadScene(1);
		Engine.Frames(2);
		Assert.Equal(lap3, Find<timeattack>("mapwood").ennatyspaikat);
		Assert.Equal(PlayerPrefs.GetInt("timeattack"), Find<timeattack>("mapwood").record);
		NoErrors();
	}
}
