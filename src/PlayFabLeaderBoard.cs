/*
 * Fetches the top three entries of the PlayFab statistic "level1" and shows each as rank, name and
 * score in three UI text fields. The success callback rebuilds the cached scores and calls
 * showLeaderBoard, which draws only when the player pref playfablogin equals 1.
 */
using UnityEngine;
using System.Collections.Generic;

using PlayFab;
using PlayFab.ClientModels;

public class PlayFabLeaderBoard : MonoBehaviour
{
	
	public UnityEngine.UI.Text birinci;
	public UnityEngine.UI.Text ikinci;
	public UnityEngine.UI.Text ucuncu;
	
	/// <summary>
	/// Maps a display name, or the PlayFab id when no name is set, to its score; refilled on each
	/// successful fetch.
	/// </summary>
	Dictionary<string, uint> LeaderboardHighScores = new  Dictionary<string, uint>();
	bool leaderboardRefreshed;
	
	void Start()
	{
	}
	
	public void refreshLeaderboard()
	{


		
		GetLeaderboardRequest requestLeaderboard = new GetLeaderboardRequest { StartPosition = 0, StatisticName = "level1",MaxResultsCount = 3 };
		PlayFabClientAPI.GetLeaderboard(requestLeaderboard, ConstructLeaderboard, OnPlayFabError);
		
	}
	
	void ConstructLeaderboard(GetLeaderboardResult result)
	{
		
		LeaderboardHighScores.Clear();
		
		foreach (var eachEntry in result.Leaderboard)
		{
			if(eachEntry.DisplayName != null){
				LeaderboardHighScores.Add(eachEntry.DisplayName,(uint)eachEntry.StatValue);
				Debug.Log("DisplayName" + eachEntry.DisplayName + " " + eachEntry.StatValue);

			}
			
			
			else{
				
				LeaderboardHighScores.Add(eachEntry.PlayFabId,(uint)eachEntry.StatValue);
				Debug.Log("PlayfabID" + eachEntry.PlayFabId + " " + eachEntry.StatValue);
			} 
		}
		// Set before drawing so this showLeaderBoard call uses the fresh data rather than
		// requesting again.
		leaderboardRefreshed = true;
		showLeaderBoard();
	}
	
	void OnPlayFabError(PlayFabError error)
	{
		Debug.Log ("Got an error: " + error.ErrorMessage);
		
	}

	public void showLeaderBoard()
	{
		if (PlayerPrefs.GetInt ("playfablogin") == 1) {
			// Without fresh data this starts the asynchronous fetch yet still draws the cached
			// entries now; clearing the flag makes the next call fetch again.
			if (!leaderboardRefreshed) refreshLeaderboard ();
			leaderboardRefreshed = false;
						uint inc = 0;
			foreach (var item in LeaderboardHighScores) {
				if(inc == 0)
				{
					birinci.text = ((inc + 1) + " " + item.Key + " " + item.Value);
					Debug.Log("refreshleaderboard inc=0");
				}
				else if(inc == 1){
					ikinci.text = ((inc+1) +" " + item.Key + " " + item.Value);
				}
				else if(inc==2)
				{
					ucuncu.text = ((inc+1) +" "+ item.Key + " " + item.Value);
				}
				inc++;
			}
		}
	}

}
