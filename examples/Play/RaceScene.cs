using System;
using UnityEngine;
using UnityEngine.UI;

// The race scene's objects that bikespawn, gamelogic, enemy and enemyspawn look up, with the bike
// prefabs under their Resources paths. The track runs along +x; the finish "maali" stands at Finish.
public static class RaceScene
{
	public const float Finish = 120f;

	static GameObject Child(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		go.transform.SetParent(parent.transform, false);
		return go;
	}
	static GameObject Children(string name, int count)
	{
		var go = new GameObject(name);
		for (int i = 0; i < count; i++) Child(name + " part" + i, go);
		return go;
	}

	// The player's bike as its prefab holds it: body, rider, wheels and part places.
	public static GameObject BikePrefab(string path)
	{
		return Engine.Prefab(() =>
		{
			var bike = new GameObject(path, typeof(Rigidbody), typeof(BikeControl), typeof(AudioSource));
			bike.GetComponent<Rigidbody>().useGravity = false;
			Child("bikemodel", bike);
			var body = Child("body", bike, typeof(MeshRenderer));
			body.tag = "body";
			// The rider carries the crash and finish sequence (BikeAnimation) and the helmet the police chase.
			var player = Child("Player", bike, typeof(BikeAnimation));
			Child("helmet", player);
			Child("WheelBackWheelCollider", bike);
			Child("takarenkaanpaikka", bike);
			foreach (string place in new[] { "WheelBack", "WheelFront", "chassisparent", "putkenpaikka", "nitronpaikka", "iskarinpaikka" })
			{
				var p = Child(place, bike);
				for (int k = 0; k < (place == "WheelBack" ? 6 : 5); k++) Child(place + k, p);
			}
			var turbo = Child("turbonpaikka", bike);
			Child("turbo0", turbo);
			Child("turbo1", turbo).SetActive(false);
			var control = bike.GetComponent<BikeControl>();
			control.bikeSetting.MainBody = body;
			control.lightoff = new Sprite();
			var anim = player.GetComponent<BikeAnimation>();
			anim.myBike = bike.transform;
			anim.player = player.transform;
			anim.crashSound = bike.GetComponent<AudioSource>();
			return bike;
		}, path);
	}

	static GameObject EnemyBikePrefab(string path)
	{
		return Engine.Prefab(() =>
		{
			var bike = new GameObject(path);
			Child("WheelBack1a", bike);
			Child("WheelFront1a", bike);
			Child("takarenkaanpaikka2", bike);
			return bike;
		}, path);
	}

	// Builds the race scene for the saved level; the opponent's figures for that level are given.
	public static void Build(float enemyReaction = 0.3f, float enemyMaxSpeed = 60f, float enemyAcceleration = 10f)
	{
		foreach (string path in new[] { "mopo1manki", "mopo2isorengasmopo", "mopo3kevari1", "mopo5cross", "mopo4streetbike600cc", "mopo6fighter", "mopo7r1", "mopo8harley", "mopo9busa", "mopo10turbinebike", "mopo11dragbike", "mopo12dragbike2" })
			BikePrefab(path);
		EnemyBikePrefab("vastusmankirender");
		GameObject explosion = Engine.Prefab(() => new GameObject("explosion", typeof(explosion)));
		GameObject coin = Engine.Prefab(() => new GameObject("coin", typeof(RectTransform), typeof(Text), typeof(coinprefab)));
		GameObject rider = Engine.Prefab(() => new GameObject("ragdoll", typeof(Rigidbody)));

		new GameObject("Canvas", typeof(RectTransform));
		foreach (string label in new[] { "name1", "name2", "current wheelie", "timeattacktext", "menurestarttext", "menuinfoa", "lap record" })
			new GameObject(label, typeof(Text));
		new GameObject("Tachometer", typeof(Image));
		new GameObject("warninglight", typeof(Image));
		new GameObject("startlight", typeof(SpriteRenderer));
		var menu = new GameObject("gamemenu", typeof(RectTransform));
		menu.transform.localPosition = new Vector3(9990, 0, 0);
		Child("menubuttons", menu);
		new GameObject("restartmenu");
		new GameObject("Directional Light", typeof(Light));
		Children("planes", 2);
		Children("grasses", 2);
		Children("trackobjects", 3);
		Children("trackobjects2", 3);
		new GameObject("Main Camera", typeof(Camera), typeof(BikeCamera));
		new GameObject("Skidmarks", typeof(Skidmarks));
		new GameObject("sound1", typeof(AudioSource), typeof(sound1));
		new GameObject("Low", typeof(AudioSource));
		new GameObject("High", typeof(AudioSource));
		new GameObject("spawnplace");
		new GameObject("spawnplace2").transform.position = new Vector3(0, 0, 3);
		var finish = new GameObject("maali", typeof(BoxCollider));
		finish.tag = "maali";
		finish.transform.position = new Vector3(Finish, 0, 0);

		var logic = new GameObject("gamelogic", typeof(AudioSource), typeof(gamelogic)).GetComponent<gamelogic>();
		logic.valo1 = new Sprite(); logic.valo2 = new Sprite(); logic.valo3 = new Sprite();

		var enemyObject = new GameObject("enemy", typeof(Rigidbody), typeof(enemy));
		enemyObject.GetComponent<Rigidbody>().useGravity = false;
		enemyObject.transform.position = new Vector3(0, 0, 3);
		enemyObject.transform.localEulerAngles = new Vector3(0, 90, 0);
		Child("enemybody", enemyObject);
		Child("enemyplacee", enemyObject);
		var e = enemyObject.GetComponent<enemy>();
		e.reactions = new float[500]; e.maxspeeds = new float[500]; e.accelerations = new float[500]; e.names = new string[500];
		for (int i = 0; i < 500; i++) { e.reactions[i] = enemyReaction; e.maxspeeds[i] = enemyMaxSpeed; e.accelerations[i] = enemyAcceleration; e.names[i] = "Rival " + (i + 1); }
		Child("nitro", new GameObject("nitrochild")).SetActive(false);
		new GameObject("enemyspawn", typeof(enemyspawn)).GetComponent<enemyspawn>().isgarage = 0;

		var spawn = new GameObject("bikespawn", typeof(bikespawn)).GetComponent<bikespawn>();
		spawn.explosion = explosion;
		spawn.coinprefab = coin;
		spawn.playerrigid = rider;
		spawn.bodymaterial = new Material((Shader)null);
		spawn.chassismaterial = new Material((Shader)null);
		spawn.vanne1material = new Material((Shader)null);
		spawn.vanne2material = new Material((Shader)null);
		spawn.seatmaterial = new Material((Shader)null);
	}

	// Runs frames until the condition holds, reporting the finish contact for each bike that
	// reaches the finish line, as the physics would.
	public static bool RunUntil(Func<bool> done, float seconds)
	{
		bool playerIn = false, enemyIn = false;
		Collider finish = GameObject.Find("maali").GetComponent<Collider>();
		for (int i = 0; i < seconds * 60 && !done(); i++)
		{
			Engine.Frame();
			GameObject bike = GameObject.Find("mopo"), rival = GameObject.Find("enemy");
			if (!playerIn && bike != null && bike.transform.position.x >= Finish) { playerIn = true; bike.SendMessage("OnTriggerEnter", finish); }
			if (!enemyIn && rival.transform.position.x >= Finish) { enemyIn = true; rival.SendMessage("OnTriggerEnter", finish); }
		}
		return done();
	}
}
