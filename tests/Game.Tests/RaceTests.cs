/*
 * Drives the race scene through the Race helpers. Open writes the PlayerPrefs keys the race reads
 * and loads scene 1. Launch holds Space and UpArrow until the "current wheelie" text reads
 * "Release Clutch!", waits the reaction time and lets Space go, so Open must come before it.
 * Finish chains Launch into a wait for a result text that starts with "You". The tests then run
 * frames and check texts, PlayerPrefs, audio and rigidbodies, and
 * BikeSwitchPicksOneBikeForTheCamera builds its own scene instead of loading one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// What the race tests share: a saved game opening the race, the launch at the lights, the pause key.
static class Race
{
	/// <summary>
	/// Read on every call, so it tracks the loaded scene; a bike that has not moved stands at x
	/// equal to X0.
	/// </summary>
	public static float X0 { get { return RaceScene.Start.x; } }
	/// <summary>
	/// Found by name on each call, so after a reload it returns the new scene's bike rather than
	/// one held from before.
	/// </summary>
	public static BikeControl Bike { get { return GameObject.Find("mopo").GetComponent<BikeControl>(); } }
	public static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	// Saves what the garage saves before a race (bike, level, the bike's figures) and opens the race.
	public static void Open(int maa = 1, int speed = 150, int acc = 100, int mopo = 0)
	{
		// With the defaults, Open(), the race runs on maa 1 with speed 150, acc 100 and mopo 0.
		PlayerPrefs.SetInt("mopo", mopo);
		PlayerPrefs.SetInt("maa", maa);
		PlayerPrefs.SetInt("arvospeed", speed);
		PlayerPrefs.SetInt("arvoacc", acc);
		// The keys are written before the load, so the new scene starts with them.
		Engine.LoadScene(1);
	}

	// Holds clutch and gas through the lights and lets the clutch go after the reaction time; returns the texts seen.
	public static List<string> Launch(float reaction = 0.2f)
	{
		var seen = new List<string>();
		Engine.Press(KeyCode.Space);
		Engine.Press(KeyCode.UpArrow);
		// A text is added only when it differs from the last one kept, so a light shown for many
		// frames counts once; the win test expects exactly "", "Hold Clutch & Gas", "Hold Clutch &
		// Tap Gas", "Release Clutch!". The wait stops at the last one or at the limit of 15.
		RaceScene.RunUntil(() => { string t = Text("current wheelie"); if (seen.Count == 0 || seen[seen.Count - 1] != t) seen.Add(t); return t == "Release Clutch!"; }, 15);
		// RunUntil gives up at its limit without failing, so this assert stops the test there
		// instead of letting it launch late.
		Assert.Equal("Release Clutch!", Text("current wheelie"));
		// A reaction of 0.25 here is saved as a "reaction" between 0.2 and 0.32 in the win test.
		Engine.Run(reaction);
		// UpArrow stays down after the launch; a test that wants the gas off releases it itself.
		Engine.Release(KeyCode.Space);
		return seen;
	}

	/// <summary>
	/// The key is down for exactly one frame and then let go.
	/// </summary>
	public static void Escape()
	{
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Engine.Release(KeyCode.Escape);
	}
}

// The drag race from the lights to the result, gears and expert mode, and BikeSwitch.
public class RaceTests : GameTest
{
	static string Result { get { return TextOf("menuinfoa"); } }

	static void Finish()
	{
		Race.Launch(0.25f);
		// The message carries the current text, so a timeout shows what the screen said instead.
		Assert.True(RaceScene.RunUntil(() => Result.StartsWith("You"), 60), "no result: " + Result);
	}

	[Fact]
	public void DragRaceFromTheLightsToAWin()
	{
		// Starting from 1000 coins, the 3040 a win pays gives the 4040 checked after the finish.
		PlayerPrefs.SetInt("coins", 1000);
		PlayerPrefs.SetInt("paintmopo0", 1);
		PlayerPrefs.SetInt("0exhaust", 2);
		PlayerPrefs.SetInt("0turbo", 2);
		Race.Open();
		// One frame lets the spawn paint the body, place the parts and set the camera target
		// before they are checked.
		Engine.Frame();
		GameObject mopo = GameObject.Find("mopo");
		Assert.Same(Find<bikespawn>("bikespawn").specialpaint1, mopo.transform.Find("body").GetComponent<Renderer>().material);
		Assert.True(GameObject.Find("putkenpaikka 1").activeSelf);
		Assert.True(GameObject.Find("turbonpaikka 1").activeSelf);
		Assert.Same(mopo.transform, Find<BikeCamera>("Main Camera").target);
		Assert.Equal("Rival 1", TextOf("name1"));
		// The engine idles on the Low sound.
		Engine.Frame();
		AudioSource low = Find<AudioSource>("Low"), high = Find<AudioSource>("High");
		Assert.True(low.isPlaying && high.isPlaying);
		Assert.Equal(1f, low.volume);
		Assert.Equal(0f, high.volume);

		List<string> lights = Race.Launch(0.25f);
		Assert.Equal(new[] { "", "Hold Clutch & Gas", "Hold Clutch & Tap Gas", "Release Clutch!" }, lights);
		// Checked to three decimals: holding the clutch kept the bike on its start mark through
		// the lights.
		Assert.Equal(Race.X0, mopo.transform.position.x, 3);
		// Gas with the clutch held spun the back wheel: skid marks where it stands.
		Assert.Contains(GameObject.Find("WheelBack").transform.position, Find<Skidmarks>("Skidmarks").marks);
		Engine.Run(1f);
		Assert.True(mopo.transform.position.x > Race.X0 + 1f);
		Assert.InRange(high.volume, 0.1f, 0.95f);
		// The two engine sounds cross-fade and the high one's pitch follows its volume; with high
		// at 0.4, low is 0.6 and the pitch 1.4.
		Assert.Equal(1f, low.volume + high.volume, 3);
		Assert.Equal(1f + high.volume, high.pitch, 3);
		Assert.True(GameObject.Find("Main Camera").transform.position.x < mopo.transform.position.x);
		Assert.InRange(PlayerPrefs.GetFloat("reaction"), 0.2f, 0.32f);

		Assert.True(RaceScene.RunUntil(() => Result.StartsWith("You"), 60));
		Assert.StartsWith("You Won!\n3040 coins", Result);
		Assert.Equal(4040, PlayerPrefs.GetInt("coins"));
		// A win moves maa on from 1 to 2 and marks level 2 unlocked.
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		Assert.Equal(1, PlayerPrefs.GetInt("maaunlockedd2"));
		Assert.Equal("Next\nlevel", TextOf("menurestarttext"));
		Assert.True(PlayerPrefs.GetInt("maxspeed") > 100);
		// Past the line the gas is still held, but the bike is no longer pushed nor its speed recorded.
		Rigidbody body = Race.Bike.GetComponent<Rigidbody>();
		float atLine = body.velocity.magnitude;
		int record = PlayerPrefs.GetInt("maxspeed");
		RaceScene.RunUntil(() => false, 2);
		Assert.True(body.velocity.magnitude <= atLine, atLine + " -> " + body.velocity.magnitude);
		Assert.Equal(record, PlayerPrefs.GetInt("maxspeed"));
		// Letting go of the gas, the revs and the turbo whine fall, and still nothing pushes.
		Engine.Release(KeyCode.UpArrow);
		RaceScene.RunUntil(() => false, 2);
		// Two seconds off the gas bring motorRPM back exactly to idleRPM.
		Assert.Equal(Race.Bike.idleRPM, Race.Bike.motorRPM);
		Assert.Equal(0f, high.volume);
		Assert.Equal(0.2f, Find<AudioSource>("sound4").volume);
		Assert.True(body.velocity.magnitude <= atLine);
		// Waits up to 30 for the rival's liikkuu to reach 0 before reading the saved count.
		RaceScene.RunUntil(() => Find<enemy>("enemy").liikkuu == 0, 30);
		Assert.Equal(1, PlayerPrefs.GetInt("voitot2s"));
		NoErrors();
	}

	[Fact]
	public void SlowBikeLosesAndTheDifficultyEases()
	{
		PlayerPrefs.SetInt("difficult", 1);
		Race.Open(speed: 40, acc: 20);
		// A 1.1 s reaction shows up as "1.1" in the loss text.
		Race.Launch(1.1f);
		Assert.True(RaceScene.RunUntil(() => Result.StartsWith("You"), 60), "no result: " + Result);
		Assert.StartsWith("You lost!\n\n\nYour Reaction: 1.1", Result);
		Assert.Contains("Rival 1", Result);
		// The first race lost, the menu's button restarts it.
		Assert.Equal("Restart", TextOf("menurestarttext"));
		// A loss with difficult at 1 writes it back as 0, and maa stays at 1.
		Assert.Equal(0, PlayerPrefs.GetInt("difficult"));
		Assert.Equal(1, PlayerPrefs.GetInt("maa"));
		NoErrors();
	}

	[Fact]
	public void RivalStandsOnTheMarkOfItsTrackRange()
	{
		// Pairs of maa and the rival's expected x offset from its mark: 300 gives 0.5, 301 and 400
		// give 0.99 and 401 gives 0.5, so the 0.99 offset holds for 301 through 400 and both ends
		// are probed.
		foreach (var c in new[] { System.Tuple.Create(300, 0.5f), System.Tuple.Create(301, 0.99f), System.Tuple.Create(400, 0.99f), System.Tuple.Create(401, 0.5f) })
		{
			// Each pair reloads the race, so the offsets do not carry over from one level to the
			// next.
			Race.Open(c.Item1);
			Engine.Frame();
			Transform place = GameObject.Find("enemyplacee").transform, bike = GameObject.Find("vastusmopo").transform;
			Assert.Same(place, bike.parent);
			Assert.Equal(c.Item2, bike.position.x - place.position.x, 4);
		}
		NoErrors();
	}

	[Fact]
	public void FasterBikeFinishesSooner()
	{
		var times = new List<float>();
		foreach (int figure in new[] { 80, 160 })
		{
			// The same figure goes to both speed and acc, 80 and then 160.
			Race.Open(speed: figure, acc: figure);
			Finish();
			// Read before the next Open reloads the scene and loses this gamelogic.
			times.Add(Find<gamelogic>("gamelogic").mylaptime);
		}
		// The stronger bike must be more than half a second faster; the message shows both times.
		Assert.True(times[1] < times[0] - 0.5f, times[0] + " vs " + times[1]);
		NoErrors();
	}

	[Fact]
	public void ExpertModeKeepsTheGearButtonsThatShiftTheManualBike()
	{
		PlayerPrefs.SetInt("expertmode", 1);
		PlayerPrefs.SetInt("ismanual", 1);
		Race.Open(mopo: 5);
		Engine.Frame();
		Assert.True(Find<Toggle>("Toggle").isOn);
		Race.Launch(0.1f);
		Engine.Run(3f);
		Assert.Equal(1, Race.Bike.currentGear);
		// With no shift by hand, the manual bike is still in gear 1 after 3 s, at a speed between
		// 20 and 31.
		Assert.InRange(Race.Bike.speed, 20f, 31f);
		Find<gearchange>("gearup").changegear();
		Find<gearchange>("gearup").changegear();
		// Each changegear call moves one gear, so two calls on gearup go from 1 to 3.
		Assert.Equal(3, Race.Bike.currentGear);
		Engine.Run(3f);
		Assert.True(Race.Bike.speed > 50f);
		Find<gearchange>("geardown").changegear();
		Assert.Equal(2, Race.Bike.currentGear);

		// Expert mode off is saved and the garage opens.
		Find<Toggle>("Toggle").isOn = false;
		// The toggle is switched off before click, and click saves its state: expertmode reads 0
		// straight after.
		Find<expertmodee>("Toggle").click();
		Assert.Equal(0, PlayerPrefs.GetInt("expertmode"));
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		NoErrors();
	}

	[Fact]
	public void AutomaticGearsShiftAtTheRevLimitWithoutGearButtons()
	{
		Race.Open();
		Engine.Frame();
		// Without expert mode and on mopo 0 there is no "gearbutton" object.
		Assert.Null(GameObject.Find("gearbutton"));
		Assert.False(Find<Toggle>("Toggle").isOn);
		Race.Launch(0.1f);
		Assert.Equal(1, Race.Bike.currentGear);
		Engine.Run(1f);
		Assert.True(Race.Bike.currentGear > 1);
		Engine.Run(6f);
		// After 1 s the automatic box has left gear 1, and 6 s later it sits in gear 5.
		Assert.Equal(5, Race.Bike.currentGear);

		// Expert mode on the first bike has no gear buttons either.
		PlayerPrefs.SetInt("expertmode", 1);
		// The reload keeps the PlayerPrefs Open wrote, so only expertmode differs.
		Engine.LoadScene(1);
		Engine.Frame();
		Assert.True(Find<Toggle>("Toggle").isOn);
		Assert.Null(GameObject.Find("gearbutton"));
		NoErrors();
	}

	[Fact]
	public void BikeSwitchPicksOneBikeForTheCamera()
	{
		BikeSwitch sw = null;
		Engine.BuildScene(() =>
		{
			sw = new GameObject("switch", typeof(BikeSwitch)).GetComponent<BikeSwitch>();
			sw.MyCamera = new GameObject("cam", typeof(BikeCamera)).transform;
			sw.Bikes = new[] { new GameObject("a", typeof(BikeControl)).transform, new GameObject("b", typeof(BikeControl)).transform };
			// Only bike "b" has a cameraSwitchView, which the camera is expected to take when that
			// bike is picked.
			sw.Bikes[1].GetComponent<BikeControl>().bikeSetting.cameraSwitchView = new GameObject("view").transform;
		});
		// Index 1 points the camera at bike "b", hands it the view named "view" and leaves only
		// that bike with activeControl.
		sw.CurrentBikeActive(1);
		Assert.Same(sw.Bikes[1], sw.MyCamera.GetComponent<BikeCamera>().target);
		Assert.Equal("view", sw.MyCamera.GetComponent<BikeCamera>().cameraSwitchView.name);
		Assert.False(sw.Bikes[0].GetComponent<BikeControl>().activeControl);
		Assert.True(sw.Bikes[1].GetComponent<BikeControl>().activeControl);
		// Index 5 matches neither of the two bikes: both end with activeControl false, and the
		// camera keeps target "b".
		sw.CurrentBikeActive(5);
		Assert.False(sw.Bikes[1].GetComponent<BikeControl>().activeControl);
		Assert.Same(sw.Bikes[1], sw.MyCamera.GetComponent<BikeCamera>().target);
	}
}
