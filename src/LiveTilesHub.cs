/*
 * Draws a full-screen hub with IMGUI on each OnGUI pass: a background, left and right title rows
 * with buttons, the tile groups placed left to right, and a bottom app bar that slides in. Start
 * subscribes to TileClick on the groups in tilesGroups at that moment. The click handler records
 * the selected tile, and that record makes the app bar show when the group's AppBar is enabled.
 * last_rect is kept between frames, so each frame's scroll range comes from the previous frame's
 * layout width.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[ExecuteInEditMode]
[AddComponentMenu("Live Tiles/Create Hub")]
class LiveTilesHub : MonoBehaviour {

	/// <summary>
	/// Shifts the whole tile layout left by scroll * halfOfOneSide; it changes only through
	/// WindowScroll.
	/// </summary>
	float scroll;

	/// <summary>
	/// Title info
	/// </summary>
	public Title title = new Title ();
	/// <summary>
	/// Background info
	/// </summary>
	public Background background = new Background ();
	/// <summary>
	/// Tiles Info
	/// </summary>
	public List<MonoBehaviour> tilesGroups = new List<MonoBehaviour> ();

	/// <summary>
	/// Rect returned by the most recent DoTiles call. Within a frame it chains each group after the
	/// previous one; across frames it sets the scroll range.
	/// </summary>
	Rect last_rect = new Rect (0, 0, 0, 0);

	void Start () {
		foreach (ITilesGroup tilesGroup in tilesGroups) {
			if (tilesGroup != null) {
				//	Subscribe on tile lick event
				tilesGroup.TileClick += TileGroup_TileClick;
			}
		}
	}

	#region OnGUI
	protected virtual void OnGUI () {

		if (background != null) {
			//Background Image
			if (background.backgrondMode == BackgrondMode.COVERWINDOW) {
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), background.background, ScaleMode.ScaleAndCrop);
			} else if (background.backgrondMode == BackgrondMode.CENTERTOP) {
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), background.BackgroundColorTexture, ScaleMode.ScaleAndCrop);
				GUI.DrawTexture (new Rect ((Screen.width - background.background.width) / 2, 0, background.background.width, background.background.height), background.background);
			}
		}


		DoLeftTitle (title.titlePosition, title.leftTitle, title.leftTitleButton);
		DoRightTitle (title.titlePosition, title.rightTitle, title.rightTitleButtons);

		int totalWidth = 0;
		
		// Example: last_rect.x 500, width 300, titlePosition.x 40 gives 500 + 600 + 80 = 1180, so
		// a scroll of 0.5 gives an offset of -590.
		float halfOfOneSide = last_rect.x + last_rect.width * 2 + title.titlePosition.x * 2;
		float offset = -halfOfOneSide * scroll;

		// Height left for tiles after the title and the full app bar height; DoTiles divides it by
		// the tile height to get the rows per column.
		float maxVerticalRectSize = Screen.height - title.titlePosition.y - LiveTilesGUI.TitleOffset - (appBarHeight);
		// GroupSpace is subtracted here because the loop adds it before every group, so the first
		// group starts exactly at titlePosition.x + offset.
		last_rect = new Rect (title.titlePosition.x + offset - LiveTilesGUI.GroupSpace, title.titlePosition.y + LiveTilesGUI.TitleOffset, 0, 0);
		
		foreach (ITilesGroup tilesGroup in tilesGroups) {
			if (tilesGroup != null) {
				last_rect = tilesGroup.DoTiles(new Vector2(last_rect.x + last_rect.width + LiveTilesGUI.GroupSpace, last_rect.y), maxVerticalRectSize);
				// Each group's caption sits 40 px above its tiles in a 30 px high strip.
				LiveTilesGUI.SubheaderLabel (new Context (new Rect (last_rect.x, last_rect.y - 40, last_rect.width, 30), tilesGroup.Title));
			}
		}
		
		// Recomputed from this frame's layout. The scrollbar is offered only when the content is
		// wider than the screen and the app bar is hidden; 1000 / 1180 gives about 0.85 as the
		// visible fraction.
		halfOfOneSide = last_rect.x + last_rect.width * 2 + title.titlePosition.x * 2;
		if (halfOfOneSide > Screen.width && !AppBarIsVisible) {
			scroll = LiveTilesGUI.WindowScroll(scroll, Screen.width / halfOfOneSide);
		}
		
		AppBarAnimation();
		DoAppBar ();
	}
	#endregion
	#region Title
	protected virtual void DoLeftTitle (Vector2 position, string title, params Texture2D[] buttons) {
		int buttonOffset = 0;
		for (int i = 0; i < buttons.Length; i++) {
			Texture2D button = buttons [i];
			if (button != null) {
				if (LiveTilesGUI.AppBarButton (new Context (position.x + buttonOffset, position.y, button))) {
					OnLeftTitleButtonClick (new TitleButtonClickEventArgs (i));
				}
				// Null buttons take no space but keep their array index i in the event.
				buttonOffset += button.width + 12;
			}
		}
		LiveTilesGUI.HeaderLabel (new Context
			(new Rect (position.x + buttonOffset, position.y, Screen.width - position.x, 38),
			 title));
	}

	protected virtual void DoRightTitle (Vector2 position, string title, params Texture2D[] buttons) {
		int buttonOffset = 0;
		for (int i = 0; i < buttons.Length; i++) {
			Texture2D button = buttons [i];
			if (button != null) {
				// Right buttons are stacked from the screen's right edge inward, with no gap
				// between them.
				if (LiveTilesGUI.AppBarButton (new Context (Screen.width - position.x - buttonOffset - button.width, position.y, button))) {
					OnRightTitleButtonClick (new TitleButtonClickEventArgs (i));
				}
				buttonOffset += button.width;
			}
		}
		LiveTilesGUI.HeaderLabelRight (new Context
		                          (new Rect (0, position.y, Screen.width - position.x - buttonOffset, 38),
		                           title));
	}
	#endregion
	#region Appbar
	/// <summary>
	/// For animate app bar when it shows and hides.
	/// settings for animation.
	/// </summary>
	protected float appBarAminationOffset = 0;
	protected const float appBarAminationSpeed = 300;
	protected const float appBarHeight =  99;
	/// <summary>
	/// Appbar show status
	/// </summary>
	protected bool AppBarIsVisible { 
		get {
			// True only while a tile is selected and its group has AppBar.enable set.
			return (clickedTile != null && clickedTile.TilesGroup.AppBar.enable); 
		}
	}
	/// <summary>
	/// Clicked tile info
	/// </summary>
	protected TileClickEventArgs clickedTile = null;

	protected void TileGroup_TileClick (object sender, TileClickEventArgs e) {
		// A different tile, or a tile in another group, becomes the selection, and the same tile
		// again clears it. When the group changes, the old group's toggle is reset so one tile
		// stays selected across the hub.
		if (clickedTile == null || !clickedTile.TilesGroup.Equals(e.TilesGroup) || clickedTile.TileIndex != e.TileIndex) {
			if (clickedTile != null && !clickedTile.TilesGroup.Equals(e.TilesGroup)) {
				clickedTile.TilesGroup.UnCheckToggle();
			}
			clickedTile = e;
		} else {
			clickedTile = null;
		}
	}
	/// <summary>
	/// Use this method to animate Appbar
	/// </summary>
	protected void AppBarAnimation () {
		if (AppBarIsVisible & appBarAminationOffset < appBarHeight) {
			// At 300 px/s and 60 fps each step is 5 px, so the bar takes about 20 frames to reach
			// 99.
			appBarAminationOffset +=  Time.deltaTime * appBarAminationSpeed;
		}
		if (!AppBarIsVisible & appBarAminationOffset > 0) {
			appBarAminationOffset -=  Time.deltaTime * appBarAminationSpeed;
		}
	}

	/// <summary>
	/// Implimentation of Bottom App bar
	/// </summary>
	protected virtual void DoAppBar () {
		// The group's top is at Screen.height - offset, so an offset of 0 hides it fully and 99
		// shows 99 of its 104 px.
		GUI.BeginGroup (new Rect (0, Screen.height - appBarAminationOffset, Screen.width, 104));
		GUI.DrawTexture (new Rect (0, 0, Screen.width, 104), LiveTilesGUI.TextureAppBarBack, ScaleMode.StretchToFill);
		
		if (clickedTile != null) {
			// A true result means an app bar button was clicked; clearing the selection makes the
			// bar slide back out.
			if (clickedTile.TilesGroup.DoBottomAppBar(clickedTile.TileIndex)) {
				clickedTile = null;
			}
		}
		
		GUI.EndGroup ();
	}
	#endregion

	#region Events

	public event EventHandler<TitleButtonClickEventArgs> LeftTitleButtonClick;
	
	protected virtual void OnLeftTitleButtonClick(TitleButtonClickEventArgs e) {
		if (this.LeftTitleButtonClick != null) {
			this.LeftTitleButtonClick(this, e);
		}
	}	
	
	public event EventHandler<TitleButtonClickEventArgs> RightTitleButtonClick;
	
	protected virtual void OnRightTitleButtonClick(TitleButtonClickEventArgs e) {
		if (this.RightTitleButtonClick != null) {
			this.RightTitleButtonClick(this, e);
		}
	}

	#endregion
}

public class TileClickEventArgs : System.EventArgs {
	public TileClickEventArgs (ITilesGroup tilesGroup, LiveTile tile, int tileIndex) {
		TilesGroup = tilesGroup;
		Tile = tile;
		TileIndex = tileIndex;
	}
	/// <summary>
	/// Setters are protected, so outside subclasses the values stay fixed after construction.
	/// </summary>
	public ITilesGroup TilesGroup { get; protected set; }
	public LiveTile Tile { get; protected set; }
	public int TileIndex { get; protected set; }
}

public class TitleButtonClickEventArgs : System.EventArgs {
	public TitleButtonClickEventArgs (int buttonIndex) {
		ButtonIndex = buttonIndex;
	}
	/// <summary>
	/// Index into the title's button array, null entries included.
	/// </summary>
	public int ButtonIndex { get; protected set; }
}
