// The start: builds the main menu "leveller_son/menu1" as the scene would, steps frames, clicks each handler named
// on the command line in order (for example languageSelection, singleRaceButton), and prints what the menu shows;
// a click that leaves the menu ends the clicking, and the scene reached is printed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Host.Reset(Environment.GetEnvironmentVariable("GAME_DATA") ?? System.IO.Path.Combine(Environment.CurrentDirectory, "savedata"));
System.IO.Directory.CreateDirectory(Application.persistentDataPath);
MenuScene menu = null;
SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "menu1") menu = MenuScene.Build(); };
SceneManager.LoadScene("leveller_son/menu1");
Host.Run(1f);
foreach (var handler in args)
{
	if (SceneManager.GetActiveScene().name != "menu1")
	{
		Console.WriteLine("the menu was left; not clicked: " + handler);
		break;
	}
	if (!menu.buttons.ContainsKey(handler))
	{
		Console.WriteLine("no button for " + handler + "; the menu offers: " + string.Join(", ", menu.buttons.Keys));
		return 1;
	}
	Console.WriteLine("> " + handler);
	menu.Click(handler);
	Host.Run(2f);
}
if (menu.labels)
{
	Console.WriteLine("language: " + menu.labels.languageText.GetComponent<Text>().text);
	foreach (var f in typeof(ItemLoader).GetFields().Where(f => f.FieldType == typeof(Text)))
		Console.WriteLine(f.Name + ": " + ((Text)f.GetValue(menu.labels)).text);
	Console.WriteLine("coins: " + menu.game.coinText.text + " (player data: " + menu.prefs.coin + ")");
}
else Console.WriteLine("coins (player data): " + menu.prefs.coin); // the menu's labels went with it; the player data is kept through loads
Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
return 0;
