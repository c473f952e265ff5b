using System.Linq;
using Soomla.Store;

namespace Soomla
{
	/// <summary>
	/// The store's assets: one good per in-app item, in the items' order.
	/// </summary>
	public class SoomlaCore : IStoreAssets
	{
		public static PurchasableVirtualItem[] goods;

		public SoomlaCore (Items[] items)
		{
			goods = items.Select (item => new PurchasableVirtualItem (item.purchaseId)).ToArray ();
		}

		public PurchasableVirtualItem[] GetGoods ()
		{
			return goods;
		}
	}
}
