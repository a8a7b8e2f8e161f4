using System;
using Random = UnityEngine.Random;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// G7-G12: paint and stickers, selling a bike, picking a race, menus and stats, achievements, daily bonus.
public class GarageMenuTests : GameTest
{
	static readonly Vector3 Away = new Vector3(9990, 150, 0);

	// An object with n plain children, named after it.
	static GameObject Kids(string name, GameObject parent, int n, params Type[] types)
	{
		GameObject go = parent == null ? Make(name) : Make(name, parent);
		for (int i = 0; i < n; i++) Make(name + i, go, types);
		return go;
	}
	// Every Material slot of a component filled with a placeholder named after the slot.
	static T Paints<T>(T c)
	{
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(Material)) f.SetValue(c, new Material((Shader)null) { name = f.Name });
		return c;
	}
	static Vector3 Pos(string name) { return GameObject.Find(name).transform.localPosition; }
	static string[] Mats(string name) { return Find<Renderer>(name).materials.Select(m => m.name).ToArray(); }
	static showoptions2 Opt(int n) { var o = Make("menu" + n, typeof(showoptions2)).GetComponent<showoptions2>(); o.shownumber = n; return o; }

	// A garage bike as rendercamera clones it: its figures, the part holders the parts code switches, painted meshes.
	static GameObject Bike(int mopo)
	{
		return Engine.Prefab(() =>
		{
			var b = Make("bike" + mopo, typeof(rendertiedot));
			b.tag = "rendermopo";
			var r = b.GetComponent<rendertiedot>();
			r.mopo = mopo; r.name = "Bike " + mopo; r.prize = 20000 * mopo; r.unlocked = mopo == 0 ? 1 : 0;
			foreach (string p in new[] { "putkenpaikka1", "WheelBack1", "WheelFront1", "chassisparent", "nitronpaikka", "iskarinpaikka", "turbonpaikka" }) Kids(p, b, 6);
			Make("takarenkaanpaikka", b);
			Make("Body", b, typeof(MeshRenderer)).tag = "body1";
			Make("Steer", b, typeof(MeshRenderer)).tag = "body1";
			Make("crossirunko", b, typeof(MeshRenderer)).tag = "chassis";
			Make("Rim", b, typeof(MeshRenderer)).tag = "rim";
			return b;
		});
	}

	// Scene 0: the garage objects the garage jobs look up; loaded at once and again on every reload.
	static void Garage(Action more = null)
	{
		var bikes = Enumerable.Range(0, 12).Select(Bike).ToArray();
		var icon = Engine.Prefab(() => Make("loadingicon"));
		Engine.RegisterScene(0, () =>
		{
			Make("Canvas");
			var cam = Make("Main Camera", typeof(Camera));
			Make("colourpanel", cam).SetActive(false);
			var rc = Make("renderplace", typeof(rendercamera)).GetComponent<rendercamera>();
			rc.camera = cam.GetComponent<Camera>(); rc.coinobject = Label("coins"); rc.camerapivot = Make("camerapivot");
			for (int i = 0; i < 12; i++) typeof(rendercamera).GetField("mopo" + (i + 1)).SetValue(rc, bikes[i]);
			foreach (string n in new[] { "nametext", "globalname", "selectglobalmopotext", "selectglobalprize", "sellprizeinfo", "inputfieldtextt" }) Label(n);
			foreach (string n in new[] { "gotoplay", "openpartsmenu", "openpaintmenu", "openupgradesmenu", "opensellmenu", "sellnowbutton", "cup2button", "cup3button", "cup4button", "cup5button" }) Make(n, typeof(Button));
			Make("InputFieldname", typeof(InputField));
			Kids("namemenu", null, 4);
			Make("selectglobalmopo", typeof(selectglobalmopo));
			Make("sound1", typeof(AudioSource), typeof(sound1));
			var spawn = Make("bikespawn", typeof(bikespawn)).GetComponent<bikespawn>();
			spawn.enabled = false; spawn.loadingicon = icon;
			Kids("savepartsbutton", null, 2, typeof(Text)).AddComponent<saveparts>();
			var paint = Kids("savepaintbutton", null, 2, typeof(Text));
			paint.AddComponent<savepaint>();
			Paints(paint.AddComponent<sliderpaintchange>());
			Paints(Make("paintcolors", typeof(paintcolors)).GetComponent<paintcolors>());
			foreach (Transform t in Kids("stickerparent", null, 9).transform) t.gameObject.SetActive(false);
			foreach (string n in new[] { "nitroslider", "camshaftslider", "wheelslider", "airslider", "scalespeed", "scaleacc", "scalewheelie", "scalegrip", "scaledura" })
				Make(n, typeof(Slider)).GetComponent<Slider>().maxValue = 1000;
			var parts = Make("partsmenu");
			for (int i = 0; i < 6; i++) Kids("part" + i, parts, 6, typeof(Image), typeof(Button));
			foreach (string n in new[] { "paintmenu", "upgradeskehys", "menuparent", "menuparent2", "mopoinfomenu", "mopoinfopaikka" }) Make(n).transform.localPosition = Away;
			GameObject.Find("menuparent").transform.localPosition = new Vector3(-300, 20, 0);
			GameObject.Find("menuparent2").transform.localPosition = new Vector3(300, 20, 0);
			GameObject.Find("mopoinfopaikka").transform.localPosition = new Vector3(0, -200, 0);
			Make("sellmenu", typeof(sellmenu)).transform.localPosition = Away;
			if (more != null) more();
		});
		Engine.LoadScene(0);
	}

	// The paint menu's part tabs, special paint buttons and colour sliders.
	static void PaintMenu()
	{
		foreach (string n in new[] { "selectchassispaint", "selectvanne1paint", "selectvanne2paint", "selectbodypaint", "selectseatpaint" }) Make(n, typeof(Image));
		Make("selectpainta", typeof(Button));
		for (int i = 2; i <= 16; i++) Make("selectpainta" + i, typeof(Button));
		for (int i = 1; i <= 3; i++) Make("Slider" + i + "c", typeof(Slider));
	}

	[Fact]
	public void PaintSlidersSpecialPaintAndStickerAreSavedForTheShownBike()
	{
		Random.InitState(7);
		PlayerPrefs.SetInt("unlocked6", 1);
		PlayerPrefs.SetInt("mopo", 6);
		Garage(PaintMenu);
		Engine.Run(1.1f);
		var s = Find<sliderpaintchange>("savepaintbutton");
		GameObject panel = GameObject.Find("Main Camera").transform.GetChild(0).gameObject;
		Opt(3).showopti();
		Assert.Equal(new Vector3(300, 20, 0), Pos("paintmenu"));
		Assert.True(panel.activeSelf);

		s.isrim1();
		Assert.Equal(Color.cyan, Find<Image>("selectvanne1paint").color);
		Assert.False(Find<Button>("selectpainta7").interactable);
		s.isbody();
		Assert.Equal(Color.grey, Find<Image>("selectvanne1paint").color);
		Assert.True(Find<Button>("selectpainta7").interactable);
		Find<Slider>("Slider1c").value = 0.8f; Find<Slider>("Slider2c").value = 0.2f; Find<Slider>("Slider3c").value = 0.4f;
		s.updatecolor();
		Assert.Equal(new Color(0.8f, 0.4f, 0.2f), s.bodymaterial.color);
		s.ispaint7();
		Assert.Equal(new[] { "specialpaint7" }, Mats("Body"));
		Assert.False(panel.activeSelf);
		s.isticker3();
		Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => GameObject.Find("stickerparent").transform.GetChild(i).gameObject.activeSelf));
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
		Garage();
		Engine.Run(1.1f);
		var rc = Find<rendercamera>("renderplace");
		Action<int, int> pick = (part, colour) =>
		{
			var p = Make("colour" + part + "-" + colour, typeof(selectpaint)).GetComponent<selectpaint>();
			p.isrim = part; p.colornumber = colour;
			p.select();
		};
		Func<string> price = () => GameObject.Find("savepaintbutton").transform.GetChild(1).GetComponent<Text>().text;
		pick(0, 2);
		Assert.Equal(new[] { "reff", "defaultmusta", "rimcolor2" }, Mats("Body"));
		Assert.Equal(new[] { "reff", "rimcolor2" }, Mats("Steer"));
		Assert.Equal("10000", price());
		pick(2, 9);
		Assert.Equal(new[] { "rimcolor9", "rimcolor9" }, Mats("crossirunko"));
		Assert.Equal("50000", price());
		pick(1, 11);
		Assert.Equal(new[] { "rimcolor11" }, Mats("Rim"));
		Assert.Equal("110000", price());

		PlayerPrefs.SetInt("coins", 109999);
		Find<savepaint>("savepaintbutton").savepainttomopo();
		Engine.Frame();
		Assert.Same(rc, Find<rendercamera>("renderplace"));
		Assert.Equal(109999, PlayerPrefs.GetInt("coins"));
		Assert.False(PlayerPrefs.HasKey("6bodycolor"));

		PlayerPrefs.SetInt("coins", 120000);
		Find<savepaint>("savepaintbutton").savepainttomopo();
		Assert.Equal(10000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(new[] { 2, 11, 9, 6 }, new[] { "6bodycolor", "6rimcolor", "6chassiscolor", "mopo" }.Select(k => PlayerPrefs.GetInt(k)));
		Engine.Frame();
		Assert.NotSame(rc, Find<rendercamera>("renderplace"));
		Engine.Frame();
		Assert.Equal(6, Find<rendercamera>("renderplace").mopo);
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
		Garage();
		Engine.Run(1.1f);
		Opt(222).showopti();
		Assert.Equal(Vector3.zero, Pos("sellmenu"));
		Assert.Equal("Sell your\nStreet Bike 125cc\nFor 52000 ?", TextOf("sellprizeinfo"));
		Assert.True(Find<Button>("sellnowbutton").interactable);

		Find<sellmenu>("sellmenu").sellbike();
		Assert.Equal(53000, PlayerPrefs.GetInt("coins"));
		Assert.Equal("53 000", TextOf("coins"));
		Assert.Equal(new[] { 0, 1, 0, 0 }, new[] { "unlocked2", "2exhaust", "2exhaustpaid2", "mopo" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal(Away, Pos("sellmenu"));
		Assert.Equal(1, Find<rendercamera>("renderplace").mopo);
		Assert.Equal("Unlock", TextOf("selectglobalmopotext"));
		Assert.Equal("20 000", TextOf("selectglobalprize"));

		Find<rendercamera>("renderplace").previousmopo();
		Engine.Run(0.3f);
		Opt(222).showopti();
		Assert.Equal("Cant sell\nfirst moped", TextOf("sellprizeinfo"));
		Assert.False(Find<Button>("sellnowbutton").interactable);
		NoErrors();
	}

	// A rendered opponent bike with the wheel and mark its tuning looks up.
	static void Opponent(string path)
	{
		Engine.Prefab(() =>
		{
			var o = Make(path, typeof(renderpyoritys));
			Kids("WheelBack1a", o, 6);
			Make("takarenkaanpaikka2", o);
			return o;
		}, path);
	}

	[Fact]
	public void ChallengeListShowsOpponentsAndOnlyUnlockedOnesCanBeRaced()
	{
		PlayerPrefs.SetInt("maaunlocked1", 1);
		PlayerPrefs.SetInt("maaunlockedd2", 1);
		Opponent("vastuskevarirender");
		Opponent("vastusr1render");
		Sprite gold = new Sprite();
		Garage(() =>
		{
			Label("startcompetiontext"); Make("startcompetion", typeof(Button)); Label("opponentnametext");
			Kids("levelmenu", null, 1).transform.GetChild(0).gameObject.SetActive(false);
			Make("opponentmopedplace").transform.position = new Vector3(2, 0, 0);
			var en = Make("enemy", typeof(enemy)).GetComponent<enemy>();
			en.onkorata = 0; en.names = Enumerable.Range(1, 500).Select(i => "Rider " + i).ToArray();
			var es = Make("enemyspawn", typeof(enemyspawn)).GetComponent<enemyspawn>();
			es.enemybiketype[1] = 2; es.enemybiketype[2] = 5;
			var list = Make("contentlevels");
			for (int i = 0; i < 100; i++)
			{
				var row = Make("challenge" + i, list, typeof(startchallenge));
				row.GetComponent<startchallenge>().gold = gold;
				Make("medal", row, typeof(Image)); Make("rank", row, typeof(Text)); Make("name", row, typeof(Text));
			}
		});
		Engine.Run(1.1f);
		var open = Opt(10);
		open.contentlevels = GameObject.Find("contentlevels"); open.enemy = GameObject.Find("enemy");
		open.showopti();
		Assert.Equal(Vector3.zero, Pos("levelmenu"));
		Assert.Equal("select\nopponent", TextOf("startcompetiontext"));
		Transform rows = open.contentlevels.transform;
		Assert.Equal("100", rows.GetChild(0).GetChild(1).GetComponent<Text>().text);
		Assert.Equal("Rider\n1", rows.GetChild(0).GetChild(2).GetComponent<Text>().text);
		Assert.Same(gold, rows.GetChild(0).GetChild(0).GetComponent<Image>().sprite);
		Assert.False(rows.GetChild(1).GetChild(0).gameObject.activeSelf);

		rows.GetChild(1).GetComponent<startchallenge>().click();
		Assert.True(Find<Button>("startcompetion").interactable);
		Assert.Equal("Race", TextOf("startcompetiontext"));
		Assert.Equal("Rider 2\nStreet Bike 125cc", TextOf("opponentnametext"));
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		GameObject first = GameObject.Find("vastusmopo");
		Assert.Equal(new Vector3(2, 0, 0), first.transform.position);
		Engine.Run(0.3f);

		rows.GetChild(2).GetComponent<startchallenge>().click();
		Assert.False(Find<Button>("startcompetion").interactable);
		Assert.Equal("Locked", TextOf("startcompetiontext"));
		Assert.Equal("Rider 3\nSuper Bike 1000cc", TextOf("opponentnametext"));
		Engine.Run(0.3f);
		Assert.True(first == null);
		Assert.Equal(1, Find<renderpyoritys>("vastusmopo").pyorii);

		rows.GetChild(1).GetComponent<startchallenge>().click();
		Make("race", typeof(startcompeti)).GetComponent<startcompeti>().pressnow();
		Assert.Same(GameObject.Find("Canvas").transform, GameObject.Find("loadingicon(Clone)").transform.parent);
		Engine.Frame();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(0, PlayerPrefs.GetInt("mopo"));
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		NoErrors();
	}

	[Fact]
	public void OpponentInTheRaceStandsOnTheMarkOfItsTrackRange()
	{
		Opponent("vastusmoporender");
		foreach (var c in new[] { Tuple.Create(300, 0.5f), Tuple.Create(301, 0.99f), Tuple.Create(400, 0.99f), Tuple.Create(401, 0.5f) })
		{
			PlayerPrefs.SetInt("maa", c.Item1);
			Engine.BuildScene(() =>
			{
				Make("Canvas"); Make("enemyplacee");
				var es = Make("enemyspawn", typeof(enemyspawn)).GetComponent<enemyspawn>();
				es.isgarage = 0; es.enemybiketype[c.Item1 - 1] = 1;
			}, 1);
			Find<enemyspawn>("enemyspawn").spawnenemy();
			Assert.Equal(c.Item2, GameObject.Find("vastusmopo").transform.position.x, 4);
			Assert.Same(GameObject.Find("enemyplacee").transform, GameObject.Find("vastusmopo").transform.parent);
			Engine.Run(0.3f);
		}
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
		Func<string, int, selecttrack> track = (name, n) =>
		{
			var t = Make(name, typeof(selecttrack));
			t.GetComponent<selecttrack>().maanumero = n;
			Make("label", t, typeof(Text)); Make("price", t); Make("pricetext", t, typeof(Text)).GetComponent<Text>().text = "10 000";
			return t.GetComponent<selecttrack>();
		};
		Engine.BuildScene(() =>
		{
			Make("Player", Make("Level"));
			track("track2", 2); track("track3", 3);
			Label("tracklavaleveltext"); Label("trackdriftleveltext");
			Kids("lava", null, 2).AddComponent<selectlavalevel>();
			Kids("drift", null, 2).AddComponent<selectdriftlevel>();
		}, 1);
		Engine.Frame();
		Assert.Equal("Select", GameObject.Find("track3").transform.GetChild(0).GetComponent<Text>().text);
		Assert.Equal("", GameObject.Find("track3").transform.GetChild(2).GetComponent<Text>().text);

		Transform lava = GameObject.Find("lava").transform, drift = GameObject.Find("drift").transform;
		Assert.Equal("Level 3 /149", TextOf("tracklavaleveltext"));
		Assert.True(lava.GetChild(0).gameObject.activeSelf);
		Assert.False(lava.GetChild(1).gameObject.activeSelf);
		Assert.Equal("Level 5 /35", TextOf("trackdriftleveltext"));
		Assert.True(drift.GetChild(1).gameObject.activeSelf);
		var l = lava.GetComponent<selectlavalevel>();
		l.minuslevel(); l.minuslevel(); l.minuslevel();
		Assert.Equal("Level 1 /149", TextOf("tracklavaleveltext"));
		Assert.False(lava.GetChild(0).gameObject.activeSelf);
		Assert.True(lava.GetChild(1).gameObject.activeSelf);
		var d = drift.GetComponent<selectdriftlevel>();
		d.pluslevel(); d.pluslevel();
		Assert.Equal("Level 6 /35", TextOf("trackdriftleveltext"));
		Assert.False(drift.GetChild(1).gameObject.activeSelf);

		Find<selecttrack>("track2").click();
		Engine.Frame();
		Assert.Equal(9000, PlayerPrefs.GetInt("coins"));
		Assert.False(PlayerPrefs.HasKey("unlockedmaa2"));
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		l.click();
		Assert.Equal(101, PlayerPrefs.GetInt("maa"));
		d.click();
		Assert.Equal(306, PlayerPrefs.GetInt("maa"));
		PlayerPrefs.SetInt("coins", 12000);
		Find<selecttrack>("track2").click();
		Assert.Equal(2000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedmaa2"));
		Assert.Equal(2, PlayerPrefs.GetInt("maa"));
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		NoErrors();
	}

	static readonly string[] Records = { "wheelie record", "max wheeliespeed", "speed record", "reaction record", "time record", "time record2", "time record3", "time record4", "total wheelie", "total wins", "gameplayed", "manualtext" };

	[Fact]
	public void MenusOpenAndCloseAndTheRecordsScreenShowsTheRecords()
	{
		Garage(() =>
		{
			foreach (string n in Records) Label(n);
			Make("activatemanual", typeof(Button)).GetComponent<Button>().interactable = false;
			foreach (string n in new[] { "levelwindow", "mystatswindow", "shopmenu" }) Make(n).transform.localPosition = Away;
		});
		Engine.Run(1.1f);
		Opt(2).showopti();
		Assert.Equal(Pos("menuparent"), Pos("partsmenu"));
		Assert.Equal(Pos("mopoinfopaikka"), Pos("mopoinfomenu"));
		Opt(2).hideoptions();
		Assert.Equal(Away, Pos("partsmenu"));
		Opt(4).showopti();
		Assert.Equal(Pos("menuparent"), Pos("upgradeskehys"));
		Assert.Equal(0, Find<rendercamera>("renderplace").working);
		Opt(4).hideoptions();
		Assert.Equal(Away, Pos("upgradeskehys"));
		Assert.Equal(1, Find<rendercamera>("renderplace").working);
		Opt(7).showopti();
		Assert.Equal(Vector3.zero, Pos("shopmenu"));
		Opt(7).hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("shopmenu"));
		Opt(8).hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("namemenu"));
		Opt(8).showopti();
		Assert.Equal(Vector3.zero, Pos("namemenu"));

		// A new player's records: no times, wins or tracks yet, and manual gears stay locked.
		Opt(5).showopti();
		Assert.Equal(Vector3.zero, Pos("mystatswindow"));
		Assert.Equal("Best 1/4 mile: -", TextOf("time record"));
		Assert.Equal("Total Wins: 0", TextOf("total wheelie"));
		Assert.Equal("", TextOf("total wins"));
		Assert.Equal("", TextOf("gameplayed"));
		Assert.False(Find<Button>("activatemanual").interactable);
		Opt(5).hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("mystatswindow"));

		PlayerPrefs.SetFloat("myrecord", 1234.4f);
		PlayerPrefs.SetInt("fastest", 88);
		PlayerPrefs.SetInt("maxspeed", 251);
		PlayerPrefs.SetFloat("reaction", 0.45f);
		PlayerPrefs.SetFloat("besttime4", 11.27f);
		PlayerPrefs.SetInt("totalwins", 3);
		PlayerPrefs.SetInt("totalplays", 4);
		PlayerPrefs.SetInt("maaunlocked1", 1);
		Opt(5).showopti();
		Assert.Equal(new[] { "Wheelie record: 1234 M.", "Max wheelie speed: 88 Km/h", "Max speed: 251 Km/h", "Reaction record: 0.45 s.", "Best 1/4 mile: 11.27 S.",
			"Best 1/8 mile: -", "Best  mile: -", "Best 1/4 mile manual: -", "Total Wins: 3", "Win ratio: 75 %", "Game completed: 0.2 %", "" }, Records.Select(TextOf));

		// The level window keeps the shown bike and its figures for the race.
		Opt(1).showopti();
		Assert.Equal(Vector3.zero, Pos("levelwindow"));
		Assert.Equal((int)Find<Slider>("scalespeed").value, PlayerPrefs.GetInt("arvospeed"));
		Assert.Equal(86, PlayerPrefs.GetInt("arvospeed"));
		Opt(15).hideoptions();
		Assert.Equal(new Vector3(9990, 0, 0), Pos("levelwindow"));
		Opt(9).showopti();
		Assert.Equal(999, PlayerPrefs.GetInt("maa"));
		Assert.NotNull(GameObject.Find("loadingicon(Clone)"));
		Engine.Frame();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		NoErrors();
	}

	static achi Achievement(int number, Sprite done, Sprite cash)
	{
		var a = Make("achi" + number, typeof(achi)).GetComponent<achi>();
		a.achinumber = number; a.done = done; a.cash = cash;
		Make("take", a.gameObject, typeof(Image), typeof(Button)).GetComponent<Button>().interactable = false;
		Make("title", a.gameObject, typeof(Text)); Make("progress", a.gameObject, typeof(Text));
		return a;
	}

	[Fact]
	public void AchievementsShowProgressAndPayOnce()
	{
		Sprite done = new Sprite(), cash = new Sprite();
		PlayerPrefs.SetFloat("myrecord", 250.4f);
		PlayerPrefs.SetInt("lapsrecord", 3);
		PlayerPrefs.SetInt("coins", 1000);
		Engine.BuildScene(() => { Label("coins"); Make("sound1", typeof(AudioSource), typeof(sound1)); Achievement(1, done, cash); Achievement(43, done, cash); Achievement(44, done, cash); });
		Engine.Frame();
		Func<string, Transform> row = n => GameObject.Find(n).transform;
		foreach (string n in new[] { "achi1", "achi43", "achi44" }) Find<achi>(n).check();
		Assert.Equal("250/1000", row("achi1").GetChild(2).GetComponent<Text>().text);
		Assert.Equal("3/5", row("achi43").GetChild(2).GetComponent<Text>().text);
		Assert.False(row("achi43").GetChild(0).GetComponent<Button>().interactable);

		PlayerPrefs.SetInt("lapsrecord", 7);
		Find<achi>("achi43").check(); Find<achi>("achi44").check();
		Assert.Equal("5/5", row("achi43").GetChild(2).GetComponent<Text>().text);
		Assert.True(row("achi43").GetChild(0).GetComponent<Button>().interactable);
		Assert.Same(cash, row("achi43").GetChild(0).GetComponent<Image>().sprite);
		Assert.Equal("7/20", row("achi44").GetChild(2).GetComponent<Text>().text);

		Find<achi>("achi43").take();
		Assert.Equal(51000, PlayerPrefs.GetInt("coins"));
		Assert.Equal("51 000", TextOf("coins"));
		Find<achi>("achi43").check();
		Assert.Equal("", row("achi43").GetChild(2).GetComponent<Text>().text);
		Assert.Same(done, row("achi43").GetChild(0).GetComponent<Image>().sprite);
		Assert.False(row("achi43").GetChild(0).GetComponent<Button>().interactable);
		Assert.Equal(1, PlayerPrefs.GetInt("achidone43"));
		NoErrors();
	}

	static void Launch(GameObject rider)
	{
		Engine.BuildScene(() =>
		{
			Make("Canvas"); Label("coins", "0"); Make("eventtracker", typeof(eventtracker));
			Make("daily", typeof(dailybonus)).GetComponent<dailybonus>().ridermainos = rider;
		});
		Engine.Frame();
	}

	[Fact]
	public void ANewDayCountsShowsTheRiderPanelOnceAndResetsTheDailyRecord()
	{
		string today = DateTime.Now.Day.ToString();
		var rider = Engine.Prefab(() => Make("riderpanel", typeof(ridermainos)));
		PlayerPrefs.SetInt("coins", 1234567);
		Launch(rider);
		Assert.Equal(today, PlayerPrefs.GetString("lastday"));
		Assert.Null(GameObject.Find("riderpanel(Clone)"));
		Assert.Equal("0", TextOf("coins"));

		PlayerPrefs.SetString("lastday", "0");
		PlayerPrefs.SetFloat("dailyrecord", 321f);
		PlayerPrefs.SetInt("doublecoinswatched", 5);
		Launch(rider);
		Assert.Equal(1, PlayerPrefs.GetInt("howmanyday"));
		Assert.Equal(today, PlayerPrefs.GetString("lastday"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("dailyrecord"));
		Assert.Equal(0, PlayerPrefs.GetInt("doublecoinswatched"));
		Assert.Equal("1 234 567", TextOf("coins"));
		GameObject panel = GameObject.Find("riderpanel(Clone)");
		Assert.Same(GameObject.Find("Canvas").transform, panel.transform.parent);
		Assert.Equal(Vector3.zero, panel.transform.localPosition);
		panel.GetComponent<ridermainos>().openaddress();
		Assert.Single(Engine.OpenedUrls);
		panel.GetComponent<ridermainos>().closee();
		Make("reward", typeof(rewardd)).GetComponent<rewardd>().click();
		Engine.Frame();
		Assert.Null(GameObject.Find("riderpanel(Clone)"));
		Assert.Null(GameObject.Find("reward"));
		Assert.Contains(Engine.Logs, l => l.StartsWith("Analytics event avaatriplan"));

		Launch(rider);
		Assert.Equal(1, PlayerPrefs.GetInt("howmanyday"));
		PlayerPrefs.SetString("lastday", "0");
		Launch(rider);
		Assert.Equal(2, PlayerPrefs.GetInt("howmanyday"));
		Assert.Null(GameObject.Find("riderpanel(Clone)"));
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Engine.QuitRequested);
		NoErrors();
	}
}
