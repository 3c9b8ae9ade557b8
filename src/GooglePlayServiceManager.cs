/*
 * Sets up Google Play Games once in Awake, keeps the object across scene loads and signs the local
 * user in. Score reporting and the leaderboard go through Unity's Social API, which Activate
 * routes to Play Games.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayServiceManager : Singleton<GooglePlayServiceManager> {

	void Awake () {
		DontDestroyOnLoad(this);
		ConfigurationPlayService();
	}
	// Use this for initialization
	void Start () {}

	private void ConfigurationPlayService () {
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.RequireGooglePlus()
				.Build();
		PlayGamesPlatform.InitializeInstance (config);
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate comes after InitializeInstance so that Social calls use the configured
        // platform.
        PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				Debug.LogError("Sign-in success");
			}
			else {
				Debug.LogError("Sign-in failed");
			}
		});
	}

	public void SubmitScoreData(long score, string id) {
		Social.ReportScore (score, id, (bool success) => {
		});
	}

	public void ShowLeaderboard() {
		Social.ShowLeaderboardUI ();
	}
}
