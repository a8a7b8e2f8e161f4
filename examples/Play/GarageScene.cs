using System;
using UnityEngine;
using UnityEngine.UI;

// The garage scene's objects that rendercamera.Start, rendertiedot, saveparts, selectparts, the menus
// and startcompeti look up, with the twelve render bikes as prefabs. Art is a blank placeholder.
public static class GarageScene
{
	public static readonly Vector3 Far = new Vector3(9990, 150, 0);

	static GameObject Make(string name, params Type[] components) { return new GameObject(name, components); }
	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		go.transform.SetParent(parent.transform, false);
		return go;
	}
	static GameObject Label(string name) { return Make(name, typeof(Text)); }

	// Bike i (0..11): "Bike i+1", price 12 500 × i, speed 100 + 10 × i; only the first is the player's from the start.
	public static GameObject Bike(int i)
	{
		return Engine.Prefab(() =>
		{
			var b = Make("bike" + (i + 1), typeof(rendertiedot));
			b.tag = "rendermopo";
			var t = b.GetComponent<rendertiedot>();
			t.mopo = i; t.unlocked = i == 0 ? 1 : 0; t.name = "Bike " + (i + 1); t.prize = 12500 * i;
			t.speed = 100 + 10 * i; t.acc = 50; t.wheelie = 50; t.grip = 100; t.durability = 100;
			Holder(b, "putkenpaikka1", 5); Holder(b, "WheelBack1", 6); Holder(b, "WheelFront1", 5); Holder(b, "chassisparent", 5);
			Holder(b, "nitronpaikka", 5); Holder(b, "turbonpaikka", 2); Holder(b, "iskarinpaikka", 5); Make("takarenkaanpaikka", b);
			return b;
		});
	}
	public static void Holder(GameObject bike, string name, int n) { var h = Make(name, bike); for (int i = 0; i < n; i++) Make(name + i, h); }
	static void Sliders(float min, float max, Type extra, params string[] names)
	{
		foreach (string n in names) { var s = Make(n, typeof(Slider), extra ?? typeof(Image)).GetComponent<Slider>(); s.minValue = min; s.maxValue = max; }
	}
	public static sound1 Sound()
	{
		var snd = Make("sound1", typeof(AudioSource), typeof(sound1)).GetComponent<sound1>();
		snd.startsound = new AudioClip(); snd.buttonpush = new AudioClip(); snd.cash = new AudioClip(); snd.moottoriminus = new AudioClip();
		return snd;
	}

	// Builds the garage; extra adds a job's own objects before the render place starts.
	public static void Build() { Build(null); }
	public static void Build(Action extra)
	{
		var bikes = new GameObject[12];
		for (int i = 0; i < 12; i++) bikes[i] = Bike(i);
		var cam = Make("Main Camera", typeof(Camera));
		Make("paintlight", cam);
		Make("Canvas");
		foreach (string l in new[] { "coins", "nametext", "globalname", "selectglobalmopotext", "selectglobalprize", "inputfieldtextt" }) Label(l);
		Make("InputFieldname", typeof(InputField));
		var names = Make("namemenu");
		names.transform.localPosition = Far;
		for (int i = 0; i < 4; i++) Make("namepart" + i, names);
		names.transform.GetChild(3).gameObject.SetActive(false);
		foreach (string b in new[] { "gotoplay", "openpartsmenu", "openpaintmenu", "openupgradesmenu", "opensellmenu", "cup2button", "cup3button", "cup4button", "cup5button" }) Make(b, typeof(Button));
		Sliders(0.5f, 2f, typeof(tuneslider), "nitroslider", "camshaftslider", "wheelslider", "airslider");
		Sliders(0f, 1000f, null, "scalespeed", "scaleacc", "scalewheelie", "scalegrip", "scaledura");
		foreach (string m in new[] { "paintmenu", "sellmenu", "upgradeskehys" }) Make(m);
		Make("shopmenu").transform.localPosition = Far;
		Make("selectglobalmopo", typeof(selectglobalmopo));
		var save = Make("savepartsbutton", typeof(saveparts));
		Make("icon", save);
		Label("partsprice").transform.SetParent(save.transform, false);
		// parts menu: row 0 rims, 1 exhausts, 2 chassis, 3 suspension, 4 turbo, 5 nitro; child n (1..5) picks part n
		var menu = Make("partsmenu");
		for (int r = 0; r < 6; r++)
		{
			var row = Make("row" + r, menu);
			for (int n = 0; n < 6; n++)
			{
				var p = Make("part" + r + n, row, typeof(Image), typeof(Button));
				if (n > 0) { var s = p.AddComponent<selectparts>(); s.isexhaust = r; s.number = n; }
			}
		}
		Sound();
		var spawn = Make("bikespawn", typeof(bikespawn)).GetComponent<bikespawn>();
		spawn.enabled = false;
		spawn.loadingicon = Engine.Prefab(() => Make("loading", typeof(RectTransform)));
		var paint = Make("savepaintbutton", typeof(sliderpaintchange)).GetComponent<sliderpaintchange>();
		paint.bodymaterial = new Material((Shader)null); paint.chassismaterial = new Material((Shader)null);
		paint.vanne1material = new Material((Shader)null); paint.vanne2material = new Material((Shader)null); paint.seatmaterial = new Material((Shader)null);
		Make("levelwindow").transform.localPosition = Far;
		Make("camerapivot");
		Make("optionsmenu", typeof(showoptions2));
		Make("racebutton", typeof(startcompeti));
		// The first challenge of the level window, its opponent and the opponent's render bike.
		Make("startcompetion", typeof(Button)); Label("startcompetiontext"); Label("opponentnametext");
		Make("opponentmopedplace");
		var rival = Make("enemy", typeof(enemy)).GetComponent<enemy>();
		rival.onkorata = 0;
		rival.names = new string[500];
		for (int i = 0; i < 500; i++) rival.names[i] = "Rival " + (i + 1);
		Make("enemyspawn", typeof(enemyspawn));
		var challenge = Make("challenge1", typeof(startchallenge));
		Make("medal", challenge, typeof(Image)); Label("rank").transform.SetParent(challenge.transform, false);
		Engine.Prefab(() =>
		{
			var o = Make("vastusmankirender", typeof(renderpyoritys));
			Holder(o, "WheelBack1a", 6); Holder(o, "WheelFront1a", 5); Make("takarenkaanpaikka2", o);
			return o;
		}, "vastusmankirender");
		if (extra != null) extra();
		var place = Make("renderplace", typeof(rendercamera));
		place.transform.position = new Vector3(0, 1, 40);
		var rc = place.GetComponent<rendercamera>();
		rc.camera = cam.GetComponent<Camera>();
		rc.coinobject = GameObject.Find("coins");
		for (int i = 0; i < 12; i++) typeof(rendercamera).GetField("mopo" + (i + 1)).SetValue(rc, bikes[i]);
	}
}
