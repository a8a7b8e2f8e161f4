// The start: Unity is not here, so this program plays the engine's part. It registers the garage
// (scene 0) and race (scene 1) builders (the scenes hold their prefabs), loads the garage as a new player, picks
// a bike, presses the race button, then holds clutch and gas through the lights, lets the clutch go on
// "Release Clutch!" and reports the finish contacts until gamelogic writes the result.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static string TextOf(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	public static int Main()
	{
		Engine.Reset();
		Engine.LogToConsole = false;
		Engine.RegisterScene(0, GarageScene.Build, "garage");
		Engine.RegisterScene(1, () => RaceScene.Build(), "race");

		Engine.LoadScene(0);
		Engine.Run(1.5f);
		Console.WriteLine("Garage: " + TextOf("globalname") + ", coins " + TextOf("coins") + ", rider " + TextOf("nametext"));
		// With the starting coins the next bike is too dear (the shop opens); back to the free first
		// bike, open the level window (it saves the bike's figures) and press the race button.
		var garage = GameObject.Find("renderplace").GetComponent<rendercamera>();
		garage.nextmopo();
		Engine.Frame();
		GameObject.Find("selectglobalmopo").GetComponent<selectglobalmopo>().click();
		bool shop = GameObject.Find("shopmenu").transform.localPosition == Vector3.zero;
		Console.WriteLine("Unlock " + TextOf("globalname") + " for " + TextOf("selectglobalprize") + ": " + (shop ? "too few coins, the shop opens" : "unlocked"));
		garage.previousmopo();
		Engine.Frame();
		var options = GameObject.Find("optionsmenu").GetComponent<showoptions2>();
		options.shownumber = 1;
		options.showopti();
		GameObject.Find("challenge1").GetComponent<startchallenge>().click();
		Console.WriteLine("Opponent: " + TextOf("opponentnametext").Replace("\n", ", "));
		GameObject.Find("racebutton").GetComponent<startcompeti>().pressnow();
		Engine.Frame();
		Console.WriteLine("Race, level " + PlayerPrefs.GetInt("maa") + ", bike " + PlayerPrefs.GetInt("mopo"));

		string lights = "";
		Engine.Press(KeyCode.Space);
		Engine.Press(KeyCode.UpArrow);
		RaceScene.RunUntil(() =>
		{
			if (TextOf("current wheelie") != lights && TextOf("current wheelie") != "")
				Console.WriteLine("Lights: " + (lights = TextOf("current wheelie")));
			return lights == "Release Clutch!";
		}, 20);
		Engine.Run(0.3f);
		Engine.Release(KeyCode.Space);
		bool done = RaceScene.RunUntil(() => TextOf("menuinfoa").StartsWith("You"), 90);
		Console.WriteLine("Reaction: " + GameObject.Find("gamelogic").GetComponent<gamelogic>().myreaction.ToString("0.000") + " s");
		Console.WriteLine(TextOf("menuinfoa"));
		Console.WriteLine("Coins saved: " + PlayerPrefs.GetInt("coins"));
		foreach (string error in Engine.Errors) Console.WriteLine(error);
		return done && Engine.Errors.Count == 0 ? 0 : 1;
	}
}
