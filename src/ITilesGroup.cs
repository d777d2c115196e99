using UnityEngine;
using System;

public interface ITilesGroup {
	event EventHandler<TileClickEventArgs> TileClick;
	string Title { get; }
	AppBar AppBar { get; }
	Rect DoTiles (Vector2 location, float maxVerticalSize);
	bool DoBottomAppBar (int tileIndex);
	void UnCheckToggle ();
}

public enum TileBehavioutType { LABEL, BUTTON, TOGGLE }

public class AppBarButtonClickEventArgs : System.EventArgs {
	public AppBarButtonClickEventArgs (ITilesGroup tilesGroup, LiveTile tile, int appBarButtonIndex) {
		TilesGroup = tilesGroup;
		Tile = tile;
		AppBarButtonIndex = appBarButtonIndex;
	}
	public ITilesGroup TilesGroup { get; protected set; }
	public LiveTile Tile { get; protected set; }
	public int AppBarButtonIndex { get; protected set; }
}
