using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The garage (scene 0) as a player uses it: the saved bike, browsing, unlocking, parts, upgrades and tuning.
public class GarageTests : GameTest
{
	static readonly Vector3 Far = GarageScene.Far;
	rendercamera rc;
	sound1 snd;

	static bool Played(AudioClip clip) { return Find<AudioSource>("sound1").played.Contains(clip); }

	// Opens the garage on the saved game.
	void Garage()
	{
		Engine.LoadScene(0);
		rc = Find<rendercamera>("renderplace");
		snd = Find<sound1>("sound1");
	}
	static Transform Part(string holder, int i) { return GameObject.Find(holder).transform.GetChild(i); }
	static Transform Row(int r) { return GameObject.Find("partsmenu").transform.GetChild(r); }
	static float Bar(string name) { return Find<Slider>(name).value; }

	[Fact]
	public void GarageOpensOnTheSavedBike()
	{
		// A new player: the name menu opens on a made-up name, cups 2-5 are shut, bike 1 stands with stock parts and first colours.
		Garage();
		Engine.Run(1.1f);
		Assert.Equal("Small Moped", TextOf("globalname"));
		Assert.Equal(new Vector3(0, 1.9f, 40), GameObject.Find("mopo33").transform.position);
		Assert.Equal(Vector3.zero, GameObject.Find("namemenu").transform.localPosition);
		Assert.True(GameObject.Find("namemenu").transform.GetChild(3).gameObject.activeSelf);
		string name = PlayerPrefs.GetString("myname");
		Assert.StartsWith("Dragracer", name);
		Assert.Equal(name, TextOf("nametext"));
		Assert.Equal(name, Find<InputField>("InputFieldname").text);
		Assert.False(Find<Button>("cup2button").interactable);
		Assert.False(Find<Button>("cup5button").interactable);
		Assert.True(Find<Button>("gotoplay").interactable);
		Assert.Equal("0", TextOf("coins"));
		Assert.Equal("Graphics:\nHigh", TextOf("graphicstext"));
		Assert.Equal(143f, Bar("scalespeed"));
		Assert.Equal(Color.green, Row(1).GetChild(1).GetComponent<Image>().color);
		Assert.True(Part("putkenpaikka1", 0).gameObject.activeSelf);
		Assert.False(Part("putkenpaikka1", 1).gameObject.activeSelf);
		var paint = Find<sliderpaintchange>("savepaintbutton");
		Assert.True(new Color(PlayerPrefs.GetFloat("0bodycolor1"), PlayerPrefs.GetFloat("0bodycolor3"), PlayerPrefs.GetFloat("0bodycolor2")) == paint.bodymaterial.color);
		Assert.True(new Color(0.1f, 0.1f, 0.3f) == paint.vanne2material.color);
		NoErrors();

		// Coming back on a bought bike with a better exhaust: no name menu, the saved name, coins grouped, cups open.
		PlayerPrefs.SetInt("mopo", 2);
		PlayerPrefs.SetInt("unlocked2", 1);
		PlayerPrefs.SetInt("2exhaust", 3);
		PlayerPrefs.SetInt("coins", 1234567);
		Garage();
		Engine.Run(1.1f);
		Assert.Equal("Street Bike 125cc", TextOf("globalname"));
		Assert.Equal(new Vector3(9990, 0, 0), GameObject.Find("namemenu").transform.localPosition);
		Assert.Equal(name, TextOf("nametext"));
		Assert.Equal("1 234 567", TextOf("coins"));
		Assert.True(Find<Button>("cup2button").interactable);
		Assert.True(Find<Button>("gotoplay").interactable);
		Assert.Equal(9990f, GameObject.Find("selectglobalmopo").transform.position.x);
		Assert.True(Part("putkenpaikka1", 2).gameObject.activeSelf);
		Assert.False(Part("putkenpaikka1", 0).gameObject.activeSelf);
		Assert.True(new Color(PlayerPrefs.GetFloat("2bodycolor1"), PlayerPrefs.GetFloat("2bodycolor3"), PlayerPrefs.GetFloat("2bodycolor2")) == Find<sliderpaintchange>("savepaintbutton").bodymaterial.color);
		NoErrors();
	}

	[Fact]
	public void BrowseBikesShowsNamePriceLockAndStats()
	{
		Garage();
		Engine.Run(0.2f);
		rc.nextmopo();
		Engine.Frame();
		Assert.Single(GameObject.FindGameObjectsWithTag("rendermopo"));
		Assert.Equal("Big Moped", TextOf("globalname"));
		Assert.Equal("Unlock", TextOf("selectglobalmopotext"));
		Assert.Equal("25 000", TextOf("selectglobalprize"));
		Assert.Equal(Vector3.zero, GameObject.Find("selectglobalmopo").transform.localPosition);
		Assert.False(Find<Button>("gotoplay").interactable);
		Assert.False(Find<Button>("openpartsmenu").interactable);
		Assert.Equal(157f, Bar("scalespeed"));
		Assert.Equal(55f, Bar("scaleacc"));
		Assert.Equal(Far, GameObject.Find("partsmenu").transform.localPosition);
		Assert.Equal(new Vector3(9990, 150, 0), GameObject.Find("upgradeskehys").transform.localPosition);
		Assert.False(GameObject.Find("Main Camera").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(Played(snd.buttonpush));

		// Back to the first bike: the player's own, so it can be raced.
		rc.previousmopo();
		Engine.Frame();
		Assert.Equal("Small Moped", TextOf("globalname"));
		Assert.True(Find<Button>("gotoplay").interactable);
		Assert.Equal(9990f, GameObject.Find("selectglobalmopo").transform.position.x);
		Assert.Equal(143f, Bar("scalespeed"));

		// Before the first bike comes the last, and after the last the first.
		rc.previousmopo();
		Engine.Frame();
		Assert.Equal("Drag Bike V2", TextOf("globalname"));
		Assert.Equal("30 000 000", TextOf("selectglobalprize"));
		Assert.Equal(300f, Bar("scalespeed"));
		rc.nextmopo();
		Engine.Frame();
		Assert.Equal("Small Moped", TextOf("globalname"));
		Assert.Single(GameObject.FindGameObjectsWithTag("rendermopo"));
		NoErrors();
	}

	[Fact]
	public void UnlockABikeWithCoinsOrGoToTheShop()
	{
		PlayerPrefs.SetInt("coins", 10000);
		Garage();
		Engine.Run(0.2f);
		rc.nextmopo();
		Engine.Frame();
		var unlock = Find<selectglobalmopo>("selectglobalmopo");
		unlock.click();
		Assert.Equal(Vector3.zero, GameObject.Find("shopmenu").transform.localPosition);
		Assert.Equal(10000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("unlocked1"));
		Assert.False(Find<Button>("gotoplay").interactable);

		Find<showoptions2>("shopbutton").hideoptions();
		PlayerPrefs.SetInt("coins", 30000);
		unlock.click();
		Assert.Equal(new Vector3(9990, 0, 0), GameObject.Find("shopmenu").transform.localPosition);
		Assert.Equal(5000, PlayerPrefs.GetInt("coins"));
		Assert.Equal("5 000", TextOf("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlocked1"));
		Assert.Equal(1, PlayerPrefs.GetInt("mopo"));
		Assert.Equal(1, PlayerPrefs.GetInt("paidmoped"));
		Assert.True(Find<Button>("gotoplay").interactable);
		Assert.True(Find<Button>("openupgradesmenu").interactable);
		Assert.Equal(9990f, GameObject.Find("selectglobalmopo").transform.position.x);
		Assert.True(Played(snd.cash));
		Engine.Run(0.2f);
		Assert.False(Part("putkenpaikka1", 1).gameObject.activeSelf);

		// Browsing away and back finds it the player's.
		rc.nextmopo();
		Engine.Frame();
		rc.previousmopo();
		Engine.Frame();
		Assert.Equal("Big Moped", TextOf("globalname"));
		Assert.True(Find<Button>("gotoplay").interactable);
		NoErrors();
	}

	[Fact]
	public void BuyAndFitParts()
	{
		PlayerPrefs.SetInt("coins", 3000);
		Garage();
		Engine.Run(0.2f);
		var exhausts = Row(1);
		Assert.False(exhausts.GetChild(3).GetComponent<Button>().interactable);
		var price = GameObject.Find("savepartsbutton").transform.GetChild(1).GetComponent<Text>();
		var save = Find<saveparts>("savepartsbutton");

		exhausts.GetChild(2).GetComponent<selectparts>().select();
		Assert.True(Part("putkenpaikka1", 1).gameObject.activeSelf);
		Assert.False(Part("putkenpaikka1", 0).gameObject.activeSelf);
		Assert.Equal("5000", price.text);
		Assert.Equal(Color.green, exhausts.GetChild(2).GetComponent<Image>().color);
		Assert.Equal(Color.grey, exhausts.GetChild(1).GetComponent<Image>().color);
		Assert.Equal(150f, Bar("scalespeed"));
		Assert.Equal(51f, Bar("scaleacc"));
		Assert.Equal(60f, Bar("scalewheelie"));

		// Too few coins: the shop opens and nothing is fitted.
		save.savepartsnow();
		Assert.Equal(Vector3.zero, GameObject.Find("shopmenu").transform.localPosition);
		Assert.Equal(3000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("0exhaust"));

		PlayerPrefs.SetInt("coins", 20000);
		save.savepartsnow();
		Assert.Equal(15000, PlayerPrefs.GetInt("coins"));
		Assert.Equal("15 000", TextOf("coins"));
		Assert.Equal(2, PlayerPrefs.GetInt("0exhaust"));
		Assert.Equal(1, PlayerPrefs.GetInt("0exhaustpaid2"));
		Assert.Equal("", price.text);
		Assert.True(exhausts.GetChild(3).GetComponent<Button>().interactable);
		Assert.False(exhausts.GetChild(4).GetComponent<Button>().interactable);
		Assert.True(Played(snd.cash));

		// A part already paid for costs nothing to fit again.
		exhausts.GetChild(1).GetComponent<selectparts>().select();
		exhausts.GetChild(2).GetComponent<selectparts>().select();
		Assert.Equal("0", price.text);
		save.savepartsnow();
		Assert.Equal(15000, PlayerPrefs.GetInt("coins"));

		// Trying the next one and backing out shows the stock pipe and no price.
		exhausts.GetChild(3).GetComponent<selectparts>().select();
		Assert.Equal("5000", price.text);
		Assert.True(Part("putkenpaikka1", 2).gameObject.activeSelf);
		save.clear();
		Assert.Equal("0", price.text);
		Assert.True(Part("putkenpaikka1", 0).gameObject.activeSelf);
		Assert.False(Part("putkenpaikka1", 2).gameObject.activeSelf);
		Assert.Equal(15000, PlayerPrefs.GetInt("coins"));

		// A tune keeps the saved parts: a rim bought after it leaves the exhaust paid for, and the
		// exhaust picked before it, unpaid, is not saved.
		exhausts.GetChild(3).GetComponent<selectparts>().select();
		Find<Slider>("camshaftslider").value = 1.2f;
		Find<tuneslider>("camshaftslider").valuechangee();
		Row(0).GetChild(3).GetComponent<selectparts>().select();
		save.savepartsnow();
		Assert.Equal(10000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(new[] { 2, 3 }, new[] { PlayerPrefs.GetInt("0exhaust"), PlayerPrefs.GetInt("0rim") });
		Assert.False(PlayerPrefs.HasKey("0exhaustpaid3"));
		NoErrors();
	}

	// A game saved before parts were stored (no suspension, turbo or nitro saved), exhausts up to 4 paid for.
	[Fact]
	public void PartsTriedOnGoBackToTheSavedOnes()
	{
		PlayerPrefs.SetInt("varit", 1);
		PlayerPrefs.SetInt("0exhaustpaid3", 1);
		Garage();
		Engine.Run(0.2f);
		var save = Find<saveparts>("savepartsbutton");
		string[] holders = { "iskarinpaikka", "turbonpaikka", "nitronpaikka" };
		Action tryOn = () => { for (int r = 3; r < 6; r++) { Assert.True(Row(r).GetChild(2).GetComponent<Button>().interactable); Row(r).GetChild(2).GetComponent<selectparts>().select(); } };
		Func<bool> stock = () => Array.TrueForAll(holders, h => Part(h, 0).gameObject.activeSelf && !Part(h, 1).gameObject.activeSelf);

		// Closing the parts menu, loading the parts or backing out puts the stock ones back.
		Find<showoptions2>("openpartsmenu").showopti();
		tryOn();
		Assert.False(stock());
		Find<showoptions2>("openpartsmenu").hideoptions();
		Engine.Run(0.2f);
		Assert.True(stock());
		tryOn();
		save.loadparts();
		Assert.True(stock());
		tryOn();
		save.clear();
		Assert.True(stock());

		// Backing out of exhaust 4 leaves the stock pipe alone.
		Assert.True(Row(1).GetChild(4).GetComponent<Button>().interactable);
		Row(1).GetChild(4).GetComponent<selectparts>().select();
		Assert.True(Part("putkenpaikka1", 3).gameObject.activeSelf);
		save.clear();
		Assert.True(Part("putkenpaikka1", 0).gameObject.activeSelf);
		Assert.False(Part("putkenpaikka1", 3).gameObject.activeSelf);
		NoErrors();
	}

	static string Price(buyupgrade up) { return up.transform.GetChild(0).GetComponent<Text>().text; }
	static string Level(buyupgrade up) { return up.transform.GetChild(2).GetComponent<Text>().text; }

	[Fact]
	public void UpgradesClimbAndStepDown()
	{
		PlayerPrefs.SetInt("coins", 3000);
		Garage();
		Engine.Frame();
		Find<showoptions2>("openupgradesmenu").showopti();
		buyupgrade motor = Find<buyupgrade>("motorupgrade"), turbo = Find<buyupgrade>("turboupgrade");
		Assert.Equal("4 800", Price(motor));
		Assert.Equal("1 / 10", Level(motor));

		// Too few coins: the shop opens, the level stays.
		motor.click();
		Assert.Equal(Vector3.zero, GameObject.Find("shopmenu").transform.localPosition);
		Assert.Equal("1 / 10", Level(motor));
		Assert.Equal(3000, PlayerPrefs.GetInt("coins"));

		PlayerPrefs.SetInt("coins", 10000);
		motor.click();
		Assert.Equal(5200, PlayerPrefs.GetInt("coins"));
		Assert.Equal("5 200", TextOf("coins"));
		Assert.Equal("5 700", Price(motor));
		Assert.Equal("2 / 10", Level(motor));
		Assert.Equal(2, PlayerPrefs.GetInt("mopo0motor"));
		Assert.Equal(2, PlayerPrefs.GetInt("mopo0motorpaid"));
		Assert.Equal(1, PlayerPrefs.GetInt("paidpart"));
		Assert.True(motor.transform.GetChild(3).gameObject.activeSelf);

		// One step down is free and keeps what was paid; climbing back costs nothing.
		motor.transform.GetChild(3).GetComponent<minuslevel>().click();
		Assert.Equal("0 ", Price(motor));
		Assert.Equal("1 / 10", Level(motor));
		Assert.Equal(1, PlayerPrefs.GetInt("mopo0motor"));
		Assert.Equal(2, PlayerPrefs.GetInt("mopo0motorpaid"));
		Assert.False(motor.transform.GetChild(3).gameObject.activeSelf);
		motor.click();
		Assert.Equal(5200, PlayerPrefs.GetInt("coins"));
		Assert.Equal("2 / 10", Level(motor));
		Assert.Equal("5 700", Price(motor));
		Assert.Equal(2, PlayerPrefs.GetInt("mopo0motor"));

		// Bought levels count in the bike's figures (motor as an exhaust level, rpm 5 km/h a level) and go to the race.
		PlayerPrefs.SetInt("mopo0rpm", 3);
		Find<showoptions2>("gotoplay").showopti();
		Assert.Equal(164f, Bar("scalespeed"));
		Assert.Equal(51f, Bar("scaleacc"));
		Assert.Equal(164, PlayerPrefs.GetInt("arvospeed"));

		// The frame opened on a dearer bike, its turbo at level 9: priced by the bike's tier; the last level shows MAX.
		PlayerPrefs.SetInt("unlocked7", 1);
		PlayerPrefs.SetInt("mopo7turbo", 9);
		PlayerPrefs.SetInt("mopo7turbopaid", 9);
		PlayerPrefs.SetInt("coins", 30000);
		for (int i = 0; i < 7; i++) { rc.nextmopo(); Engine.Frame(); }
		Find<showoptions2>("openupgradesmenu").showopti();
		Assert.Equal(7, turbo.bikenumber);
		Assert.Equal("1 / 10", Level(motor));
		Assert.Equal("24 000", Price(turbo));
		Assert.Equal("9 / 10", Level(turbo));
		Assert.True(turbo.transform.GetChild(3).gameObject.activeSelf);
		turbo.click();
		Assert.Equal(6000, PlayerPrefs.GetInt("coins"));
		Assert.Equal("MAX", Price(turbo));
		Assert.Equal("10 / 10", Level(turbo));
		Assert.Equal(10, PlayerPrefs.GetInt("mopo7turbo"));
		Find<showoptions2>("shopbutton").hideoptions();
		turbo.click();
		Assert.Equal(Vector3.zero, GameObject.Find("shopmenu").transform.localPosition);
		Assert.Equal(6000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(10, PlayerPrefs.GetInt("mopo7turbo"));
		NoErrors();
	}

	[Fact]
	public void TuneSavesPerBikeAndResets()
	{
		Garage();
		Engine.Run(0.2f);
		Find<Slider>("camshaftslider").value = 2f;
		Find<tuneslider>("camshaftslider").valuechangee();
		Assert.Equal(2f, PlayerPrefs.GetFloat("0camshaftamount"));
		Assert.Equal(176f, Bar("scalespeed"));
		Assert.Equal(120f, Bar("scalewheelie"));
		Assert.Equal(50f, Bar("scalegrip"));
		Assert.Equal(33f, Bar("scaledura"));
		Find<Slider>("wheelslider").value = 2f;
		Find<tuneslider>("wheelslider").valuechangee();
		Assert.Equal(352f, Bar("scalespeed"));
		Assert.Equal(18f, Bar("scaleacc"));
		// Pressing the exhaust already fitted counts the wheel tune by the same rule.
		Row(1).GetChild(1).GetComponent<selectparts>().select();
		Assert.Equal(18f, Bar("scaleacc"));

		// Each bike keeps its own tune.
		rc.nextmopo();
		Engine.Frame();
		Assert.Equal(1f, Find<Slider>("camshaftslider").value);
		Assert.Equal(157f, Bar("scalespeed"));
		rc.previousmopo();
		Engine.Frame();
		Assert.Equal(2f, Find<Slider>("camshaftslider").value);
		Assert.Equal(352f, Bar("scalespeed"));

		// Reset puts every tune back to neutral.
		rc.resettuness();
		Assert.Equal(1f, Find<Slider>("camshaftslider").value);
		Assert.Equal(1f, Find<Slider>("wheelslider").value);
		Assert.Equal(1f, PlayerPrefs.GetFloat("0wheelamount"));
		Assert.Equal(143f, Bar("scalespeed"));
		Assert.Equal(50f, Bar("scaleacc"));
		NoErrors();

		// A save from before tuning existed (first-run defaults done, no tunes stored) reads as neutral.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("varit", 1);
		Garage();
		Engine.Run(0.2f);
		Assert.Equal(1f, Find<Slider>("camshaftslider").value);
		Assert.Equal(143f, Bar("scalespeed"));
		Assert.Equal(100f, Bar("scalegrip"));
		NoErrors();
	}
}
