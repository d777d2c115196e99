using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuStartTests : EngineTest
{
	[Fact]
	public void MenuStartSavesPlayerDataAndReadsItBackAtTheNextStart()
	{
		var menu = MenuParts.Open();
		Assert.Equal("Single Race", menu.labels.singleRace.text);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "motorcrossplayerdata.dat")));
		menu.prefs.coin = 250;
		menu.prefs.alinanMotor[3] = 1;
		menu.prefs.SavePlayerCoinData();
		menu.game.coin = 70;
		menu.game.SavePlayerCoinData();

		Host.Reset(Application.persistentDataPath);
		menu = MenuParts.Open();
		Assert.Equal(250, menu.prefs.coin);
		Assert.Equal(1, menu.prefs.alinanMotor[3]);
		Assert.Equal("70", menu.game.coinText.text);
	}
}
