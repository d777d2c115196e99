// What the main menu opens: the garage, the single race menu and its race start, free ride, quick race and tournament.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static MenuParts;
using static MenuScene;

public class MenuPagesTests : EngineTest
{
	/// <summary>
	/// Name of the active scene, which the start tests compare with the level they expect a button
	/// to load.
	/// </summary>
	static string Scene => SceneManager.GetActiveScene().name;
	/// <summary>
	/// Returns, in ascending order, the indices of the objects whose own active flag is set,
	/// ignoring parents; if only the fourth of eight objects is on, the result is {3}. The tests
	/// compare it with one-element arrays to check that exactly one model, logo or picture shows.
	/// </summary>
	static int[] Active(GameObject[] objects) => Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();

	[Fact]
	public void GarageBrowsesBuysAndSelectsABike()
	{
		// Set before Open, so the menu reads rider 3 while it builds. Names are built as "Rider "
		// + i from 1, so index 3 shows "Rider 4".
		PlayerPrefs.SetInt("secilenAdamInt", 3);
		var menu = Open();
		var g = BuildGarage(menu);
		// The shared player data instance. Its coins are set after the scene has loaded, so the
		// value read at start does not overwrite them.
		var p = playerPrefsDegerleri.control;
		p.coin = 250;
		// Signs in so that the purchase below is also written to PlayFab, which Reported then
		// reads back.
		SignIn();
		var cam = menu.ui.MenuCam.transform;
		// Kept to check that closing the garage returns the camera to where it started.
		var home = cam.position;
		menu.Click("garageButton");
		g.menu.garageMenuEnable();
		Host.Step();
		Assert.True(g.menu.adamSecMenu.activeSelf && g.menu.motorSecMenu.activeSelf);
		// camera_rotation moves the menu camera to camPos, which BuildGarage places at (4, 2, -6).
		Assert.Equal(g.camPos.position, cam.position);
		Assert.Equal(new[] { 3 }, Active(g.garageRiders));
		Assert.Equal(new[] { 3 }, Active(g.mainRiders));
		Assert.Equal(new[] { 3 }, Active(g.names.adamLogo));
		Assert.Equal("Rider 4", g.names.adamIsimTxt.text);
		g.menu.motorSecMenuEnable();
		Assert.False(g.menu.adamSecMenu.activeSelf);
		// At bike 0 there is nothing to the left, so the left arrow is hidden.
		Assert.False(g.bikes.solOkMtrBtn.activeSelf);

		// Two right presses go from bike 0 to bike 2. BuildGarage prices bike i at i*100, so this
		// bike costs 200, shown as "200". It is not owned yet, so the buy panel shows and the
		// select button is hidden.
		g.bikes.sagOkMtr();
		g.bikes.sagOkMtr();
		Host.Step();
		Assert.Equal(new[] { 2 }, Active(g.garageBikes));
		Assert.Equal(new[] { 2 }, Active(g.names.mtrBilgiler));
		Assert.Equal("Bike 3", g.names.motorIsimTxt.text);
		Assert.True(g.bikes.mtrSatinAlPnl.activeSelf && g.bikes.solOkMtrBtn.activeSelf);
		Assert.False(g.bikes.mtrSecBtn.activeSelf);
		Assert.Equal("200", g.bikes.motorCoinDegerTxt.text);

		// Buying takes 250 - 200 = 50 coins and swaps the buy panel for the select button.
		g.bikes.mtrSatinAl();
		Host.Step();
		Assert.Equal(50, p.coin);
		Assert.False(g.bikes.mtrSatinAlPnl.activeSelf);
		Assert.True(g.bikes.mtrSecBtn.activeSelf);
		// Clearing the in-memory flag and reloading from disk brings back 1, which shows the
		// purchase was saved. The service reports bike index 2 under the key "motor3".
		p.alinanMotor[2] = 0;
		p.LoadPlayerCoinData();
		Assert.Equal(1, p.alinanMotor[2]);
		var reported = Reported();
		Assert.Equal(("50", "1"), (reported["coin"], reported["motor3"]));

		// Selecting stores index 2 both in PlayerPrefs and in the player data, and shows main-menu
		// bike 2. The select button then hides because this bike is now the current one.
		g.bikes.motorSec();
		Host.Step();
		Assert.Equal((2, 2), (PlayerPrefs.GetInt("secilenMotorInt"), p.secilenMotor));
		Assert.Equal(new[] { 2 }, Active(g.mainBikes));
		Assert.False(g.bikes.mtrSecBtn.activeSelf);
		g.menu.garageMenuDisable();
		Host.Step();
		Assert.Equal(home, cam.position);
		Assert.False(g.menu.motorSecMenu.activeSelf);
	}

	[Fact]
	public void BikeArrowsStopAtTheEndsAndABikeIsNotBoughtBelowItsPrice()
	{
		var menu = Open();
		var g = BuildGarage(menu);
		var p = playerPrefsDegerleri.control;
		p.coin = 250;
		// Bike 10's price is set to -1. The asserts below show that trying to buy it leaves both
		// the coins and its owned flag unchanged.
		p.motorCoinDeger[10] = -1;
		g.menu.garageMenuEnable();
		g.menu.motorSecMenuEnable();
		Host.Step();
		// Ten right presses from 0 reach index 10, the last of the eleven bikes, and the right
		// arrow hides there.
		for (int i = 0; i < 10; i++) g.bikes.sagOkMtr();
		Host.Step();
		Assert.Equal(10, p.motorIndexMenu);
		Assert.False(g.bikes.sagOkMtrBtn.activeSelf);
		g.bikes.mtrSatinAl();
		Assert.Equal((250, 0), (p.coin, p.alinanMotor[10]));
		// Bike 9 costs 900 with BuildGarage's prices, which is above the 250 coins, so nothing is
		// bought.
		g.bikes.solOkMtr();
		g.bikes.mtrSatinAl();
		Assert.Equal((250, 0), (p.coin, p.alinanMotor[9]));
		// Nine left presses go from 9 back to 0. The left arrow hides and the right arrow shows
		// again.
		for (int i = 0; i < 9; i++) g.bikes.solOkMtr();
		Host.Step();
		Assert.False(g.bikes.solOkMtrBtn.activeSelf);
		Assert.True(g.bikes.sagOkMtrBtn.activeSelf);
	}

	[Fact]
	public void SingleRaceMenuShowsPagesLevelsLeaderboardsAndStars()
	{
		var board = Open().signIn;
		// Leaderboard slots 20 to 29 hold ten rows; the asserts below show they belong to level 3
		// (ten rows per level, starting at (3 - 1) * 10). Only the first row gets a time.
		for (int i = 0; i < 10; i++) board.leaderBoardTxt[20 + i] = (i + 1) + " rider" + i;
		board.leaderBoardSureTxt[20] = "01:02";
		board.SaveLiderBoard();
		// Restarts the engine but keeps the same data folder, so the next Open reads the saved
		// leaderboard from disk.
		Host.Reset(Application.persistentDataPath);
		PlayerPrefs.SetInt("liderboardlevel3", 1);
		singleMenu_yonetim m = null;
		// The callback runs when menu1 loads. Three stars on level 1 set here give filled stars 0
		// to 2 and empty stars 3 to 99, which is 97 of the 100 objects.
		var menu = Open(s => { playerPrefsDegerleri.control.levelStars[0] = 3; m = BuildSingleRace(s); });
		var pages = m.GetComponent<singleMenu_lvl_pnl_mngmt>();
		var stars = m.GetComponent<levelyildizyntm>();
		Assert.Equal(new[] { 0, 1, 2 }, Active(stars.yildiz));
		Assert.Equal(Enumerable.Range(3, 97), Active(stars.bosyildiz));

		menu.Click("singleRaceButton");
		m.singleRaceMenuEnable();
		Host.Step();
		Assert.True(m.lvl_panel.activeSelf && m.registerMenu_obj.activeSelf);
		Assert.False(m.LevelPacketCanvas.activeSelf);
		m.level3_bttn();
		Assert.True(m.lvl_bilgilendirme_pnl.activeSelf);
		Assert.Equal("LEVEL3", m.level_spec_text0.text);
		Assert.Equal("level 3 line 2", m.level_spec_text[2].text);
		Assert.Equal(("1 rider0", "01:02"), (m.liderboardisim[0].text, m.liderboardderece[0].text));
		Assert.Equal("10 rider9", m.liderboardisim[9].text);
		m.level2_bttn();
		// Level 2 has no saved rows, so row 10 shows its rank followed by the default name " ---"
		// and the default time "--:--".
		Assert.Equal(("10 ---", "--:--"), (m.liderboardisim[9].text, m.liderboardderece[9].text));

		// sub_pnl_mngmt is called after each arrow so the page panels follow the page index. Four
		// presses go from page 1 to page 5, the last one, where the right arrow and the level info
		// panel hide.
		for (int i = 0; i < 4; i++) { m.sag_ok(); pages.sub_pnl_mngmt(); }
		Host.Step();
		Assert.False(m.sagOk.activeSelf);
		Assert.False(m.lvl_bilgilendirme_pnl.activeSelf);
		Assert.Equal(new[] { pages.lvl_sub_pnl5 }, new[] { pages.lvl_sub_pnl1, pages.lvl_sub_pnl2, pages.lvl_sub_pnl3, pages.lvl_sub_pnl4, pages.lvl_sub_pnl5 }.Where(x => x.activeSelf));
		Assert.True(m.LevelPacketCanvas.activeSelf);
		Assert.False(m.registerMenu_obj.activeSelf);
		// The page-5 packet costs levelPacket5Coin (2000) and needs 10 stars; the star text reads
		// 0 of them.
		Assert.Equal(("2000", "0/10"), (m.levelPaketCoinTxt.text, m.levelPaketStarTxt.text));
		// Four left presses return to page 1, where the left arrow hides.
		for (int i = 0; i < 4; i++) { m.sol_ok(); pages.sub_pnl_mngmt(); }
		Assert.False(m.solOk.activeSelf);
		Assert.True(pages.lvl_sub_pnl1.activeSelf);
		m.singleRaceMenuDisable();
		Assert.False(m.lvl_panel.activeSelf || m.registerMenu_obj.activeSelf);
	}

	[Fact]
	public void LevelPacketOpensOnlyWithEnoughStarsAndCoins()
	{
		singleMenu_yonetim m = null;
		Open(s =>
		{
			var stars = playerPrefsDegerleri.control.levelStars;
			// Levels 1 to 4 get three stars each and levels 5 to 7 get five each, before the
			// single-race parts are built.
			for (int i = 0; i < 4; i++) stars[i] = 3;
			stars[4] = stars[5] = stars[6] = 5;
			m = BuildSingleRace(s);
		});
		var p = playerPrefsDegerleri.control;
		SignIn();
		m.singleRaceMenuEnable();
		// Page 2's packet is levelpacket[0]. It costs levelPacket2Coin (500) and is reported as
		// "levelpaket2".
		m.sag_ok();
		p.coin = 499;
		// With 499 coins, one short of 500, nothing is bought. Only the coin button is scaled up
		// (past 1.5 after 0.2 s), and it settles back near 1 within the next 1.5 s.
		m.openLevelPacketwithCoin();
		Host.Run(0.2f);
		Assert.Equal((499, 0), (p.coin, p.levelpacket[0]));
		Assert.True(m.rect_coin.localScale.x > 1.5f);
		Assert.Equal(1f, m.rect_star.localScale.x);
		Host.Run(1.5f);
		Assert.InRange(m.rect_coin.localScale.x, 1f, 1.05f);

		p.coin = 600;
		// 600 - 500 leaves 100 coins, sets the packet flag and hides the packet canvas. The reload
		// below shows both values were saved.
		m.openLevelPacketwithCoin();
		Host.Step();
		Assert.Equal((100, 1), (p.coin, p.levelpacket[0]));
		Assert.False(m.LevelPacketCanvas.activeSelf);
		p.levelpacket[0] = 0;
		p.LoadPlayerCoinData();
		Assert.Equal((100, 1), (p.coin, p.levelpacket[0]));
		Assert.Equal(("100", "1"), (Reported()["coin"], Reported()["levelpaket2"]));

		m.sag_ok();
		p.coin = 5000;
		// On page 3, 5000 coins are plenty, yet nothing opens. The star button pulses instead, and
		// the coin button stays at scale 1.
		m.openLevelPacketwithCoin();
		Host.Run(0.2f);
		Assert.Equal((5000, 0), (p.coin, p.levelpacket[1]));
		Assert.True(m.rect_star.localScale.x > 1.2f);
		Assert.Equal(1f, m.rect_coin.localScale.x);
	}

	[Fact]
	public void ComingBackFromALevelReopensTheSingleRaceMenuOnItsPage()
	{
		singleMenu_yonetim m = null;
		var menu = Open(s => m = BuildSingleRace(s));
		var p = playerPrefsDegerleri.control;
		p.coin = 300;
		// Saved to disk so that the reload after the round trip through a level can show 300.
		p.SavePlayerCoinData();
		SceneManager.LoadScene("lvl7");
		Host.Step();
		// Set while the level is loaded: page index 2 and the flag that asks the menu to reopen
		// the single-race menu.
		p.levelEkranYer = 2;
		p.levelfinishToSingleRaceMenu = true;
		// Open's sceneLoaded handler stays subscribed, so this load builds the menu and the
		// single-race parts again, and m now refers to the new menu.
		SceneManager.LoadScene("leveller_son/menu1");
		Host.Run(0.5f);
		Assert.Same(p, playerPrefsDegerleri.control);
		// The menu clears the flag but keeps the page index. Index 2 opens the third page panel
		// with both arrows showing and the social buttons hidden.
		Assert.False(p.levelfinishToSingleRaceMenu);
		Assert.Equal(2, p.levelEkranYer);
		Assert.True(m.isSingleRaceMenuEnable && m.lvl_panel.activeSelf && m.solOk.activeSelf && m.sagOk.activeSelf);
		Assert.True(m.GetComponent<singleMenu_lvl_pnl_mngmt>().lvl_sub_pnl3.activeSelf);
		Assert.All(m.sosyalMenu.sosyalBtn, b => Assert.False(b.activeSelf));
		Assert.Equal(32, m.uimanager.MenuCam.cullingMask);
		p.LoadPlayerCoinData();
		Assert.Equal(300, p.coin);
	}

	[Fact]
	public void RaceStartShowsTheLoadingScreenAndLoadsTheLevel()
	{
		singleMenu_yonetim m = null;
		levelBaslamaScriptv1 b = null;
		Open(s => { m = BuildSingleRace(s); b = BuildRaceStart(); });
		var p = playerPrefsDegerleri.control;
		// A different interstitial object after the start is how these tests detect that an ad was
		// shown.
		var ad = admobReklam.instance.interstitial;
		// Makes the level load take one second, so the loading screen can be checked while the
		// load runs.
		Host.SceneLoadSeconds = 1f;
		m.level3_bttn();
		m.race_start();
		Host.Step(2);
		Assert.True(b.geriSayCanvas.activeSelf);
		Assert.False(b.menuCanvas.activeSelf);
		Assert.NotSame(ad, admobReklam.instance.interstitial);
		// Level 3 shows picture index 2, the level number minus one.
		Assert.Equal(new[] { 2 }, Active(b.geriSayCanvas.GetComponentInChildren<loadingResimYonetim>().levelBaslamaResimleri));
		Host.Run(0.35f);
		// The text is "Loading" at 0.35 s and gains a dot by 0.65 s. The level open counter is
		// raised once, and the level loads only after the one-second load time.
		Assert.Equal("Loading", b.gerisay.text);
		Host.Run(0.3f);
		Assert.Equal("Loading.", b.gerisay.text);
		Assert.Equal((1, 0), (p.levelAcmaSayisi, PlayerPrefs.GetInt("race")));
		Host.Run(0.5f);
		Assert.Equal("lvl3", Scene);
		Assert.Equal(1, p.levelAcmaSayisi);
	}

	[Theory]
	[InlineData(1, false, 0, false)]
	[InlineData(0, true, 0, false)]
	[InlineData(0, true, 1, true)]
	public void InterstitialAtRaceStartHonoursNoAdsAndARewardedVideo(int noads, bool rewarded, int playfabAds, bool shown)
	{
		singleMenu_yonetim m = null;
		Open(s => { m = BuildSingleRace(s); BuildRaceStart(); });
		var p = playerPrefsDegerleri.control;
		(p.noads, p.isRewardedAd, p.adsControlfromPlayFab) = (noads, rewarded, playfabAds);
		var ad = admobReklam.instance.interstitial;
		m.level1_bttn();
		m.race_start();
		Host.Step(2);
		Assert.Equal("lvl1", Scene);
		Assert.Equal(shown, ad != admobReklam.instance.interstitial);
		Assert.False(p.isRewardedAd);
	}

	[Fact]
	public void FreeRideStartsTheChosenLevel()
	{
		freeridemenuyntm f = null;
		freeRideLvlBaslama b = null;
		var menu = Open(s =>
		{
			f = Add<freeridemenuyntm>("freeRideMenu");
			(f.freeridelvl1, f.freeridelvl2, f.freeridelvl3, f.freeridelvl4) = (Object("lvl1", null, false), Object("lvl2", null, false), Object("lvl3", null, false), Object("lvl4", null, false));
			f.freeridelvlbilgilendirme = Object("freeridelvlbilgilendirme", null, false);
			f.freeracepnl = Object("freeracepnl", null, false);
			(f.freeridelvltext1, f.freeridelvltext2, f.freeridelvltext3, f.freeridelvltext4) = (Add<Text>("t1"), Add<Text>("t2"), Add<Text>("t3"), Add<Text>("t4"));
			b = BuildFreeRideStart();
		});
		var p = playerPrefsDegerleri.control;
		menu.Click("freerideButton");
		f.freeRideMenuEnable();
		Assert.True(f.freeridelvl1.activeSelf && f.freeridelvl4.activeSelf);
		f.freeRideLvl3Button();
		Assert.True(f.freeridelvlbilgilendirme.activeSelf && f.freeracepnl.activeSelf);
		// The text keeps its leading space as the script writes it.
		Assert.Equal(" Free Ride Level3 Txt4", f.freeridelvltext4.text);
		f.freeRideLvl4Button();
		Assert.Equal(" Free Ride Level4 Txt1", f.freeridelvltext1.text);
		f.freeRideMenuDisable();
		Assert.False(f.freeridelvl1.activeSelf || f.freeracepnl.activeSelf);

		// Chosen again after the menu was closed. The start stores 3 under "freeridelvl", sets the
		// rewarded-watch flag and shows picture index 2.
		f.freeRideLvl3Button();
		Host.SceneLoadSeconds = 1f;
		f.freeRideRaceStart();
		Host.Step(2);
		Assert.Equal(3, PlayerPrefs.GetInt("freeridelvl"));
		Assert.True(b.freeRidegeriSayCanvas.activeSelf);
		Assert.False(b.menuCanvas.activeSelf);
		Assert.True(p.isRewardedWatch);
		Assert.Equal(new[] { 2 }, Active(b.freeRidegeriSayCanvas.GetComponentInChildren<loadingfreerideResimYonetim>().freeridelevelBaslamaResimleri));
		Host.Run(0.35f);
		Assert.Equal("Loading", b.freerideGeriSayTxt.text);
		Host.Run(1f);
		Assert.Equal("lvl_freeride3", Scene);
	}

	[Fact]
	public void QuickRaceStartsItsRandomLevelOnceAllFourAreReady()
	{
		Open();
		var q = Object("quickRace", null, false).AddComponent<mltpquickrace>();
		var panels = Objects("mltp_player_pnl", 4, q.transform);
		// Each player panel gets a "race" button, and its Image colour is the ready light read
		// below.
		var ready = panels.Select(x => Add<Button>("race", x.transform).gameObject.AddComponent<Image>()).ToArray();
		(q.mltp_player1_pnl, q.mltp_player2_pnl, q.mltp_player3_pnl, q.mltp_player4_pnl) = (panels[0], panels[1], panels[2], panels[3]);
		var info = Add<randomLevelBilgilendirme>("randomLevel");
		info.quickRace = q;
		(info.level_spec_text0, info.level_spec_text1, info.level_spec_text2, info.level_spec_text3) = (Add<Text>("t0"), Add<Text>("t1"), Add<Text>("t2"), Add<Text>("t3"));
		var tournament = Object("tournament", null, false).AddComponent<tournament_menu>();
		tournament.mltpTournamentMenuEnable();
		Assert.True(tournament.gameObject.activeSelf);

		q.mltpQuickRaceMenuEnable();
		Assert.True(q.gameObject.activeSelf);
		// The random level lies from 1 to 20, and the info button names that same level.
		Assert.InRange(q.randomLevel, 1, 20);
		info.level1_bttn();
		Assert.Equal("LEVEL" + q.randomLevel, info.level_spec_text0.text);
		q.player1RaceBttnClrChng();
		q.player2RaceBttnClrChng();
		q.player3RaceBttnClrChng();
		Host.Step();
		Assert.Equal(new[] { Color.green, Color.green, Color.green }, ready.Take(3).Select(i => i.color));
		// The reset turns all four lights red. Player 4 readying alone after it does not start the
		// race; once players 1 to 3 ready again, all four are in and "level" + randomLevel loads.
		q.playerRaceButtonSıfırlama();
		Assert.All(ready, i => Assert.Equal(Color.red, i.color));
		q.player4RaceBttnClrChng();
		Host.Step();
		Assert.Equal("menu1", Scene);
		q.player1RaceBttnClrChng();
		q.player2RaceBttnClrChng();
		q.player3RaceBttnClrChng();
		Host.Step();
		Assert.Equal("level" + q.randomLevel, Scene);
	}
}
