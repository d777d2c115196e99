// The start: builds the main menu "leveller_son/menu1" as the scene would, steps frames, clicks each handler named
// on the command line in order (for example languageSelection, singleRaceButton), and prints what the menu shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Host.Reset(Environment.GetEnvironmentVariable("GAME_DATA") ?? System.IO.Path.Combine(Environment.CurrentDirectory, "savedata"));
System.IO.Directory.CreateDirectory(Application.persistentDataPath);
MenuScene menu = null;
UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "menu1") menu = MenuScene.Build(); };
UnityEngine.SceneManagement.SceneManager.LoadScene("leveller_son/menu1");
Host.Run(1f);
foreach (var handler in args)
{
	if (!menu.buttons.ContainsKey(handler))
	{
		Console.WriteLine("no button for " + handler + "; the menu offers: " + string.Join(", ", menu.buttons.Keys));
		return 1;
	}
	Console.WriteLine("> " + handler);
	menu.Click(handler);
	Host.Run(2f);
}
Console.WriteLine("language: " + menu.labels.languageText.GetComponent<Text>().text);
foreach (var f in typeof(ItemLoader).GetFields().Where(f => f.FieldType == typeof(Text)))
	Console.WriteLine(f.Name + ": " + ((Text)f.GetValue(menu.labels)).text);
Console.WriteLine("coins: " + menu.game.coinText.text + " (player data: " + menu.prefs.coin + ")");
Console.WriteLine("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
return 0;
