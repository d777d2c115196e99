// Stand-in for the PlayFab client SDK: an in-process service holding accounts, display names, user data and
// statistics for the run; callbacks are queued and run from Update on a hidden object, as on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;

namespace PlayFab
{
	public enum PlayFabErrorCode { InvalidParams, InvalidPassword, InvalidUsername, UsernameNotAvailable, NameNotAvailable, AccountNotFound, AccountBanned, InvalidUsernameOrPassword, NotAuthenticated }

	public class PlayFabError
	{
		public PlayFabErrorCode Error;
		public string ErrorMessage;
		public Dictionary<string, List<string>> ErrorDetails;

		public string GenerateErrorReport()
		{
			var report = ErrorMessage;
			if (ErrorDetails != null)
				foreach (var d in ErrorDetails) report += "\n" + d.Key + ": " + string.Join(" ", d.Value);
			return report;
		}
	}

	public static class PlayFabClientAPI
	{
		class Account
		{
			public string Id, Username, Password, DisplayName;
			public Dictionary<string, string> Data = new Dictionary<string, string>();
			public Dictionary<string, int> Stats = new Dictionary<string, int>();
		}

		static readonly List<Account> accounts = new List<Account>();
		static Account player;
		static readonly Queue<Action> queue = new Queue<Action>();
		static PlayFabCallbackRunner runner;

		internal static void HostReset() { accounts.Clear(); player = null; queue.Clear(); runner = null; }

		internal static void RunQueued()
		{
			for (int n = queue.Count; n > 0 && queue.Count > 0; n--)
			{
				try { queue.Dequeue()(); }
				catch (Exception e) { UnityEngine.Debug.LogException(e); }
			}
		}

		static void Reply<T>(T result, PlayFabError error, Action<T> onResult, Action<PlayFabError> onError)
		{
			if (runner == null)
			{
				var go = new UnityEngine.GameObject("PlayFabCallbacks");
				UnityEngine.Object.DontDestroyOnLoad(go);
				runner = go.AddComponent<PlayFabCallbackRunner>();
			}
			queue.Enqueue(() => { if (error != null) onError?.Invoke(error); else onResult?.Invoke(result); });
		}

		static PlayFabError Fail(PlayFabErrorCode code, string message, params string[] fields) => new PlayFabError
		{
			Error = code, ErrorMessage = message,
			ErrorDetails = fields.Length == 0 ? null : fields.ToDictionary(f => f, f => new List<string> { f + " is not valid." })
		};

		static PlayFabError NotSignedIn() => Fail(PlayFabErrorCode.NotAuthenticated, "Must be logged in to call this method");

		static Account Find(string username) => accounts.Find(a => a.Username == username);

		/// <summary>
		/// This stub ignores TitleId and RequireBothUsernameAndEmail and never asks for an email,
		/// unlike PlayFab, which requires an email unless that flag is set to false; success also
		/// signs the new account in, and the result holds only the username.
		/// </summary>
		public static void RegisterPlayFabUser(RegisterPlayFabUserRequest request, Action<RegisterPlayFabUserResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			var bad = new List<string>();
			int u = request.Username?.Length ?? 0, p = request.Password?.Length ?? 0;
			if (u < 3 || u > 24) bad.Add("Username");
			if (p < 6 || p > 24) bad.Add("Password");
			PlayFabError error = null;
			if (bad.Count > 0) error = Fail(PlayFabErrorCode.InvalidParams, "Invalid input parameters", bad.ToArray());
			else if (Find(request.Username) != null) error = Fail(PlayFabErrorCode.UsernameNotAvailable, "Username not available");
			else
			{
				player = new Account { Id = (accounts.Count + 1).ToString("X16"), Username = request.Username, Password = request.Password };
				accounts.Add(player);
			}
			Reply(new RegisterPlayFabUserResult { Username = request.Username }, error, resultCallback, errorCallback);
		}

		public static void LoginWithPlayFab(LoginWithPlayFabRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlayFabError error = null;
			var account = Find(request.Username);
			if (string.IsNullOrEmpty(request.Username)) error = Fail(PlayFabErrorCode.InvalidParams, "Invalid input parameters", "Username");
			else if (string.IsNullOrEmpty(request.Password)) error = Fail(PlayFabErrorCode.InvalidParams, "Invalid input parameters", "Password");
			else if (account == null) error = Fail(PlayFabErrorCode.AccountNotFound, "User not found");
			else if (account.Password != request.Password) error = Fail(PlayFabErrorCode.InvalidUsernameOrPassword, "Invalid username or password");
			else player = account;
			Reply(new LoginResult(), error, resultCallback, errorCallback);
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			// A title's display names are unique: a name that another account holds is refused, and the account keeps its own.
			PlayFabError error = player == null ? NotSignedIn()
				: accounts.Exists(a => a != player && a.DisplayName == request.DisplayName) ? Fail(PlayFabErrorCode.NameNotAvailable, "Name not available") : null;
			// Any display name is accepted here, including null or an empty string, unlike
			// PlayFab, which requires 3 to 25 characters.
			if (error == null) player.DisplayName = request.DisplayName;
			Reply(new UpdateUserTitleDisplayNameResult { DisplayName = request.DisplayName }, error, resultCallback, errorCallback);
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (player != null && request.Data != null)
				foreach (var d in request.Data) player.Data[d.Key] = d.Value;
			Reply(new UpdateUserDataResult(), player == null ? NotSignedIn() : null, resultCallback, errorCallback);
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlayFabError error = null;
			GetUserDataResult result = null;
			var account = string.IsNullOrEmpty(request.PlayFabId) ? player : accounts.Find(a => a.Id == request.PlayFabId);
			if (player == null) error = NotSignedIn();
			else if (account == null) error = Fail(PlayFabErrorCode.AccountNotFound, "User not found");
			else result = new GetUserDataResult
			{
				Data = account.Data.Where(d => request.Keys == null || request.Keys.Contains(d.Key))
					.ToDictionary(d => d.Key, d => new UserDataRecord { Value = d.Value })
			};
			Reply(result, error, resultCallback, errorCallback);
		}

		public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (player != null && request.Statistics != null)
				foreach (var s in request.Statistics) player.Stats[s.StatisticName] = s.Value;
			Reply(new UpdatePlayerStatisticsResult(), player == null ? NotSignedIn() : null, resultCallback, errorCallback);
		}

		public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			GetLeaderboardResult result = null;
			if (player != null)
				result = new GetLeaderboardResult
				{
					Leaderboard = accounts.Where(a => a.Stats.ContainsKey(request.StatisticName ?? ""))
						.OrderByDescending(a => a.Stats[request.StatisticName])
						.Select((a, i) => new PlayerLeaderboardEntry { Position = i, StatValue = a.Stats[request.StatisticName], DisplayName = a.DisplayName, PlayFabId = a.Id })
						.Skip(request.StartPosition).Take(request.MaxResultsCount ?? 100).ToList()
				};
			Reply(result, player == null ? NotSignedIn() : null, resultCallback, errorCallback);
		}
	}

	sealed class PlayFabCallbackRunner : UnityEngine.MonoBehaviour
	{
		void Update() => PlayFabClientAPI.RunQueued();
	}
}
