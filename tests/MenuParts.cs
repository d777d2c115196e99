// Test helpers: the main menu's sub-menus (garage, single race, race and free ride start), wired as the menu scene wires them.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static MenuScene;

public static class MenuParts
{
	/// <summary>Loads "leveller_son/menu1", building the menu (and the given parts) as the scene does.</summary>
	public static MenuScene Open(Action<MenuScene> parts = null)
	{
		MenuScene menu = null;
		// Builds the menu and then the given parts each time a scene named "menu1" loads; the path
		// given to LoadScene has a folder, but the scene name does not. The handler is never
		// removed, so later menu loads rebuild the menu too.
		SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "menu1") { menu = Build(); parts?.Invoke(menu); } };
		SceneManager.LoadScene("leveller_son/menu1");
		// Half a second lets the load finish and the scripts start. If menu1 never loads, null is
		// returned.
		Host.Run(0.5f);
		return menu;
	}

	/// <summary>A choice label: its Text, and the click sound some menus play.</summary>
	public static GameObject Choice(string name, Transform parent = null)
	{
		var go = Add<Text>(name, parent).gameObject;
		// The AudioSource is there for menus that play a click sound on the label's object.
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>Signs a PlayFab player in, as a login does, so that the scripts' reports reach the service.</summary>
	public static void SignIn()
	{
		// Both callbacks are empty; the single step lets the registration finish. The
		// "playfablogin" pref is set to 1, as a login sets it.
		PlayFabClientAPI.RegisterPlayFabUser(new RegisterPlayFabUserRequest { Username = "rider", Password = "secret1" }, r => { }, e => { });
		PlayerPrefs.SetInt("playfablogin", 1);
		Host.Step();
	}

	/// <summary>What the signed-in player's data holds on the service.</summary>
	public static Dictionary<string, string> Reported()
	{
		Dictionary<string, string> data = null;
		// The first step lets pending reports reach the service, and the second lets the reply
		// arrive. On an error the empty callback leaves null, and each record is reduced to its
		// string value.
		Host.Step();
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => data = r.Data.ToDictionary(d => d.Key, d => d.Value.Value), e => { });
		Host.Step();
		return data;
	}

	public static GameObject[] Objects(string name, int n, Transform parent = null)
		=> Enumerable.Range(0, n).Select(i => Object(name + i, parent)).ToArray();

	public static Text[] Texts(string name, int n) => Enumerable.Range(0, n).Select(i => Add<Text>(name + i)).ToArray();

	public class Garage
	{
		public garageMenu menu;
		public mtrSecMenu bikes;
		public garageAdamMotorIsim names;
		public Transform camPos;
		/// <summary>
		/// Garage models, rider models and their main-menu copies, indexed the same way as the
		/// player data.
		/// </summary>
		public GameObject[] garageBikes, garageRiders, mainBikes, mainRiders;
	}

	public static Garage BuildGarage(MenuScene s)
	{
		var g = new Garage();
		g.menu = Add<garageMenu>("garageMenu");
		g.menu.adamSecBtn = Object("adamSecBtn");
		g.menu.motorSecBtn = Object("motorSecBtn");
		g.menu.adamSecMenu = Object("adamSecMenu", null, false);
		g.menu.motorSecMenu = Object("motorSecMenu", null, false);
		g.menu.pref = playerPrefsDegerleri.control;
		g.camPos = Object("camPos1").transform;
		g.camPos.position = new Vector3(4, 2, -6);
		// The menu camera's camera_rotation gets the garage object and the garage camera target,
		// so enabling the garage moves the camera there.
		var cam = s.ui.MenuCam.gameObject.AddComponent<camera_rotation>();
		cam.garageMenu = g.menu.gameObject;
		cam.camPos1 = g.camPos;

		// The bike menu's arrows, select button and buy panel are children of the bike menu
		// object.
		var m = g.menu.motorSecMenu.AddComponent<mtrSecMenu>();
		var t = g.menu.motorSecMenu.transform;
		m.solOkMtrBtn = Object("solOkMtrBtn", t);
		m.sagOkMtrBtn = Object("sagOkMtrBtn", t);
		m.mtrSecBtn = Object("mtrSecBtn", t);
		m.mtrSatinAlPnl = Object("mtrSatinAlPnl", t);
		m.motorCoinDegerTxt = Add<Text>("motorCoinDegerTxt", m.mtrSatinAlPnl.transform);
		m.motorCoinDegerObje = m.motorCoinDegerTxt.gameObject;
		g.bikes = m;

		var env = s.ui.env.transform;
		// Eleven bikes and eight riders, both in the garage scenery and on the main menu.
		g.garageBikes = Objects("garageMotor", 11, env);
		g.garageRiders = Objects("garageAdam", 8, env);
		env.gameObject.AddComponent<garageMenuMotorInitial>().motorlar = g.garageBikes;
		env.gameObject.AddComponent<garageMenuInitial>().adamlar = g.garageRiders;
		g.mainBikes = Objects("motor", 11, s.ui.menuMotorlar.transform);
		g.mainRiders = Objects("adam", 8, s.ui.menuAdamlar.transform);
		s.ui.menuMotorlar.AddComponent<mainMenuMotorlar>().motorlar = g.mainBikes;
		s.ui.menuAdamlar.AddComponent<mainMenuAdamlar>().adamlar = g.mainRiders;

		g.names = Add<garageAdamMotorIsim>("garageAdamMotorIsim");
		g.names.adamIsimTxt = Add<Text>("adamIsimTxt");
		g.names.motorIsimTxt = Add<Text>("motorIsimTxt");
		g.names.adamIsim = Enumerable.Range(1, 8).Select(i => "Rider " + i).ToArray();
		g.names.motorIsim = Enumerable.Range(1, 11).Select(i => "Bike " + i).ToArray();
		g.names.mtrBilgiler = Objects("mtrBilgi", 11);
		g.names.adamLogo = Objects("adamLogo", 8);
		// Replaces the price table with i*100: bike 0 is free, bike 2 costs 200 and bike 10 costs
		// 1000.
		playerPrefsDegerleri.control.motorCoinDeger = Enumerable.Range(0, 11).Select(i => i * 100).ToArray();
		return g;
	}

	public static singleMenu_yonetim BuildSingleRace(MenuScene s)
	{
		// Created inactive and activated only at the end, so the three components' Awake and
		// OnEnable run after every field below is set.
		var go = Object("singleMenu", null, false);
		var m = go.AddComponent<singleMenu_yonetim>();
		var pages = go.AddComponent<singleMenu_lvl_pnl_mngmt>();
		var stars = go.AddComponent<levelyildizyntm>();
		m.uimanager = s.ui;
		m.solOk = s.ui.sol_ok_bttn;
		m.sagOk = s.ui.sag_ok_bttn;
		m.lvl_panel = s.ui.lvl_panel;
		m.lvl_bilgilendirme_pnl = Object("lvl_bilgilendirme_pnl", null, false);
		m.registerMenu_obj = Object("registerPanel", null, false);
		m.LevelPacketCanvas = Object("LevelPacketCanvas");
		m.level_spec_text0 = Add<Text>("level_spec_text0");
		m.level_spec_text = Texts("level_spec_text", 3);
		// Sixty strings, three lines for each of twenty levels; level n uses entries 3(n-1) to
		// 3(n-1)+2.
		m.LevelBilgilendirmeTxtArray = Enumerable.Range(0, 60).Select(i => "level " + (i / 3 + 1) + " line " + (i % 3)).ToArray();
		m.levelPaketCoinTxt = Add<Text>("levelPaketCoinTxt");
		m.levelPaketStarTxt = Add<Text>("levelPaketStarTxt");
		// Packet prices for pages 2 to 5, each needing 10 stars.
		m.levelPacket2Coin = 500; m.levelPacket3Coin = 1000; m.levelPacket4Coin = 1500; m.levelPacket5Coin = 2000;
		m.levelPacket2Star = 10; m.levelPacket3Star = 10; m.levelPacket4Star = 10; m.levelPacket5Star = 10;
		m.rect_coin = Add<RectTransform>("coinBtn");
		m.rect_star = Add<RectTransform>("starBtn");
		m.defaultBirinciIsim = " ---";
		m.defaultBirinciDerece = "--:--";
		m.liderboardisim = Texts("liderboardisim", 10);
		m.liderboardderece = Texts("liderboardderece", 10);
		m.sosyalMenu = Add<sosyalMenuBtnYonetim>("sosyalMenu");
		m.sosyalMenu.sosyalBtn = Objects("sosyalBtn", 2);
		pages.snglMenu = m;
		var p = s.ui.lvl_panel.transform;
		// Five page panels under the level panel, with only page 1 active.
		pages.lvl_sub_pnl1 = Object("lvl_sub_pnl1", p);
		pages.lvl_sub_pnl2 = Object("lvl_sub_pnl2", p, false);
		pages.lvl_sub_pnl3 = Object("lvl_sub_pnl3", p, false);
		pages.lvl_sub_pnl4 = Object("lvl_sub_pnl4", p, false);
		pages.lvl_sub_pnl5 = Object("lvl_sub_pnl5", p, false);
		// One hundred filled and one hundred empty star objects.
		stars.yildiz = Objects("yildiz", 100, p);
		stars.bosyildiz = Objects("bosyildiz", 100, p);
		go.SetActive(true);
		return m;
	}

	/// <summary>The race start: the menu canvas, the loading canvas with its text and the level pictures.</summary>
	public static levelBaslamaScriptv1 BuildRaceStart()
	{
		var b = Add<levelBaslamaScriptv1>("levelBaslama");
		b.menuCanvas = Object("menuCanvas");
		// The loading canvas starts hidden; starting a race shows it and hides the menu canvas.
		b.geriSayCanvas = Object("geriSayCanvas", null, false);
		b.gerisay = Add<Text>("gerisay", b.geriSayCanvas.transform);
		var pics = Add<loadingResimYonetim>("loadingResim", b.geriSayCanvas.transform);
		// Twenty pictures, one per level; the level number minus one picks the one shown.
		pics.levelBaslamaResimleri = Objects("resim", 20, pics.transform);
		return b;
	}

	public static freeRideLvlBaslama BuildFreeRideStart()
	{
		var b = Add<freeRideLvlBaslama>("freeRideLvlBaslama");
		b.menuCanvas = Object("menuCanvas");
		b.freeRidegeriSayCanvas = Object("freeRidegeriSayCanvas", null, false);
		b.freerideGeriSayTxt = Add<Text>("freerideGeriSayTxt", b.freeRidegeriSayCanvas.transform);
		var pics = Add<loadingfreerideResimYonetim>("loadingResim", b.freeRidegeriSayCanvas.transform);
		// Four pictures, one per free-ride level.
		pics.freeridelevelBaslamaResimleri = Objects("resim", 4, pics.transform);
		return b;
	}
}
