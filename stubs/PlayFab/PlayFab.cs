// Stand-in of the PlayFab client SDK and, in-process, of the game's PlayFab server: PlayFabClientAPI answers from PlayFabServerStandIn, synchronously; nothing goes over a network.
using System;
using System.Collections.Generic;
using System.Text;
using PlayFab.ClientModels;

namespace PlayFab
{
	/// <summary>Client settings. TitleId is only kept; no call checks it.</summary>
	public static class PlayFabSettings
	{
		/// <summary>
		/// The real SDK copies this value into each client request and throws instead of sending
		/// the call while it is unset.
		/// </summary>
		public static string TitleId;
	}

	/// <summary>A failed call, handed to the error callback.</summary>
	public class PlayFabError
	{
		public string ApiEndpoint;
		public string ErrorMessage;
		public Dictionary<string, List<string>> ErrorDetails;

		/// <summary>The endpoint and message, then one line per detail ("name: text").</summary>
		public string GenerateErrorReport()
		{
			StringBuilder report = new StringBuilder();
			report.Append(ApiEndpoint).Append(": ").Append(ErrorMessage);
			if (ErrorDetails != null)
			{
				foreach (KeyValuePair<string, List<string>> detail in ErrorDetails)
				{
					report.Append('\n').Append(detail.Key).Append(": ").Append(string.Join("; ", detail.Value));
				}
			}
			return report.ToString();
		}
	}

	/// <summary>The client calls. Each answers at once through exactly one of its two callbacks.</summary>
	public static class PlayFabClientAPI
	{
		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			LoginResult result;
			// Here the callback has already run when LoginWithCustomID returns, as with every call
			// below. The real SDK queues an HTTP request and runs the callback in a later frame,
			// so the caller's next lines run before it.
			PlayFabError error = PlayFabServerStandIn.LoginWithCustomID(request, out result);
			Answer(error, result, resultCallback, errorCallback);
		}

		public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			UpdatePlayerStatisticsResult result;
			PlayFabError error = PlayFabServerStandIn.UpdatePlayerStatistics(request, out result);
			Answer(error, result, resultCallback, errorCallback);
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			UpdateUserTitleDisplayNameResult result;
			PlayFabError error = PlayFabServerStandIn.UpdateUserTitleDisplayName(request, out result);
			Answer(error, result, resultCallback, errorCallback);
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			UpdateUserDataResult result;
			PlayFabError error = PlayFabServerStandIn.UpdateUserData(request, out result);
			Answer(error, result, resultCallback, errorCallback);
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			GetUserDataResult result;
			PlayFabError error = PlayFabServerStandIn.GetUserData(request, out result);
			Answer(error, result, resultCallback, errorCallback);
		}

		public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			GetLeaderboardResult result;
			PlayFabError error = PlayFabServerStandIn.GetLeaderboard(request, out result);
			Answer(error, result, resultCallback, errorCallback);
		}

		// The server's answer is complete before a callback runs, so an exception thrown by a
		// result callback is never turned into an error callback.
		private static void Answer<TResult>(PlayFabError error, TResult result, Action<TResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (error != null)
			{
				if (errorCallback != null)
				{
					errorCallback(error);
				}
			}
			else if (resultCallback != null)
			{
				resultCallback(result);
			}
		}
	}

	/// <summary>
	/// In-process stand-in of the game's PlayFab server: accounts by CustomId, the logged-in player,
	/// display names (3 to 25 characters, unique), statistics by name (the last value sent is kept)
	/// and user data by key. Reset() forgets everything.
	/// </summary>
	public static class PlayFabServerStandIn
	{
		public const int MinDisplayNameLength = 3;
		public const int MaxDisplayNameLength = 25;
		public const int DefaultMaxResultsCount = 10;
		public const int MaxMaxResultsCount = 100;

		private sealed class Account
		{
			public string CustomId;
			public string PlayFabId;
			public string DisplayName;
			public readonly Dictionary<string, int> Statistics = new Dictionary<string, int>(StringComparer.Ordinal);
			public readonly Dictionary<string, string> Data = new Dictionary<string, string>(StringComparer.Ordinal);
		}

		// In creation order; the leaderboard breaks ties by it.
		private static readonly List<Account> s_accounts = new List<Account>();
		private static readonly Dictionary<string, Account> s_byCustomId = new Dictionary<string, Account>(StringComparer.Ordinal);
		private static readonly Dictionary<string, Account> s_byPlayFabId = new Dictionary<string, Account>(StringComparer.Ordinal);
		private static Account s_player;
		private static long s_lastId;

		/// <summary>Forgets all accounts, logs out and clears PlayFabSettings.TitleId.</summary>
		public static void Reset()
		{
			s_accounts.Clear();
			s_byCustomId.Clear();
			s_byPlayFabId.Clear();
			s_player = null;
			s_lastId = 0;
			PlayFabSettings.TitleId = null;
		}

		public static int AccountCount
		{
			get { return s_accounts.Count; }
		}

		/// <summary>The PlayFabId of the account with this CustomId, or null.</summary>
		public static string PlayFabIdOf(string customId)
		{
			Account account;
			return customId != null && s_byCustomId.TryGetValue(customId, out account) ? account.PlayFabId : null;
		}

		/// <summary>The display name of the player, or null (no such player or no name set).</summary>
		public static string DisplayNameOf(string playFabId)
		{
			Account account = Find(playFabId);
			return account == null ? null : account.DisplayName;
		}

		/// <summary>The player's value of the statistic, or null.</summary>
		public static int? StatisticOf(string playFabId, string statisticName)
		{
			Account account = Find(playFabId);
			int value;
			if (account != null && statisticName != null && account.Statistics.TryGetValue(statisticName, out value))
			{
				return value;
			}
			return null;
		}

		/// <summary>The player's user data value under the key, or null.</summary>
		public static string UserDataOf(string playFabId, string key)
		{
			Account account = Find(playFabId);
			string value;
			if (account != null && key != null && account.Data.TryGetValue(key, out value))
			{
				return value;
			}
			return null;
		}

		internal static PlayFabError LoginWithCustomID(LoginWithCustomIDRequest request, out LoginResult result)
		{
			const string api = "/Client/LoginWithCustomID";
			result = null;
			if (request == null)
			{
				return NullRequest(api);
			}
			if (string.IsNullOrEmpty(request.CustomId))
			{
				return InvalidParams(api, "CustomId", "The CustomId is required.");
			}
			Account account;
			bool created = false;
			if (!s_byCustomId.TryGetValue(request.CustomId, out account))
			{
				if (request.CreateAccount != true)
				{
					return Fail(api, "User not found",
						"CustomId", "No account has this CustomId; set CreateAccount to true to create one.");
				}
				s_lastId++;
				account = new Account { CustomId = request.CustomId, PlayFabId = s_lastId.ToString("X16") };
				s_accounts.Add(account);
				s_byCustomId.Add(account.CustomId, account);
				s_byPlayFabId.Add(account.PlayFabId, account);
				created = true;
			}
			s_player = account;
			result = new LoginResult { PlayFabId = account.PlayFabId, NewlyCreated = created };
			return null;
		}

		internal static PlayFabError UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, out UpdatePlayerStatisticsResult result)
		{
			const string api = "/Client/UpdatePlayerStatistics";
			result = null;
			PlayFabError error = CheckCall(api, request);
			if (error != null)
			{
				return error;
			}
			if (request.Statistics == null || request.Statistics.Count == 0)
			{
				return InvalidParams(api, "Statistics", "At least one statistic is required.");
			}
			foreach (StatisticUpdate update in request.Statistics)
			{
				if (update == null || string.IsNullOrEmpty(update.StatisticName))
				{
					return InvalidParams(api, "StatisticName", "Every statistic needs a name.");
				}
			}
			foreach (StatisticUpdate update in request.Statistics)
			{
				s_player.Statistics[update.StatisticName] = update.Value;
			}
			result = new UpdatePlayerStatisticsResult();
			return null;
		}

		internal static PlayFabError UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, out UpdateUserTitleDisplayNameResult result)
		{
			const string api = "/Client/UpdateUserTitleDisplayName";
			result = null;
			PlayFabError error = CheckCall(api, request);
			if (error != null)
			{
				return error;
			}
			string name = request.DisplayName;
			if (name == null || name.Length < MinDisplayNameLength || name.Length > MaxDisplayNameLength)
			{
				return InvalidParams(api, "DisplayName", "The display name must be between " + MinDisplayNameLength + " and " + MaxDisplayNameLength + " characters.");
			}
			foreach (Account other in s_accounts)
			{
				if (other != s_player && string.Equals(other.DisplayName, name, StringComparison.Ordinal))
				{
					return Fail(api, "Name not available",
						"DisplayName", "Another player already has the display name '" + name + "'.");
				}
			}
			s_player.DisplayName = name;
			result = new UpdateUserTitleDisplayNameResult { DisplayName = name };
			return null;
		}

		/// <summary>Merges the values into the player's data; a null value removes its key.</summary>
		internal static PlayFabError UpdateUserData(UpdateUserDataRequest request, out UpdateUserDataResult result)
		{
			const string api = "/Client/UpdateUserData";
			result = null;
			PlayFabError error = CheckCall(api, request);
			if (error != null)
			{
				return error;
			}
			if (request.Data == null)
			{
				return InvalidParams(api, "Data", "The data to update is required.");
			}
			foreach (KeyValuePair<string, string> item in request.Data)
			{
				if (item.Value == null)
				{
					s_player.Data.Remove(item.Key);
				}
				else
				{
					s_player.Data[item.Key] = item.Value;
				}
			}
			result = new UpdateUserDataResult();
			return null;
		}

		/// <summary>The data of PlayFabId (the logged-in player when null or empty); only Keys when given.</summary>
		internal static PlayFabError GetUserData(GetUserDataRequest request, out GetUserDataResult result)
		{
			const string api = "/Client/GetUserData";
			result = null;
			PlayFabError error = CheckCall(api, request);
			if (error != null)
			{
				return error;
			}
			Account account = s_player;
			if (!string.IsNullOrEmpty(request.PlayFabId))
			{
				account = Find(request.PlayFabId);
				if (account == null)
				{
					return Fail(api, "User not found",
						"PlayFabId", "No player has the PlayFabId '" + request.PlayFabId + "'.");
				}
			}
			Dictionary<string, UserDataRecord> data = new Dictionary<string, UserDataRecord>(StringComparer.Ordinal);
			foreach (KeyValuePair<string, string> item in account.Data)
			{
				if (request.Keys == null || request.Keys.Contains(item.Key))
				{
					data[item.Key] = new UserDataRecord { Value = item.Value };
				}
			}
			result = new GetUserDataResult { Data = data };
			return null;
		}

		/// <summary>
		/// The players with the statistic, highest value first (ties in account creation order),
		/// from StartPosition, at most MaxResultsCount (10 when null, capped at 100).
		/// </summary>
		internal static PlayFabError GetLeaderboard(GetLeaderboardRequest request, out GetLeaderboardResult result)
		{
			const string api = "/Client/GetLeaderboard";
			result = null;
			PlayFabError error = CheckCall(api, request);
			if (error != null)
			{
				return error;
			}
			if (string.IsNullOrEmpty(request.StatisticName))
			{
				return InvalidParams(api, "StatisticName", "The statistic name is required.");
			}
			if (request.StartPosition < 0)
			{
				return InvalidParams(api, "StartPosition", "The start position must not be negative.");
			}
			int max = request.MaxResultsCount ?? DefaultMaxResultsCount;
			if (max < 0)
			{
				return InvalidParams(api, "MaxResultsCount", "The result count must not be negative.");
			}
			if (max > MaxMaxResultsCount)
			{
				max = MaxMaxResultsCount;
			}

			List<Account> ranked = new List<Account>();
			foreach (Account account in s_accounts)
			{
				if (account.Statistics.ContainsKey(request.StatisticName))
				{
					ranked.Add(account);
				}
			}
			// List.Sort is not stable, so ties are ordered by creation index explicitly.
			ranked.Sort((a, b) =>
			{
				int byValue = b.Statistics[request.StatisticName].CompareTo(a.Statistics[request.StatisticName]);
				return byValue != 0 ? byValue : s_accounts.IndexOf(a).CompareTo(s_accounts.IndexOf(b));
			});

			List<PlayerLeaderboardEntry> entries = new List<PlayerLeaderboardEntry>();
			for (int position = request.StartPosition; position < ranked.Count && entries.Count < max; position++)
			{
				Account account = ranked[position];
				entries.Add(new PlayerLeaderboardEntry
				{
					DisplayName = account.DisplayName,
					PlayFabId = account.PlayFabId,
					Position = position,
					StatValue = account.Statistics[request.StatisticName]
				});
			}
			// Version is always 0 here. The real service reports the statistic's current version,
			// which grows each time the statistic is reset.
			result = new GetLeaderboardResult { Leaderboard = entries, Version = 0 };
			return null;
		}

		private static Account Find(string playFabId)
		{
			Account account;
			return playFabId != null && s_byPlayFabId.TryGetValue(playFabId, out account) ? account : null;
		}

		private static PlayFabError CheckCall(string api, object request)
		{
			if (s_player == null)
			{
				return Fail(api, "Must be logged in to call this method",
					"SessionTicket", "No player is logged in; call LoginWithCustomID first.");
			}
			return request == null ? NullRequest(api) : null;
		}

		private static PlayFabError NullRequest(string api)
		{
			return InvalidParams(api, "request", "The request is null.");
		}

		private static PlayFabError InvalidParams(string api, string field, string text)
		{
			return Fail(api, "Invalid input parameters", field, text);
		}

		private static PlayFabError Fail(string api, string message, string field, string text)
		{
			return new PlayFabError
			{
				ApiEndpoint = api,
				ErrorMessage = message,
				ErrorDetails = new Dictionary<string, List<string>> { { field, new List<string> { text } } }
			};
		}
	}
}

namespace PlayFab.ClientModels
{
	public class LoginWithCustomIDRequest
	{
		public string CustomId;
		public bool? CreateAccount;
	}

	public class LoginResult
	{
		public string PlayFabId;
		public bool NewlyCreated;
	}

	public class StatisticUpdate
	{
		public string StatisticName;
		public int Value;
	}

	public class UpdatePlayerStatisticsRequest
	{
		public List<StatisticUpdate> Statistics;
	}

	public class UpdatePlayerStatisticsResult
	{
	}

	public class UpdateUserTitleDisplayNameRequest
	{
		public string DisplayName;
	}

	public class UpdateUserTitleDisplayNameResult
	{
		public string DisplayName;
	}

	public class UpdateUserDataRequest
	{
		public Dictionary<string, string> Data;
	}

	public class UpdateUserDataResult
	{
	}

	public class GetUserDataRequest
	{
		public string PlayFabId;
		public List<string> Keys;
	}

	public class UserDataRecord
	{
		public string Value;
	}

	public class GetUserDataResult
	{
		public Dictionary<string, UserDataRecord> Data;
	}

	public class GetLeaderboardRequest
	{
		public string StatisticName;
		public int StartPosition;
		public int? MaxResultsCount;
	}

	public class PlayerLeaderboardEntry
	{
		public string DisplayName;
		public string PlayFabId;
		public int Position;
		public int StatValue;
	}

	public class GetLeaderboardResult
	{
		public List<PlayerLeaderboardEntry> Leaderboard;
		public int Version;
	}
}

namespace PlayFab.Json
{
	// src only opens this namespace (`using PlayFab.Json;`); nothing in it is used.
	internal static class JsonNamespace
	{
	}
}
