using UnityEngine;

public class LiveTileMessageBox : MonoBehaviour {
	/// <summary>
	/// Title and text of the shown message
	/// </summary>
	public string title;
	public string text;

	static LiveTileMessageBox box;

	public static void Show (int id, string title, string text) {
		if (box == null) {
			box = new GameObject ("LiveTileMessageBox").AddComponent<LiveTileMessageBox> ();
		}
		box.title = title;
		box.text = text;
	}

	void OnGUI () {
		Rect rect = new Rect (0, Screen.height / 3, Screen.width, Screen.height / 3);
		GUI.DrawTexture (rect, LiveTilesGUI.TextureAppBarBack, ScaleMode.StretchToFill);
		LiveTilesGUI.HeaderLabel (new Context (new Rect (rect.x + 40, rect.y + 20, rect.width - 80, 38), title));
		LiveTilesGUI.TileBodyCopyLabel (new Context (new Rect (rect.x + 40, rect.y + 70, rect.width - 80, rect.height - 120), text));
		if (GUI.Button (new Rect (rect.x + rect.width - 140, rect.y + rect.height - 45, 100, 30), "OK")) {
			Destroy (gameObject);
		}
	}
}
