/*
 * Draws the ad demo menu on each GUI pass: logos, one button per ad in the selected tab, and the
 * tab selector. Pressing a button loads that ad's scene. Start locks the screen to portrait and
 * turns test mode off; full-screen ads re-enable every rotation before loading. For tablet ads,
 * the chosen AdInfo is stored on the shared AdsManager before the common tablet scene loads.
 */
using UnityEngine;

//------------------------------------------
// 各AD-SceneへのLoader
// TabIndexの決まった値
//　　0 : FullScreen AD
//　　1 : Tablet AD
//------------------------------------------

public class SampleTopScene : MonoBehaviour
{
	private AdsManager manager = AdsManager.GetInstance();

	void Start ()
	{
		// 全画面広告では画面を縦向き、横向きに変更可能（回転後も正常に動作するよう、Unity標準のrotateをお使いください）
		Screen.autorotateToPortrait = true;
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortraitUpsideDown = false;
		IMobileSdkAdsUnityPlugin.setTestMode(false);
	}

	void Update ()
	{
	}
	
	void OnGUI()
	{
		//------------------------------------------
		// UnityのマークはImobile ADsのDemo用なので省いても構いません
		//------------------------------------------
		manager.AddImobileLogo();
		manager.AddUnityLogo();

		// index is each button's position in the list; it is passed to AddLoadAdSceneButton and
		// advanced after every ad, whether or not its button was pressed.
		int index = 0;
		// Fullscreen Adsを表示
		if(manager.SelectedTabIndex == 0) {
			manager.SPAds.ForEach(delegate(AdInfo ad) {
				string size;
				// A null width marks a full-screen ad, which is labelled without a size.
				if(ad.AdWidth != null) {
					size = "(" + ad.AdWidth + " x " + ad.AdHeight + ")";
				} else {
					size = "(全画面)";
				}
				//　広告表示のボタンタイトルには 広告名 と　広告サイズ　を表示します。
				string buttonName = ad.DisplayName + " " + size;

				// Buttonを表示して、Buttonが押されたら、AD-Sceneに移動する。
				if(manager.AddLoadAdSceneButton(index,buttonName)) {
					// 全画面広告の場合には回転を有効にする
					if(ad.AdWidth == null) {
						Screen.autorotateToPortrait = true;
						Screen.autorotateToLandscapeLeft = true;
						Screen.autorotateToLandscapeRight = true;
						Screen.autorotateToPortraitUpsideDown = true;
					}
					Application.LoadLevel(ad.SceneName);
				}
				index++;
			});
		// Tablet Adsを表示
		} else {
			manager.TabletAds.ForEach(delegate(AdInfo ad) {
				//　広告表示のボタンタイトルには 広告名 と　広告サイズ　を表示します。
				string size = "(" + ad.AdWidth + " x " + ad.AdHeight + ")";
				string buttonName = ad.DisplayName + " " + size;
				
				// Buttonを表示して、Buttonが押されたら、AD-Sceneに移動する。
				if(manager.AddLoadAdSceneButton(index,buttonName)) {
					// All tablet ads load the same scene, so the chosen ad is recorded first.
					manager.SelectedAdInfo = ad;
					Application.LoadLevel(manager.TabletAdSceneName);
				}
				index++;
			});
		}
		manager.AdTypeSelectTab();
	}
}
