using UnityEngine;

public class tournament_menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Shows this menu's own GameObject. Nothing in this class hides it again.
	/// </summary>
	public void mltpTournamentMenuEnable()
	{
		gameObject.SetActive(true);
	}
}
