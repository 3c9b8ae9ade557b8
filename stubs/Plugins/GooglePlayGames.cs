// Stand-in for the Google Play Games plug-in. There is no sign-in service here: sign-in and score
// reports answer false, and each request is written to the log.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public Builder RequireGooglePlus() { return this; }

			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;
		public static bool DebugLogEnabled;

		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config) { instance = new PlayGamesPlatform(); }

		public static PlayGamesPlatform Activate()
		{
			if (instance == null) instance = new PlayGamesPlatform();
			Social.Active = instance;
			return instance;
		}

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Play Games: sign-in refused, no service");
			callback(false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Play Games: report score " + score + " to " + board);
			callback(false);
		}

		public void ShowLeaderboardUI() { Debug.Log("Play Games: show leaderboard"); }
	}
}
