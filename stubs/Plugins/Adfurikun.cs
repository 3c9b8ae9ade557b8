// Stand-in for the Adfurikun ad SDK: no ads are fetched or shown. Each call is written to the log;
// interstitial and wall ads close at once, and the reward movie answers through MovieRewardCallback
// as the SDK does, sending the app to the background while it plays.
using System.Collections;
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
	public void showBannerAd(int index) { Debug.Log("Adfurikun: show banner ad " + index); }

	public void hideBannerAd(int index) { Debug.Log("Adfurikun: hide banner ad " + index); }

	public void showCustomSizeAd(int index) { Debug.Log("Adfurikun: show custom size ad " + index); }

	public void hideCustomSizeAd(int index) { Debug.Log("Adfurikun: hide custom size ad " + index); }

	public void showIntersAd(GameObject receiver, int index)
	{
		Debug.Log("Adfurikun: show interstitial ad " + index);
		receiver.SendMessage("AdfurikunIntersAdClose", index);
	}

	public void showWallAd(GameObject receiver)
	{
		Debug.Log("Adfurikun: show wall ad");
		receiver.SendMessage("AdfurikunWallAdClose");
	}
}

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
	public enum ADF_MovieStatus
	{
		NONE, PREPARE_SUCCESS, PREPARE_FAILURE, START_PLAY, FINISHED_PLAY, FAILED_PLAY,
		OK = PREPARE_SUCCESS, NG = PREPARE_FAILURE, START = START_PLAY, FINISH = FINISHED_PLAY, ERROR = FAILED_PLAY
	}

	public string appId = "YOUR_ADFURIKUN_APP_ID";
	GameObject receiver;
	bool prepared;

	public void setMovieRewardSrcObject(GameObject src) { receiver = src; }

	void Answer(ADF_MovieStatus status)
	{
		if (receiver != null) receiver.SendMessage("MovieRewardCallback", new ArrayList { (int)status, appId, "StandIn" });
	}

	public void reloadMovieReward()
	{
		Debug.Log("Adfurikun: reload reward movie");
		prepared = true;
		Answer(ADF_MovieStatus.PREPARE_SUCCESS);
	}

	public bool isPreparedMovieReward() { return prepared; }

	public void playMovieReward()
	{
		Debug.Log("Adfurikun: play reward movie");
		prepared = false;
		EngineHost.Pause(true);
		Answer(ADF_MovieStatus.START_PLAY);
		Answer(ADF_MovieStatus.FINISHED_PLAY);
		EngineHost.Pause(false);
	}
}
