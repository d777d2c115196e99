using UnityEngine;
using System;
using System.Collections.Generic;

[AddComponentMenu("Live Tiles/Add new Group of tiles")]
public class LiveTilesGroup : MonoBehaviour, ITilesGroup {
	/// <summary>
	/// Group title string
	/// </summary>
	public string title = "Group of My Live Tiles";
	/// <summary>
	/// All Tiles of group
	/// </summary>
	public List<LiveTile> Tiles;
    /// <summary>
    /// Title Property of Live Tile Group
    /// </summary>
    public string Title { get { return this.title; } set { this.title = value; } }
	/// <summary>
	/// Events delegate for Tiles
	/// </summary>
	public event EventHandler<TileClickEventArgs> TileClick;
	protected virtual void OnTileClick (TileClickEventArgs e) {
		if (this.TileClick != null) {
			this.TileClick (this, e);
		}
	}
	public void UnCheckToggle () {
		selectedTileIndex = -1;
	}
	public event EventHandler<AppBarButtonClickEventArgs> AppBarButtonClick;

	protected virtual void OnAppBarButtonClick (AppBarButtonClickEventArgs e) {
		if (this.AppBarButtonClick != null) {
			this.AppBarButtonClick (this, e);
		}
	}
	
	public Vector2 tileSize = new Vector2 (128, 128);
	public TileBehavioutType TileType = TileBehavioutType.TOGGLE;

	/// <summary>
	/// Do Placement and draw of all Tiles
	/// </summary>
	/// <param name="location">Location.</param>
	/// <param name="maxVerticalSize">Max vertical size.</param>
	public virtual Rect DoTiles(Vector2 location, float maxVerticalSize) {
		
		int lineCount = Math.Max (1, (int)Math.Floor (maxVerticalSize / tileSize.y));
		
		int totalLinesCount = 0;
		for (int t = 0; t < Tiles.Count; t++) {
			int lineNum = (int)Math.Ceiling ((float)(t + 1) / lineCount) - 1;
			int columnNum = t - lineNum * lineCount;
			
			if (lineNum > totalLinesCount) {
				totalLinesCount = lineNum;
			}
			
			Rect rect = new Rect(location.x + lineNum * tileSize.x, location.y + columnNum * tileSize.y, tileSize.x - LiveTilesGUI.TilesPadding, tileSize.y - LiveTilesGUI.TilesPadding);
			
			DoTile(t, rect);
		}
		
		return new Rect(location.x, location.y, tileSize.x * (totalLinesCount + 1), lineCount * tileSize.y);
	}
	/// <summary>
	/// Do application bar for tile
	/// </summary>
	/// <param name="tileIndex">Tile index.</param>
	public virtual bool DoBottomAppBar (int tileIndex) {
		bool buttonWasClicked = false;
		if (appBar.leftAppBarButtons != null && appBar.leftAppBarButtons.Length > 0) {
			for (int i = 0; i < appBar.leftAppBarButtons.Length; i++) {
				if (LiveTilesGUI.AppBarButton(new Context(DoBottomAppBarLeft + (appBar.leftAppBarButtons[i].Icon.width + DoBottomAppBarSpace) * i, DoBottomAppBarTop, appBar.leftAppBarButtons[i].Icon.height*5, appBar.leftAppBarButtons[i].Icon, appBar.leftAppBarButtons[i].Text))) {
					buttonWasClicked = true;
					OnAppBarButtonClick(new AppBarButtonClickEventArgs(this, Tiles[tileIndex], i));
					UnCheckToggle();
				}
			}
		}
		if (appBar.rightAppBarButtons != null && appBar.rightAppBarButtons.Length > 0) {
			for (int i = 0; i < appBar.rightAppBarButtons.Length; i++) {
				if (LiveTilesGUI.AppBarButton(new Context(Screen.width - DoBottomAppBarLeft - (appBar.rightAppBarButtons[i].Icon.width + DoBottomAppBarSpace) * (i + 1), DoBottomAppBarTop, appBar.rightAppBarButtons[i].Icon.height*5, appBar.rightAppBarButtons[i].Icon, appBar.rightAppBarButtons[i].Text))) {
					buttonWasClicked = true;
					OnAppBarButtonClick(new AppBarButtonClickEventArgs(this, Tiles[tileIndex], (appBar.leftAppBarButtons != null ? appBar.leftAppBarButtons.Length : 0) + i));
					UnCheckToggle();
				}
			}
		}
		return buttonWasClicked;
	}

	protected int last_selectedIndex = -1;
	protected int selectedTileIndex = -1;

	/// <summary>
	/// Draw tile
	/// </summary>
	/// <param name="tileIndex">Tile index.</param>
	/// <param name="tileRect">Tile rect.</param>
	protected virtual void DoTile(int tileIndex, Rect tileRect) {
		
		Texture2D tileBackImg = Tiles[tileIndex].GetBackImage ();
		string tileTitle = Tiles[tileIndex].GetText (); //Title of the photo
		string tileName = Tiles[tileIndex].Name;	//Application name
		string tileCounter = Tiles[tileIndex].Counter;	//Text in right-top cornet
		Texture2D tileIcon = Tiles[tileIndex].SmallIcon; //image in left bottom corner
		Rect imgTextrect = new Rect (
			tileRect.x + LiveTilesGUI.TextOffet,
			tileRect.y + LiveTilesGUI.TextOffet,
			tileRect.width - LiveTilesGUI.TextOffet * 2,
			tileRect.height - LiveTilesGUI.TextOffet);
		Rect imgRect = new Rect (
			tileRect.x + LiveTilesGUI.ImgOffet,
			tileRect.y + LiveTilesGUI.ImgOffet,
			tileRect.width - LiveTilesGUI.ImgOffet * 2,
			tileRect.height - LiveTilesGUI.ImgOffet* 2);
		Rect tilenameRect = tileRect;
		Rect tileNameBackRect = new Rect(0, 0, 0, 0);
		Rect tileIconRect = new Rect(0, 0, 0, 0);
		tileNameBackRect = new Rect (imgRect.x, imgRect.y + imgRect.height - LiveTilesGUI.TileNameBackHeight,
		                             imgRect.width, LiveTilesGUI.TileNameBackHeight);
		if (tileIcon != null) {
			//image in left bottom corner
            tileIconRect = new Rect(imgRect.x + 8, imgRect.y + imgRect.height - LiveTilesGUI.TileNameBackHeight + 8, 16, 16);
            //offseting name
			tilenameRect = new Rect(tileRect.x + 24, tileRect.y, tileRect.width - 16, tileRect.height);
		}
        //draw background image
		GUI.DrawTexture (imgRect, LiveTilesGUI.TextureTileBack, ScaleMode.StretchToFill);
        //draw rectangle in the tile center
		if (tileBackImg != null) {
			if (imgRect.width < tileBackImg.width | imgRect.height < tileBackImg.height) {
				GUI.DrawTexture (imgRect, tileBackImg, ScaleMode.ScaleAndCrop);
			} else {
				GUI.DrawTexture (new Rect (
				    tileRect.x + (tileRect.width - tileBackImg.width) / 2,
				    tileRect.y + (tileRect.height - tileBackImg.height) / 2,
				    tileBackImg.width, tileBackImg.height), tileBackImg);
			}
		}
		//draw text
		if (Tiles[tileIndex].BigText) {
			LiveTilesGUI.HeaderLabel (new Context (imgTextrect, tileTitle));
		} else {
			LiveTilesGUI.TileBodyCopyLabel (new Context (imgTextrect, tileTitle));
		}
        // draw name back if needed
		if (Tiles[tileIndex].NameBack) {
			GUI.DrawTexture (tileNameBackRect, LiveTilesGUI.TextureTileNameBack, ScaleMode.ScaleAndCrop);
		}
        //draw image in left bottom corner
		if (tileIcon != null) {
            GUI.DrawTexture(tileIconRect, tileIcon, ScaleMode.ScaleAndCrop);
		}
        //draw text in right top corner
		LiveTilesGUI.TransparentLabelRight (new Context (tileRect, tileCounter));
        //draw label 'name' in left bottom corner
		LiveTilesGUI.TileNameLabel (new Context(tilenameRect, tileName));

		//Tile behaviorur
		switch (TileType) {
		case TileBehavioutType.LABEL:
			LiveTilesGUI.TransparentLabel (new Context (tileRect, string.Empty));
			break;
		case TileBehavioutType.BUTTON:
			if (LiveTilesGUI.TransparentButton (new Context (tileRect, string.Empty))) {
				OnTileClick (new TileClickEventArgs (this, Tiles[tileIndex], tileIndex));
			}
			break;
		case TileBehavioutType.TOGGLE:
			bool isClick = (selectedTileIndex == tileIndex);
			if (LiveTilesGUI.TransparentToggle (new Context (tileRect, string.Empty), isClick)) {
                if (tileIndex != selectedTileIndex)
                {
                    selectedTileIndex = tileIndex;
                    OnTileClick(new TileClickEventArgs(this, Tiles[tileIndex], tileIndex));
                }
			}
			break;
		}
	}
    /// <summary>
    /// Add new tile to group
    /// </summary>
    /// <param name="tile">LiveTile item</param>
	public void AddTile(LiveTile tile)
	{
		Tiles.Add(tile);
	}
    /// <summary>
    /// Remove tile from group
    /// </summary>
    /// <param name="tile">LiveTile item</param>
	public void RemoveTile(LiveTile tile)
	{
		Tiles.Remove(tile);
	}
    /// <summary>
    /// Remove tile from group by its index
    /// </summary>
    /// <param name="tileIndex">Index of LiveTile in Tiles collection</param>
	public void RemoveAt(int tileIndex)
	{
		Tiles.RemoveAt(tileIndex);
	}

	protected const int DoBottomAppBarTop = 20;
	protected const int DoBottomAppBarLeft = 10;
	protected const int DoBottomAppBarSpace = 10;
	public AppBar appBar = new AppBar ();
    /// <summary>
    /// Bottom AppBar info
    /// </summary>
	public AppBar AppBar { get { return this.appBar; } set { this.appBar = value; } }

}
