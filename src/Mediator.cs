using UnityEngine;

public class Mediator : MonoBehaviour {
	/// <summary>
	/// Translation to this object when messsage is cliked
	/// </summary>
	public GameObject welcomeScreen_GO;
	/// <summary>
	/// Translation to this object when Tile is cliked
	/// </summary>
	public GameObject gameScreen_GO;
	/// <summary>
	/// container for first Component of WelcomeScreen_Featured
	/// </summary>
	LiveTilesGroup welcomeScreen_Featured;
	// Use this for initialization
	void Start () {
		//	custom 'LiveTilesGroup' insteas LiveTilesGroup, to access 'Featured' object in DemoScene.unity
		if (welcomeScreen_GO != null)
		welcomeScreen_Featured = welcomeScreen_GO.GetComponents<LiveTilesGroup>()[0];//"Featured" object position in GameObject - 0

		//	Livetile 'click' event delegate
		if (welcomeScreen_Featured != null)
		welcomeScreen_Featured.TileClick += welcomeScreen_Featured_TileClick;

		if (gameScreen_GO != null) {
			LiveTilesHub lth = gameScreen_GO.GetComponent<LiveTilesHub>();
			lth.LeftTitleButtonClick += Mediator_LeftTitleButtonClick;

			LiveTilesGroup ltg = gameScreen_GO.GetComponents<LiveTilesGroup>()[0];
			ltg.AppBarButtonClick += Mediator_AppBarButtonClick;
		}
	}

	void Mediator_AppBarButtonClick (object sender, AppBarButtonClickEventArgs e) {
		Debug.Log("Mediator_AppBarButtonClick");
		AppBar appBar = e.TilesGroup.AppBar;
		int leftCount = appBar.leftAppBarButtons != null ? appBar.leftAppBarButtons.Length : 0;
		LiveTileMessageBox.Show (0, "Demonstration scene", e.AppBarButtonIndex < leftCount ? appBar.leftAppBarButtons [e.AppBarButtonIndex].Text : appBar.rightAppBarButtons [e.AppBarButtonIndex - leftCount].Text);
	}

	void Mediator_LeftTitleButtonClick (object sender, TitleButtonClickEventArgs e) {
		gameScreen_GO.SetActive(false);
		welcomeScreen_GO.SetActive(true);
	}

	void welcomeScreen_Featured_TileClick (object sender, TileClickEventArgs e) {
		gameScreen_GO.SetActive(true);
		welcomeScreen_GO.SetActive(false);
	}

}
