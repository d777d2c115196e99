using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuStartTests : EngineTest
{
	static MenuScene Start()
	{
		MenuScene menu = null;
		SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "menu1") menu = MenuScene.Build(); };
		SceneManager.LoadScene("leveller_son/menu1");
		Host.Run(0.5f);
		return menu;
	}

	[Fact]
	public void MenuStartSavesPlayerDataAndReadsItBackAtTheNextStart()
	{
		var menu = Start();
		Assert.Equal("Single Race", menu.labels.singleRace.text);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "motorcrossplayerdata.dat")));
		menu.prefs.coin = 250;
		menu.prefs.alinanMotor[3] = 1;
		menu.prefs.SavePlayerCoinData();
		menu.game.coin = 70;
		menu.game.SavePlayerCoinData();

		Host.Reset(Application.persistentDataPath);
		menu = Start();
		Assert.Equal(250, menu.prefs.coin);
		Assert.Equal(1, menu.prefs.alinanMotor[3]);
		Assert.Equal("70", menu.game.coinText.text);
	}
}
