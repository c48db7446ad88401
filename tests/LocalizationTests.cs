using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocalizationTests : SceneTest
{
	/// <summary>
	/// Builds the label inactive so that setUp and the key are in place before HGLocalize's Awake
	/// runs on activation.
	/// </summary>
	private static T Localized<T>(string key, System.Action<T> setUp = null) where T : Component
	{
		GameObject go = new GameObject("Label");
		go.SetActive(false);
		T label = go.AddComponent<T>();
		setUp?.Invoke(label);
		// The key goes in by reflection before activation, because Awake reads it only once.
		Set(go.AddComponent<HGLocalize>(), "localizationKey", key);
		go.SetActive(true);
		return label;
	}

	[Theory]
	[InlineData("ja-JP", "multi", "mplus", 1f)]
	[InlineData("zh-TW", "zh-TW", "nsung", 1f)]
	[InlineData("zh-CN", "zh", "uming", 1f)]
	[InlineData("de-DE", "LuckiestGuy", "luckiestGuy", -1f)]
	public void PicksTheFontForTheCurrentLocale(string culture, string font, string fontName, float outlineSize)
	{
		// UpdateCurrentFontData reads the UI culture, so it has to run after the culture is set or
		// it keeps the previous language's font.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		NGUILocalization localization = NGUILocalization.SharedInstance();
		localization.UpdateCurrentFontData();
		Assert.Equal(font, localization.ttf.name);
		Assert.Equal(fontName, localization.fontName);
		Assert.Equal(outlineSize, localization.outlineSize);
		Assert.Equal(culture, localization.languageCode + "-" + localization.countryCode);
	}

	[Fact]
	public void PurchaseMessageShowsInThePlayersLanguage()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
		new GameObject("Menu").AddComponent<MainMenuStart>();
		Host.Frame(0.1f);
		UILabel message = Object.FindObjectOfType<BestOfferPopup>().transform.Find("PurchaseLabel").GetComponent<UILabel>();
		Assert.Equal("Danke für deinen Kauf!", message.text);
		Assert.Equal("LuckiestGuy", message.trueTypeFont.name);
		Assert.Equal(FontStyle.Normal, message.fontStyle);
	}

	[Fact]
	public void OutlineLabelTakesTheLanguagesOutlineSizeAndBoldFont()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		NGUILocalization.SharedInstance().UpdateCurrentFontData();
		NGUILocalization.SharedInstance().useBoldFont = true;
		// The 3,3 distance is set up front so the test can see it replaced by ja-JP's outline size
		// of 1.
		UILabel label = Localized<UILabel>("FREE_DOLLARS", l => { l.effectStyle = UILabel.Effect.Outline; l.effectDistance = new Vector2(3f, 3f); });
		Assert.Equal(Vector2.one, label.effectDistance);
		Assert.Equal(FontStyle.Bold, label.fontStyle);
		Assert.Equal("multi", label.trueTypeFont.name);
	}

	[Fact]
	public void UnityTextIsLocalizedTheSameWay()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
		NGUILocalization.SharedInstance().UpdateCurrentFontData();
		Text text = Localized<Text>("FREE_DOLLARS");
		Assert.Equal("Gratis-Dollar", text.text);
		Assert.Equal("LuckiestGuy", text.font.name);
		Assert.Equal(FontStyle.Normal, text.fontStyle);
	}

	[Fact]
	public void EmptyKeyKeepsTheTextAndNoLabelLogsTheError()
	{
		// An empty key must leave text that was set in code untouched.
		Assert.Equal("set in code", Localized<UILabel>("", l => l.text = "set in code").text);
		// Transform carries neither UILabel nor Text, so Awake can only log.
		Assert.Contains("HGLocalize::Awake() : No UILabel or UnityTextLabel found in Label", Log(() => Localized<Transform>("FREE_DOLLARS")));
	}

	[Fact]
	public void StorageEditorListsFontsAndKeepsOneSlotPerKey()
	{
		LocalizationStorageEditor.LoadFonts();
		Assert.Equal(new[] { "ko", "multi", "th", "zh-TW", "zh", "LuckiestGuy" }, LocalizationStorageEditor.fontNames);
		// Index 2 lines up with "th" in fontNames, and the lookup is case-sensitive.
		Assert.Same(LocalizationStorageEditor.defaultFonts[2], LocalizationStorageEditor.GetFontByName("th"));
		Assert.Null(LocalizationStorageEditor.GetFontByName("TH"));

		string[] keys = { "PURCHASE_DONE", "FREE_DOLLARS" };
		LocalizationStorageEditor.StoreLanguageKeys(keys);
		// One slot per key: two keys give a Font[2] with both entries null.
		Assert.Equal(new Font[2], LocalizationStorageEditor.defaultLanguageFonts);
	}
}
