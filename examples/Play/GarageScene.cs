using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using CompleteProject;
using TapjoyUnity.Internal;

// The garage (scene 0) as its scene file holds it: every object, child, component, tag and inspector
// reference the garage scripts look up, the twelve render bikes and the rivals' render bikes as
// prefabs. Menus stand parked off-screen where the scripts park them. Art is a blank placeholder.
public static class GarageScene
{
	public static readonly Vector3 Far = new Vector3(9990, 150, 0);

	// Bike i: name as sellmenu and enemyspawn call it, price (at least what sellmenu pays), speed, acceleration.
	static readonly string[] Names = { "Small Moped", "Big Moped", "Street Bike 125cc", "Cross", "Street Bike 600cc", "Fighter 750cc", "Super Bike 1000cc", "Harley", "Street Bike 1300cc", "Turbine Bike", "Drag Bike", "Drag Bike V2" };
	static readonly int[] Prices = { 0, 25000, 60000, 75000, 120000, 180000, 300000, 350000, 600000, 3000000, 6000000, 30000000 };
	static readonly string[] Records = { "wheelie record", "max wheeliespeed", "speed record", "reaction record", "time record", "time record2", "time record3", "time record4", "total wheelie", "total wins", "gameplayed", "manualtext" };

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		return go;
	}
	static GameObject Label(string name, GameObject parent, string text = "")
	{
		var go = Make(name, parent, typeof(Text));
		go.GetComponent<Text>().text = text;
		return go;
	}
	static GameObject At(GameObject go, float x, float y, float z = 0) { go.transform.localPosition = new Vector3(x, y, z); return go; }
	static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }
	static T With<T>(GameObject go) where T : Component { return go.GetComponent<T>(); }
	// A holder of n parts named after it; only part shown stands active (every part when shown is -1, none past the end).
	static GameObject Row(string name, GameObject parent, int n, int shown = -1, params Type[] components)
	{
		var row = Make(name, parent);
		for (int i = 0; i < n; i++) Make(name + i, row, components).SetActive(shown < 0 || i == shown);
		return row;
	}
	// Blank art in every empty Material, Sprite and AudioClip slot, named after the slot.
	static T Art<T>(T c) where T : Component
	{
		foreach (FieldInfo f in c.GetType().GetFields())
			if (f.GetValue(c) == null)
			{
				if (f.FieldType == typeof(Material)) f.SetValue(c, new Material((Shader)null) { name = f.Name });
				else if (f.FieldType == typeof(Sprite)) f.SetValue(c, new Sprite { name = f.Name });
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
			}
		return c;
	}
	static showoptions2 Menu(string name, GameObject parent, int shownumber, params Type[] components)
	{
		var o = Make(name, parent, components).AddComponent<showoptions2>();
		o.shownumber = shownumber;
		return o;
	}

	// A garage bike as rendercamera clones it: figures, the part places the parts code switches, painted meshes, stickers.
	static GameObject Bike(int i)
	{
		return Engine.Prefab(() =>
		{
			var b = Make("bike" + (i + 1), null, typeof(rendertiedot));
			b.tag = "rendermopo";
			var t = With<rendertiedot>(b);
			t.mopo = i; t.unlocked = i == 0 ? 1 : 0; t.name = Names[i]; t.prize = Prices[i];
			t.speed = 100 + 10 * i; t.acc = 50 + 5 * i; t.wheelie = 50; t.grip = 100; t.durability = 100;
			foreach (string p in new[] { "putkenpaikka1", "WheelFront1", "chassisparent", "nitronpaikka", "iskarinpaikka" }) Row(p, b, 5, 0);
			Row("WheelBack1", b, 6, 1); Row("turbonpaikka", b, 2, 0); Row("stickerparent", b, 9, 9);
			Make("takarenkaanpaikka", b);
			Make("Body", b, typeof(MeshRenderer)).tag = "body1";
			Make("Steer", b, typeof(MeshRenderer)).tag = "body1";
			Make(i == 6 ? "crossirunko" : "runko", b, typeof(MeshRenderer)).tag = "chassis";
			Make("Rim", b, typeof(MeshRenderer)).tag = "rim";
			return b;
		});
	}

	// The rivals of levels 1-500 as the race meets them: names, how enemyspawn dresses each one, their render bikes.
	static GameObject Opponents()
	{
		var e = With<enemy>(Make("enemy", null, typeof(enemy)));
		e.onkorata = 0;
		RaceScene.RivalTables(e, With<enemyspawn>(Make("enemyspawn", null, typeof(enemyspawn))));
		return e.gameObject;
	}

	// The bike's stats, tunes, parts and upgrades.
	static void Workshop(GameObject canvas)
	{
		At(Make("menuparent", canvas), -300, 20);
		At(Make("menuparent2", canvas), 300, 20);
		At(Make("mopoinfopaikka", canvas), 0, -200);
		var info = Make("mopoinfomenu", canvas);
		info.transform.localPosition = Far;
		foreach (string n in new[] { "scalespeed", "scaleacc", "scalewheelie", "scalegrip", "scaledura" }) With<Slider>(Make(n, info, typeof(Slider))).maxValue = 1000;
		// parts menu: row 0 rims, 1 exhausts, 2 chassis, 3 suspension, 4 turbo, 5 nitro; part n (1..5) picks part n
		var parts = Make("partsmenu", canvas);
		parts.transform.localPosition = Far;
		for (int r = 0; r < 6; r++)
		{
			var row = Make("partsrow" + r, parts);
			for (int n = 0; n < 6; n++)
			{
				var p = Make("part" + r + n, row, typeof(Image), typeof(Button));
				if (n > 0) { var s = p.AddComponent<selectparts>(); s.isexhaust = r; s.number = n; }
			}
		}
		var save = Make("savepartsbutton", parts, typeof(Button), typeof(saveparts));
		Make("savepartsicon", save); Label("partsprice", save);
		var frame = Make("upgradeskehys", canvas);
		frame.transform.localPosition = Far;
		string[] upgrades = { "motor", "rpm", "suspension", "turbo" };
		for (int u = 0; u < 4; u++)
		{
			var up = Make(upgrades[u] + "upgrade", frame, typeof(Button), typeof(buyupgrade));
			With<buyupgrade>(up).isrpm = u; With<buyupgrade>(up).prize = 3000;
			Label(upgrades[u] + "price", up); Make(upgrades[u] + "icon", up, typeof(Image)); Label(upgrades[u] + "level", up);
			Hidden(Make(upgrades[u] + "minus", up, typeof(Button), typeof(minuslevel)));
		}
		foreach (string n in new[] { "nitroslider", "camshaftslider", "wheelslider", "airslider" })
		{
			var s = With<Slider>(Make(n, frame, typeof(Slider), typeof(tuneslider)));
			s.minValue = 0.5f; s.maxValue = 2f; s.value = 1;
		}
		Make("resettunes", frame, typeof(Button));
		var sell = Make("sellmenu", canvas, typeof(sellmenu));
		sell.transform.localPosition = Far;
		Label("sellprizeinfo", sell); Make("sellnowbutton", sell, typeof(Button));
	}

	// The paint menu: part tabs, colour sliders, special paints, stickers, paid colours and the save button.
	static void PaintShop(GameObject canvas)
	{
		var menu = At(Make("paintmenu", canvas), 99990, 150);
		foreach (string n in new[] { "selectchassispaint", "selectvanne1paint", "selectvanne2paint", "selectbodypaint", "selectseatpaint" }) Make(n, menu, typeof(Image), typeof(Button));
		Make("selectpainta", menu, typeof(Button));
		for (int i = 2; i <= 16; i++) Make("selectpainta" + i, menu, typeof(Button));
		for (int i = 1; i <= 3; i++) Make("Slider" + i + "c", menu, typeof(Slider));
		for (int i = 0; i <= 9; i++) Make("sticker" + i, menu, typeof(Button));
		// paid colours: isrim 0 body, 1 rims, 2 chassis; colour 12 is the plain one
		for (int part = 0; part < 3; part++)
			for (int c = 1; c <= 12; c++)
			{
				var p = With<selectpaint>(Make("colour" + part + "-" + c, menu, typeof(Button), typeof(selectpaint)));
				p.isrim = part; p.colornumber = c;
			}
		// the save button's own selectpaint puts a bike's paid colours back on (savepaint.loadmopo)
		var save = Make("savepaintbutton", menu, typeof(Button), typeof(sliderpaintchange), typeof(savepaint), typeof(selectpaint));
		Art(With<sliderpaintchange>(save));
		Make("savepainticon", save); Label("paintprice", save);
		Art(With<paintcolors>(Make("paintcolors", null, typeof(paintcolors))));
	}

	// The level window: challenge lists (cups), the rival on show, time attack, daily event and the track panel.
	static void LevelWindow(GameObject canvas)
	{
		var window = At(Make("levelwindow", canvas), 9990, 0);
		Menu("closelevelwindow", window, 15, typeof(Button));
		var list = At(Make("levelmenu", canvas), 9990, 0);
		Hidden(Make("levelmenuback", list, typeof(Image)));
		var content = Make("contentlevels", list);
		for (int i = 1; i <= 100; i++)
		{
			var row = Make("challenge" + i, content, typeof(Button), typeof(startchallenge));
			Art(With<startchallenge>(row)).challengenumber = i;
			Hidden(Make("medal", row, typeof(Image))); Label("rank", row); Label("name", row);
		}
		var start = Make("startcompetion", list, typeof(Image), typeof(Button), typeof(nappivari));
		With<nappivari>(start).childtoo = 1;
		Make("raceicon", start, typeof(Image)); Label("startcompetiontext", start);
		Make("racebutton", list, typeof(startcompeti));
		Label("opponentnametext", list);
		Menu("closelevelmenu", list, 16, typeof(Button)).contentlevels = content;
		At(Make("opponentmopedplace", null), 3, 0.5f, 40);
		var rival = Opponents();
		int[] cups = { 10, 100, 1000, 10000, 100000 };
		for (int c = 0; c < 5; c++)
		{
			var cup = Menu("cup" + (c + 1) + "button", window, cups[c], typeof(Button));
			cup.contentlevels = content; cup.enemy = rival;
		}
		Menu("timeattackbutton", window, 9, typeof(Button));
		Menu("dailyeventbutton", window, 13, typeof(Button));
		for (int t = 0; t < 4; t++)
		{
			var track = Make("track" + t, window, typeof(Button), typeof(selecttrack));
			With<selecttrack>(track).maanumero = t;
			Label("tracklabel" + t, track, t == 0 ? "Select" : "Buy"); Make("tracklock" + t, track, typeof(Image)); Label("trackprice" + t, track, t == 0 ? "" : "10 000");
		}
		Label("tracklavaleveltext", window); Label("trackdriftleveltext", window);
		Row("lavalevel", window, 2, -1, typeof(Button)).AddComponent<selectlavalevel>();
		Row("driftlevel", window, 2, -1, typeof(Button)).AddComponent<selectdriftlevel>();
	}

	// Records and settings, achievements, name, ranking, shop and the small panels.
	static void Panels(GameObject canvas)
	{
		var stats = At(Make("mystatswindow", canvas), 9990, 0);
		foreach (string n in Records) Label(n, stats);
		Make("activatemanual", stats, typeof(Button)).GetComponent<Button>().interactable = false;
		var achievements = Make("contentachi", stats);
		for (int a = 1; a <= 54; a++)
		{
			var row = Art(With<achi>(Make("achi" + a, achievements, typeof(achi))));
			row.achinumber = a;
			Make("take", row.gameObject, typeof(Image), typeof(Button)).GetComponent<Button>().interactable = false;
			Label("title", row.gameObject, "Achievement " + a); Label("progress", row.gameObject);
		}
		var names = At(Make("namemenu", canvas), 9990, 0);
		Label("inputfieldtextt", Make("InputFieldname", names, typeof(InputField)));
		Make("savenamebutton", names, typeof(Button)); Label("namecaption", names, "Your name");
		Hidden(Label("newplayertext", names, "Welcome, rider!"));
		var ranking = At(Make("dailyrankingmenu", canvas), 99990, 0);
		Hidden(Label("rankingtitle", ranking, "Ranking"));
		Label("mydailyscore", ranking);
		var rows = Make("rankingcontent", ranking);
		for (int i = 0; i < 100; i++) { var row = Make("rankingrow" + i, rows); row.tag = "dailytag"; Label("rankingrowtext" + i, row); }
		var playfab = With<playfaboma>(Make("playfab", null, typeof(playfaboma)));
		playfab.rankingcontent = rows; playfab.ranking = ranking;
		playfab.loading = Engine.Prefab(() => Make("rankingloading", null, typeof(Image)));
		Make("rankingbutton", canvas, typeof(Button), typeof(LeaderboardManager));
		int[] boards = { 6, 66, 600, 666, 6666 };
		foreach (int b in boards) Menu("ranking" + b, canvas, b, typeof(Button));
		var shop = At(Make("shopmenu", canvas, typeof(Purchaser)), 9990, 0);
		At(Make("premiumpaintimage", shop, typeof(Image)), 0, 200);
		for (int i = 1; i <= 4; i++) At(Make("buybutton" + i, shop, typeof(Button)), 0, -100 * i);
		At(Make("restoremenuopen", canvas), Far.x, Far.y);
		Art(With<mutesound>(Make("mutebutton", canvas, typeof(Image), typeof(mutesound))));
		Make("graphicsbutton", canvas, typeof(Button), typeof(shadowsettings));
		Label("graphicstext", canvas);
		Make("tip", canvas, typeof(move));
		At(Make("ratepanel", canvas, typeof(rate)), 9990, 0);
		With<dailybonus>(Make("dailybonus", null, typeof(dailybonus))).ridermainos = Engine.Prefab(() =>
		{
			var rider = Make("riderpanel", null, typeof(ridermainos));
			Make("reward", rider, typeof(Button), typeof(rewardd));
			return rider;
		});
	}

	// Builds the garage as a saved game opens it.
	public static void Build()
	{
		var bikes = new GameObject[12];
		for (int i = 0; i < 12; i++) bikes[i] = Bike(i);
		var canvas = Make("Canvas", null, typeof(RectTransform));
		// a camera canvas, 128 UI units to the metre: a shop pack Purchaser sends to x 9990 of the world stays out of the open shop
		canvas.transform.localScale = Vector3.one / 128;
		var cam = Make("Main Camera", null, typeof(Camera));
		// the paint light in front of the camera: the paint menu and shadowsettings' graphics switch turn it on
		Hidden(Make("paintlight", cam, typeof(Light)));
		Make("Directional Light", null, typeof(Light));
		var pivot = Make("camerapivot", null);
		Art(With<sound1>(Make("sound1", null, typeof(AudioSource), typeof(sound1))));
		var music = Make("music", null, typeof(AudioSource), typeof(musat));
		Art(With<musat>(music));
		music.GetComponent<AudioSource>().clip = new AudioClip { name = "garagemusic" };
		Make("eventtracker", null, typeof(eventtracker));
		Make("tapjoy", null, typeof(TapjoyUnityInit));
		Label("coins", canvas); Label("nametext", canvas); Label("globalname", canvas);
		var unlock = Make("selectglobalmopo", canvas, typeof(Button), typeof(selectglobalmopo));
		Label("selectglobalmopotext", unlock); Label("selectglobalprize", unlock);
		Menu("gotoplay", canvas, 1, typeof(Button));
		Menu("openpartsmenu", canvas, 2, typeof(Button));
		Menu("openpaintmenu", canvas, 3, typeof(Button));
		Menu("openupgradesmenu", canvas, 4, typeof(Button));
		Menu("opensellmenu", canvas, 222, typeof(Button));
		Menu("optionsmenu", canvas, 5, typeof(Button));
		Menu("shopbutton", canvas, 7, typeof(Button));
		Menu("namebutton", canvas, 8, typeof(Button));
		Workshop(canvas);
		PaintShop(canvas);
		LevelWindow(canvas);
		Panels(canvas);
		// bikespawn runs the race; here it only holds the new player's setup and the loading icon
		var spawn = With<bikespawn>(Make("bikespawn", null, typeof(bikespawn)));
		spawn.enabled = false;
		spawn.loadingicon = Engine.Prefab(() => Make("loadingicon", null, typeof(RectTransform)));
		// the garage's rider figure: the track buttons reload the garage when Player stands in it
		Make("Player", Make("garagerider", null));
		var place = Make("renderplace", null, typeof(rendercamera));
		place.transform.position = new Vector3(0, 1, 40);
		var rc = Art(With<rendercamera>(place));
		rc.camera = cam.GetComponent<Camera>();
		rc.coinobject = GameObject.Find("coins");
		rc.camerapivot = pivot;
		for (int i = 0; i < 12; i++) typeof(rendercamera).GetField("mopo" + (i + 1)).SetValue(rc, bikes[i]);
	}
}
