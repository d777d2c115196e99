using UnityEngine;

public class Context {
	public Rect rect;
	public string text;
	public Texture2D image;
	public float textWidth;

	public Context (Rect rect, string text) {
		this.rect = rect;
		this.text = text;
	}

	public Context (float x, float y, Texture2D image) : this (x, y, image.width, image, null) {
	}

	public Context (float x, float y, float textWidth, Texture2D image, string text) : this (new Rect (x, y, image.width, image.height), text) {
		this.textWidth = textWidth;
		this.image = image;
	}
}

public static class LiveTilesGUI {
	public const int TitleOffset = 80;
	public const int GroupSpace = 60;
	public const int TilesPadding = 8;
	public const int TextOffet = 8;
	public const int ImgOffet = 0;
	public const int TileNameBackHeight = 32;

	public static Texture2D TextureAppBarBack = new Texture2D (1, 1);
	public static Texture2D TextureTileBack = new Texture2D (1, 1);
	public static Texture2D TextureTileNameBack = new Texture2D (1, 1);

	static GUIStyle header = new GUIStyle { fontSize = 42, alignment = TextAnchor.UpperLeft };
	static GUIStyle headerRight = new GUIStyle { fontSize = 42, alignment = TextAnchor.UpperRight };
	static GUIStyle subheader = new GUIStyle { fontSize = 20, alignment = TextAnchor.LowerLeft };
	static GUIStyle bodyCopy = new GUIStyle { fontSize = 14, alignment = TextAnchor.UpperLeft };
	static GUIStyle counter = new GUIStyle { fontSize = 14, alignment = TextAnchor.UpperRight };
	static GUIStyle tileName = new GUIStyle { fontSize = 12, alignment = TextAnchor.LowerLeft };
	static GUIStyle buttonText = new GUIStyle { fontSize = 12, alignment = TextAnchor.UpperCenter };

	public static void HeaderLabel (Context context) {
		GUI.Label (context.rect, context.text, header);
	}

	public static void HeaderLabelRight (Context context) {
		GUI.Label (context.rect, context.text, headerRight);
	}

	public static void SubheaderLabel (Context context) {
		GUI.Label (context.rect, context.text, subheader);
	}

	public static void TileBodyCopyLabel (Context context) {
		GUI.Label (context.rect, context.text, bodyCopy);
	}

	public static void TransparentLabelRight (Context context) {
		GUI.Label (context.rect, context.text, counter);
	}

	public static void TileNameLabel (Context context) {
		GUI.Label (context.rect, context.text, tileName);
	}

	public static void TransparentLabel (Context context) {
		GUI.Label (context.rect, context.text, GUIStyle.none);
	}

	public static bool TransparentButton (Context context) {
		return GUI.Button (context.rect, context.text, GUIStyle.none);
	}

	public static bool TransparentToggle (Context context, bool value) {
		return GUI.Toggle (context.rect, value, context.text, GUIStyle.none);
	}

	/// <summary>
	/// Icon button with an optional caption under the icon
	/// </summary>
	public static bool AppBarButton (Context context) {
		GUI.DrawTexture (context.rect, context.image);
		if (context.text != null) {
			GUI.Label (new Rect (context.rect.x + (context.rect.width - context.textWidth) / 2, context.rect.y + context.rect.height,
			                     context.textWidth, 20), context.text, buttonText);
		}
		return GUI.Button (context.rect, string.Empty, GUIStyle.none);
	}

	/// <summary>
	/// Horizontal scrollbar at the bottom of the window, value from 0 to 1 - size
	/// </summary>
	public static float WindowScroll (float value, float size) {
		return GUI.HorizontalScrollbar (new Rect (0, Screen.height - 12, Screen.width, 12), value, size, 0, 1);
	}
}
