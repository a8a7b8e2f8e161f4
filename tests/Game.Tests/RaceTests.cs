using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// R1 the drag race from the lights to the result, R2 gears, and BikeSwitch.
public class RaceTests : GameTest
{
	static void SaveBike(int speed, int acc, int manual = 0)
	{
		PlayerPrefs.SetInt("mopo", 0);
		PlayerPrefs.SetInt("maa", 1);
		PlayerPrefs.SetInt("arvospeed", speed);
		PlayerPrefs.SetInt("arvoacc", acc);
		PlayerPrefs.SetInt("ismanual", manual);
	}

	static string Lights { get { return GameObject.Find("current wheelie").GetComponent<Text>().text; } }
	static string Result { get { return GameObject.Find("menuinfoa").GetComponent<Text>().text; } }
	static BikeControl Bike { get { return GameObject.Find("mopo").GetComponent<BikeControl>(); } }

	// Holds clutch and gas through the lights and lets the clutch go after the reaction time.
	static List<string> Launch(float reaction)
	{
		var seen = new List<string>();
		Engine.Press(KeyCode.Space);
		Engine.Press(KeyCode.UpArrow);
		RaceScene.RunUntil(() => { if (seen.Count == 0 || seen[seen.Count - 1] != Lights) seen.Add(Lights); return Lights == "Release Clutch!"; }, 15);
		Engine.Run(reaction);
		Engine.Release(KeyCode.Space);
		return seen;
	}

	static void Race(float reaction = 0.25f)
	{
		Launch(reaction);
		Assert.True(RaceScene.RunUntil(() => Result.StartsWith("You"), 60), "no result: " + Result);
	}

	[Fact]
	public void DragRaceFromTheLightsToAWin()
	{
		SaveBike(150, 100);
		PlayerPrefs.SetInt("coins", 1000);
		PlayerPrefs.SetInt("paintmopo0", 1);
		PlayerPrefs.SetInt("0exhaust", 2);
		PlayerPrefs.SetInt("0turbo", 2);
		var paint = new Material((Shader)null);
		Engine.BuildScene(() => { RaceScene.Build(); GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint1 = paint; }, 1);
		Engine.Frame();
		GameObject mopo = GameObject.Find("mopo");
		Assert.Same(paint, mopo.transform.Find("body").GetComponent<Renderer>().material);
		Assert.True(GameObject.Find("putkenpaikka1").activeSelf);
		Assert.True(GameObject.Find("turbo1").activeSelf);
		Assert.Same(mopo.transform, GameObject.Find("Main Camera").GetComponent<BikeCamera>().target);

		List<string> lights = Launch(0.25f);
		Assert.Equal(new[] { "", "Hold Clutch & Gas", "Hold Clutch & Tap Gas", "Release Clutch!" }, lights);
		Assert.Equal(0f, mopo.transform.position.x, 3);
		Engine.Run(1f);
		Assert.True(mopo.transform.position.x > 1f);
		Assert.True(GameObject.Find("Main Camera").transform.position.x < mopo.transform.position.x);
		float reaction = PlayerPrefs.GetFloat("reaction");
		Assert.InRange(reaction, 0.2f, 0.32f);

		Assert.True(RaceScene.RunUntil(() => Result.StartsWith("You"), 60));
		Assert.StartsWith("You Won!\n3040 coins", Result);
		Assert.Equal(4040, PlayerPrefs.GetInt("coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		Assert.Equal(1, PlayerPrefs.GetInt("maaunlockedd2"));
		Assert.Equal("Next\nlevel", GameObject.Find("menurestarttext").GetComponent<Text>().text);
		Assert.True(PlayerPrefs.GetInt("maxspeed") > 100);
		RaceScene.RunUntil(() => GameObject.Find("enemy").GetComponent<enemy>().liikkuu == 0, 30);
		Assert.Equal(1, PlayerPrefs.GetInt("voitot2s"));
		NoErrors();
	}

	[Fact]
	public void SlowBikeLosesAndTheDifficultyEases()
	{
		SaveBike(40, 20);
		PlayerPrefs.SetInt("difficult", 1);
		Engine.BuildScene(() => RaceScene.Build(), 1);
		Race();
		Assert.StartsWith("You lost!", Result);
		Assert.Contains("Rival 1", Result);
		Assert.Equal(0, PlayerPrefs.GetInt("difficult"));
		Assert.Equal(1, PlayerPrefs.GetInt("maa"));
		NoErrors();
	}

	[Fact]
	public void FasterBikeFinishesSooner()
	{
		var times = new List<float>();
		foreach (int figure in new[] { 80, 160 })
		{
			Engine.Reset();
			Engine.LogToConsole = false;
			SaveBike(figure, figure);
			Engine.BuildScene(() => RaceScene.Build(enemyMaxSpeed: 20), 1);
			Race();
			times.Add(GameObject.Find("gamelogic").GetComponent<gamelogic>().mylaptime);
		}
		Assert.True(times[1] < times[0] - 0.5f, times[0] + " vs " + times[1]);
	}

	[Fact]
	public void ManualGearsShiftOnlyByTheButtons()
	{
		SaveBike(150, 100, 1);
		Engine.BuildScene(() => { RaceScene.Build(); new GameObject("gearup", typeof(gearchange)).GetComponent<gearchange>().isup = 1; new GameObject("geardown", typeof(gearchange)); }, 1);
		Launch(0.1f);
		Engine.Run(3f);
		Assert.Equal(1, Bike.currentGear);
		Assert.InRange(Bike.speed, 20f, 31f);
		GameObject.Find("gearup").GetComponent<gearchange>().changegear();
		GameObject.Find("gearup").GetComponent<gearchange>().changegear();
		Assert.Equal(3, Bike.currentGear);
		Engine.Run(3f);
		Assert.True(Bike.speed > 50f);
		GameObject.Find("geardown").GetComponent<gearchange>().changegear();
		Assert.Equal(2, Bike.currentGear);
		NoErrors();
	}

	[Fact]
	public void AutomaticGearsShiftAtTheRevLimit()
	{
		SaveBike(150, 100);
		Engine.BuildScene(() => RaceScene.Build(), 1);
		Launch(0.1f);
		Assert.Equal(1, Bike.currentGear);
		Engine.Run(1f);
		Assert.True(Bike.currentGear > 1);
		Engine.Run(6f);
		Assert.Equal(5, Bike.currentGear);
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
			sw.Bikes[1].GetComponent<BikeControl>().bikeSetting.cameraSwitchView = new GameObject("view").transform;
		});
		sw.CurrentBikeActive(1);
		Assert.Same(sw.Bikes[1], sw.MyCamera.GetComponent<BikeCamera>().target);
		Assert.Equal("view", sw.MyCamera.GetComponent<BikeCamera>().cameraSwitchView.name);
		Assert.False(sw.Bikes[0].GetComponent<BikeControl>().activeControl);
		Assert.True(sw.Bikes[1].GetComponent<BikeControl>().activeControl);
		sw.CurrentBikeActive(5);
		Assert.False(sw.Bikes[1].GetComponent<BikeControl>().activeControl);
		Assert.Same(sw.Bikes[1], sw.MyCamera.GetComponent<BikeCamera>().target);
	}
}
