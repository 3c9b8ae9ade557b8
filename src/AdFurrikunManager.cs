/*
 * Keeps one persistent instance that forwards show and hide requests for banner, custom-size,
 * interstitial and wall ads to adfurikunUtility, and handles movie-reward status callbacks. Awake
 * keeps a single instance across scene loads. Start then registers this GameObject as the target
 * for movie-reward callbacks, which arrive in MovieRewardCallback. On the NONE, NG, FINISH and
 * ERROR statuses it asks adfurikunMovie to reload, and every handled status is prepended to a log
 * string.
 */
using UnityEngine;
using System.Collections;

public class AdFurrikunManager : MonoBehaviour {

	public AdfurikunUtility adfurikunUtility;
	public AdfurikunMovieRewardUtility adfurikunMovie;
	private string logText ="";
	/*
	 * init void in awake
	 * code here for singleton
	 */
	public static AdFurrikunManager mInstance=null;
	public static AdFurrikunManager instance
	{
		get{
			return mInstance;
		}
	}

	/// <summary>
	/// Any later copy destroys its whole GameObject, so other components on that object go with it,
	/// while the first instance survives scene changes.
	/// </summary>
	public void Awake()
	{
		if(mInstance==null){
			mInstance=this;
			DontDestroyOnLoad(this.gameObject);
		}else{
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Needs adfurikunMovie to be assigned, since it is dereferenced here without a null check.
	/// </summary>
	private void Start () {
        adfurikunMovie.setMovieRewardSrcObject (gameObject);
	}

	public void ShowAdfurikunBannerAd(int index, bool show){
		if (show) {
			adfurikunUtility.showBannerAd (index);
		} else {
			adfurikunUtility.hideBannerAd (index);
		}
	}

	public void ShowAdfurikunCustomSizeAd(int index, bool show){
		if (show) {
			adfurikunUtility.showCustomSizeAd(index);
		} else {
			adfurikunUtility.hideCustomSizeAd(index);
		}
	}

	public void ShowAdfurikunIntersAd(int index){
		adfurikunUtility.showIntersAd( gameObject ,index);
	}

	public void ShowAdfurikunWallAd(){
		adfurikunUtility.showWallAd(gameObject);
	}

	/// <summary>
	/// vars must hold an int status, an appID string and a title string in that order, or the casts
	/// throw. Status values with no matching case do nothing.
	/// </summary>
	public void MovieRewardCallback(ArrayList vars)
	{
		int status = (int)vars[0];
		string appID = (string)vars[1];
		string title = (string)vars[2];
		switch ( (AdfurikunMovieRewardUtility.ADF_MovieStatus)status ) {
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.NONE:
			addLog("" + appID + ":MinhopCallback StartPreload");
			adfurikunMovie.reloadMovieReward();
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.OK:
			addLog("" + appID + ":PrepareSuccess(" + title + ")");
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.NG:
			addLog("" + appID + ":FailurePreload");
			adfurikunMovie.reloadMovieReward();
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.START:
			addLog("" + appID + ":StartPlaying");
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.FINISH:
			addLog("" + appID + ":FinishedPlaying");
			adfurikunMovie.reloadMovieReward();
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.ERROR:
			addLog("" + appID + ":FailedPlaying");
			adfurikunMovie.reloadMovieReward();
			break;
		}
	}
	private void addLog(string str){
		// The newest entry goes first, so a status logged at 09:05:03 becomes "<size=18>09:05:03:
		// " plus the message plus "</size>\n" ahead of all older text. The string is never
		// trimmed.
		logText = "<size=18>"+System.DateTime.Now.ToString("HH:mm:ss: ")+str+"</size>\n"+logText;
	}

	public void AdfurikunIntersAdCustomClose(int index)
	{
	}
	
	public void AdfurikunIntersAdClose(int index) {
	}
	
	public void AdfurikunIntersAdNotDisplayed(int index)
	{
	}

	public void AdfurikunWallAdClose()
	{

	}
	public void AdfurikunWallAdNotDisplayed()
	{
	}
}
