/*
 * Starts the menu, changes saved player data, coins and language, then restarts the engine in the
 * same data folder and opens the menu again. The second start must read back the coins and bike,
 * the coin text and the language.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuStartTests : EngineTest
{
	[Fact]
	public void MenuStartSavesPlayerDataAndPrefsAndReadsThemBackAtTheNextStart()
	{
		var menu = MenuParts.Open();
		Assert.Equal("Single Race", menu.labels.singleRace.text);
		// The first start writes the player data file to the persistent data folder.
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "motorcrossplayerdata.dat")));
		menu.prefs.coin = 250;
		menu.prefs.alinanMotor[3] = 1;
		menu.prefs.SavePlayerCoinData();
		// The game coins are a separate saved value, shown as text on the next start.
		menu.game.coin = 70;
		menu.game.SavePlayerCoinData();
		menu.Click("languageSelection");
		Assert.Equal("French", menu.labels.languageText.GetComponent<Text>().text);

		Host.Reset(Application.persistentDataPath);
		menu = MenuParts.Open();
		Assert.Equal(250, menu.prefs.coin);
		Assert.Equal(1, menu.prefs.alinanMotor[3]);
		Assert.Equal("70", menu.game.coinText.text);
		Assert.Equal("French", menu.labels.languageText.GetComponent<Text>().text); // PlayerPrefs kept in the same folder
		// After the restart, labels appear in the chosen language as well.
		Assert.Equal("Course Solo", menu.labels.singleRace.text);
	}
}
