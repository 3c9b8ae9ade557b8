// Stand-in for the Prime31 in-app billing plug-in. There is no store here: every purchase fails
// and nothing is owned. Only a test's own call to TestAnswerPaid makes purchases succeed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public enum PurchaseState { Purchased, Canceled, Refunded }

	public class IAPProduct
	{
		public string productId;
	}

	public class IAPPurchase
	{
		public string productId;
		public PurchaseState purchaseState;
	}

	public static class IAP
	{
		static bool paid;
		public static List<IAPPurchase> androidPurchasedItems = new List<IAPPurchase>();

		/// <summary>For tests only: from now on purchases succeed and are kept as owned.</summary>
		public static void TestAnswerPaid() { paid = true; }

		public static void init(string key) { Debug.Log("IAP: init"); }

		public static void requestProductData(string[] iosProductIds, string[] androidSkus, Action<List<IAPProduct>> completion)
		{
			List<IAPProduct> products = new List<IAPProduct>();
			foreach (string sku in androidSkus) products.Add(new IAPProduct { productId = sku });
			completion(products);
		}

		public static void purchaseConsumableProduct(string sku, Action<bool, string> completion)
		{
			Debug.Log("IAP: purchase " + sku + (paid ? " paid" : " refused"));
			if (!paid) {
				completion(false, "no store: the purchase was not made");
				return;
			}
			androidPurchasedItems.Add(new IAPPurchase { productId = sku, purchaseState = PurchaseState.Purchased });
			completion(true, null);
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			if (obj is System.Collections.IEnumerable items) {
				foreach (object item in items) Debug.Log(item is IAPProduct p ? p.productId : item);
			} else {
				Debug.Log(obj);
			}
		}
	}
}
