/*
 * Chooses the font asset, font name and outline width for the device locale. It keeps them in
 * public fields that HGLocalize reads. UpdateCurrentFontData fills these fields from
 * hgutil.Locale.Default. Until it runs, ttf stays null and outlineSize stays -1, which labels
 * treat as no outline override.
 */
using System;
using UnityEngine;
using hgutil;

public class NGUILocalization : Singleton<NGUILocalization>
{
	public static hgutil.Locale currentLocale { get; set; }

	public void UpdateCurrentFontData()
	{
		currentLocale = hgutil.Locale.Default;
		string pathPrefix = "Fonts/Localization/";
		fontName = "luckiestGuy";

		languageCode = currentLocale.LanguageCode;
		countryCode = currentLocale.CountryCode;

		// The language code is lowercased so "JA" still matches. Chinese is also split by country:
		// "tw" in any case loads the zh-TW font, and any other country loads the zh font.
		switch (currentLocale.LanguageCode.ToLower())
		{
		case "ja":
			fontName = "mplus";
			ttf = Resources.Load<Font>(pathPrefix + "multi");
			outlineSize = 1;
			break;
		case "ko":
			fontName = "hanna";
			ttf = Resources.Load<Font>(pathPrefix + "ko");
			outlineSize = 1;
			break;
		case "ru":
			fontName = "mplus";
			ttf = Resources.Load<Font>(pathPrefix + "multi");
			outlineSize = 1;
			break;
		case "th":
			fontName = "garuda";
			ttf = Resources.Load<Font>(pathPrefix + "th");
			outlineSize = 1;
			break;
		case "zh":
			if (string.Equals(currentLocale.CountryCode, "tw", StringComparison.OrdinalIgnoreCase))
			{
				ttf = Resources.Load<Font>(pathPrefix + "zh-TW");
				fontName = "nsung";
			}
			else
			{
				ttf = Resources.Load<Font>(pathPrefix + "zh");
				fontName = "uming";
			}
			
			outlineSize = 1;
			break;
		case "tr":
			fontName = "mplus";
			ttf = Resources.Load<Font>(pathPrefix + "multi");
			outlineSize = 1;
			break;
		// Other languages load LuckiestGuy and leave outlineSize at whatever value it already had.
		default:
			ttf = Resources.Load<Font>("Fonts/LuckiestGuy");
			break;
		}
	}

	public string languageCode;
	public string countryCode;
	public string fontName;
	public Font ttf;
	public bool useBoldFont;
	/// <summary>
	/// -1 is the value HGLocalize checks to skip outline resizing.
	/// </summary>
	public float outlineSize = -1;
}
