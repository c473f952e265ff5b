/*
 * Sets up the Soomla store when the scene starts and turns finished market purchases into saved
 * unlock flags. Start passes the inspector-assigned inAppItem array to the store, then subscribes
 * four handlers to StoreEvents. Every handler logs the item id and appends it to eventLog.
 * OnMarketPurchase matches the bought id against inAppItem entries by position and writes
 * PlayerPrefs flags set to 1, so the order of the array decides which unlocks each product grants.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;
using UnityEngine.SceneManagement;



public class SoomlaManager : MonoBehaviour
{
	/// <summary>
	/// Order matters: index 0 unlocks addons, 1 unlocks every category, 2 to 10 unlock one category
	/// each, and 11 removes ads, each matched by its purchaseId.
	/// </summary>
	public Items[] inAppItem;

	void Start()
	{
		Debug.Log("Initialize Soomla Foo Purchase Items No-" + inAppItem.Length);

		SoomlaStore.Initialize (new Soomla.SoomlaCore(inAppItem));
		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		StoreEvents.OnItemPurchased += OnItemPurchased;
	}


	/// <summary>
	/// Grows by plain concatenation with no separator, starting from the placeholder text.
	/// </summary>
	string eventLog = "<nothing>";

	public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi) {
		Debug.Log("OnMarketPurchaseStarted: " + pvi.ItemId);
		eventLog += "OnMarketPurchaseStarted: " + pvi.ItemId;
	}

	public void OnItemPurchaseStarted(PurchasableVirtualItem pvi) {
		Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
		eventLog += "OnItemPurchaseStarted: " + pvi.ItemId;
	}

	public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters) {
		Debug.Log("OnMarketPurchase: " + pvi.ItemId);

		// Checks run in index order and stop at the first match, and reaching index k reads
		// inAppItem[k]. An id that matches no entry therefore needs at least 12 entries, or an
		// IndexOutOfRangeException is thrown. For example, an id equal to inAppItem[3].purchaseId
		// sets only unlockcheese.
		if (pvi.ItemId == inAppItem[0].purchaseId) {
			Debug.Log("Test Purchased Successfully !"); 
			PlayerPrefs.SetInt ("unlockaddon", 1);
		} else if (pvi.ItemId == inAppItem[1].purchaseId) {
			Debug.Log ("Test Purchased Successfully !"); 
			PlayerPrefs.SetInt ("unlockall", 1);
			PlayerPrefs.SetInt ("unlockbun", 1);
			PlayerPrefs.SetInt ("unlockaddon", 1);
			PlayerPrefs.SetInt ("unlockcheese", 1);
			PlayerPrefs.SetInt ("unlockmat", 1);
			PlayerPrefs.SetInt ("unlockplate", 1);
			PlayerPrefs.SetInt ("unlocksauce", 1);
			PlayerPrefs.SetInt ("unlocksausage", 1);
			PlayerPrefs.SetInt ("unlocksideorder", 1);
			PlayerPrefs.SetInt ("unlockvegetable", 1);
			PlayerPrefs.SetInt ("unlockwallpaper", 1);

		} else if (pvi.ItemId == inAppItem[2].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlockbun", 1);
		} else if (pvi.ItemId == inAppItem[3].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlockcheese", 1);
		} else if (pvi.ItemId == inAppItem[4].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlockmat", 1);
		} else if (pvi.ItemId == inAppItem[5].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlockplate", 1);
		} else if (pvi.ItemId == inAppItem[6].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlocksauce", 1);
		} else if (pvi.ItemId == inAppItem[7].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlocksausage", 1);
		} else if (pvi.ItemId == inAppItem[8].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlocksideorder", 1);
		} else if (pvi.ItemId == inAppItem[9].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlockvegetable", 1);
		} else if (pvi.ItemId == inAppItem[10].purchaseId) {
			Debug.Log ("Test Purchased Successfully !");
			PlayerPrefs.SetInt ("unlockwallpaper", 1);
		}else if (pvi.ItemId == inAppItem[11].purchaseId)
        {
			Debug.Log("Test Purchased Successfully !");
			PlayerPrefs.SetInt("removeads", 1);
			// Besides saving removeads, hides the banner that is already showing in this session.
			ConsoliAds.Instance.HideBanner();
		}
		// Appended for every market purchase, whether or not an entry matched.
		eventLog += "OnMarketPurchase: " + pvi.ItemId;
	}

	public void OnItemPurchased(PurchasableVirtualItem pvi, string item) {
		Debug.Log("OnItemPurchased: " + pvi.ItemId);
		eventLog += "OnItemPurchased: " + pvi.ItemId;
	}

	/// <summary>
	/// Like the other handlers, this only logs and appends to eventLog and changes no unlock state.
	/// </summary>
	public void OnStoreControllerInitialized() {
		Debug.Log("OnStoreControllerInitialized");
		eventLog += "OnStoreControllerInitialized";
	}

	public void OnUnexpectedErrorInStore(string err) {
		Debug.Log("OnUnexpectedErrorInStore" + err);
		eventLog += "OnUnexpectedErrorInStore" + err;
	}
}
