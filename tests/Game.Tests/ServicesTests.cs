using System;
using System.Collections.Generic;
using System.Linq;
using CompleteProject;
using PlayFab;
using PlayFab.ClientModels;
using TapjoyUnity;
using TapjoyUnity.Internal;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// G14 shop, G15 sign-in, name, leaderboards and cloud save, G16 analytics, G17 Tapjoy start-up, R4's ad continues.
// Purchaser keeps its store controller in a static field: it initialises once per process, so these tests hold
// whichever of them runs first.
public class ServicesTests : GameTest
{
	static readonly Vector3 Away = new Vector3(9990, 0, 0);
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
	static Vector3 LocalAt(string name) { return GameObject.Find(name).transform.localPosition; }

	static Purchaser Shop()
	{
		Purchaser shop = null;
		Engine.BuildScene(() =>
		{
			shop = Make("shop", typeof(Purchaser)).GetComponent<Purchaser>();
			Make("premiumpaintimage");
			for (int i = 1; i <= 4; i++) Make("buybutton" + i);
			Label("coins", "0");
		});
		Engine.Frame();
		return shop;
	}

	static PurchaseEventArgs Bought(string id) { return new PurchaseEventArgs(new Product(new ProductDefinition(id, ProductType.NonConsumable))); }

	[Fact]
	public void ShopDeclinesEveryPurchaseForANewPlayer()
	{
		Purchaser shop = Shop();
		shop.BuyConsumable();
		shop.BuyConsumable2();
		shop.BuyConsumable3();
		shop.BuyConsumable4();
		shop.RestorePurchases();
		for (int i = 1; i <= 4; i++)
		{
			Assert.Contains("OnPurchaseFailed: FAIL. Product: 'buy" + i + "a', PurchaseFailureReason: PurchasingUnavailable", Engine.Logs);
			Assert.Equal(Vector3.zero, At("buybutton" + i));
			Assert.Equal(0, PlayerPrefs.GetInt("osto" + i));
		}
		Assert.Contains(Engine.Logs, l => l.StartsWith("RestorePurchases FAIL. Not supported on this platform"));
		Assert.Equal(Vector3.zero, At("premiumpaintimage"));
		Assert.Equal("0", TextOf("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("ispremium"));
		NoErrors();
	}

	[Fact]
	public void BoughtPacksAddCoinsAndStayHidden()
	{
		Purchaser shop = Shop();
		string[] labels = { "500 000", "5 500 000", "55 500 000", "555500000" };
		for (int i = 1; i <= 4; i++)
		{
			if (i == 4)
			{
				// The garage opened again: Start hides the three packs bought, not the fourth.
				shop = Shop();
				for (int j = 1; j <= 3; j++) Assert.Equal(Away, At("buybutton" + j));
				Assert.Equal(Vector3.zero, At("buybutton4"));
				Assert.Equal(Away, At("premiumpaintimage"));
			}
			Assert.Equal(PurchaseProcessingResult.Complete, shop.ProcessPurchase(Bought("buy" + i + "a")));
			Assert.Equal(labels[i - 1], TextOf("coins"));
			Assert.Equal(Away, At("buybutton" + i));
			Assert.Equal(Away, At("premiumpaintimage"));
			Assert.Equal(1, PlayerPrefs.GetInt("osto" + i));
		}
		Assert.Equal(555500000, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("ispremium"));
		NoErrors();
	}

	static LeaderboardManager SignInButton()
	{
		LeaderboardManager lm = Make("rankingbutton", typeof(LeaderboardManager)).GetComponent<LeaderboardManager>();
		Make("shopmenu").transform.localPosition = new Vector3(9999, 0, 0);
		return lm;
	}

	[Fact]
	public void SignInShowsTheShopMenu()
	{
		LeaderboardManager lm = null;
		Engine.BuildScene(() => lm = SignInButton());
		Engine.Frame();
		lm.kirjaaennenostoo();
		Assert.Equal(Vector3.zero, LocalAt("shopmenu"));
		Assert.Equal(Environment.UserName, lm.myname);
		Assert.Equal(Environment.UserName + Social.localUser.id, lm.email);
		NoErrors();
	}

	// Another player's device posted a time and a display name.
	static void Rival(string name, int time4)
	{
		PlayFabClientAPI.LoginWithCustomID(new LoginWithCustomIDRequest { CustomId = name, CreateAccount = true }, null, null);
		PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest { Statistics = new List<StatisticUpdate> { new StatisticUpdate { StatisticName = "time4", Value = time4 } } }, null, null);
		PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = name }, null, null);
	}

	static playfaboma Ranking()
	{
		playfaboma p = null;
		GameObject loading = Engine.Prefab(() => Make("loadingicon"));
		Engine.BuildScene(() =>
		{
			p = Make("leaderboard", typeof(playfaboma)).GetComponent<playfaboma>();
			p.loading = loading;
			Make("Canvas");
			Make("namemenu").transform.localPosition = new Vector3(99990, 9990, 0);
			Make("InputFieldname", typeof(InputField));
			Label("nametext");
			Make("dailyrankingmenu").transform.localPosition = new Vector3(0, 5000, 0);
			Label("mydailyscore", "old");
			p.rankingcontent = Make("rankingcontent");
			for (int i = 0; i < 4; i++)
			{
				GameObject row = Make("row" + i, p.rankingcontent);
				row.tag = "dailytag";
				Make("rowtext" + i, row, typeof(Text)).GetComponent<Text>().text = "old";
			}
			Make("sound1", typeof(AudioSource), typeof(sound1)).GetComponent<sound1>().buttonpush = new AudioClip();
		});
		Engine.Frame();
		return p;
	}

	static string[] Rows() { return Enumerable.Range(0, 4).Select(i => TextOf("rowtext" + i)).ToArray(); }

	[Fact]
	public void LeaderboardAsksForANameThenRanksThePlayer()
	{
		Rival("Fast", -8250);
		Rival("Slow", -12345);
		PlayerPrefs.SetFloat("besttime4", 9.5f);
		playfaboma lb = Ranking();
		UnityEngine.Random.InitState(3);
		string offered = "Bomber" + UnityEngine.Random.Range(0, 999999);
		UnityEngine.Random.InitState(3);
		lb.gotoleadernow();
		Assert.Equal(Vector3.zero, LocalAt("namemenu"));
		Assert.Equal(offered, Find<InputField>("InputFieldname").text);
		Assert.Equal(2, PlayFabServerStandIn.AccountCount);

		Find<InputField>("InputFieldname").text = "Rider";
		lb.savename();
		Assert.Equal("Rider", PlayerPrefs.GetString("myname"));
		Assert.Equal("Rider", TextOf("nametext"));
		Assert.Equal(new Vector3(99990, 9990, 0), LocalAt("namemenu"));
		Assert.Equal(Vector3.zero, LocalAt("dailyrankingmenu"));
		Assert.Equal("My time: " + 9.5f + " S.", TextOf("mydailyscore"));
		Assert.Equal(new[] { "1. Fast 8,250 S.", "2. Rider 9,500 S.", "3. Slow 12,345 S.", "" }, Rows());
		Engine.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("loading"));

		// A better time later: the saved name goes straight to the ranking.
		PlayerPrefs.SetFloat("besttime4", 8f);
		lb.gotoleadernow();
		Assert.Equal(new Vector3(99990, 9990, 0), LocalAt("namemenu"));
		Assert.Equal(new[] { "1. Rider 8,000 S.", "2. Fast 8,250 S.", "3. Slow 12,345 S.", "" }, Rows());
		Assert.Equal(3, PlayFabServerStandIn.AccountCount);
		NoErrors();
	}

	[Fact]
	public void NameSetInTheGarageThenRankingWithoutATime()
	{
		Rival("Fast", -8250);
		Rival("Slow", -12345);
		playfaboma lb = Ranking();
		lb.opennamemenu();
		Find<InputField>("InputFieldname").text = "Rider";
		lb.savename2();
		Assert.Equal("Rider", PlayerPrefs.GetString("myname"));
		Assert.Equal("Rider", TextOf("nametext"));
		Assert.Equal(new Vector3(99990, 9990, 0), LocalAt("namemenu"));
		Assert.Same(Find<sound1>("sound1").buttonpush, Find<AudioSource>("sound1").played.Last());
		Assert.Null(PlayFabServerStandIn.PlayFabIdOf("Rider"));

		lb.gotoleadernow();
		Assert.Equal("", TextOf("mydailyscore"));
		Assert.Equal(new[] { "1. Fast 8,250 S.", "2. Slow 12,345 S.", "", "" }, Rows());
		Assert.Null(PlayFabServerStandIn.StatisticOf(PlayFabServerStandIn.PlayFabIdOf("Rider"), "time4"));
		NoErrors();
	}

	[Fact]
	public void NameTheServerRefusesLeavesTheRankingClosed()
	{
		PlayerPrefs.SetString("myname", "Al");
		PlayerPrefs.SetFloat("besttime4", 9.5f);
		playfaboma lb = Ranking();
		lb.gotoleadernow();
		Engine.Frame();
		string id = PlayFabServerStandIn.PlayFabIdOf("Al");
		Assert.Equal(-9500, PlayFabServerStandIn.StatisticOf(id, "time4"));
		Assert.Null(PlayFabServerStandIn.DisplayNameOf(id));
		Assert.Contains("Got error setting user data Ancestor to Arthur", Engine.Logs);
		Assert.Equal(new Vector3(0, 5000, 0), LocalAt("dailyrankingmenu"));
		Assert.Equal(new[] { "old", "old", "old", "old" }, Rows());
		Assert.Single(GameObject.FindGameObjectsWithTag("loading"));
		NoErrors();
	}

	[Fact]
	public void CloudSaveRestoresCoinsOnAFreshInstall()
	{
		Engine.RegisterScene(0, () => Make("garage"));
		LeaderboardManager lm = null;
		playfaboma cloud = null;
		Action open = () =>
		{
			Engine.BuildScene(() => { lm = SignInButton(); cloud = Make("cloud", typeof(playfaboma)).GetComponent<playfaboma>(); });
			Engine.Frame();
		};
		PlayerPrefs.SetInt("coins", 123456);
		open();
		lm.kirjaaennenostoo();
		cloud.reggausfabiinjatallennus();
		string id = PlayFabServerStandIn.PlayFabIdOf(lm.email);
		Assert.Equal("123456", PlayFabServerStandIn.UserDataOf(id, "coins"));
		Assert.Equal("0", PlayFabServerStandIn.UserDataOf(id, "noads"));

		PlayerPrefs.DeleteAll();
		open();
		// Not signed in yet: the default id "ggg" is too short to load with.
		cloud.loginfabiinjalataus();
		Engine.Frame();
		Assert.Null(PlayFabServerStandIn.PlayFabIdOf("ggg"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.Null(GameObject.Find("garage"));

		lm.kirjaaennenostoo();
		cloud.loginfabiinjalataus();
		Assert.Equal(123456, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("ispremium"));
		Engine.Frame();
		Assert.NotNull(GameObject.Find("garage"));
		NoErrors();
	}

	[Fact]
	public void AnalyticsEventsCarryTheirData()
	{
		PlayerPrefs.SetInt("coins", 4200);
		PlayerPrefs.SetInt("mopo", 3);
		PlayerPrefs.SetInt("maa", 2);
		PlayerPrefs.SetInt("howmanyday", 5);
		eventtracker e = null;
		Engine.BuildScene(() => e = Make("events", typeof(eventtracker)).GetComponent<eventtracker>());
		Engine.Frame();
		e.bikesiin();
		e.tracks();
		e.playday();
		e.doublecoins();
		e.rahaosto1();
		Assert.Equal(new[]
		{
			"Analytics event bikesiin: coinssei=4200, bike=3",
			"Analytics event tracks: track=2",
			"Analytics event playday: dayis=5",
			"Analytics event doublecoins: coins=4200",
			"Analytics event rahaosto1: rahaosto1=",
		}, Engine.Logs.Where(l => l.StartsWith("Analytics")));
		NoErrors();
	}

	[Fact]
	public void TapjoyJoinsTheScenesOncePerRun()
	{
		Assert.Equal(string.Empty, ((TapjoyRuntimeCallbacks)new TapjoyCallbacksSample()).GetFyberUserId());
		UnityDependency.Reset();
		Engine.BuildScene(() => Make("tapjoy", typeof(TapjoyUnityInit)), 0, "garage");
		Assert.True(ApiBindingAndroid.Installed);
		Assert.NotNull(UnityDependency.ToJson);
		Assert.Equal("garage", UnityDependency.LastLoaded.Name);
		Assert.Equal(1, UnityDependency.sceneCount());
		Assert.Equal("garage", UnityDependency.GetSceneAt(0).Name);

		// The race scene has its own TapjoyUnityInit: its Awake sets nothing up again.
		Func<int> count = UnityDependency.sceneCount;
		ApiBindingAndroid.Installed = false;
		UnityDependency.sceneCount = null;
		Engine.RegisterScene(1, () => Make("tapjoy", typeof(TapjoyUnityInit)), "race");
		SceneManager.LoadScene(1);
		Engine.Frame();
		Assert.False(ApiBindingAndroid.Installed);
		Assert.Null(UnityDependency.sceneCount);
		Assert.Equal("race", UnityDependency.GetActiveScene().Name);
		Assert.Equal(1, UnityDependency.LastLoaded.BuildIndex);
		Assert.Equal("Assets/Scenes/race.unity", UnityDependency.LastLoaded.Path);
		Assert.Equal("race", UnityDependency.ActiveScene.Name);
		Assert.Equal("garage", UnityDependency.PreviousActiveScene.Name);
		Assert.Equal("garage", UnityDependency.LastUnloaded.Name);
		ApiBindingAndroid.Installed = true;
		UnityDependency.sceneCount = count;
		NoErrors();
	}

	static unityadsgamemode Race()
	{
		unityadsgamemode ads = null;
		Engine.Prefab(() =>
		{
			GameObject bike = Make("mopo1manki");
			foreach (string part in new[] { "WheelBack", "WheelBackWheelCollider", "takarenkaanpaikka" }) Make(part, bike);
			return bike;
		}, "mopo1manki");
		Engine.BuildScene(() =>
		{
			ads = Make("ads", typeof(unityadsgamemode)).GetComponent<unityadsgamemode>();
			ads.zoneId = "rewardedVideo";
			bikespawn spawn = Make("bikespawn", typeof(bikespawn)).GetComponent<bikespawn>();
			spawn.bodymaterial = new Material((Shader)null);
			spawn.chassismaterial = new Material((Shader)null);
			spawn.vanne1material = new Material((Shader)null);
			spawn.vanne2material = new Material((Shader)null);
			spawn.seatmaterial = new Material((Shader)null);
			Make("Canvas");
			Make("spawnplace").transform.position = new Vector3(0, 1, 2);
			Make("Tachometer", typeof(Image));
			Make("Main Camera", typeof(BikeCamera));
			Label("name2");
			Label("menuinfoa", "Paused");
			Make("sound1", typeof(AudioSource));
			Make("menubutton", Make("gamemenu")).SetActive(false);
			Label("lap record", "1:02");
			Label("timeattacktext", "lap 2");
			Label("current wheelie", "12 m");
		}, 1);
		Engine.Frame();
		return ads;
	}

	[Fact]
	public void ThreeFreeContinuesThenNoAdIsReadyAndPlayGoesOn()
	{
		Race().playrefillvideo2();
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(1, PlayerPrefs.GetInt("videooswatched"));

		unityadsgamemode ads = Race();
		for (int i = 2; i <= 4; i++)
		{
			GameObject.Find("mopo").transform.position = new Vector3(400, 0, 0);
			Time.timeScale = 0;
			ads.playrefillvideo();
			Engine.Frame();
			Assert.Equal(new Vector3(0, 1, 2), At("mopo"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(Math.Min(i, 3), PlayerPrefs.GetInt("videooswatched"));
		}
		Assert.Equal("Menu", TextOf("menuinfoa"));
		Assert.Equal("", TextOf("lap record"));
		Assert.NotNull(GameObject.Find("menubutton"));

		Time.timeScale = 0;
		ads.playrefillvideo2();
		Engine.Frame();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3, PlayerPrefs.GetInt("videooswatched"));
		NoErrors();
	}
}
