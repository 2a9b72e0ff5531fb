// Stand-in for Unity's engine: Social, routed to Social.Active, and a local in-memory platform that
// serves until a plug-in (Play Games) makes itself active.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	/// <summary>
	/// Both interfaces are cut down: Unity's ILocalUser also has friends, underage and profile
	/// members such as id, and ISocialPlatform also has loading and creation calls.
	/// </summary>
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
		string userName { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public class Local : ISocialPlatform, ILocalUser
	{
		public readonly Dictionary<string, double> Progress = new Dictionary<string, double>();
		public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }
		public string userName { get { return "Local user"; } }
		public void Authenticate(Action<bool> callback) { authenticated = true; if (callback != null) callback(true); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (authenticated) Progress[achievementID] = progress;
			if (callback != null) callback(authenticated);
		}
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated) Scores[board] = score;
			if (callback != null) callback(authenticated);
		}
		public void ShowAchievementsUI() { Debug.Log("Achievements: " + Progress.Count); }
		public void ShowLeaderboardUI() { Debug.Log("Leaderboards: " + Scores.Count); }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active = new Local();
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}
