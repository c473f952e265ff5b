// Stand-in for the Soomla store (in-app billing): no market is reached. BuyItem starts the market purchase
// and the market answers unpaid, unless a test sets marketPays; then the purchase completes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		PurchasableVirtualItem[] GetGoods ();
	}

	public class PurchasableVirtualItem
	{
		public readonly string ItemId;

		public PurchasableVirtualItem (string itemId)
		{
			ItemId = itemId;
		}
	}

	public static class SoomlaStore
	{
		public static bool marketPays;
		internal static IStoreAssets assets;

		public static void Initialize (IStoreAssets storeAssets)
		{
			assets = storeAssets;
		}
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
	}

	public static class StoreInventory
	{
		public static void BuyItem (string itemId)
		{
			PurchasableVirtualItem item = SoomlaStore.assets.GetGoods ().First (g => g.ItemId == itemId);
			StoreEvents.OnMarketPurchaseStarted (item);
			if (!SoomlaStore.marketPays) {
				Debug.Log ("Market: " + itemId + " not paid");
				return;
			}
			StoreEvents.OnMarketPurchase (item, "", new Dictionary<string, string> ());
			StoreEvents.OnItemPurchased (item, "");
		}
	}
}
