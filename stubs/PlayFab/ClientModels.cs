// Stand-in for the PlayFab client SDK: the request and result types of PlayFab.ClientModels that the scripts use.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
	/// <summary>
	/// LoginResult carries no fields in this stub, unlike PlayFab's, which returns the signed-in
	/// player's PlayFabId and session ticket.
	/// </summary>
	public class RegisterPlayFabUserRequest { public string TitleId, Username, Password; public bool? RequireBothUsernameAndEmail; }
	public class RegisterPlayFabUserResult { public string Username; }
	public class LoginWithPlayFabRequest { public string TitleId, Username, Password; }
	public class LoginResult { }
	public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
	public class UpdateUserTitleDisplayNameResult { public string DisplayName; }
	public class UpdateUserDataRequest { public Dictionary<string, string> Data; }
	public class UpdateUserDataResult { }
	public class GetUserDataRequest { public string PlayFabId; public List<string> Keys; }
	public class GetUserDataResult { public Dictionary<string, UserDataRecord> Data; }
	public class UserDataRecord { public string Value; }
	public class StatisticUpdate { public string StatisticName; public int Value; }
	public class UpdatePlayerStatisticsRequest { public List<StatisticUpdate> Statistics; }
	public class UpdatePlayerStatisticsResult { }
	public class GetLeaderboardRequest { public string StatisticName; public int StartPosition; public int? MaxResultsCount; }
	public class GetLeaderboardResult { public List<PlayerLeaderboardEntry> Leaderboard; }
	public class PlayerLeaderboardEntry { public int Position, StatValue; public string DisplayName, PlayFabId; }
}
