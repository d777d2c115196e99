// Issue 5: the shop (purchaserv0 on a store stand-in that answers unpaid) and the ads (admobReklam on the AdMob stand-in).
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests the shop script purchaserv0 and the ad script admobReklam. Dispose runs NoExceptions after
/// every test, so any exception logged during a test fails it. Build creates a script with its
/// public GameObject and Text fields already filled. Paid plays the store's success callback, and
/// LevelStart reports whether an interstitial was used by checking whether admobReklam replaced its
/// interstitial object. FailedPurchases reads the product ids back out of the host log.
/// </summary>
public class AdsAndShopTests : EngineTest, IDisposable
{
	public void Dispose() { NoExceptions(); }

	/// <summary>A script with each GameObject / Text it names made for it (objects with a RectTransform, as UI ones).</summary>
	static T Build<T>() where T : MonoBehaviour
	{
		var s = MenuScene.Add<T>(typeof(T).Name);
		// Only public fields are filled, because GetFields without binding flags returns public
		// members. Fields of other types stay null.
		foreach (var f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(s, MenuScene.Add<RectTransform>(f.Name).gameObject);
			else if (f.FieldType == typeof(Text)) f.SetValue(s, MenuScene.Add<Text>(f.Name));
		return s;
	}

	/// <summary>The store reporting a purchase as paid: only tests play this.</summary>
	static void Paid(string id) { purchaserv0.Instance.ProcessPurchase(new PurchaseEventArgs(new Product(id, ProductType.Consumable))); }

	IEnumerable<string> FailedPurchases() =>
		Host.Log.Where(l => l.StartsWith("OnPurchaseFailed: ")).Select(l => l.Split(' ', ',')[1]);

	[Fact]
	public void ShopButtonsReachTheStoreAndAnUnpaidPurchaseGrantsNothing()
	{
		var menu = MenuParts.Open();
		int coins = menu.prefs.coin;
		foreach (var b in new[] { "Buy10000CoinBtn", "Buy5000CoinBtn", "Buy4000CoinBtn", "Buy2000CoinBtn", "Buy1000CoinBtn", "Buy500CoinBtn", "Buy100CoinBtn", "BuyNoAdsBtn" })
			menu.Click(b);
		// Five pages are clicked but only four levelpacket ids are expected, so one page starts no
		// purchase.
		for (int page = 0; page <= 4; page++) { menu.prefs.levelEkranYer = page; menu.Click("BuyLevelPacket"); }
		var shop = MenuScene.Add<gamamanager>("gamamanager");
		shop.Buy1000CoinBtn(); shop.Buy500CoinBtn(); shop.Buy100CoinBtn();
		Host.Step();

		Assert.Equal(new[] { "coin10000", "coin5000", "coin4000", "coin2000", "coin1000", "coin500", "coin100", "noads",
			"levelpacket2", "levelpacket3", "levelpacket4", "levelpacket5", "coin1000", "coin500", "coin100" }, FailedPurchases());
		Assert.Equal(coins, menu.prefs.coin);
		Assert.Equal(0, menu.prefs.noads);
		// new int[4] is four zeros: no level packet was granted.
		Assert.Equal(new int[4], menu.prefs.levelpacket);
	}

	[Fact]
	public void APaidPurchaseGrantsWhatItNamesSavesAndReportsIt()
	{
		var menu = MenuParts.Open();
		int coins = menu.prefs.coin;
		// The product id and the saved key can differ: levelpacket4 is stored as levelpaket4. The
		// coin value expected is the starting total plus 2000.
		foreach (var (id, key, value) in new[] { ("coin2000", "coin", (coins + 2000).ToString()), ("noads", "noads", "1"), ("levelpacket4", "levelpaket4", "1") })
		{
			PlayFabClientAPI.RegisterPlayFabUser(new RegisterPlayFabUserRequest { Username = "rider", Password = "secret1" }, null, null);
			// Setting the flag by hand makes the grant in Paid go to the cloud as for a signed-in
			// player.
			PlayerPrefs.SetInt("playfablogin", 1);
			Paid(id);
			PlayerPrefs.SetInt("playfablogin", 0); // signed out again: the step below leaves the leaderboard alone
			Dictionary<string, UserDataRecord> data = null;
			PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => data = r.Data, null);
			Host.Step();
			Assert.Equal(value, data[key].Value);
			// Each round restarts, so the next grant builds on reloaded state, and the final
			// asserts check that all three grants were saved.
			Host.Reset(Application.persistentDataPath);
			menu = MenuParts.Open();
		}
		Assert.Equal(coins + 2000, menu.prefs.coin);
		Assert.Equal(1, menu.prefs.noads);
		Assert.Equal(new[] { 0, 0, 1, 0 }, menu.prefs.levelpacket);
	}

	/// <summary>Starts a level through the given script; true when an interstitial was shown (and so requested again).</summary>
	static bool LevelStart<T>(int noads, bool rewarded, int adsControl) where T : MonoBehaviour
	{
		var p = playerPrefsDegerleri.control;
		// raceControl is set to 1 on each call alongside the ad flags.
		p.noads = noads; p.isRewardedAd = rewarded; p.adsControlfromPlayFab = adsControl; p.raceControl = 1;
		Build<T>();
		var ad = admobReklam.instance.interstitial;
		Host.Run(0.5f);
		Assert.Equal("lvl0", SceneManager.GetActiveScene().name);
		return admobReklam.instance.interstitial != ad;
	}

	[Fact]
	public void AnInterstitialIsShownBeforeALevel()
	{
		MenuParts.Open();
		Assert.True(LevelStart<levelBaslamaScriptv1>(0, false, 0));
		Assert.True(LevelStart<nextlevelbaslama>(0, false, 0));
	}

	[Fact]
	public void NoInterstitialWithNoAdsNorAfterARewardedVideoUnlessPlayFabAllowsIt()
	{
		MenuParts.Open();
		foreach (var start in new Func<int, bool, int, bool>[] { LevelStart<levelBaslamaScriptv1>, LevelStart<nextlevelbaslama> })
		{
			// noads 1 blocks the interstitial even when the ad flag from PlayFab allows it. A
			// rewarded video with the flag at 0 blocks it too, and clears isRewardedAd. A rewarded
			// video with the flag at 1 still gets one.
			Assert.False(start(1, false, 1));
			Assert.False(start(0, true, 0));
			Assert.False(playerPrefsDegerleri.control.isRewardedAd);
			Assert.True(start(0, true, 1));
		}
	}

	static void FreeRideStart()
	{
		playerPrefsDegerleri.control.freerideRaceControl = 1;
		Build<freeRideLvlBaslama>();
		Host.Step();
	}

	[Fact]
	public void RewardedVideoAtMultiplayerFreeRideAndTheFinishPanel()
	{
		var menu = MenuParts.Open();
		var p = menu.prefs;
		menu.Click("multiplayerButton");
		Assert.True(p.isRewardedWatch);
		// The flag is cleared after each check so the free-ride start must set it again on its
		// own.
		p.isRewardedWatch = false;
		Host.Step();
		FreeRideStart();
		Assert.True(p.isRewardedWatch);
		p.isRewardedWatch = false;
		Host.Run(0.5f);
		Assert.Equal("lvl_freeride0", SceneManager.GetActiveScene().name);

		var race = Build<oynamaEkranYonetim>();
		race.gameObject.AddComponent<AudioSource>();
		race.RewardedButton = menu.Wire(race, "openRewardedAds").gameObject;
		race.isFinish = true;
		Host.Step();
		// Once the race is finished, the rewarded button and its text show. After the click and
		// one frame both are hidden.
		Assert.True(race.RewardedButton.activeSelf && race.RewardedTxt.activeSelf);
		menu.Click("openRewardedAds");
		Assert.True(p.isRewardedAd);
		Host.Step();
		Assert.False(race.RewardedButton.activeSelf || race.RewardedTxt.activeSelf);
	}

	[Fact]
	public void NoAdsSkipsTheRewardedVideoAtMultiplayerAndFreeRide()
	{
		var menu = MenuParts.Open();
		menu.prefs.noads = 1;
		menu.Click("multiplayerButton");
		Host.Step();
		FreeRideStart();
		Assert.Equal("lvl_freeride0", SceneManager.GetActiveScene().name);
		Assert.False(menu.prefs.isRewardedWatch);
	}

	[Fact]
	public void CoinArtirAddsAHundredCoinsToGamecontrolAndSavesThem()
	{
		var menu = MenuParts.Open();
		menu.game.coin = 40;
		MenuScene.Add<gamamanager>("gamamanager").coinArtir();
		// coinArtir adds 100, so 40 becomes 140. The reopened menu's coin text proves the sum was
		// saved.
		Assert.Equal(140, menu.game.coin);
		Host.Reset(Application.persistentDataPath);
		Assert.Equal("140", MenuParts.Open().game.coinText.text);
	}
}
