/*
 * Shows a popup with two purchase offers side by side, a button to the full in-app shop and a back
 * button. Create loads and clones the prefab, and Unity runs Awake inside that Instantiate, so the
 * two PurchaseItem instances and the child lookups already exist when Create calls Init. Init
 * fills the offers from GlobalBillingManager, places them, and links controller navigation between
 * the offers and the shop button. OnEnable and OnDisable attach and detach the click handlers and
 * the purchase-done event. A successful purchase fades a label in, holds it, then fades it out.
 */
using UnityEngine;
using System.Collections;

public class BestOfferPopup : PopupBase
{
	[SerializeField] private GameObject purchaseItemPrefab;
	
	/// <summary>
	/// Extra gap on each side of the centre, in local units. For example, item width 200 and offset
	/// 10 put the left offer at x = -110 and the right offer at x = +110.
	/// </summary>
	[SerializeField] private float offset = 0f;
	private UIWidget bgBox;
	
	private PurchaseItem leftOffer;
	private PurchaseItem rightOffer;
	
	private GameObject fullInAppShopButton;
	private GameObject backButton;
	private GameObject purchaseControllerButton;
	
	private DFLButtonController fullInAppShopButtonController;
	
	private UILabel purchaseMessage;
	/// <summary>
	/// Set while FadePurchaseMessage runs, so a second success during a fade does not start another
	/// coroutine.
	/// </summary>
	private bool isPurchaseMessageActive;
	
	private bool purchaseSuccess = true;

	public static BestOfferPopup Create()
	{
		GameObject popupPrefab = Resources.Load<GameObject>("Prefabs/Menu/Popups/POPUP_InAppPurchaseBestOffer");
		popupPrefab = (GameObject)Instantiate(popupPrefab);
		
		BestOfferPopup popup = popupPrefab.GetComponent<BestOfferPopup>();
		popup.Init();

		return popup;
	}
	
	void Awake()
	{
		Transform transform = this.transform;
		
		bgBox = GetComponent<UIWidget>();
			
		// Without the prefab both offers stay null, and Init's null checks skip all offer setup.
		if (purchaseItemPrefab != null)
		{
			GameObject leftPurchaseItem = Instantiate(purchaseItemPrefab, Vector3.zero, Quaternion.identity) as GameObject;
			GameObject rightPurchaseItem = Instantiate(purchaseItemPrefab, Vector3.zero, Quaternion.identity) as GameObject;
			
			Transform purchaseItemContainer = transform.Find("PurchaseItemContainer");
			
			leftOffer = leftPurchaseItem.GetComponent<PurchaseItem>();
			rightOffer = rightPurchaseItem.GetComponent<PurchaseItem>();
			leftPurchaseItem.transform.parent = purchaseItemContainer;
			rightPurchaseItem.transform.parent = purchaseItemContainer;
			
		}
		else
		{
			Debug.LogError("PurchaseItemPrefab not set!");
		}
		
		purchaseMessage = transform.Find("PurchaseLabel").GetComponent<UILabel>();
		// The label stays invisible until a successful purchase fades it in.
		purchaseMessage.alpha = 0;
		
		fullInAppShopButton = transform.Find("ButtonInAppShop").gameObject;
		backButton = transform.Find("ButtonBack").gameObject;
		purchaseControllerButton = transform.Find("ButtonPurchase/NGUIPanelRightBottom/NGUIRightBottom/ButtonConfirmSelection_ControllerOnly").gameObject;
		
		fullInAppShopButtonController = fullInAppShopButton.GetComponentInChildren<DFLButtonController>();
	}
	
	public void Init()
	{
		// The left slot shows FACEBOOK_LIKE and falls back to FREE_DOLLARS when that item is
		// unavailable. The right slot always shows SMALL_DYNAMITE_DOLLARS.
		GlobalBillingManager.PurchaseItemData leftOfferData = Singleton<GlobalBillingManager>.SharedInstance().GetPurchaseItemData(GlobalBillingManager.PurchaseItemId.FACEBOOK_LIKE);
		
		GlobalBillingManager.PurchaseItemId rightOfferId = GlobalBillingManager.PurchaseItemId.SMALL_DYNAMITE_DOLLARS;
		
		if (!leftOfferData.isAvailable)
		{
			leftOfferData = Singleton<GlobalBillingManager>.SharedInstance().GetPurchaseItemData(GlobalBillingManager.PurchaseItemId.FREE_DOLLARS);
		}
		
		if (leftOffer)
		{
			leftOffer.Init(leftOfferData);
			leftOffer.SetButtonControllerAvailable(true);
			
			leftOffer.transform.localPosition = new Vector3(-leftOffer.GetItemWidth() * 0.5f - offset, 0f, 0f);
			
			// Left and right both point at the other offer, so any horizontal move toggles between
			// the two. Down goes to the shop button, whose up leads back to the left offer. This
			// block reads rightOffer, so both offers must exist, as they do when Awake built them
			// together.
			leftOffer.GetButtonController().nextLeft = rightOffer.GetButtonController().gameObject;
			leftOffer.GetButtonController().nextRight = rightOffer.GetButtonController().gameObject;
			leftOffer.GetButtonController().nextDown = fullInAppShopButton.gameObject;
			
			// Controller focus starts on the left offer each time Init runs.
			Singleton<DFLControllerManager>.SharedInstance().SetFocus(leftOffer.GetButtonController());
			fullInAppShopButtonController.nextUp = leftOffer.GetButtonController().gameObject;
		}
		
		if (rightOffer)
		{
			rightOffer.Init(Singleton<GlobalBillingManager>.SharedInstance().GetPurchaseItemData(rightOfferId));
			rightOffer.SetButtonControllerAvailable(true);
			
			rightOffer.GetButtonController().nextLeft = leftOffer.GetButtonController().gameObject;
			rightOffer.GetButtonController().nextRight = leftOffer.GetButtonController().gameObject;
			rightOffer.GetButtonController().nextDown = fullInAppShopButtonController.gameObject;
			
			rightOffer.transform.localPosition = new Vector3(rightOffer.GetItemWidth() * 0.5f + offset, 0f, 0f);
		}
	}

	void OnEnable()
	{
		// OnPurchaseDone is reached through the class, so unsubscribing in OnDisable is what stops
		// it calling back into a disabled or destroyed popup.
		UIEventListener.Get(backButton).onClick += OnClickedClose;
		UIEventListener.Get(fullInAppShopButton).onClick += OnClickedFullInApp;
		UIEventListener.Get(purchaseControllerButton).onClick += OnClickedPurchaseWithController;
		GlobalBillingManager.OnPurchaseDone += HandleOnPurchaseDone;
	}
	
	void OnDisable()
	{
		UIEventListener.Get(backButton).onClick -= OnClickedClose;
		UIEventListener.Get(fullInAppShopButton).onClick -= OnClickedFullInApp;
		UIEventListener.Get(purchaseControllerButton).onClick -= OnClickedPurchaseWithController;
		GlobalBillingManager.OnPurchaseDone -= HandleOnPurchaseDone;
		
		// Reapplies the item colours for the current input device when the popup is disabled.
		OnInputDeviceChanged();
	}
	
	public void OnClickedClose(GameObject go)
	{
		Singleton<PopupManager>.SharedInstance().FadeOutPopup(this, true);
	}
	
	public void OnClickedFullInApp(GameObject go)
	{
		Singleton<PopupManager>.SharedInstance().FadeInPopup(InAppPopup.Create(), false);
	}
	
	/// <summary>
	/// The controller-only confirm button acts on whichever element is selected, checked in the
	/// order left offer, right offer, shop button. It does nothing if none is selected.
	/// </summary>
	public void OnClickedPurchaseWithController(GameObject go)
	{
		if (leftOffer.GetButtonController().isSelected)
		{
			leftOffer.OnPurchaseItem();
		}
		else if (rightOffer.GetButtonController().isSelected)
		{
			rightOffer.OnPurchaseItem();
		}
		else if(fullInAppShopButtonController.isSelected)
		{
			OnClickedFullInApp(null);
		}
	}
	
	public override void OnFadeIn()
	{
		base.OnFadeIn();
		// The input device may have changed since the popup was built, so the colours are
		// reapplied on every fade-in.
		OnInputDeviceChanged();
	}
	
	public override void OnBackEvent()
	{
		base.OnBackEvent();
		OnClickedClose(null);
	}
	
	//Message handler for the On purchase done event
	void HandleOnPurchaseDone (bool success, GlobalBillingManager.PurchaseItemId itemId)
	{
		// Only successful purchases show the label. Every result, successful or not, overwrites
		// purchaseSuccess.
		if (success && isPurchaseMessageActive == false)
		{
			StartCoroutine(FadePurchaseMessage());
		}

		purchaseSuccess = success;
	}
	
	/// <summary>
	/// Timeline: a 0.25 s fade-in, a hold until 1.25 s after the start, then a 0.25 s fade-out. The
	/// flag clears when the fade-out starts, not when it ends.
	/// </summary>
	IEnumerator FadePurchaseMessage()
	{
		isPurchaseMessageActive = true;
		
		float delay = 0.25f;
		
		TweenAlpha.Begin(purchaseMessage.gameObject, delay, 1f);
		
		delay += 1f; // Keep message active for a bit
		
		// WaitForSeconds runs on scaled time and would not advance while timeScale is 0, so
		// unscaled real time is polled each frame instead.
		if (Time.timeScale <= 0f) // Use realtime in menu
		{
			float startTime = Time.realtimeSinceStartup;
			
			while (startTime + delay > Time.realtimeSinceStartup)
			{
				yield return null;
			}
		}
		else // wait in game
		{
			yield return new WaitForSeconds(delay);
		}
		
		delay = 0.25f;
		
		TweenAlpha.Begin(purchaseMessage.gameObject, delay, 0f);
		
		isPurchaseMessageActive = false;
	}

	private void OnInputDeviceChanged()
	{
		if (rightOffer && leftOffer)
		{
			DFLControllerManager controllerManager = Singleton<DFLControllerManager>.SharedInstance();
			
			// A controller restores the items' own colours. Otherwise everything is forced to
			// white.
			if (controllerManager && controllerManager.UsingController())
			{
				leftOffer.ResetItemColor();
				rightOffer.ResetItemColor();
				
				fullInAppShopButtonController.ResetUnselectedColorToCustomColor();
			}
			else
			{
				leftOffer.SetItemColor(Color.white);
				rightOffer.SetItemColor(Color.white);
				fullInAppShopButtonController.SetUnselectedColor(Color.white);
			}
		}
	}
}
