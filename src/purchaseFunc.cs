/*
 * Starts store purchases through StoreInventory.BuyItem, one handler per unlockable category, each
 * passing the item id found at a fixed position in SoomlaCore.goods.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Soomla.Store;
using Soomla;

public class purchaseFunc : MonoBehaviour {
	/// <summary>
	/// Positions 0 through 10 are each used by exactly one handler, so goods needs at least eleven
	/// entries in this order; reordering goods changes what every handler buys.
	/// </summary>
	void unlockAll()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [1].ItemId);
	}
	void unlockVeges()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [9].ItemId);
	}
	void unlockSausages()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [7].ItemId);
	}
	void unlockBuns()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [2].ItemId);
	}
	void unlockPlates()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [5].ItemId);
	}
	void unlockMats()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [4].ItemId);
	}
	void unlockCheese()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [3].ItemId);
	}
	void unlockSauces()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [6].ItemId);
	}
	void unlockAddons()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [0].ItemId);
	}
	void unlockWallpapers()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [10].ItemId);
	}
	void unlockSideOrders()
	{
		StoreInventory.BuyItem (SoomlaCore.goods [8].ItemId);
	}
}
