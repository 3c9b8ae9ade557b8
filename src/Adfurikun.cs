/*
 * Bridges a movie-reward video ad to the coin game: a single surviving instance registers its
 * GameObject with the reward utility in Start, and the utility reports each ad state change to
 * MovieRewardCallback. A finished video grants coins, resets the video bonus timer, hides the
 * video button, preloads the next ad and plays a coin-drop animation. A failed preload, or the app
 * resuming from pause, sets Common.IsFinishPlayingMovie.
 */
using System;
using System.Collections;
using UnityEngine;

public class Adfurikun : MonoBehaviour
{
	public AdfurikunMovieRewardUtility adfurikunMovie;

	private String logText;
	public CoinDropPoolAnimation CoinDropPool;
	public GameObject ObjCoinDrop;
	public GameObject VideoButton;

	private static Adfurikun mInstance=null;

	public static Adfurikun instance{
		get{
			return mInstance;
		}
	}

	/// <summary>
	/// The first instance to wake becomes the shared one. Any later copy destroys its whole
	/// GameObject, so each scene load keeps one receiver of ad callbacks.
	/// </summary>
	public void Awake(){
		if (mInstance == null) {
			mInstance = this;
		} else {
			Destroy(gameObject);
		}
	}

	// Use this for initialization
	void Start()
	{
		// Registers this GameObject as the target of MovieRewardCallback; without it no ad status
		// reaches this class.
		adfurikunMovie.setMovieRewardSrcObject(gameObject);
	}

	public void  ShowAdfurikunVideoAd()
	{
		adfurikunMovie.playMovieReward();
	}

	public void  PreloadAdfurikunVideoAd()
	{
		adfurikunMovie.reloadMovieReward();
	}

	/// <summary>
	/// vars holds the status code at index 0, the app info string at 1 and the ad network name at
	/// 2; each is cast directly.
	/// </summary>
	public void MovieRewardCallback(System.Collections.ArrayList vars){
		Int32 status = (Int32)vars[0];
		String appInfo = (String)vars [1];
		String adnwName = (String)vars [2];

		switch ((AdfurikunMovieRewardUtility.ADF_MovieStatus)status) {
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.NONE:
			this.addLog (" " + appInfo + ":StartPreload");
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_SUCCESS:
			this.addLog (String.Empty + appInfo + ":PreloadSuccess" + adnwName + ")");
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_FAILURE:
			this.addLog (String.Empty + appInfo + ":FailurePreload");
			Common.IsFinishPlayingMovie = true;
			// Starts another preload right away after a failure.
			adfurikunMovie.reloadMovieReward();
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.START_PLAY:
			this.addLog (String.Empty + appInfo + ":StartPlaying");
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.FINISHED_PLAY:
			this.addLog (String.Empty + appInfo + ":FinishedPlaying");
			// Order matters here: the bonus time is zeroed before SetTimeSecondVideoBonus stores
			// it. The button is hidden before the next ad reloads.
			GameData.SetTotalCoin ();
			GameData.TimeSecondVideoBonus = 0.0f;
			GameData.SetTimeSecondVideoBonus ();
			VideoButton.SetActive (false);
			adfurikunMovie.reloadMovieReward();
			CoinDropPool.Spawn(ObjCoinDrop.transform);
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.FAILED_PLAY:
			this.addLog (String.Empty + appInfo + ":FailedPlaying");
			break;
		default:
			break;
		}
	}

	private void addLog(String str){
		Debug.LogError ("Jalletra : " + str);
	}

	/// <summary>
	/// pauseStatus is false when the app comes back to the foreground, for example after a
	/// full-screen video closes.
	/// </summary>
	private void  OnApplicationPause(bool pauseStatus) {
		if(!pauseStatus){
			Common.IsFinishPlayingMovie = true;
		}
	}
}
