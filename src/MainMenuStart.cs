using UnityEngine;

/// <summary>
/// The start of the menu scene: reads the fonts of the player's language, then opens the best offer
/// popup.
/// </summary>
public class MainMenuStart : MonoBehaviour
{
	void Start()
	{
		NGUILocalization.SharedInstance().UpdateCurrentFontData();
		Singleton<PopupManager>.SharedInstance().FadeInPopup(BestOfferPopup.Create(), false);
	}
}
