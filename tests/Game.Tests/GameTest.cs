using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from a fresh engine, empty PlayerPrefs, a new, unpaid player and the start's two
// scenes registered (Engine.LoadScene(0) opens the garage, 1 the race).
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		Engine.LogToConsole = false;
		PlayFab.PlayFabServerStandIn.Reset();
		Engine.RegisterScene(0, GarageScene.Build, "garage");
		Engine.RegisterScene(1, RaceScene.Build, "race");
	}

	protected static string TextOf(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	protected static void NoErrors() { Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors)); }
}
