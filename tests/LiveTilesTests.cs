// Live Tiles screens (issue 9): hubs of tile groups drawn with the GUI, and Mediator switching the demo's screens.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LiveTilesTests : EngineTest
{
	readonly List<string> clicks = new List<string>();
	GameObject welcome, game;

	public LiveTilesTests() { Host.Log.Clear(); }

	// A group as a component of its screen object, its tiles 128 square; with a button text, an enabled app bar.
	LiveTilesGroup Group(GameObject go, string title, int tiles, TileBehavioutType type, string button = null, string rightButton = null)
	{
		var g = go.AddComponent<LiveTilesGroup>();
		g.title = title;
		g.TileType = type;
		g.Tiles = new List<LiveTile>();
		for (int i = 0; i < tiles; i++) g.Tiles.Add(new LiveTile { Name = title + i });
		if (button != null) {
			g.appBar.enable = true;
			g.appBar.leftAppBarButtons = new[] { new AppBarButtonInfo { Icon = new Texture2D(48, 48), Text = button } };
			if (rightButton != null) g.appBar.rightAppBarButtons = new[] { new AppBarButtonInfo { Icon = new Texture2D(48, 48), Text = rightButton } };
		}
		g.TileClick += (s, e) => clicks.Add(title + e.TileIndex);
		g.AppBarButtonClick += (s, e) => clicks.Add("bar" + e.AppBarButtonIndex);
		return g;
	}

	static LiveTilesHub Hub(GameObject go)
	{
		var hub = go.AddComponent<LiveTilesHub>();
		hub.tilesGroups.AddRange(go.GetComponents<LiveTilesGroup>());
		return hub;
	}

	// The demo scene on a 1600 x 1000 screen: tiles from (40, 100) down, the game screen's title button at (40, 20).
	void Demo()
	{
		welcome = new GameObject("WelcomeScreen");
		Group(welcome, "W", 6, TileBehavioutType.TOGGLE);
		Hub(welcome);
		game = new GameObject("GameScreen");
		game.SetActive(false);
		Group(game, "G", 6, TileBehavioutType.TOGGLE, "Play", "Quit");
		Hub(game).title.leftTitleButton = new Texture2D(48, 48);
		var mediator = new GameObject("Mediator").AddComponent<Mediator>();
		mediator.welcomeScreen_GO = welcome;
		mediator.gameScreen_GO = game;
		Host.Step();
	}

	static void Click(float x, float y)
	{
		Host.Click(x, y);
		Host.Step();
		Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception:"));
	}

	[Fact]
	public void TileClickOnTheWelcomeScreenShowsTheGameScreen()
	{
		Demo();
		Click(50, 240);
		Assert.Equal(new[] { "W1" }, clicks);
		Assert.True(game.activeSelf);
		Assert.False(welcome.activeSelf);
	}

	[Fact]
	public void TitleButtonOfTheGameScreenShowsTheWelcomeScreenAgain()
	{
		Demo();
		welcome.SetActive(false);
		game.SetActive(true);
		Host.Step();
		Click(45, 25);
		Assert.True(welcome.activeSelf);
		Assert.False(game.activeSelf);
	}

	[Fact]
	public void AppBarSlidesInAndItsLeftAndRightButtonsShowTheirTextAndUnselectTheTile()
	{
		Demo();
		Click(50, 110);
		Click(50, 110);
		Click(20, 940);   // the app bar is still sliding in below the screen's bottom
		Assert.Equal(new[] { "W0", "G0" }, clicks);
		Host.Step(20);
		Click(20, 940);
		var box = GameObject.Find("LiveTileMessageBox").GetComponent<LiveTileMessageBox>();
		Assert.Equal("Demonstration scene", box.title);
		Assert.Equal("Play", box.text);
		Click(50, 110);
		Assert.Equal(new[] { "W0", "G0", "bar0", "G0" }, clicks);
		Host.Step(20);
		Click(1550, 940);   // the right button, numbered after the left one
		Assert.Equal("bar1", clicks[^1]);
		Assert.Equal("Quit", box.text);
	}

	[Fact]
	public void TilesFillColumnsAsHighAsTheScreenAllowsAndAWideHubScrolls()
	{
		Host.SetScreen(800, 600);   // 3 rows of tiles between the title and the app bar
		var go = new GameObject("Hub");
		Group(go, "T", 24, TileBehavioutType.BUTTON);
		Hub(go);
		Host.Step();
		Click(180, 400);
		Click(790, 595);   // the scrollbar's right end
		Host.Step(30);
		Click(180, 400);   // tile 23, at x 936 before the scroll
		Assert.Equal(new[] { "T5", "T23" }, clicks);
	}

	[Fact]
	public void SelectingATileOfAnotherGroupUnchecksTheFirstAndTakesItsAppBarAway()
	{
		var go = new GameObject("Hub");
		Group(go, "A", 1, TileBehavioutType.TOGGLE, "Play");
		Group(go, "B", 1, TileBehavioutType.TOGGLE);
		Hub(go);
		Host.Step();
		Click(50, 110);
		Host.Step(20);
		Click(240, 110);   // B starts a group space to the right of A's column
		Host.Step(20);
		Click(20, 940);
		Click(50, 110);
		Assert.Equal(new[] { "A0", "B0", "A0" }, clicks);
	}
}
