/*
 * Runs the garage scene's shop, sign-in, ranking, cloud save, analytics and Tapjoy set-up
 * in-process and checks Engine.Logs, PlayerPrefs, object positions and what PlayFabServerStandIn
 * reports. Shop opens the garage and its shop menu; Rival puts other players' times and names on a
 * board, and Ranking opens the garage of a game saved with no name. Menus and buttons are shown by
 * moving them to the origin or a Pack slot and hidden by moving them far off, to x 9990 and
 * beyond.
 */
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

// Shop, sign-in, name, leaderboards and cloud save, analytics, Tapjoy start-up.
// Purchaser keeps its store controller in a static field: it initialises once per process, so these tests hold
// whichever of them runs first.
public class ServicesTests : GameTest
{
	static readonly Vector3 Away = new Vector3(9990, 0, 0);
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
	static Vector3 LocalAt(string name) { return GameObject.Find(name).transform.localPosition; }

	// The garage opened on the saved game, its shop menu open.
	static Purchaser Shop()
	{
		// 1.1 s into the garage before the shop button is pressed.
		Engine.LoadScene(0);
		Engine.Run(1.1f);
		Find<showoptions2>("shopbutton").showopti();
		return Find<Purchaser>("shopmenu");
	}
	/// <summary>
	/// Where pack i's button stands while it can be bought: Pack(2) is (0, −1.5625, 0), since 200 /
	/// 128 = 1.5625.
	/// </summary>
	static Vector3 Pack(int i) { return new Vector3(0, -100 * i, 0) / 128; }

	/// <summary>
	/// A non-consumable product with the given id, enough to pass to ProcessPurchase.
	/// </summary>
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
			Assert.Equal(Pack(i), At("buybutton" + i));
			// A failed purchase leaves the button in its slot and osto i at 0.
			Assert.Equal(0, PlayerPrefs.GetInt("osto" + i));
		}
		Assert.Contains(Engine.Logs, l => l.StartsWith("RestorePurchases FAIL. Not supported on this platform"));
		// With nothing bought, the premium paint image stays at y 1.5625.
		Assert.Equal(new Vector3(0, 200, 0) / 128, At("premiumpaintimage"));
		Assert.Equal("0", TextOf("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("ispremium"));
		NoErrors();
	}

	[Fact]
	public void BoughtPacksAddCoinsAndStayHidden()
	{
		Purchaser shop = Shop();
		// Coin totals after each pack: 500 000, then 5 500 000 (+5 000 000), 55 500 000 (+50 000
		// 000) and 555 500 000 (+500 000 000), the last shown without spaces.
		string[] labels = { "500 000", "5 500 000", "55 500 000", "555500000" };
		for (int i = 1; i <= 4; i++)
		{
			if (i == 4)
			{
				// The garage opened again: Start hides the three packs bought, not the fourth.
				shop = Shop();
				for (int j = 1; j <= 3; j++) Assert.True(At("buybutton" + j).x > 9000);
				Assert.Equal(Pack(4), At("buybutton4"));
				Assert.True(At("premiumpaintimage").x > 9000);
			}
			Assert.Equal(PurchaseProcessingResult.Complete, shop.ProcessPurchase(Bought("buy" + i + "a")));
			Assert.Equal(labels[i - 1], TextOf("coins"));
			Assert.Equal(Away, At("buybutton" + i));
			// Any bought pack hides its own button and the premium paint image.
			Assert.Equal(Away, At("premiumpaintimage"));
			Assert.Equal(1, PlayerPrefs.GetInt("osto" + i));
		}
		Assert.Equal(555500000, PlayerPrefs.GetInt("coins"));
		// Buying packs also sets ispremium to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("ispremium"));
		NoErrors();
	}

	[Fact]
	public void SignInShowsTheShopMenu()
	{
		Engine.LoadScene(0);
		Engine.Frame();
		var lm = Find<LeaderboardManager>("rankingbutton");
		// Signing in moves the shop menu to the origin and sets myname from the user name and
		// email from that name followed by the social id.
		lm.kirjaaennenostoo();
		Assert.Equal(Vector3.zero, LocalAt("shopmenu"));
		Assert.Equal(Environment.UserName, lm.myname);
		Assert.Equal(Environment.UserName + Social.localUser.id, lm.email);
		NoErrors();
	}

	// Another player's device (its id is the name) posted a time and a display name.
	static void Rival(string name, int time, string board = "time4")
	{
		// The callbacks are null, so nothing waits on the replies.
		PlayFabClientAPI.LoginWithCustomID(new LoginWithCustomIDRequest { CustomId = name, CreateAccount = true }, null, null);
		// Times are posted negated in thousandths of a second: −8250 is listed as "8,250 S." and a
		// best time of 9.5 is stored as −9500.
		PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest { Statistics = new List<StatisticUpdate> { new StatisticUpdate { StatisticName = board, Value = time } } }, null, null);
		PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = name }, null, null);
	}

	// The garage of a game saved before the rider had a name or a time.
	static playfaboma Ranking()
	{
		PlayerPrefs.SetInt("newplayergarages", 1);
		PlayerPrefs.SetInt("varit", 1);
		Engine.LoadScene(0);
		Engine.Frame();
		return Find<playfaboma>("playfab");
	}

	/// <summary>
	/// The ranking has four rows; an unused one reads "".
	/// </summary>
	static string[] Rows() { return Enumerable.Range(0, 4).Select(i => TextOf("rankingrowtext" + i)).ToArray(); }

	[Fact]
	public void LeaderboardAsksForANameThenRanksThePlayer()
	{
		Rival("Fast", -8250);
		Rival("Slow", -12345);
		PlayerPrefs.SetFloat("besttime4", 9.5f);
		playfaboma lb = Ranking();
		UnityEngine.Random.InitState(3);
		string offered = "Bomber" + UnityEngine.Random.Range(0, 999999);
		// The seed is set again so gotoleadernow draws the same number and offers the same name as
		// the one computed above.
		UnityEngine.Random.InitState(3);
		lb.gotoleadernow();
		Assert.Equal(Vector3.zero, LocalAt("namemenu"));
		Assert.Equal(offered, Find<InputField>("InputFieldname").text);
		// Opening the name menu made no account: the count is still the two rivals'.
		Assert.Equal(2, PlayFabServerStandIn.AccountCount);

		Find<InputField>("InputFieldname").text = "Rider";
		// Saving the name hides the name menu at (99990, 9990, 0) and shows the ranking at the
		// origin.
		lb.savename();
		Assert.Equal("Rider", PlayerPrefs.GetString("myname"));
		Assert.Equal("Rider", TextOf("nametext"));
		Assert.Equal(new Vector3(99990, 9990, 0), LocalAt("namemenu"));
		Assert.Equal(Vector3.zero, LocalAt("dailyrankingmenu"));
		Assert.Equal("My time: " + 9.5f + " S.", TextOf("mydailyscore"));
		// 9.5 s is listed as 9,500, between Fast's 8,250 and Slow's 12,345.
		Assert.Equal(new[] { "1. Fast 8,250 S.", "2. Rider 9,500 S.", "3. Slow 12,345 S.", "" }, Rows());
		Engine.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("loading"));

		// A better time later: the saved name goes straight to the ranking.
		PlayerPrefs.SetFloat("besttime4", 8f);
		lb.gotoleadernow();
		Assert.Equal(new Vector3(99990, 9990, 0), LocalAt("namemenu"));
		Assert.Equal(new[] { "1. Rider 8,000 S.", "2. Fast 8,250 S.", "3. Slow 12,345 S.", "" }, Rows());
		// The player's post added a third account, and 8 s now leads the board.
		Assert.Equal(3, PlayFabServerStandIn.AccountCount);

		// The time-attack board ranks whole seconds.
		Rival("Fast", -80, "timeattack");
		PlayerPrefs.SetInt("timeattack", 84);
		// The time-attack board lists 80 and 84 with no thousandths; Slow has no time there, so
		// two rows stay empty.
		lb.gotoleadernow3();
		Assert.Equal("My time: 84 S.", TextOf("mydailyscore"));
		Assert.Equal(new[] { "1. Fast 80 S.", "2. Rider 84 S.", "", "" }, Rows());
		NoErrors();
	}

	[Fact]
	public void NameSetInTheGarageThenRankingWithoutATime()
	{
		Rival("Fast", -8250);
		Rival("Slow", -12345);
		// A new player's first garage: its stand-in best times are no time to rank.
		Engine.LoadScene(0);
		Engine.Run(1.1f);
		Find<playfaboma>("playfab").gotoleadernow();
		Assert.Equal("", TextOf("mydailyscore"));
		Assert.Equal(new[] { "1. Fast 8,250 S.", "2. Slow 12,345 S.", "", "" }, Rows());
		// A first garage posts no time4 for this device's account.
		Assert.Null(PlayFabServerStandIn.StatisticOf(PlayFabServerStandIn.PlayFabIdOf(SystemInfo.deviceUniqueIdentifier), "time4"));

		PlayerPrefs.DeleteAll();
		playfaboma lb = Ranking();
		lb.opennamemenu();
		Find<InputField>("InputFieldname").text = "Rider";
		// savename2 stores and shows the name, hides the name menu and plays buttonpush, but makes
		// no account named "Rider".
		lb.savename2();
		Assert.Equal("Rider", PlayerPrefs.GetString("myname"));
		Assert.Equal("Rider", TextOf("nametext"));
		Assert.Equal(new Vector3(99990, 9990, 0), LocalAt("namemenu"));
		Assert.Same(Find<sound1>("sound1").buttonpush, Find<AudioSource>("sound1").played.Last());
		Assert.Null(PlayFabServerStandIn.PlayFabIdOf("Rider"));

		lb.gotoleadernow();
		Assert.Equal("", TextOf("mydailyscore"));
		Assert.Equal(new[] { "1. Fast 8,250 S.", "2. Slow 12,345 S.", "", "" }, Rows());
		Assert.Null(PlayFabServerStandIn.StatisticOf(PlayFabServerStandIn.PlayFabIdOf(SystemInfo.deviceUniqueIdentifier), "time4"));
		NoErrors();
	}

	// A name too short, or one another player has: the time goes to this device's own account.
	[Theory]
	[InlineData("Al")]
	[InlineData("Fast")]
	public void NameTheServerRefusesLeavesTheRankingClosed(string name)
	{
		Rival("Fast", -8250);
		PlayerPrefs.SetString("myname", name);
		PlayerPrefs.SetFloat("besttime4", 9.5f);
		playfaboma lb = Ranking();
		lb.gotoleadernow();
		Engine.Frame();
		string id = PlayFabServerStandIn.PlayFabIdOf(SystemInfo.deviceUniqueIdentifier);
		// The time is still saved, as −9500 under the device's own id, while that account gets no
		// display name and Fast's entries stay as they were.
		Assert.Equal(-9500, PlayFabServerStandIn.StatisticOf(id, "time4"));
		Assert.Null(PlayFabServerStandIn.DisplayNameOf(id));
		Assert.Equal(-8250, PlayFabServerStandIn.StatisticOf(PlayFabServerStandIn.PlayFabIdOf("Fast"), "time4"));
		Assert.Equal("Fast", PlayFabServerStandIn.DisplayNameOf(PlayFabServerStandIn.PlayFabIdOf("Fast")));
		Assert.Contains("Got error setting user data Ancestor to Arthur", Engine.Logs);
		Assert.Equal(new Vector3(99990, 0, 0), LocalAt("dailyrankingmenu"));
		Assert.Equal(new[] { "", "", "", "" }, Rows());
		// The ranking stays off screen at (99990, 0, 0) with empty rows, and one loading object is
		// left.
		Assert.Single(GameObject.FindGameObjectsWithTag("loading"));
		NoErrors();
	}

	[Fact]
	public void CloudSaveRestoresCoinsOnAFreshInstall()
	{
		PlayerPrefs.SetInt("coins", 123456);
		Engine.LoadScene(0);
		Engine.Frame();
		Find<LeaderboardManager>("rankingbutton").kirjaaennenostoo();
		Find<playfaboma>("playfab").reggausfabiinjatallennus();
		string id = PlayFabServerStandIn.PlayFabIdOf(Find<LeaderboardManager>("rankingbutton").email);
		// The save stores coins and noads as strings under the account found by the sign-in email.
		Assert.Equal("123456", PlayFabServerStandIn.UserDataOf(id, "coins"));
		Assert.Equal("0", PlayFabServerStandIn.UserDataOf(id, "noads"));

		// Clearing every key stands for a fresh install.
		PlayerPrefs.DeleteAll();
		Engine.LoadScene(0);
		Engine.Frame();
		var garage = Find<rendercamera>("renderplace");
		// Not signed in yet: the default id "ggg" is too short to load with.
		Find<playfaboma>("playfab").loginfabiinjalataus();
		Engine.Frame();
		Assert.Null(PlayFabServerStandIn.PlayFabIdOf("ggg"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		// Nothing loaded: coins stay 0 and the garage is the same instance, so no reload happened.
		Assert.Same(garage, Find<rendercamera>("renderplace"));

		Find<LeaderboardManager>("rankingbutton").kirjaaennenostoo();
		Find<playfaboma>("playfab").loginfabiinjalataus();
		Assert.Equal(123456, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("ispremium"));
		Engine.Frame();
		// After sign-in the load restores 123456 coins and reloads the garage, which gives a new
		// rendercamera.
		Assert.NotSame(garage, Find<rendercamera>("renderplace"));
		Engine.Run(1.1f);
		// Shown with a space between thousands.
		Assert.Equal("123 456", TextOf("coins"));
		NoErrors();
	}

	[Fact]
	public void AnalyticsEventsCarryTheirData()
	{
		PlayerPrefs.SetInt("coins", 4200);
		PlayerPrefs.SetInt("mopo", 3);
		PlayerPrefs.SetInt("maa", 2);
		PlayerPrefs.SetInt("howmanyday", 5);
		Engine.LoadScene(0);
		Engine.Frame();
		var e = Find<eventtracker>("eventtracker");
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
		// Cleared so the next garage load counts as the first of this run.
		UnityDependency.Reset();
		Engine.LoadScene(0);
		Assert.True(ApiBindingAndroid.Installed);
		Assert.NotNull(UnityDependency.ToJson);
		Assert.Equal("garage", UnityDependency.LastLoaded.Name);
		Assert.Equal(1, UnityDependency.sceneCount());
		Assert.Equal("garage", UnityDependency.GetSceneAt(0).Name);

		// The garage opened again brings its TapjoyUnityInit again: its Awake sets nothing up again.
		Func<int> count = UnityDependency.sceneCount;
		ApiBindingAndroid.Installed = false;
		// Blanked before the second load: finding them still false and null afterwards shows Awake
		// did not set them up again.
		UnityDependency.sceneCount = null;
		SceneManager.LoadScene(0);
		Engine.Frame();
		Assert.False(ApiBindingAndroid.Installed);
		Assert.Null(UnityDependency.sceneCount);
		Assert.Equal("garage", UnityDependency.GetActiveScene().Name);
		Assert.Equal(0, UnityDependency.LastLoaded.BuildIndex);
		Assert.Equal("Assets/Scenes/garage.unity", UnityDependency.LastLoaded.Path);
		Assert.Equal("garage", UnityDependency.ActiveScene.Name);
		Assert.Equal("garage", UnityDependency.PreviousActiveScene.Name);
		Assert.Equal("garage", UnityDependency.LastUnloaded.Name);
		// Restored so later tests see the set-up made by the first load.
		ApiBindingAndroid.Installed = true;
		UnityDependency.sceneCount = count;
		NoErrors();
	}
}
