// Stand-in for the Google Play Games plug-in's PlayGamesPlatform: the ISocialPlatform that
// Activate() installs as Social.Active. There is no account server: sign-in succeeds locally, and
// scores (the best reported, as a leaderboard keeps) and achievement progress (the last reported)
// are kept in memory per id, accepted (callback true) only while the local user is signed in, as
// the service requires; otherwise the callback gets false. The Show...UI calls log the kept
// entries. Scores, Progress, ReportCounts and the ...UIShown counters give read access to what was
// kept and shown.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		private static PlayGamesPlatform instance;

		private readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		private readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		private readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		private readonly Dictionary<string, int> reportCounts = new Dictionary<string, int>();

		private PlayGamesPlatform()
		{
		}

		// The one platform of the process, created on first use; Activate() always installs it.
		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new PlayGamesPlatform();
				}
				return instance;
			}
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return user; }
		}

		// Best score reported per leaderboard id.
		public IReadOnlyDictionary<string, long> Scores
		{
			get { return scores; }
		}

		// Last progress reported per achievement id.
		public IReadOnlyDictionary<string, double> Progress
		{
			get { return progress; }
		}

		// Number of accepted reports per leaderboard or achievement id.
		public IReadOnlyDictionary<string, int> ReportCounts
		{
			get { return reportCounts; }
		}

		public int AchievementsUIShown { get; private set; }

		public int LeaderboardUIShown { get; private set; }

		// Board id passed to the last ShowLeaderboardUI(string), or null after ShowLeaderboardUI().
		public string LastLeaderboardShown { get; private set; }

		public void ReportProgress(string achievementID, double progress, System.Action<bool> callback)
		{
			bool accepted = user.authenticated;
			if (accepted)
			{
				this.progress[achievementID] = progress;
				Count(achievementID);
			}
			if (callback != null)
			{
				callback(accepted);
			}
		}

		public void ReportScore(long score, string board, System.Action<bool> callback)
		{
			bool accepted = user.authenticated;
			if (accepted)
			{
				long kept;
				if (!scores.TryGetValue(board, out kept) || score > kept)
				{
					scores[board] = score;
				}
				Count(board);
			}
			if (callback != null)
			{
				callback(accepted);
			}
		}

		public void ShowAchievementsUI()
		{
			AchievementsUIShown++;
			Debug.Log("Achievements (" + progress.Count + "):");
			foreach (KeyValuePair<string, double> entry in progress)
			{
				Debug.Log("  " + entry.Key + ": " + entry.Value + "%");
			}
		}

		public void ShowLeaderboardUI()
		{
			LeaderboardUIShown++;
			LastLeaderboardShown = null;
			Debug.Log("Leaderboards (" + scores.Count + "):");
			foreach (KeyValuePair<string, long> entry in scores)
			{
				Debug.Log("  " + entry.Key + ": " + entry.Value);
			}
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			LeaderboardUIShown++;
			LastLeaderboardShown = leaderboardId;
			long score;
			if (scores.TryGetValue(leaderboardId, out score))
			{
				Debug.Log("Leaderboard " + leaderboardId + ": " + score);
			}
			else
			{
				Debug.Log("Leaderboard " + leaderboardId + ": no score");
			}
		}

		public void SignOut()
		{
			user.SignOut();
		}

		private void Count(string id)
		{
			int count;
			reportCounts.TryGetValue(id, out count);
			reportCounts[id] = count + 1;
		}
	}
}
