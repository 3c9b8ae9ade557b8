// Stand-in for the i-mobile ad SDK and its sample's AdsManager and AdInfo: no ads are fetched or
// shown; each call is written to the log. The ids are placeholders.
using System.Collections.Generic;
using UnityEngine;

public static class IMobileSdkAdsUnityPlugin
{
	public enum AdType { AD_TYPE_INLINE }
	public enum AdAlignPosition { AD_ALIGN_POSITION_CENTER }
	public enum AdValignPosition { AD_VALIGN_POSITION_BOTTOM }

	static int lastViewId;

	public static void setTestMode(bool testMode) { Debug.Log("i-mobile: test mode " + testMode); }

	public static void registerInline(string pid, string mid, string sid) { Debug.Log("i-mobile: register inline " + sid); }

	public static void registerFullScreen(string pid, string mid, string sid) { Debug.Log("i-mobile: register full screen " + sid); }

	public static void start(string sid) { Debug.Log("i-mobile: start " + sid); }

	public static int show(string sid, AdType type, AdAlignPosition align, AdValignPosition valign)
	{
		Debug.Log("i-mobile: show " + sid + " " + type + " " + align + " " + valign);
		return ++lastViewId;
	}

	public static void show(string sid) { Debug.Log("i-mobile: show full screen " + sid); }

	public static void setVisibility(int viewId, bool visible) { Debug.Log("i-mobile: view " + viewId + " visible " + visible); }
}

public class AdInfo
{
	public string SceneName, DisplayName, TestPID, TestMID, TestSID;
	public int? AdViewId, AdWidth, AdHeight;

	public AdInfo(string sceneName, string displayName, string sid, int? width, int? height)
	{
		SceneName = sceneName;
		DisplayName = displayName;
		TestPID = "TEST_PID";
		TestMID = "TEST_MID";
		TestSID = sid;
		AdWidth = width;
		AdHeight = height;
	}
}

public class AdsManager
{
	static AdsManager instance;
	public List<AdInfo> SPAds = new List<AdInfo> {
		new AdInfo("BannerScene", "Banner", "TEST_SID_BANNER", 320, 50),
		new AdInfo("InterstitialScene", "Interstitial", "TEST_SID_INTERSTITIAL", null, null),
		new AdInfo("TextPopupScene", "TextPopup", "TEST_SID_TEXTPOPUP", null, null)
	};
	public List<AdInfo> TabletAds = new List<AdInfo> {
		new AdInfo("TabletBannerScene", "TabletBanner", "TEST_SID_TABLET", 728, 90)
	};
	public int SelectedTabIndex;
	public AdInfo SelectedAdInfo;
	public string TabletAdSceneName = "TabletAdScene";

	public static AdsManager GetInstance() { return instance ?? (instance = new AdsManager()); }

	public void AddImobileLogo() { }

	public void AddUnityLogo() { }

	public bool AddLoadAdSceneButton(int index, string label) { return GUI.Button(new Rect(20, 120 + index * 60, 600, 50), label); }

	public void AdTypeSelectTab()
	{
		if (GUI.Button(new Rect(20, 1000, 300, 60), "Fullscreen Ads")) SelectedTabIndex = 0;
		if (GUI.Button(new Rect(320, 1000, 300, 60), "Tablet Ads")) SelectedTabIndex = 1;
	}
}
