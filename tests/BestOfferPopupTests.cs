using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BestOfferPopupTests : SceneTest
{
	private const string ConfirmButton = "ButtonPurchase/NGUIPanelRightBottom/NGUIRightBottom/ButtonConfirmSelection_ControllerOnly";

	private BestOfferPopup Open()
	{
		new GameObject("Menu").AddComponent<MainMenuStart>();
		Frames(4);
		return Object.FindObjectOfType<BestOfferPopup>();
	}

	private static Transform Offer(BestOfferPopup popup, int index)
	{
		return popup.transform.Find("PurchaseItemContainer").GetChild(index);
	}

	private static bool Selected(Transform button)
	{
		return button.GetComponent<DFLButtonController>().isSelected;
	}

	private static void Click(BestOfferPopup popup, string path)
	{
		popup.transform.Find(path).gameObject.SendMessage("OnClick");
	}

	private static void Press(KeyCode key)
	{
		Host.PressKey(key);
		Host.Frame(0.1f);
	}

	private BestOfferPopup OpenPaidAndPaused()
	{
		hgutil.BillingManager.AnswerPaid = true;
		BestOfferPopup popup = Open();
		Time.timeScale = 0f;
		return popup;
	}

	private static void Buy(BestOfferPopup popup)
	{
		Offer(popup, 1).gameObject.SendMessage("OnClick");
	}

	private static float MessageAlpha(BestOfferPopup popup)
	{
		return popup.transform.Find("PurchaseLabel").GetComponent<UILabel>().alpha;
	}

	[Fact]
	public void OpensWithTwoOffersAndFocusOnTheLeftOne()
	{
		BestOfferPopup popup = Open();
		Assert.Equal(new PopupBase[] { popup }, Singleton<PopupManager>.SharedInstance().GetOpenPopups());
		Assert.Equal(1f, popup.GetComponent<UIWidget>().alpha);
		Assert.Equal(hgutil.Language.Get("FACEBOOK_LIKE"), Offer(popup, 0).GetComponentInChildren<UILabel>().text);
		Assert.Equal(hgutil.Language.Get("SMALL_DYNAMITE_DOLLARS"), Offer(popup, 1).GetComponentInChildren<UILabel>().text);
		Assert.Equal(-110f, Offer(popup, 0).localPosition.x);
		Assert.Equal(110f, Offer(popup, 1).localPosition.x);
		Assert.Equal(0f, MessageAlpha(popup));
		Assert.True(Selected(Offer(popup, 0)));
	}

	[Fact]
	public void LikeOfferFallsBackToFreeDollarsOnceItIsBought()
	{
		hgutil.BillingManager.AnswerPaid = true;
		BestOfferPopup popup = Open();
		Offer(popup, 0).gameObject.SendMessage("OnClick");
		Click(popup, "ButtonBack");
		Frames(4);
		Assert.True(popup == null);

		popup = BestOfferPopup.Create();
		Assert.Equal(hgutil.Language.Get("FREE_DOLLARS"), Offer(popup, 0).GetComponentInChildren<UILabel>().text);
	}

	[Fact]
	public void BackButtonFadesOutDisablesAndDestroysThePopup()
	{
		BestOfferPopup popup = Open();
		Click(popup, "ButtonBack");
		Frames(1);
		Assert.InRange(popup.GetComponent<UIWidget>().alpha, 0.01f, 0.99f);
		Assert.Empty(Singleton<PopupManager>.SharedInstance().GetOpenPopups());
		Frames(3);
		Assert.True(popup == null);
	}

	[Fact]
	public void ShopButtonOpensTheShopOnTopAndEscapeClosesTheTopPopup()
	{
		BestOfferPopup popup = Open();
		Click(popup, "ButtonInAppShop");
		Frames(3);
		List<PopupBase> open = Singleton<PopupManager>.SharedInstance().GetOpenPopups();
		Assert.Equal(2, open.Count);
		InAppPopup shop = Assert.IsType<InAppPopup>(open[1]);
		Assert.Equal(1f, shop.GetComponent<UIWidget>().alpha);

		Press(KeyCode.Escape);
		Frames(3);
		Assert.True(shop == null);
		Assert.Equal(new PopupBase[] { popup }, open);

		Press(KeyCode.Escape);
		Frames(3);
		Assert.True(popup == null);
	}

	[Fact]
	public void ConfirmButtonBuysTheSelectedOfferOrOpensTheShop()
	{
		var purchases = new List<GlobalBillingManager.PurchaseItemId>();
		GlobalBillingManager.PurchaseDoneDelegate record = (success, itemId) => purchases.Add(itemId);
		GlobalBillingManager.OnPurchaseDone += record;
		try
		{
			BestOfferPopup popup = Open();
			Click(popup, ConfirmButton);
			Press(KeyCode.RightArrow);
			Click(popup, ConfirmButton);
			Assert.Equal(new[] { GlobalBillingManager.PurchaseItemId.FACEBOOK_LIKE, GlobalBillingManager.PurchaseItemId.SMALL_DYNAMITE_DOLLARS }, purchases);

			Press(KeyCode.DownArrow);
			Click(popup, ConfirmButton);
			Assert.IsType<InAppPopup>(Singleton<PopupManager>.SharedInstance().GetOpenPopups()[1]);
		}
		finally
		{
			GlobalBillingManager.OnPurchaseDone -= record;
		}
	}

	[Fact]
	public void ArrowKeysMoveTheFocusAlongTheLinks()
	{
		BestOfferPopup popup = Open();
		Transform left = Offer(popup, 0), right = Offer(popup, 1), shop = popup.transform.Find("ButtonInAppShop");
		var steps = new[] { (KeyCode.RightArrow, right), (KeyCode.RightArrow, left), (KeyCode.LeftArrow, right), (KeyCode.LeftArrow, left),
			(KeyCode.DownArrow, shop), (KeyCode.UpArrow, left), (KeyCode.RightArrow, right), (KeyCode.DownArrow, shop) };
		foreach (var (key, expected) in steps)
		{
			Press(key);
			Assert.Equal(new[] { expected == left, expected == right, expected == shop }, new[] { Selected(left), Selected(right), Selected(shop) });
		}
	}

	[Fact]
	public void UnpaidPurchaseShowsNoMessage()
	{
		BestOfferPopup popup = Open();
		Buy(popup);
		Frames(5);
		Assert.Equal(0f, MessageAlpha(popup));
	}

	[Fact]
	public void PaidPurchaseShowsTheMessageOnRealTimeWhilePaused()
	{
		BestOfferPopup popup = OpenPaidAndPaused();
		Buy(popup);
		Frames(1, 0.25f);
		Assert.Equal(1f, MessageAlpha(popup));
		Frames(3, 0.25f);
		Assert.Equal(1f, MessageAlpha(popup));
		Frames(2, 0.25f);
		Assert.Equal(0f, MessageAlpha(popup));
	}

	[Fact]
	public void ShowingMessageIsNotRestartedByAnotherPurchase()
	{
		BestOfferPopup popup = OpenPaidAndPaused();
		Buy(popup);
		Frames(2, 0.25f);
		Buy(popup);
		Frames(4, 0.25f);
		Assert.Equal(0f, MessageAlpha(popup));

		// A second fade started while the first showed would cut this one short.
		Buy(popup);
		Frames(3, 0.25f);
		Assert.Equal(1f, MessageAlpha(popup));
	}

	[Fact]
	public void OffersShowTheirOwnColoursOnlyWithAGamepad()
	{
		Host.SetJoysticks("Gamepad");
		BestOfferPopup popup = Open();
		Transform right = Offer(popup, 1), shop = popup.transform.Find("ButtonInAppShop");
		Color custom = right.GetComponent<UIWidget>().color;
		Assert.NotEqual(Color.white, custom);
		Assert.Equal(custom, shop.GetComponent<UIWidget>().color);

		Host.SetJoysticks("");
		Frames(2);
		Assert.Equal(Color.white, right.GetComponent<UIWidget>().color);
		Assert.Equal(Color.white, shop.GetComponent<UIWidget>().color);

		Host.SetJoysticks("Gamepad");
		Frames(2);
		Assert.Equal(custom, right.GetComponent<UIWidget>().color);
	}
}
