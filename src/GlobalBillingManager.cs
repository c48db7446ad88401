using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The purchase items of the game; purchases go to the store and end in OnPurchaseDone.
/// </summary>
public class GlobalBillingManager : Singleton<GlobalBillingManager>
{
	public enum PurchaseItemId
	{
		FACEBOOK_LIKE,
		FREE_DOLLARS,
		SMALL_DYNAMITE_DOLLARS
	}

	public class PurchaseItemData
	{
		public PurchaseItemId itemId;
		public bool isAvailable = true;
	}

	public delegate void PurchaseDoneDelegate(bool success, PurchaseItemId itemId);

	public static event PurchaseDoneDelegate OnPurchaseDone;

	private Dictionary<PurchaseItemId, PurchaseItemData> items = new Dictionary<PurchaseItemId, PurchaseItemData>();

	public PurchaseItemData GetPurchaseItemData(PurchaseItemId itemId)
	{
		if (!items.ContainsKey(itemId))
		{
			items[itemId] = new PurchaseItemData { itemId = itemId };
		}
		return items[itemId];
	}

	public void Purchase(PurchaseItemId itemId)
	{
		hgutil.BillingManager.RequestPurchase(itemId.ToString(), success =>
		{
			// The like offer is a one-time reward.
			if (success && itemId == PurchaseItemId.FACEBOOK_LIKE)
			{
				GetPurchaseItemData(itemId).isAvailable = false;
			}

			if (OnPurchaseDone != null)
			{
				OnPurchaseDone(success, itemId);
			}
		});
	}
}
