using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The race scene (scene 1) as its scene file holds it: every object, prefab and Resources path the
// race scripts look up, with blank placeholder art. The strip runs along +x from the start line
// "spawnplace"; the finish "maali" stands 120 m on, and gamelogic moves it to "spawnplace3" (levels
// 101-400) or "spawnplace4" (above 400). The scene's tables cover levels 1-500 and time attack's 999.
public static class RaceScene
{
	// At x 300 the rival's scripted acts (a crash past x 355, a wheelie at 308-312) fall inside the 120 m.
	public static readonly Vector3 Start = new Vector3(300, 0, 0);
	const int Levels = 1000; // the tables' length: levels 1-500 and 999
	static readonly string[] Bikes = { "mopo1manki", "mopo2isorengasmopo", "mopo3kevari1", "mopo5cross", "mopo4streetbike600cc", "mopo6fighter", "mopo7r1", "mopo8harley", "mopo9busa", "mopo10turbinebike", "mopo11dragbike", "mopo12dragbike2" };
	static readonly string[] Rivals = { "vastusmankirender", "vastusmoporender", "vastuskevarirender", "vastus600render", "vastusfighterrender", "vastusr1render", "vastusbusarender", "vastusdragrender", "vastusskootterirender", "vastusturbinerender", "vastusskootteri2render", "vastusfighter2render" };

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		return go;
	}
	static GameObject At(GameObject go, float x, float y = 0, float z = 0) { go.transform.localPosition = new Vector3(x, y, z); return go; }
	static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }
	static GameObject Label(string name, GameObject parent = null, string text = "") { var go = Make(name, parent, typeof(Text)); go.GetComponent<Text>().text = text; return go; }
	// A holder with n children named holder + index.
	static GameObject Row(string name, GameObject parent, int n, bool hidden = false)
	{
		var row = Make(name, parent);
		for (int i = 0; i < n; i++) { var c = Make(name + " " + i, row); if (hidden) c.SetActive(false); }
		return row;
	}
	// Blank art in every empty Sprite, AudioClip and Material field of the object's components.
	static GameObject Art(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>())
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(c) == null)
				{
					if (f.FieldType == typeof(Sprite)) f.SetValue(c, new Sprite());
					else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip());
					else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material((Shader)null));
				}
		return go;
	}
	static T With<T>(GameObject go) { return go.GetComponent<T>(); }
	static Rigidbody Body(GameObject go, float mass = 1f) { var rb = go.GetComponent<Rigidbody>(); rb.useGravity = false; rb.mass = mass; return rb; }

	// The player's bike as its prefab holds it: model, body, rider, wheels, part places, stickers,
	// the passenger on its joints.
	static void BikePrefab(string path)
	{
		Engine.Prefab(() =>
		{
			var bike = Make(path, null, typeof(Rigidbody), typeof(BikeControl), typeof(AudioSource), typeof(SpringJoint2D), typeof(HingeJoint2D), typeof(SpringJoint2D), typeof(HingeJoint2D));
			Body(bike);
			Make("eturengas", Make("bikemodel", bike));
			var body = Make("body", bike, typeof(MeshRenderer));
			body.tag = "body";
			Make("Body", bike);
			var player = Make("Player", bike, typeof(BikeAnimation));
			At(Make("helmet", player), 0, 1);
			Make("WheelBackWheelCollider", bike);
			Make("takarenkaanpaikka", bike);
			Row("WheelBack", bike, 6);
			foreach (string place in new[] { "WheelFront", "chassisparent", "putkenpaikka", "nitronpaikka", "iskarinpaikka" }) Row(place, bike, 5);
			Hidden(Row("turbonpaikka", bike, 2).transform.GetChild(1).gameObject);
			Row("stickerparent", bike, 9, true);
			Make("takarengas", bike, typeof(Rigidbody2D));
			var riders = new[] { Make("katumies2", bike, typeof(Rigidbody2D), typeof(kyytilainen)), Make("kuski", bike, typeof(Rigidbody2D), typeof(BoxCollider2D)) };
			var joints = bike.GetComponents<AnchoredJoint2D>();
			for (int j = 0; j < 4; j++) joints[j].connectedBody = riders[j / 2].GetComponent<Rigidbody2D>();
			Art(bike).GetComponent<BikeControl>().bikeSetting.MainBody = body;
			var anim = player.GetComponent<BikeAnimation>();
			anim.myBike = bike.transform;
			anim.player = player.transform;
			anim.crashSound = bike.GetComponent<AudioSource>();
			return bike;
		}, path);
	}

	// A rival's bike as enemyspawn dresses it: painted body, wheels and part places (the turbine
	// bike's model carries its turbines).
	static void RivalPrefab(string path)
	{
		Engine.Prefab(() =>
		{
			var bike = Make(path, null, typeof(renderpyoritys));
			var model = Make("model", bike, path == "vastusturbinerender" ? new[] { typeof(turbinevarikko) } : new Type[0]);
			Hidden(Make("turbine1", model)); Hidden(Make("turbine2", model));
			Make("vastusbody", bike, typeof(MeshRenderer)).tag = "vastusbody";
			Row("WheelBack1a", bike, 6);
			foreach (string place in new[] { "WheelFront1a", "chassisparenta", "putkenpaikka1a", "nitronpaikkaa" }) Row(place, bike, 5);
			Hidden(Row("turbonpaikkaa", bike, 2).transform.GetChild(1).gameObject);
			Make("takarenkaanpaikka2", bike);
			return bike;
		}, path);
	}

	public static void Build()
	{
		foreach (string path in Bikes) BikePrefab(path);
		Hud();
		RaceMenu();
		var levelRoad = Track();
		Rival();
		var spawn = Art(Make("bikespawn", null, typeof(bikespawn))).GetComponent<bikespawn>();
		spawn.explosion = Engine.Prefab(() => Make("explosion", null, typeof(explosion)));
		spawn.coinprefab = Engine.Prefab(() => Make("coin", null, typeof(RectTransform), typeof(Text), typeof(coinprefab)));
		spawn.playerrigid = Engine.Prefab(() => Make("ragdoll", null, typeof(Rigidbody)));
		spawn.loadingicon = Engine.Prefab(() => Make("loading", null, typeof(RectTransform)));
		// The daily event's four challenges, which bikespawn shows when the garage's daily event
		// button opened the race.
		spawn.dailyevent = Hidden(Row("dailyevent", null, 4));
		spawn.dailyevent.AddComponent<dailyevent>();
		TimeAttack();
		Road(levelRoad);
		Props();
		Effects();
		Scenery();
		LevelOnly();
	}

	static void Hud()
	{
		Make("Canvas", null, typeof(RectTransform));
		foreach (string label in new[] { "name1", "name2", "current wheelie", "timeattacktext", "lap record", "coins", "timetogold" }) Label(label);
		Make("Tachometer", null, typeof(Image));
		Make("warninglight", null, typeof(Image));
		Make("startlight", null, typeof(SpriteRenderer));
		With<showoptions2>(Art(Make("pausebutton", null, typeof(Button), typeof(showoptions2)))).shownumber = 11;
		var gears = Make("gearbutton", null);
		With<gearchange>(Make("gearup", gears, typeof(Button), typeof(gearchange))).isup = 1;
		Make("geardown", gears, typeof(Button), typeof(gearchange));
		Make("gasbutton", null, typeof(Button));
		At(Make("refillwindow", null), 9999, -20);
		With<showoptions2>(Make("close", Make("tip", null), typeof(Button), typeof(showoptions2))).shownumber = 12;
	}

	// The race menu, parked off-screen until a pause, crash or finish shows it, and the shop its
	// coin offer opens.
	static void RaceMenu()
	{
		var menu = At(Make("gamemenu", null, typeof(RectTransform)), 9990);
		With<showoptions2>(Make("resumebutton", Make("menubuttons", menu), typeof(Button), typeof(showoptions2))).shownumber = 11;
		Label("menuinfoa", menu);
		Label("menurestarttext", Make("restart", menu, typeof(Button), typeof(restart)), "Restart");
		Make("garagebutton", menu, typeof(Button), typeof(gamemenu));
		With<unityadsgamemode>(Make("unityads", menu, typeof(unityadsgamemode))).zoneId = "rewardedVideo";
		foreach (int n in new[] { 3, 7 })
		{
			var track = Make("track" + n, menu, typeof(Button), typeof(selecttrack));
			Label("label", track, "Buy");
			Make("price", track);
			Label("prize", track, n == 3 ? "10 000" : "20 000");
			var t = With<selecttrack>(track);
			t.maanumero = n;
			t.prize = n == 3 ? 10000 : 20000;
		}
		foreach (string mode in new[] { "lava", "drift" })
		{
			Label("track" + mode + "leveltext", menu);
			var button = Make(mode, menu, typeof(Button), mode == "lava" ? typeof(selectlavalevel) : typeof(selectdriftlevel));
			Make("down", button); Make("up", button);
		}
		Make("Toggle", menu, typeof(Toggle), typeof(expertmodee));
		Art(Make("graphics", menu, typeof(Button), typeof(shadowsettings)));
		Label("graphicstext", menu);
		Make("coinoffers", menu, typeof(coinoffer));
		var shop = At(Make("shopmenu", null, typeof(CompleteProject.Purchaser)), 9990);
		Make("premiumpaintimage", shop);
		for (int i = 1; i <= 4; i++) Make("buybutton" + i, shop, typeof(Button));
		Make("restartmenu", null);
	}

	// The strip, its camera and sounds; gamelogic shows and hides the children of planes, grasses,
	// trackobjects and trackobjects2 per level.
	static GameObject Track()
	{
		Make("Directional Light", null, typeof(Light));
		Row("planes", null, 2);
		Row("grasses", null, 2);
		var strip = Row("trackobjects", null, 3);
		Hidden(strip.transform.GetChild(1).gameObject); Hidden(strip.transform.GetChild(2).gameObject);
		var levelRoad = Make("trackobjects2", null);
		var cam = Make("Main Camera", null, typeof(Camera), typeof(BikeCamera));
		Hidden(Make("effects", cam));
		var mirror = At(Make("rearview", cam, typeof(Camera), typeof(RearLookAt)), 0, 0, -3);
		mirror.GetComponent<RearLookAt>().target = Make("rearviewtarget", cam).transform;
		With<Animation>(Make("katsoja1", null, typeof(Animation))).enabled = false;
		Make("Skidmarks", null, typeof(Skidmarks));
		With<AudioSource>(Art(Make("sound1", null, typeof(AudioSource), typeof(sound1)))).clip = new AudioClip();
		Art(Make("sound3", null, typeof(AudioSource), typeof(sound1)));
		Make("sound4", null, typeof(AudioSource), typeof(turbosound));
		Make("boostneedle", Make("boostmittari", null));
		Art(Make("sound5", null, typeof(AudioSource), typeof(sound5)));
		foreach (string engine in new[] { "Low", "High" })
		{
			var sound = With<AudioSource>(Make(engine, null, typeof(AudioSource)));
			sound.clip = new AudioClip();
			sound.loop = true;
		}
		At(Make("spawnplace", null), Start.x);
		At(Make("spawnplace2", null), Start.x, 0, 3);
		At(Make("spawnplace3", null), Start.x + 400);
		At(Make("spawnplace4", null), Start.x + 1600);
		var finish = At(Make("maali", null, typeof(BoxCollider)), Start.x + 120);
		finish.tag = "maali";
		finish.GetComponent<Collider>().isTrigger = true;

		Art(Make("gamelogic", null, typeof(AudioSource), typeof(gamelogic)));
		return levelRoad;
	}

	// The rival and its tables.
	static void Rival()
	{
		var rival = At(Make("enemy", null, typeof(Rigidbody), typeof(enemy)), Start.x, 0, 3);
		Body(rival);
		rival.transform.localEulerAngles = new Vector3(0, 90, 0);
		Make("enemybody", rival);
		Make("enemyplacee", rival);
		Hidden(Make("nitro", Make("nitrochild", rival)));
		var spawner = With<enemyspawn>(Make("enemyspawn", null, typeof(enemyspawn)));
		spawner.isgarage = 0;
		RivalTables(Art(rival).GetComponent<enemy>(), spawner);
	}

	// The rival of each level as the scene's data holds it (the garage lists the same rivals): level L
	// (1-500, 999) at index L-1 of enemy's tables (enemyspawn's nitro at L); the level-1 rival is the
	// one the free bike beats.
	public static void RivalTables(enemy e, enemyspawn spawner)
	{
		e.reactions = new float[Levels]; e.maxspeeds = new float[Levels]; e.accelerations = new float[Levels]; e.names = new string[Levels];
		spawner.enemybiketype = new int[Levels]; spawner.color = new int[Levels]; spawner.rims = new int[Levels];
		spawner.motor = new int[Levels]; spawner.chasis = new int[Levels]; spawner.nitro = new int[Levels]; spawner.turbo = new int[Levels];
		for (int i = 0; i < Levels; i++)
		{
			int level = Math.Min(i, 499);
			e.reactions[i] = 0.3f - level * 0.0003f;
			e.maxspeeds[i] = 60f + level * 0.5f;
			e.accelerations[i] = 10f + level * 0.05f;
			e.names[i] = "Rival " + (i + 1);
			spawner.enemybiketype[i] = level / 42;
			spawner.color[i] = level % 17;
			spawner.rims[i] = spawner.motor[i] = spawner.chasis[i] = 1 + level / 100;
			spawner.nitro[i] = level / 100;
			spawner.turbo[i] = level > 200 ? 1 : 0;
		}
		foreach (string path in Rivals) RivalPrefab(path);
	}

	// Time attack (level 999): the lap timer with its ghost and the gates along the strip, on the
	// track that gamelogic shows above level 300 (trackobjects' third child).
	static readonly float[] Gates = { 2, 20, 40, 60, 80, 100, 115, 130, 145 };
	static void TimeAttack()
	{
		var track = GameObject.Find("trackobjects").transform.GetChild(2).gameObject;
		var attack = With<timeattack>(Make("mapwood", track, typeof(timeattack)));
		attack.ghostt = Engine.Prefab(() => Make("ghostbike", null));
		attack.record = 100;
		for (int i = 0; i < Gates.Length; i++)
		{
			var gate = At(Make("gate" + i, track, typeof(BoxCollider), typeof(checkpoints)), Start.x + Gates[i]);
			gate.GetComponent<Collider>().isTrigger = true;
			With<checkpoints>(gate).isgoal = i == 0 || i == 3 || i == 5 || i == 8 ? 1 : 0;
		}
	}

	// Traffic and the road of levels 11-300, the police of 51-300 (trackobjects2's children), and
	// the roadside cars.
	static void Road(GameObject levelRoad)
	{
		var traffic = Make("traffic", levelRoad);
		// The traffic car drives ahead of the start beside the bike's lane, within its 5 m near pass.
		At(Make("car", traffic, typeof(car)), Start.x + 60, 0, 4);
		foreach (float x in new[] { 40f, 120f })
			Row("wheels", At(Make(x == 40f ? "car2" : "car2b", traffic, typeof(car2)), Start.x + x, 0, -3), 5);
		var section = At(Make("roadsection", Make("road", levelRoad)), Start.x);
		Make("sign", Make("roadsurface", section));
		Hidden(Make("roadblock", section));
		At(Make("tarkastuspiste", section, typeof(tarkastuspiste)), 100);
		// The police car waits beside the road 150 m ahead, out of its 100 m chase range through the
		// lights; a slow bike passing it is caught, a fast one gets by.
		var police = At(Make("police", Make("policecars", levelRoad), typeof(Rigidbody), typeof(tyhmapoliisi)), Start.x + 150, 1, -10);
		police.transform.localEulerAngles = new Vector3(0, 90, 0);
		Body(police, 100);
		foreach (Transform t in levelRoad.transform) t.gameObject.SetActive(false);
		foreach (float x in new[] { 100f, 200f })
		{
			var ac = At(Make("animcar" + x, null, typeof(Animator), typeof(animcar)), Start.x + x, 0, 10);
			ac.GetComponent<animcar>().animationstartposition = 0.25f;
			for (int i = 0; i < 5; i++) Make("part" + i, ac);
		}
	}

	// Props the bike sets off (contacts), and the ground of the 2D levels.
	static void Props()
	{
		var farm = At(Make("pigfarm", null, typeof(BoxCollider), typeof(sikalaan)), Start.x + 80);
		With<sikalaan>(farm).pigsss = Engine.Prefab(() => { var p = Make("pig", null, typeof(Rigidbody), typeof(kissarigidbody)); p.tag = "pig"; Body(p, 8); return p; });
		At(Make("pigplace", null), Start.x + 80, 0, 5);
		var tunnel = At(Make("tunnel", null, typeof(BoxCollider), typeof(tunneliin)), Start.x + 250);
		With<tunneliin>(tunnel).autot = Engine.Prefab(() => { var c = Make("autot", null); c.tag = "traffic"; return c; });
		At(Make("carplace", null), Start.x + 300, 0, -3);
		foreach (string ground in new[] { "Bottom", "Bottom2" }) Make(ground + "ground", Make(ground, null), typeof(BoxCollider2D)).tag = "maa";
		var tail = Make("taillight", null, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(taillight));
		tail.GetComponent<Rigidbody2D>().isKinematic = true;
		tail.GetComponent<BoxCollider2D>().isTrigger = true;
	}

	static void Effects()
	{
		Make("pushpoint", null, typeof(tyontopiste));
		Make("tilt", null, typeof(gyro));
		Make("fps", null, typeof(FPSDisplay));
		With<GizmoObject>(Make("gizmo", null, typeof(GizmoObject))).GSize = 2;
		Art(Make("blink", null, typeof(Image), typeof(imagechange)));
		With<MeshRenderer>(Make("flare", null, typeof(MeshRenderer), typeof(flarekoodi))).enabled = false;
		Make("turbine", null, typeof(testirotatee));
		Make("fan", null, typeof(pyorii));
		Row("wheelrack", null, 3).AddComponent<pyoriirengas>();
		With<renderpyoritys>(Make("showbike", null, typeof(renderpyoritys))).pyorii = 1;
		With<RawImage>(Make("renderimage", null, typeof(RawImage))).texture = new Texture2D(4, 4);
		Make("mirrorimage", null, typeof(RawImage), typeof(RTtest));
	}

	// Random scenery (drawn after the rival's figures).
	static void Scenery()
	{
		Row("autot", null, 3, true).AddComponent<randomautot>();
		Row("jutut", null, 6, true).AddComponent<randomjutut>();
		Row("town", null, 1, true).AddComponent<townmaster>();
		for (int k = 0; k < 8; k++) Row("showbikes" + k, null, 2, true).AddComponent<showmopot>();
	}

	// Objects that only some levels use and no script turns on; a test that uses one activates it.
	static void LevelOnly()
	{
		var levelOnly = Make("levelonly", null);
		// A 20 s countdown would crash every race.
		Hidden(Make("timer", levelOnly, typeof(timechallengetimer)));
		// A pedestrian is thrown by the bike's speed the moment it comes alive.
		var walker = Hidden(Make("walker", levelOnly, typeof(kavelijarigidbody)));
		var armature = Make("armature", walker);
		Make("mesh", armature);
		var hips = Make("hips", armature, typeof(Rigidbody));
		Body(hips, 20);
		Body(Make("shin", Body(Make("leg", hips, typeof(Rigidbody))).gameObject, typeof(Rigidbody)));
		Body(Make("head", Body(Make("spine", hips, typeof(Rigidbody))).gameObject, typeof(Rigidbody)));
		Body(Make("arm", hips, typeof(Rigidbody)));
		// stopall freezes time; kameraseuraa quits the game on Escape, the race's pause key.
		Hidden(Make("stopall", levelOnly, typeof(stopall)));
		Hidden(Make("chasecamera", levelOnly, typeof(kameraseuraa)));
	}

	// Turns on an object that stands inactive in the scene, as the level that uses it would.
	public static GameObject Activate(string name)
	{
		GameObject go = GameObject.Find("levelonly").transform.Find(name).gameObject;
		go.SetActive(true);
		return go;
	}

	// Runs frames until the condition holds, reporting the contact for each bike that crosses a
	// trigger where it stands now (the finish, and time attack's gates where their track is shown),
	// as the physics would.
	public static bool RunUntil(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !done(); i++)
		{
			var triggers = new List<GameObject> { GameObject.Find("maali") };
			for (int g = 0; g < Gates.Length; g++) triggers.Add(GameObject.Find("gate" + g));
			GameObject bike = GameObject.Find("mopo"), rival = GameObject.Find("enemy");
			float bikeX = bike != null ? bike.transform.position.x : float.MaxValue, rivalX = rival.transform.position.x;
			Engine.Frame();
			foreach (GameObject trigger in triggers)
			{
				if (trigger == null) continue;
				float x = trigger.transform.position.x;
				if (bikeX < x && bike != null && bike.transform.position.x >= x) bike.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
				if (rivalX < x && rival.transform.position.x >= x) rival.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
			}
		}
		return done();
	}
}
