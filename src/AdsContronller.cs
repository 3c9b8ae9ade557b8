/*
 * Sets up and shows three ad slots (banner, interstitial and text popup), each looked up in
 * AdsManager.SPAds by its SceneName. Each slot is registered with the plugin only while its
 * AdViewId has no value. After that the id holds a value, so later calls skip registration. The
 * show methods depend on the shared adInfo field, which the setup helpers set just before the
 * plugin call.
 */
using UnityEngine;

public class AdsContronller : Singleton<AdsContronller> {

	/// <summary>
	/// Set when the component is created, before Start runs.
	/// </summary>
	AdsManager manager = AdsManager.GetInstance();

	/// <summary>
	/// Holds the slot most recently looked up. Each show call reassigns it first.
	/// </summary>
	private AdInfo adInfo;

	/// <summary>
	/// Locks autorotation to portrait, turns off plugin test mode and registers the text popup slot
	/// early.
	/// </summary>
	private void Start()
	{
		Screen.autorotateToPortrait = true;
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortraitUpsideDown = false;

		IMobileSdkAdsUnityPlugin.setTestMode (false);

		SettingTextpopupAds ();
	}

	public void ShowAdsBanner()
	{
		adInfo = manager.SPAds.Find(ad => ad.SceneName == "BannerScene");
		// On the first call the banner is registered, started and shown centered at the bottom,
		// and the returned view id is kept. Later calls only make that view visible again.
		if (!adInfo.AdViewId.HasValue)
		{
			IMobileSdkAdsUnityPlugin.registerInline(adInfo.TestPID, adInfo.TestMID, adInfo.TestSID);
			IMobileSdkAdsUnityPlugin.start(adInfo.TestSID);
			adInfo.AdViewId = IMobileSdkAdsUnityPlugin.show(adInfo.TestSID, 
				IMobileSdkAdsUnityPlugin.AdType.AD_TYPE_INLINE, 
				IMobileSdkAdsUnityPlugin.AdAlignPosition.AD_ALIGN_POSITION_CENTER, 
				IMobileSdkAdsUnityPlugin.AdValignPosition.AD_VALIGN_POSITION_BOTTOM);
		}
		else
		{
			IMobileSdkAdsUnityPlugin.setVisibility(adInfo.AdViewId.Value, true);
		}

		SettingInterstitialAds ();
	}

	private void SettingInterstitialAds()
	{
		adInfo = manager.SPAds.Find(ad => ad.SceneName == "InterstitialScene");
		if (!adInfo.AdViewId.HasValue)
		{
			IMobileSdkAdsUnityPlugin.registerFullScreen(adInfo.TestPID, adInfo.TestMID, adInfo.TestSID);
			IMobileSdkAdsUnityPlugin.start(adInfo.TestSID);
			// The value 0 only marks the slot as registered; full-screen ads are shown by spot id,
			// not by this view id.
			adInfo.AdViewId = 0;
		}
	}

	private void SettingTextpopupAds()
	{
		adInfo = manager.SPAds.Find(ad => ad.SceneName == "TextPopupScene");
		if (!adInfo.AdViewId.HasValue)
		{
			IMobileSdkAdsUnityPlugin.registerFullScreen(adInfo.TestPID, adInfo.TestMID, adInfo.TestSID);
			IMobileSdkAdsUnityPlugin.start(adInfo.TestSID);
			adInfo.AdViewId = 0;
		}
	}

	public void ShowAdsInterstitial()
	{
		// Called first so that adInfo points at the interstitial slot before show uses its spot
		// id.
		SettingInterstitialAds ();
		IMobileSdkAdsUnityPlugin.show(adInfo.TestSID);
	}

	public void ShowAdsTextPopup()
	{
		SettingTextpopupAds ();
		IMobileSdkAdsUnityPlugin.show(adInfo.TestSID);
	}
}
