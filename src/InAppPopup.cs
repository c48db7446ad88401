using UnityEngine;

/// <summary>
/// The full in-app shop popup; it opens and closes.
/// </summary>
public class InAppPopup : PopupBase
{
	public static InAppPopup Create()
	{
		GameObject popupPrefab = Resources.Load<GameObject>("Prefabs/Menu/Popups/POPUP_InAppPurchase");
		popupPrefab = (GameObject)Instantiate(popupPrefab);

		return popupPrefab.GetComponent<InAppPopup>();
	}

	public override void OnBackEvent()
	{
		base.OnBackEvent();
		Singleton<PopupManager>.SharedInstance().FadeOutPopup(this, true);
	}
}
