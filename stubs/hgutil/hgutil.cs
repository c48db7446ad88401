// Small working replacement of the maker's utility library hgutil: Locale and Language, and
// BillingManager, a stand-in for the store that charges nobody. Not the library's code.
using System;
using System.Globalization;
using UnityEngine;

namespace hgutil
{
	public class Locale
	{
		public string LanguageCode { get; private set; }
		public string CountryCode { get; private set; }

		public static Locale Default
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				int dash = culture.Name.LastIndexOf('-');
				return new Locale { LanguageCode = culture.TwoLetterISOLanguageName, CountryCode = dash < 0 ? "" : culture.Name.Substring(dash + 1) };
			}
		}
	}

	public static class Language
	{
		public static string Get(string key)
		{
			return Find("Localization/" + Locale.Default.LanguageCode, key) ?? Find("Localization/en", key) ?? key;
		}

		private static string Find(string path, string key)
		{
			TextAsset asset = Resources.Load<TextAsset>(path);
			foreach (string line in asset != null ? asset.text.Split('\n') : new string[0])
			{
				if (line.StartsWith(key + "=", StringComparison.Ordinal))
					return line.Substring(key.Length + 1).TrimEnd('\r');
			}
			return null;
		}
	}

	/// <summary>
	/// Store stand-in: answers every purchase request not paid. Only a test's own call sets AnswerPaid.
	/// </summary>
	public static class BillingManager
	{
		public static bool AnswerPaid { get; set; }

		public static void RequestPurchase(string productId, Action<bool> onResult)
		{
			onResult(AnswerPaid);
		}
	}
}
