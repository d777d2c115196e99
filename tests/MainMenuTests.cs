// The main menu: first start, language, saved data, navigation, sound and music, terrain quality, controls, options.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static MenuParts;
using static MenuScene;

/// <summary>
/// Serializable so BinaryFormatter can write it into the save files, as a type other than the one
/// the menu reads back.
/// </summary>
[Serializable]
public class Intruder { public int coinData = 999; }

/// <summary>
/// Open starts the menu; several tests pass it a callback that adds setting objects, whose state is
/// read right after Open returns.
/// </summary>
public class MainMenuTests : EngineTest
{
	/// <summary>
	/// The language name is read from the Text on languageText's object.
	/// </summary>
	static string Language(MenuScene menu) => menu.labels.languageText.GetComponent<Text>().text;
	static Color Colour(GameObject label) => label.GetComponent<Text>().color;

	[Theory]
	[InlineData(SystemLanguage.Turkish, 2, "Türkçe", "Tekli Yarış")]
	[InlineData(SystemLanguage.Portuguese, 9, "Porteguese", "Corrida Individual")]
	[InlineData(SystemLanguage.Unknown, 3, "English", "Single Race")]
	public void FirstStartSavesTheDefaultsAndLabelsTheMenuInTheSystemLanguage(SystemLanguage system, int dil, string language, string singleRace)
	{
		// No "ilkBas" has been saved at this point, so the menu treats this as a first start.
		Host.SetLanguage(system);
		var menu = Open();
		// A first start writes ilkBas 1, quality 0, kontrol 0, cameraIndex 1 and a dil taken from
		// the system language: Turkish 2, Portuguese 9, Unknown 3 (English).
		Assert.Equal(new[] { 1, 0, 0, 1, dil }, new[] { "ilkBas", "quality", "kontrol", "cameraIndex", "dil" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(0.35f, PlayerPrefs.GetFloat("sens"));
		Assert.Equal("Player", PlayerPrefs.GetString("playerName"));
		Assert.Equal(language, Language(menu));
		Assert.Equal(singleRace, menu.labels.singleRace.text);
		// The sound and music "on" labels share one text in each language checked.
		Assert.Equal(menu.labels.soundOn.text, menu.labels.musicOn.text);
	}

	[Fact]
	public void LaterStartsKeepTheSavedChoicesButMendAMissingSensitivity()
	{
		// ilkBas 1 marks a later start; "sens" is left unset, yet the menu ends with 0.35, while
		// quality 1 and dil 5 stay as saved.
		PlayerPrefs.SetInt("ilkBas", 1);
		PlayerPrefs.SetInt("dil", 5);
		PlayerPrefs.SetInt("quality", 1);
		var menu = Open();
		Assert.Equal(1, PlayerPrefs.GetInt("quality"));
		Assert.Equal(0.35f, PlayerPrefs.GetFloat("sens"));
		Assert.Equal("German", Language(menu));
		Assert.Equal("Einzelrennen", menu.labels.singleRace.text);
	}

	[Fact]
	public void LanguageButtonCyclesThroughTheLanguagesAndRelabels()
	{
		PlayerPrefs.SetInt("ilkBas", 1);
		// Starting from 9, the clicks go 9 → 10 → 2 → 3, so the language after 10 is 2, not 0 or
		// 11.
		PlayerPrefs.SetInt("dil", 9);
		var menu = Open();
		menu.Click("languageSelection");
		Assert.Equal(10, PlayerPrefs.GetInt("dil"));
		Assert.Equal("Russian", Language(menu));
		Assert.Equal("Одиночная гонка", menu.labels.singleRace.text);
		menu.Click("languageSelection");
		Assert.Equal(2, PlayerPrefs.GetInt("dil"));
		Assert.Equal("Türkçe", Language(menu));
		Assert.Equal("Garaj", menu.labels.garage.text);
		menu.Click("languageSelection");
		Assert.Equal(3, PlayerPrefs.GetInt("dil"));
		Assert.Equal("Garage", menu.labels.garage.text);
	}

	[Fact]
	public void SavedPlayerDataComesBackAndStartSetsTheSessionValues()
	{
		// Bike 4 and rider 2 come back both as the chosen values and as the menu's indexes.
		PlayerPrefs.SetInt("secilenMotorInt", 4);
		PlayerPrefs.SetInt("secilenAdamInt", 2);
		PlayerPrefs.SetInt("secilenLevel", 7);
		var p = Open().prefs;
		Assert.Equal(new[] { 4, 4, 2, 2 }, new[] { p.secilenMotor, p.motorIndexMenu, p.secilenAdam, p.adamIndexMenu });
		// Entry 0 of both bought lists is 1 even without a save file.
		Assert.Equal(1, p.alinanMotor[0]);
		Assert.Equal(1, p.alinanAdam[0]);
		// The menu resets "secilenLevel" to 0 when it starts.
		Assert.Equal(0, PlayerPrefs.GetInt("secilenLevel"));
		p.noads = 1;
		p.alinanAdam[7] = 1;
		p.levelpacket[3] = 1;
		p.levelBestTimes[19] = 61.5f;
		p.levelStars[19] = 5;
		p.playfabusername = "ayse";
		p.playfabpassword = "secret1";
		// One save call stores every value set above.
		p.SavePlayerCoinData();

		// The engine restarts on the same data folder, so the next Open reads the saved files
		// back.
		Host.Reset(Application.persistentDataPath);
		p = Open().prefs;
		Assert.Equal(new[] { 1, 1, 1, 5 }, new[] { p.noads, p.alinanAdam[7], p.levelpacket[3], p.levelStars[19] });
		Assert.Equal(61.5f, p.levelBestTimes[19]);
		Assert.Equal(("ayse", "secret1"), (p.playfabusername, p.playfabpassword));
	}

	[Fact]
	public void SaveFilesHoldingAnotherTypeAreRefused()
	{
		// Both save file names get a serialized Intruder in place of the data the menu expects.
		foreach (var name in new[] { "motorcrossplayerdata.dat", "norviza.dat" })
			using (var file = File.Create(Path.Combine(Application.persistentDataPath, name)))
				new BinaryFormatter().Serialize(file, new Intruder());
		PlayerPrefs.SetInt("secilenLevel", 7);
		int logged = Host.Log.Count;
		var menu = Open();
		// One log line per refused file, so exactly two.
		Assert.Equal(2, Host.Log.Skip(logged).Count(l => l.Contains("Unexpected type in save data: Intruder")));
		// After the refusal, the defaults hold: coin 0, coin text "0", the first bike owned and
		// secilenLevel reset to 0.
		Assert.Equal(0, menu.prefs.coin);
		Assert.Equal("0", menu.game.coinText.text);
		Assert.Equal(1, menu.prefs.alinanMotor[0]);
		Assert.Equal(0, PlayerPrefs.GetInt("secilenLevel"));
	}

	[Fact]
	public void MenuButtonsSlideTheMainButtonsAndReturnBringsThemBack()
	{
		var menu = Open();
		var ui = menu.ui;
		// Start positions are kept so they can be compared after the return.
		var start = ui.rect.Select(r => r.anchoredPosition3D).ToArray();
		menu.Click("garageButton");
		Host.Run(3f);
		Assert.True(ui.shield.activeSelf);
		Assert.False(ui.rect[7].gameObject.activeSelf);
		// 32 | 1 << 22 = 4194336, that is, layers 5 and 22.
		Assert.Equal(32 | 1 << 22, ui.MenuCam.cullingMask);
		Assert.InRange(ui.rect[4].anchoredPosition3D.y, 95f, 100f);
		Assert.InRange(ui.rect[4].localScale.x, 0.77f, 0.8f);
		Assert.InRange(ui.rect[1].anchoredPosition3D.x, -300f, -295f);
		Assert.InRange(ui.rect[0].anchoredPosition3D.y, -90f, -84f);

		menu.Click("returnToMenuButton");
		Host.Run(5f);
		Assert.False(ui.shield.activeSelf);
		Assert.True(ui.rect[7].gameObject.activeSelf);
		// -1 means every layer is shown again.
		Assert.Equal(-1, ui.MenuCam.cullingMask);
		// Button 1 ends 5 units below its start, not exactly on it.
		Assert.Equal(start[1] + new Vector3(0, -5, 0), ui.rect[1].anchoredPosition3D);
		Assert.InRange(ui.rect[4].anchoredPosition3D.y, start[4].y - 6, start[4].y);
		Assert.InRange(ui.rect[4].localScale.x, 0.97f, 1f);

		menu.Click("optionsButton");
		// 32 | 256 = 288 for options (layers 5 and 8), and 32 alone for single race.
		Assert.Equal(32 | 256, ui.MenuCam.cullingMask);
		menu.Click("singleRaceButton");
		Assert.Equal(32, ui.MenuCam.cullingMask);
		menu.Click("exitButton");
		// Exit only sets quitRequested on the host, so the test goes on.
		Assert.True(Application.quitRequested);
		// onButtonClick loads the scene named by its argument, and a separate buttonClick
		// component does the same for a free ride level.
		ui.onButtonClick("motomp");
		Host.Step();
		Assert.Equal("motomp", SceneManager.GetActiveScene().name);
		Add<buttonClick>("buttonClick").onButtonClick("lvl_freeride2");
		Host.Step();
		Assert.Equal("lvl_freeride2", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SoundAndMusicFollowTheirKeysAndButtons()
	{
		// A value of 1 means off for both keys: the menu starts muted, with music disabled, off
		// labels white and on labels gray.
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("music", 1);
		sndSettingMenu snd = null;
		mscSettingMenu msc = null;
		AudioSource levelMusic = null;
		var menu = Open(s =>
		{
			snd = Add<sndSettingMenu>("soundSet");
			snd.soundOn = Choice("soundOn", snd.transform);
			snd.soundOff = Choice("soundOff", snd.transform);
			msc = Add<mscSettingMenu>("musicSet");
			msc.musicOn = Choice("musicOn", msc.transform);
			msc.musicOff = Choice("musicOff", msc.transform);
			levelMusic = Add<AudioSource>("levelMusic");
			levelMusic.gameObject.AddComponent<menuSoundMusicControl>();
		});
		var music = menu.ui.MenuCam.GetComponent<AudioSource>();
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(music.enabled);
		Assert.False(levelMusic.enabled);
		Assert.Equal(new[] { Color.gray, Color.white, Color.gray, Color.white },
			new[] { snd.soundOn, snd.soundOff, msc.musicOn, msc.musicOff }.Select(Colour));

		// The on buttons write 0, bring the listener back to 1, enable the music, play the musicOn
		// click sound and swap the label colours.
		snd.soundOnBtnn();
		msc.musicOnBtn();
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("music")));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(music.enabled);
		Assert.True(msc.musicOn.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(new[] { Color.white, Color.gray, Color.white, Color.gray },
			new[] { snd.soundOn, snd.soundOff, msc.musicOn, msc.musicOff }.Select(Colour));

		// The off buttons write 1 and mute again.
		snd.soundOffBttn();
		msc.musicOffBtn();
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("music")));
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(music.enabled);
	}

	[Fact]
	public void TerrainQualityButtonsSaveAndApplyTheirLevel()
	{
		PlayerPrefs.SetInt("ilkBas", 1);
		// Saved quality 1 lights the medium label; the saved key and the applied level differ: key
		// 2 gives level 0, key 0 gives 3 and key 1 gives 2.
		PlayerPrefs.SetInt("quality", 1);
		trrnQltyMenu q = null;
		Open(s =>
		{
			q = Add<trrnQltyMenu>("terrainQuality");
			q.lowQuality = Add<Text>("low", q.transform);
			q.mediumQuality = Add<Text>("medium", q.transform);
			q.highQuality = Add<Text>("high", q.transform);
		});
		Text[] labels = { q.lowQuality, q.mediumQuality, q.highQuality };
		Assert.Equal(new[] { Color.gray, Color.white, Color.gray }, labels.Select(t => t.color));
		q.trrn_qlty_low();
		Assert.Equal((2, 0), (PlayerPrefs.GetInt("quality"), QualitySettings.GetQualityLevel()));
		Assert.Equal(new[] { Color.white, Color.gray, Color.gray }, labels.Select(t => t.color));
		q.trrn_qlty_high();
		Assert.Equal((0, 3), (PlayerPrefs.GetInt("quality"), QualitySettings.GetQualityLevel()));
		Assert.Equal(new[] { Color.gray, Color.gray, Color.white }, labels.Select(t => t.color));
		q.trrn_qlty_medium();
		Assert.Equal((1, 2), (PlayerPrefs.GetInt("quality"), QualitySettings.GetQualityLevel()));
	}

	[Fact]
	public void ControlButtonsAndSensitivitySaveAndShowTheChoice()
	{
		PlayerPrefs.SetInt("ilkBas", 1);
		// kontrol 2 selects joystick, and vib 1 lights vibrationOff.
		PlayerPrefs.SetInt("kontrol", 2);
		PlayerPrefs.SetFloat("sens", 0.6f);
		PlayerPrefs.SetInt("vib", 1);
		controlSettingMenu c = null;
		vibrationSettingMenu v = null;
		Open(s =>
		{
			c = Add<controlSettingMenu>("controlSet");
			c.button = Choice("button", c.transform);
			c.tilt = Choice("tilt", c.transform);
			c.joystick = Choice("joystick", c.transform);
			c.Sensitivity = Add<Slider>("Sensitivity", c.transform);
			v = Add<vibrationSettingMenu>("vibrationSet");
			v.vibrationOn = Choice("vibrationOn", v.transform);
			v.vibrationOff = Choice("vibrationOff", v.transform);
		});
		GameObject[] labels = { c.button, c.tilt, c.joystick };
		Assert.Equal(0.6f, c.Sensitivity.value);
		Assert.Equal(new[] { Color.gray, Color.gray, Color.white }, labels.Select(Colour));
		Assert.Equal((Color.gray, Color.white), (Colour(v.vibrationOn), Colour(v.vibrationOff)));
		c.tiltBtn();
		Assert.Equal(1, PlayerPrefs.GetInt("kontrol"));
		Assert.Equal(new[] { Color.gray, Color.white, Color.gray }, labels.Select(Colour));
		Assert.True(c.tilt.GetComponent<AudioSource>().isPlaying);
		// bluetoothBtn stores 3, which has no label here, so all three labels turn gray.
		c.bluetoothBtn();
		Assert.Equal(3, PlayerPrefs.GetInt("kontrol"));
		Assert.All(labels, l => Assert.Equal(Color.gray, Colour(l)));
		c.buttonBtn();
		Assert.Equal(0, PlayerPrefs.GetInt("kontrol"));
		// The slider value is saved only when sensitivity() runs.
		c.Sensitivity.value = 0.8f;
		c.sensitivity();
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("sens"));

		// A "sens" of 2 lights snsvty2, and snsvty1Btn stores 1.
		PlayerPrefs.SetFloat("sens", 2f);
		var b = Add<controlSensivityMenu>("sensitivitySet");
		b.snsvty0 = Choice("snsvty0", b.transform);
		b.snsvty1 = Choice("snsvty1", b.transform);
		b.snsvty2 = Choice("snsvty2", b.transform);
		// This object is added after Open, so one step runs its start-up and sets the colours.
		Host.Step();
		labels = new[] { b.snsvty0, b.snsvty1, b.snsvty2 };
		Assert.Equal(new[] { Color.gray, Color.gray, Color.white }, labels.Select(Colour));
		b.snsvty1Btn();
		Assert.Equal(1f, PlayerPrefs.GetFloat("sens"));
		Assert.Equal(new[] { Color.gray, Color.white, Color.gray }, labels.Select(Colour));
	}

	[Fact]
	public void OptionsPanelShowsAndHidesItsSettings()
	{
		Open();
		// The six sets start hidden and are shown or hidden only by the two calls below, each
		// acting on all six.
		var o = Add<options_menu>("options_menu");
		var t = o.transform;
		o.terrainQuality = Object("terrainQuality", t, false);
		o.profileSet = Object("profileSet", t, false);
		o.soundSet = Object("soundSet", t, false);
		o.musicSet = Object("musicSet", t, false);
		o.controlSet = Object("controlSet", t, false);
		o.languageSet = Object("languageSet", t, false);
		GameObject[] sets = { o.terrainQuality, o.profileSet, o.soundSet, o.musicSet, o.controlSet, o.languageSet };
		o.optionsMenuEnable();
		Assert.All(sets, s => Assert.True(s.activeSelf));
		o.optionsMenuDisable();
		Assert.All(sets, s => Assert.False(s.activeSelf));
	}
}
