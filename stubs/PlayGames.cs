// Stand-in for Unity's Social API and the Google Play Games plug-in, a sign-in and leaderboard
// service that can't be reached here: signing in always succeeds, and the scores stay in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine {
	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static PlayGamesPlatform Instance = new PlayGamesPlatform();
		public Dictionary<string, long> scores = new Dictionary<string, long>();
		public bool authenticated { get; private set; }
		public ILocalUser localUser { get { return this; } }

		public static PlayGamesPlatform Activate () {
			Social.Active = Instance;
			return Instance;
		}
		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			callback(true);
		}
		public void ReportScore (long score, string board, Action<bool> callback) {
			scores[board] = score;
			callback(true);
		}
		public void ShowLeaderboardUI () {
			Console.WriteLine("Leaderboard: " + (scores.Count == 0 ? "no scores yet" : string.Join(", ", scores)));
		}
	}
}
