/*
 * Exercises the garage scene through its menu components, reading the results back from
 * PlayerPrefs, object positions, material names and UI text. Each test seeds PlayerPrefs first,
 * loads scene 0, and runs about a second so the garage settles before buttons are pressed. Several
 * tests then reload the garage to prove the saved keys restore the same state. Coin figures are
 * picked one short of, or just above, a price, so that both the refusal and the purchase are
 * checked.
 */
using System;
using Random = UnityEngine.Random;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// Paint and stickers, selling a bike, picking a race, menus and stats, achievements, daily bonus.
public class GarageMenuTests : GameTest
{
	/// <summary>
	/// Closed menus in this garage are parked at this position. Some menus park at (9990, 0, 0)
	/// instead, as the asserts below show.
	/// </summary>
	static readonly Vector3 Away = GarageScene.Far;

	/// <summary>
	/// Uses localPosition, so open menus are compared with their parent-relative spots.
	/// </summary>
	static Vector3 Pos(string name) { return GameObject.Find(name).transform.localPosition; }
	/// <summary>
	/// Gives the material names in slot order, so each assert also checks how many slots a part has
	/// and in what order.
	/// </summary>
	static string[] Mats(string name) { return Find<Renderer>(name).materials.Select(m => m.name).ToArray(); }
	// The garage's menu button by name (its showoptions2 opens and closes one menu).
	static showoptions2 Opt(string name) { return Find<showoptions2>(name); }

	[Fact]
	public void PaintSlidersSpecialPaintAndStickerAreSavedForTheShownBike()
	{
		// Seeds the random generator so the garage builds the same way each run.
		Random.InitState(7);
		PlayerPrefs.SetInt("unlocked6", 1);
		PlayerPrefs.SetInt("mopo", 6);
		Engine.LoadScene(0);
		Engine.Run(1.1f);
		var s = Find<sliderpaintchange>("savepaintbutton");
		// This first child of the camera is visible while the colour sliders are in use. It goes
		// inactive once a special paint replaces the body colour.
		GameObject panel = GameObject.Find("Main Camera").transform.GetChild(0).gameObject;
		Opt("openpaintmenu").showopti();
		Assert.Equal(new Vector3(300, 20, 0), Pos("paintmenu"));
		Assert.True(panel.activeSelf);

		// Picking the first rim part turns its selector cyan and disables special paint 7. Going
		// back to the body greys the selector and enables the paint again.
		s.isrim1();
		Assert.Equal(Color.cyan, Find<Image>("selectvanne1paint").color);
		Assert.False(Find<Button>("selectpainta7").interactable);
		s.isbody();
		Assert.Equal(Color.grey, Find<Image>("selectvanne1paint").color);
		Assert.True(Find<Button>("selectpainta7").interactable);
		// The sliders are set to 0.8, 0.2 and 0.4, but the colour comes out as (0.8, 0.4, 0.2).
		// Slider2c therefore feeds blue and Slider3c feeds green.
		Find<Slider>("Slider1c").value = 0.8f; Find<Slider>("Slider2c").value = 0.2f; Find<Slider>("Slider3c").value = 0.4f;
		s.updatecolor();
		Assert.Equal(new Color(0.8f, 0.4f, 0.2f), s.bodymaterial.color);
		s.ispaint7();
		Assert.Equal(new[] { "specialpaint7" }, Mats("Body"));
		Assert.False(panel.activeSelf);
		// Sticker 3 is the third child of stickerparent (index 2). It is the only sticker that
		// should be active.
		s.isticker3();
		Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => GameObject.Find("stickerparent").transform.GetChild(i).gameObject.activeSelf));
		// Saving stores the keys under this bike's number, 6: "6bodycolor1", "paintmopo6" and
		// "stickermopo6".
		s.savecolor();
		Assert.Equal(Away, Pos("paintmenu"));
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("6bodycolor1"));
		Assert.Equal(7, PlayerPrefs.GetInt("paintmopo6"));
		Assert.Equal(3, PlayerPrefs.GetInt("stickermopo6"));

		// The garage opens again on the bike with its colour, special paint and sticker.
		Engine.LoadScene(0);
		Engine.Run(0.3f);
		s = Find<sliderpaintchange>("savepaintbutton");
		Assert.Equal(new Color(0.8f, 0.4f, 0.2f), s.bodymaterial.color);
		Assert.Equal(new[] { "specialpaint7" }, Mats("Body"));
		Assert.True(GameObject.Find("stickerparent").transform.GetChild(2).gameObject.activeSelf);
		Assert.False(GameObject.Find("stickerparent").transform.GetChild(0).gameObject.activeSelf);
		NoErrors();
	}

	[Fact]
	public void PaidColoursArePricedForTheShownBikeAndBoughtOnlyWithEnoughCoins()
	{
		PlayerPrefs.SetInt("unlocked6", 1);
		PlayerPrefs.SetInt("mopo", 6);
		Engine.LoadScene(0);
		Engine.Run(1.1f);
		var rc = Find<rendercamera>("renderplace");
		// Each colour button is named "colour<part>-<colour>", with part 0 the body, 1 the rim and
		// 2 the chassis, as the materials checked below show.
		Action<int, int> pick = (part, colour) => Find<selectpaint>("colour" + part + "-" + colour).select();
		Func<string> price = () => GameObject.Find("savepaintbutton").transform.GetChild(1).GetComponent<Text>().text;
		pick(0, 2);
		Assert.Equal(new[] { "reff", "defaultmusta", "rimcolor2" }, Mats("Body"));
		Assert.Equal(new[] { "reff", "rimcolor2" }, Mats("Steer"));
		// The price adds up for every paid part. Body colour 2 costs 10000, chassis 9 brings it to
		// 50000 (40000 more), and rim 11 to 110000 (60000 more).
		Assert.Equal("10000", price());
		pick(2, 9);
		Assert.Equal(new[] { "rimcolor9", "rimcolor9" }, Mats("crossirunko"));
		Assert.Equal("50000", price());
		pick(1, 11);
		Assert.Equal(new[] { "rimcolor11" }, Mats("Rim"));
		Assert.Equal("110000", price());

		// One coin short of 110000: nothing is charged, no colour key is written, and the garage
		// is not rebuilt.
		PlayerPrefs.SetInt("coins", 109999);
		Find<savepaint>("savepaintbutton").savepainttomopo();
		Engine.Frame();
		Assert.Same(rc, Find<rendercamera>("renderplace"));
		Assert.Equal(109999, PlayerPrefs.GetInt("coins"));
		Assert.False(PlayerPrefs.HasKey("6bodycolor"));

		// 120000 − 110000 leaves 10000. The stored keys hold body 2, rim 11 and chassis 9.
		PlayerPrefs.SetInt("coins", 120000);
		Find<savepaint>("savepaintbutton").savepainttomopo();
		Assert.Equal(10000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(new[] { 2, 11, 9, 6 }, new[] { "6bodycolor", "6rimcolor", "6chassiscolor", "mopo" }.Select(k => PlayerPrefs.GetInt(k)));
		Engine.Frame();
		// The first frame after a purchase replaces the garage object. Only the next frame has it
		// showing bike 6 again.
		Assert.NotSame(rc, Find<rendercamera>("renderplace"));
		Engine.Frame();
		Assert.Equal(6, Find<rendercamera>("renderplace").mopo);

		// The garage shows the bike in its paid colours again, owing nothing for them.
		Engine.Run(1.1f);
		Assert.Equal(new[] { "reff", "defaultmusta", "rimcolor2" }, Mats("Body"));
		Assert.Equal(new[] { "rimcolor9", "rimcolor9" }, Mats("crossirunko"));
		Assert.Equal(new[] { "rimcolor11" }, Mats("Rim"));
		var paint = Find<savepaint>("savepaintbutton");
		Assert.Equal(new[] { 2, 11, 9 }, new[] { paint.savedbody, paint.savedrim, paint.savedchassis });
		// Colours already paid for are remembered in savedbody, savedrim and savedchassis. Showing
		// them again therefore prices at "0".
		Assert.Equal("0", price());
		NoErrors();
	}

	[Fact]
	public void SellingABikePaysItsWorthAndTheFirstBikeCannotBeSold()
	{
		PlayerPrefs.SetInt("unlocked2", 1);
		PlayerPrefs.SetInt("mopo", 2);
		PlayerPrefs.SetInt("2exhaust", 2);
		PlayerPrefs.SetInt("2exhaustpaid2", 1);
		PlayerPrefs.SetInt("coins", 1000);
		Engine.LoadScene(0);
		Engine.Run(1.1f);
		Opt("opensellmenu").showopti();
		Assert.Equal(Vector3.zero, Pos("sellmenu"));
		// The offered price of 52000 comes from this bike together with its paid exhaust.
		Assert.Equal("Sell your\nStreet Bike 125cc\nFor 52000 ?", TextOf("sellprizeinfo"));
		Assert.True(Find<Button>("sellnowbutton").interactable);

		Find<sellmenu>("sellmenu").sellbike();
		// 1000 + 52000 = 53000, and the coin label groups thousands with a space. The sale clears
		// the bike's unlock and paid exhaust, resets its exhaust choice to 1, and selects bike 0.
		Assert.Equal(53000, PlayerPrefs.GetInt("coins"));
		Assert.Equal("53 000", TextOf("coins"));
		Assert.Equal(new[] { 0, 1, 0, 0 }, new[] { "unlocked2", "2exhaust", "2exhaustpaid2", "mopo" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal(Away, Pos("sellmenu"));
		Assert.Equal(1, Find<rendercamera>("renderplace").mopo);
		Assert.Equal("Unlock", TextOf("selectglobalmopotext"));
		Assert.Equal("25 000", TextOf("selectglobalprize"));

		// Stepping back shows the first bike, which the sell menu refuses and whose sell button is
		// disabled.
		Find<rendercamera>("renderplace").previousmopo();
		Engine.Run(0.3f);
		Opt("opensellmenu").showopti();
		Assert.Equal("Cant sell\nfirst moped", TextOf("sellprizeinfo"));
		Assert.False(Find<Button>("sellnowbutton").interactable);
		NoErrors();
	}

	[Fact]
	public void ChallengeListShowsOpponentsAndOnlyUnlockedOnesCanBeRaced()
	{
		PlayerPrefs.SetInt("maaunlocked1", 1);
		PlayerPrefs.SetInt("maaunlockedd2", 1);
		Engine.LoadScene(0);
		Engine.Run(1.1f);
		var open = Opt("cup1button");
		open.showopti();
		Assert.Equal(Vector3.zero, Pos("levelmenu"));
		Assert.Equal("select\nopponent", TextOf("startcompetiontext"));
		Transform rows = open.contentlevels.transform;
		// Row 0 is Rival 1, with 100 in its second text and the gold sprite shown. Row 1's medal
		// image is hidden.
		Assert.Equal("100", rows.GetChild(0).GetChild(1).GetComponent<Text>().text);
		Assert.Equal("Rival\n1", rows.GetChild(0).GetChild(2).GetComponent<Text>().text);
		Assert.Same(rows.GetChild(0).GetComponent<startchallenge>().gold, rows.GetChild(0).GetChild(0).GetComponent<Image>().sprite);
		Assert.True(rows.GetChild(0).GetChild(0).gameObject.activeSelf);
		Assert.False(rows.GetChild(1).GetChild(0).gameObject.activeSelf);

		rows.GetChild(1).GetComponent<startchallenge>().click();
		Assert.True(Find<Button>("startcompetion").interactable);
		Assert.Equal("Race", TextOf("startcompetiontext"));
		Assert.Equal("Rival 2\nSmall Moped", TextOf("opponentnametext"));
		// Clicking row index 1 stores 2 in "maa", so rival n is stored as n.
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		GameObject first = GameObject.Find("vastusmopo");
		// While the old rival bike is shown, the new one waits 0.4 to the left of its place.
		Assert.Equal(GameObject.Find("opponentmopedplace").transform.position + new Vector3(-0.4f, 0, 0), first.transform.position);
		Engine.Run(0.3f);

		rows.GetChild(49).GetComponent<startchallenge>().click();
		Assert.False(Find<Button>("startcompetion").interactable);
		Assert.Equal("Locked", TextOf("startcompetiontext"));
		Assert.Equal("Rival 50\nBig Moped", TextOf("opponentnametext"));
		Engine.Run(0.3f);
		// After 0.3 s the old rival bike has been destroyed, and the new one stands exactly on the
		// place.
		Assert.True(first == null);
		Assert.Equal(GameObject.Find("opponentmopedplace").transform.position, GameObject.Find("vastusmopo").transform.position);
		Assert.Equal(1, Find<renderpyoritys>("vastusmopo").pyorii);

		rows.GetChild(1).GetComponent<startchallenge>().click();
		Find<startcompeti>("racebutton").pressnow();
		// Pressing race puts a loading icon under the Canvas. The race scene becomes active only
		// on the next frame.
		Assert.Same(GameObject.Find("Canvas").transform, GameObject.Find("loadingicon(Clone)").transform.parent);
		Engine.Frame();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		// The race is run on bike 0 with rival 2 still selected.
		Assert.Equal(0, PlayerPrefs.GetInt("mopo"));
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		NoErrors();
	}

	[Fact]
	public void TracksAreBoughtWithEnoughCoinsAndLevelsBrowseUpToTheBestOne()
	{
		PlayerPrefs.SetInt("unlockedmaa3", 1);
		PlayerPrefs.SetInt("maxlavalevel", 3);
		PlayerPrefs.SetInt("maa", 305);
		PlayerPrefs.SetInt("maxdriftlevel", 6);
		PlayerPrefs.SetInt("coins", 9000);
		Engine.LoadScene(0);
		Engine.Frame();
		var garage = Find<rendercamera>("renderplace");
		Assert.Equal("Select", TextOf("tracklabel3"));
		Assert.Equal("", TextOf("trackprice3"));
		Assert.Equal("Buy", TextOf("tracklabel2"));

		Transform lava = GameObject.Find("lavalevel").transform, drift = GameObject.Find("driftlevel").transform;
		// maxlavalevel 3 opens lava on level 3. With maa 305, drift opens on level 5 even though
		// maxdriftlevel is 6.
		Assert.Equal("Level 3 /149", TextOf("tracklavaleveltext"));
		Assert.True(lava.GetChild(0).gameObject.activeSelf);
		Assert.False(lava.GetChild(1).gameObject.activeSelf);
		Assert.Equal("Level 5 /35", TextOf("trackdriftleveltext"));
		Assert.True(drift.GetChild(1).gameObject.activeSelf);
		var l = lava.GetComponent<selectlavalevel>();
		// Three steps down from level 3 reach level 1, where the first arrow hides and the second
		// shows.
		l.minuslevel(); l.minuslevel(); l.minuslevel();
		Assert.Equal("Level 1 /149", TextOf("tracklavaleveltext"));
		Assert.False(lava.GetChild(0).gameObject.activeSelf);
		Assert.True(lava.GetChild(1).gameObject.activeSelf);
		var d = drift.GetComponent<selectdriftlevel>();
		// Two steps up from drift level 5 stop at 6, the best reached. At 6 the up arrow hides.
		d.pluslevel(); d.pluslevel();
		Assert.Equal("Level 6 /35", TextOf("trackdriftleveltext"));
		Assert.False(drift.GetChild(1).gameObject.activeSelf);

		// Too few coins: the track stays locked and the garage stays as it is.
		Find<selecttrack>("track2").click();
		Engine.Frame();
		Assert.Equal(9000, PlayerPrefs.GetInt("coins"));
		Assert.False(PlayerPrefs.HasKey("unlockedmaa2"));
		Assert.Same(garage, Find<rendercamera>("renderplace"));
		l.click();
		// A lava level n is stored as 100 + n and a drift level as 300 + n: lava level 1 gives
		// 101, drift level 6 gives 306.
		Assert.Equal(101, PlayerPrefs.GetInt("maa"));
		d.click();
		Assert.Equal(306, PlayerPrefs.GetInt("maa"));
		PlayerPrefs.SetInt("coins", 12000);
		Find<selecttrack>("track2").click();
		// Track 2 costs 10000, so 12000 leaves 2000. Buying unlocks it, selects it as "maa" 2, and
		// rebuilds the garage on the next frame.
		Assert.Equal(2000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedmaa2"));
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.NotSame(garage, Find<rendercamera>("renderplace"));
		Engine.Frame();
		Assert.Equal("Select", TextOf("tracklabel2"));

		// Every level done: the screen opens on the last lava level picked, 149, and goes no higher.
		PlayerPrefs.SetInt("maxlavalevel", 160);
		PlayerPrefs.SetInt("maa", 249);
		Engine.LoadScene(0);
		Engine.Frame();
		l = Find<selectlavalevel>("lavalevel");
		// A maxlavalevel above 149 is capped at the last level. maa 249 (100 + 149) opens on it,
		// and the up arrow is hidden.
		Assert.Equal("Level 149 /149", TextOf("tracklavaleveltext"));
		l.pluslevel();
		Assert.Equal("Level 149 /149", TextOf("tracklavaleveltext"));
		Assert.False(GameObject.Find("lavalevel").transform.GetChild(1).gameObject.activeSelf);
		l.click();
		Assert.Equal(249, PlayerPrefs.GetInt("maa"));
		NoErrors();
	}

	/// <summary>
	/// Text object names of the records screen, in the order of the expected strings checked below.
	/// </summary>
	static readonly string[] Records = { "wheelie record", "max wheeliespeed", "speed record", "reaction record", "time record", "time record2", "time record3", "time record4", "total wheelie", "total wins", "gameplayed", "manualtext" };

	[Fact]
	public void MenusOpenAndCloseAndTheRecordsScreenShowsTheRecords()
	{
		Engine.LoadScene(0);
		Engine.Run(1.1f);
		Opt("openpartsmenu").showopti();
		Assert.Equal(Pos("menuparent"), Pos("partsmenu"));
		Assert.Equal(Pos("mopoinfopaikka"), Pos("mopoinfomenu"));
		Opt("openpartsmenu").hideoptions();
		Assert.Equal(Away, Pos("partsmenu"));
		Opt("openupgradesmenu").showopti();
		Assert.Equal(Pos("menuparent"), Pos("upgradeskehys"));
		// While the upgrades menu is open, the garage's working flag is 0; closing the menu sets
		// it back to 1.
		Assert.Equal(0, Find<rendercamera>("renderplace").working);
		Opt("openupgradesmenu").hideoptions();
		Assert.Equal(Away, Pos("upgradeskehys"));
		Assert.Equal(1, Find<rendercamera>("renderplace").working);
		Opt("shopbutton").showopti();
		Assert.Equal(Vector3.zero, Pos("shopmenu"));
		Opt("shopbutton").hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("shopmenu"));
		Opt("namebutton").showopti();
		Assert.Equal(Vector3.zero, Pos("namemenu"));
		Opt("namebutton").hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("namemenu"));

		// A new player's records: no times, wins or tracks yet, and manual gears stay locked.
		Opt("optionsmenu").showopti();
		Assert.Equal(Vector3.zero, Pos("mystatswindow"));
		// With no records yet, times show "-". The label "total wheelie" holds the win count, and
		// the win-ratio and completion labels stay empty.
		Assert.Equal("Best 1/4 mile: -", TextOf("time record"));
		Assert.Equal("Total Wins: 0", TextOf("total wheelie"));
		Assert.Equal("", TextOf("total wins"));
		Assert.Equal("", TextOf("gameplayed"));
		Assert.False(Find<Button>("activatemanual").interactable);
		Opt("optionsmenu").hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("mystatswindow"));

		PlayerPrefs.SetFloat("myrecord", 1234.4f);
		PlayerPrefs.SetInt("fastest", 88);
		PlayerPrefs.SetInt("maxspeed", 251);
		PlayerPrefs.SetFloat("reaction", 0.45f);
		PlayerPrefs.SetFloat("besttime4", 11.27f);
		PlayerPrefs.SetInt("totalwins", 3);
		PlayerPrefs.SetInt("totalplays", 4);
		PlayerPrefs.SetInt("maaunlocked1", 1);
		Opt("optionsmenu").showopti();
		// The expected values are: a wheelie record of 1234.4 shown as 1234 M., and a win ratio of
		// 3 wins out of 4 plays = 75 %.
		Assert.Equal(new[] { "Wheelie record: 1234 M.", "Max wheelie speed: 88 Km/h", "Max speed: 251 Km/h", "Reaction record: 0.45 s.", "Best 1/4 mile: 11.27 S.",
			"Best 1/8 mile: -", "Best  mile: -", "Best 1/4 mile manual: -", "Total Wins: 3", "Win ratio: 75 %", "Game completed: 0.2 %", "" }, Records.Select(TextOf));

		// The level window keeps the shown bike and its figures for the race.
		Opt("gotoplay").showopti();
		Assert.Equal(Vector3.zero, Pos("levelwindow"));
		// Opening the level window copies the speed slider's integer value into "arvospeed", which
		// is 143 for the default bike.
		Assert.Equal((int)Find<Slider>("scalespeed").value, PlayerPrefs.GetInt("arvospeed"));
		Assert.Equal(143, PlayerPrefs.GetInt("arvospeed"));
		Opt("closelevelwindow").hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("levelwindow"));
		Opt("timeattackbutton").showopti();
		// Time attack stores 999 as "maa" and starts loading the race.
		Assert.Equal(999, PlayerPrefs.GetInt("maa"));
		Assert.NotNull(GameObject.Find("loadingicon(Clone)"));
		Engine.Frame();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		NoErrors();
	}

	[Fact]
	public void AchievementsShowProgressAndPayOnce()
	{
		PlayerPrefs.SetFloat("myrecord", 250.4f);
		PlayerPrefs.SetInt("lapsrecord", 3);
		PlayerPrefs.SetInt("coins", 1000);
		Engine.LoadScene(0);
		Engine.Frame();
		Opt("optionsmenu").showopti();
		Func<string, Transform> row = n => GameObject.Find(n).transform;
		// check() refreshes a row's progress text and its claim button from the records.
		foreach (string n in new[] { "achi1", "achi43", "achi44" }) Find<achi>(n).check();
		Assert.Equal("250/1000", row("achi1").GetChild(2).GetComponent<Text>().text);
		Assert.Equal("3/5", row("achi43").GetChild(2).GetComponent<Text>().text);
		// 3 of 5 laps is not enough, so the claim button stays disabled.
		Assert.False(row("achi43").GetChild(0).GetComponent<Button>().interactable);

		PlayerPrefs.SetInt("lapsrecord", 7);
		Find<achi>("achi43").check(); Find<achi>("achi44").check();
		Assert.Equal("5/5", row("achi43").GetChild(2).GetComponent<Text>().text);
		Assert.True(row("achi43").GetChild(0).GetComponent<Button>().interactable);
		// Reaching 5/5 shows the cash sprite and enables the button. Achievement 44 counts the
		// same laps toward 20.
		Assert.Same(Find<achi>("achi43").cash, row("achi43").GetChild(0).GetComponent<Image>().sprite);
		Assert.Equal("7/20", row("achi44").GetChild(2).GetComponent<Text>().text);

		Find<achi>("achi43").take();
		// Claiming pays 50000 (1000 → 51000) and sets "achidone43". A later check() then shows the
		// done sprite and disables the button, so the reward cannot be claimed twice.
		Assert.Equal(51000, PlayerPrefs.GetInt("coins"));
		Assert.Equal("51 000", TextOf("coins"));
		Find<achi>("achi43").check();
		Assert.Equal("", row("achi43").GetChild(2).GetComponent<Text>().text);
		Assert.Same(Find<achi>("achi43").done, row("achi43").GetChild(0).GetComponent<Image>().sprite);
		Assert.False(row("achi43").GetChild(0).GetComponent<Button>().interactable);
		Assert.Equal(1, PlayerPrefs.GetInt("achidone43"));
		NoErrors();
	}

	static void Launch()
	{
		Engine.LoadScene(0);
		Engine.Frame();
	}

	[Fact]
	public void ANewDayCountsShowsTheRiderPanelOnceAndResetsTheDailyRecord()
	{
		// The day is stored as the day-of-month number, in text.
		string today = DateTime.Now.Day.ToString();
		PlayerPrefs.SetInt("coins", 1234567);
		Launch();
		Assert.Equal(today, PlayerPrefs.GetString("lastday"));
		Assert.Null(GameObject.Find("riderpanel(Clone)"));
		// On the first launch, "lastday" is set to today with no rider panel, and the coin label
		// stays empty.
		Assert.Equal("", TextOf("coins"));

		// A "lastday" that differs from today counts a new day. The launch then clears the daily
		// record and the watched double-coins count, and shows the rider panel under the Canvas.
		PlayerPrefs.SetString("lastday", "0");
		PlayerPrefs.SetFloat("dailyrecord", 321f);
		PlayerPrefs.SetInt("doublecoinswatched", 5);
		Launch();
		Assert.Equal(1, PlayerPrefs.GetInt("howmanyday"));
		Assert.Equal(today, PlayerPrefs.GetString("lastday"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("dailyrecord"));
		Assert.Equal(0, PlayerPrefs.GetInt("doublecoinswatched"));
		Assert.Equal("1 234 567", TextOf("coins"));
		GameObject panel = GameObject.Find("riderpanel(Clone)");
		Assert.Same(GameObject.Find("Canvas").transform, panel.transform.parent);
		Assert.Equal(Vector3.zero, panel.transform.localPosition);
		panel.GetComponent<ridermainos>().openaddress();
		// Opening the rider link records exactly one URL on the engine.
		Assert.Single(Engine.OpenedUrls);
		Find<rewardd>("reward").click();
		panel.GetComponent<ridermainos>().closee();
		Engine.Frame();
		Assert.Null(GameObject.Find("riderpanel(Clone)"));
		Assert.Null(GameObject.Find("reward"));
		// Closing the panel removes both the panel and the reward, and an "avaatriplan" analytics
		// event is logged.
		Assert.Contains(Engine.Logs, l => l.StartsWith("Analytics event avaatriplan"));

		Launch();
		// A launch on the same day leaves the day count at 1. Only a changed "lastday" raises it,
		// here to 2, without showing the panel again.
		Assert.Equal(1, PlayerPrefs.GetInt("howmanyday"));
		PlayerPrefs.SetString("lastday", "0");
		Launch();
		Assert.Equal(2, PlayerPrefs.GetInt("howmanyday"));
		Assert.Null(GameObject.Find("riderpanel(Clone)"));
		// With no panel open, Escape asks the engine to quit on the next frame.
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Engine.QuitRequested);
		NoErrors();
	}
}
