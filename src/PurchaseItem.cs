using UnityEngine;

/// <summary>
/// One offer: shows its item's name and buys it when tapped or confirmed.
/// </summary>
public class PurchaseItem : MonoBehaviour
{
	private GlobalBillingManager.PurchaseItemData data;

	public void Init(GlobalBillingManager.PurchaseItemData data)
	{
		this.data = data;
		GetComponentInChildren<UILabel>().text = hgutil.Language.Get(data.itemId.ToString());
	}

	public float GetItemWidth()
	{
		return GetComponent<UIWidget>().width;
	}

	public DFLButtonController GetButtonController()
	{
		return GetComponent<DFLButtonController>();
	}

	public void SetButtonControllerAvailable(bool available)
	{
		GetButtonController().enabled = available;
	}

	public void OnPurchaseItem()
	{
		Singleton<GlobalBillingManager>.SharedInstance().Purchase(data.itemId);
	}

	void OnClick()
	{
		OnPurchaseItem();
	}

	public void SetItemColor(Color color)
	{
		GetButtonController().SetUnselectedColor(color);
	}

	public void ResetItemColor()
	{
		GetButtonController().ResetUnselectedColorToCustomColor();
	}
}
