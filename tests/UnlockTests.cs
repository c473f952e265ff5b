/*
 * Checks in-app purchases. A buy button in the purchase dialog sets its PlayerPrefs unlock key
 * only when SoomlaStore.marketPays is true, and unlockAll sets every item key except removeads. A
 * theory walks each locked item, entry 3 of its kind on its screen, through an unpaid and then a
 * paid purchase until it can be picked. The lockChild argument is the index of the child whose
 * sprite shows the lock, and it differs by item. Buying ad removal hides the banner and stops the
 * menu's ad requests on later loads.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class UnlockTests : GameTest
{
	[Fact]
	public void PurchaseDialog_SetsAKeyOnlyForAPaidPurchase_AndUnlockAllSetsEveryKey ()
	{
		Program.Load (1);
		Program.Load (2);
		Program.Tap ("screen", "setSausage", GameObject.FindObjectOfType<Baking> ().sausageArr [4]);
		Program.Tap ("inAppDialog", "unlockSausages");
		// GameTest leaves the market unpaid, so the first attempt sets nothing.
		Assert.Equal (0, PlayerPrefs.GetInt ("unlocksausage"));
		SoomlaStore.marketPays = true;
		Program.Tap ("inAppDialog", "unlockSausages");
		Assert.Equal (1, PlayerPrefs.GetInt ("unlocksausage"));
		// Paying for sausages sets that key alone; the bun key stays 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("unlockbun"));
		Program.Tap ("inAppDialog", "unlockAll");
		string[] keys = { "unlockall", "unlockbun", "unlockaddon", "unlockcheese", "unlockmat", "unlockplate", "unlocksauce",
			"unlocksausage", "unlocksideorder", "unlockvegetable", "unlockwallpaper" };
		Assert.All (keys, key => Assert.Equal (1, PlayerPrefs.GetInt (key)));
		Assert.Equal (0, PlayerPrefs.GetInt ("removeads"));
	}

	[Theory]
	[InlineData (2, "selectSausage", "setSausage", "sausage", "unlockSausages", 2)]
	[InlineData (3, "saladBtn", "setSalad", "salad", "unlockVeges", 1)]
	[InlineData (3, "bunBtn", "setBun", "bun", "unlockBuns", 3)]
	[InlineData (3, "plateBtn", "setPlate", "plate", "unlockPlates", 1)]
	[InlineData (4, "sauceBtn", "setSauce", "sauce", "unlockSauces", 1)]
	[InlineData (4, "cheeseBtn", "setCheese", "cheese", "unlockCheese", 1)]
	[InlineData (4, "matButton", "setMat", "mat", "unlockMats", 1)]
	[InlineData (5, "addonBtn", "setAddon", "addon", "unlockAddons", 1)]
	[InlineData (5, "sideorderBtn", "setSideorder", "sideorder", "unlockSideOrders", 1)]
	[InlineData (5, "bgBtn", "setBg", "bg", "unlockWallpapers", 1)]
	public void LockedItem_OpensThePurchaseDialog_UntilAPaidPurchaseAndClose (int level, string open, string set, string item, string buy, int lockChild)
	{
		Program.Load (1);
		Program.Load (level);
		Program.Tap ("screen", open);
		// The name is the item plus 3, e.g. "bun3".
		GameObject locked = GameObject.Find (item + 3);
		Program.Tap ("screen", set, locked);
		Program.Tap ("inAppDialog", buy);
		Program.Tap ("screen", "closeInApp");
		// Closing after an unpaid buy removes the dialog, yet tapping the item again reopens it
		// with the lock still showing.
		Assert.Null (GameObject.Find ("inAppDialog"));
		Program.Tap ("screen", set, locked);
		Assert.NotNull (GameObject.Find ("inAppDialog"));
		Assert.True (locked.transform.GetChild (lockChild).GetComponent<SpriteRenderer> ().enabled);
		SoomlaStore.marketPays = true;
		Program.Tap ("inAppDialog", buy);
		Program.Tap ("screen", "closeInApp");
		// After the paid buy, closing the dialog is enough for the lock sprite to be off.
		Assert.False (locked.transform.GetChild (lockChild).GetComponent<SpriteRenderer> ().enabled);
		Program.Tap ("screen", set, locked);
		Assert.Null (GameObject.Find ("inAppDialog"));
		// Picking now opens neither dialog, e.g. no "saladDialog", and leaves time running.
		Assert.Null (GameObject.Find (item + "Dialog"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void RemoveAdsPurchase_HidesTheBanner_AndKeepsTheMenusAdsAway ()
	{
		Program.Load (1);
		SoomlaStore.marketPays = true;
		Program.Tap ("menu", "removeAdsf");
		Assert.Equal (1, PlayerPrefs.GetInt ("removeads"));
		Assert.Contains ("ConsoliAds HideBanner", log);
		// The log is cleared so the check sees only lines from the second load.
		log.Clear ();
		Program.Load (1);
		Assert.DoesNotContain (log, line => line.StartsWith ("ConsoliAds Show"));
	}
}
