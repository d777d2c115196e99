// The host's part for the main menu scene "leveller_son/menu1": the objects its start-up scripts need,
// wired as the scene wires them, and a button for each handler the menu offers.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MenuScene
{
	public playerPrefsDegerleri prefs;
	public gamecontrol game;
	public SignInOtomatik signIn;
	public ItemLoader labels;
	public UIManager ui;
	public genaralMenuInitialSetting music;
	public readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();

	public static T Add<T>(string name, Transform parent = null) where T : Component
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		return go.AddComponent<T>();
	}

	public static GameObject Object(string name, Transform parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	/// <summary>A button whose click calls the named handler, as the scene's persistent listeners do.</summary>
	public Button Wire(MonoBehaviour target, string handler)
	{
		var button = Add<Button>(handler);
		var call = (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, handler);
		button.onClick.AddListener(call);
		buttons[handler] = button;
		return button;
	}

	public void Click(string handler) { buttons[handler].onClick.Invoke(); }

	public static MenuScene Build()
	{
		var s = new MenuScene();
		s.prefs = Add<playerPrefsDegerleri>("playerPrefsDegerleri");
		var coins = Add<Text>("coinText");
		var gameGo = new GameObject("gamecontrol");
		gameGo.SetActive(false);
		s.game = gameGo.AddComponent<gamecontrol>();
		s.game.coinText = coins;
		gameGo.SetActive(true);

		var canvas = Object("register_login_canvas");
		var signGo = Object("SignInOtomatik", null, false);
		s.signIn = signGo.AddComponent<SignInOtomatik>();
		s.signIn.register_login_canvas = canvas;
		s.signIn.registerMenu = Object("registerMenu", canvas.transform);
		s.signIn.loginMenu = Object("loginMenu", canvas.transform);
		s.signIn.registerMenu_RegsterBtn = Object("registerMenu_RegsterBtn", canvas.transform);
		s.signIn.register_username = Field("register_username", canvas.transform);
		s.signIn.register_password = Field("register_password", canvas.transform);
		s.signIn.login_username = Field("login_username", canvas.transform);
		s.signIn.login_password = Field("login_password", canvas.transform);
		s.signIn.register_password.contentType = s.signIn.login_password.contentType = InputField.ContentType.Password;
		s.signIn.registermenu_warning = Add<Text>("registermenu_warning", canvas.transform);
		s.signIn.loginmenu_warning = Add<Text>("loginmenu_warning", canvas.transform);
		signGo.SetActive(true);

		Add<admobReklam>("admobReklam");
		Add<purchaserv0>("purchaserv0");

		var loaderGo = Object("ItemLoader", null, false);
		s.labels = loaderGo.AddComponent<ItemLoader>();
		s.labels.languageText = Add<Text>("languageText").gameObject;
		foreach (var f in typeof(ItemLoader).GetFields())
			if (f.FieldType == typeof(Text)) f.SetValue(s.labels, Add<Text>(f.Name));
		loaderGo.SetActive(true);
		s.Wire(s.labels, "languageSelection");

		var uiGo = Object("UIManager", null, false);
		s.ui = uiGo.AddComponent<UIManager>();
		string[] menu = { "menuBottom", "singleRace", "multiplayer", "freeride", "garage", "shop", "options", "exit" };
		for (int i = 0; i < menu.Length; i++)
		{
			s.ui.rect[i] = Add<RectTransform>(menu[i]);
			s.ui.rect[i].anchoredPosition3D = new Vector3(0, i == 0 ? 0 : -60 * i, 0);
		}
		s.ui.sol_ok_bttn = Object("sol_ok_bttn");
		s.ui.sag_ok_bttn = Object("sag_ok_bttn");
		s.ui.lvl_panel = Object("lvl_panel");
		s.ui.env = Object("env");
		s.ui.menuAdamlar = Object("menuAdamlar");
		s.ui.menuMotorlar = Object("menuMotorlar");
		s.ui.shield = Object("shield", null, false);
		s.ui.MenuCam = Add<Camera>("MenuCam");
		s.ui.MenuCam.tag = "MainCamera";
		uiGo.SetActive(true);
		foreach (var m in typeof(UIManager).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (m.ReturnType == typeof(void) && m.GetParameters().Length == 0 && m.Name != "Start") s.Wire(s.ui, m.Name);

		s.music = s.ui.MenuCam.gameObject.AddComponent<AudioSource>().gameObject.AddComponent<genaralMenuInitialSetting>(); // the music plays on the main camera
		return s;
	}

	static InputField Field(string name, Transform parent)
	{
		var field = Add<InputField>(name, parent);
		field.textComponent = Add<Text>("Text", field.transform);
		return field;
	}
}
