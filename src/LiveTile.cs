using UnityEngine;
using System;

[Serializable]
public class LiveTile {
	public string Name;
	public string Text;
	public string Counter;
	public Texture2D BackImage;
	public Texture2D SmallIcon;
	public bool BigText;
	public bool NameBack;

	public Texture2D GetBackImage () {
		return BackImage;
	}

	public string GetText () {
		return Text;
	}
}

[Serializable]
public class AppBarButtonInfo {
	public Texture2D Icon;
	public string Text;
}

[Serializable]
public class AppBar {
	public bool enable;
	public AppBarButtonInfo[] leftAppBarButtons;
	public AppBarButtonInfo[] rightAppBarButtons;
}

[Serializable]
public class Title {
	public Vector2 titlePosition = new Vector2 (40, 20);
	public string leftTitle = "";
	public Texture2D leftTitleButton;
	public string rightTitle = "";
	public Texture2D[] rightTitleButtons = new Texture2D[0];
}

public enum BackgrondMode { COVERWINDOW, CENTERTOP }

[Serializable]
public class Background {
	public BackgrondMode backgrondMode = BackgrondMode.COVERWINDOW;
	public Texture2D background;
	public Texture2D BackgroundColorTexture = new Texture2D (1, 1);
}
