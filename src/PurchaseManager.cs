/*
 * Handles two in-app products through Prime31's IAP. Start initialises the plugin and, after 0.5
 * s, requests product data; its arrival enables restoring. A successful purchase or restore
 * unlocks the matching upgrade in GameData, saves it and swaps the button sprite.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;
using UnityEngine.UI;

public class PurchaseManager : MonoBehaviour {

	
	private const string PurchaseSucessState = "Purchased";
	private const string Rakuraku = "mahoutsukai_rakuraku";
	private const string Kantan = "mahoutsukai_kantan";
	public Image X2Tap;
	public Image AutoX10Tap;
	public Image RestorePurchaseBtn;
	public Sprite ButtonEnable;
	private bool RequestProductSuccess;

	void Start() {
		RequestProductSuccess = false;
		string EncryptKey = "your public key from the Android developer portal here";
		EncryptKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		IAP.init(EncryptKey);
		StartCoroutine(RequestProduct());
	}

	private IEnumerator RequestProduct() {
		yield return new WaitForSeconds (0.5f);
		string[] androidSkus = new string[]{ Kantan, Rakuraku};
		string[] iosProductIds = new string[]{ Kantan, Rakuraku};

		IAP.requestProductData(iosProductIds, androidSkus, productList =>
			                       {
				Debug.Log("Product list received");
				Prime31.Utils.logObject(productList);
					RequestProductSuccess = true;
			});
	}

	public void BuyProduct(string sku) {
		Debug.LogError("IAP : " + sku);
		IAP.purchaseConsumableProduct(sku, (didSucceed, error) =>
			      {
				Debug.Log("purchasing product " + sku + " result: " + didSucceed);
				if (!didSucceed) {
					Debug.Log("purchase error: " + error);
				}
				else {
					PurchaseSuccess(sku);
				}
				
			});
	}

	public void PurchaseSuccess(string sku) {
		
		
		// Each branch runs only while its flag is not yet 1, so a repeated purchase or restore of
		// the same product changes nothing.
		if (sku.Equals(Rakuraku) && GameData.IsDPTx2 != 1)
		{
			
			X2Tap.sprite = ButtonEnable;
			GameData.IsDPTx2 = 1;
			GameData.SetIsDPTx2();
			// DPT is recomputed right after the flag is saved, so the new flag is reflected in DPT
			// at once.
			Singleton<GameData>.Instance.GetDPT();
		}
		else if (sku.Equals(Kantan) && GameData.IsAutoTapx10 != 1)
		{
			
			AutoX10Tap.sprite = ButtonEnable;
			GameData.IsAutoTapx10 = 1;
			GameData.SetIsAutoTapx10();
		}
	}

	public void RestorePurchase() {
		// The sound plays even when the checks below return early.
		SoundManager.PlaySound("enter", true);
		if (!RequestProductSuccess)
			return;
		// Restore runs only once, because the flag is saved at the end.
		if (GameData.IsRestorePurchase == 1) {
			return;
		}

		for (int i = 0; i < IAP.androidPurchasedItems.Count; i++) {
			Debug.LogError("StartRequest");
					
			Debug.LogError("purchaseState : " + IAP.androidPurchasedItems[i].purchaseState);

					
			// Only items whose purchase state text, trimmed, equals "Purchased" are granted.
			if (IAP.androidPurchasedItems[i].purchaseState.ToString().Trim() == PurchaseSucessState) {
				
				Debug.LogError("success");
				PurchaseSuccess(IAP.androidPurchasedItems[i].productId);
			}
		}

		GameData.IsRestorePurchase = 1;
		GameData.SetIsRestorePurchase();
		RestorePurchaseBtn.sprite = ButtonEnable;
	}
}
