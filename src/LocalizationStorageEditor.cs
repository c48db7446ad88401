/*
 * Caches fonts loaded from the Resources "Fonts" folder with their names, and language keys with
 * one font slot each. LoadFonts must run before GetFontByName, and StoreLanguageKeys before
 * InitDefaultLanguageFonts.
 */
using UnityEngine;

[System.Serializable]
public static class LocalizationStorageEditor
{
    public static Font[] defaultFonts;
    public static string[] fontNames;
    private static string[] languageKeys;
    public static Font[] defaultLanguageFonts;

    public static void LoadFonts ()
	{
		defaultFonts = Resources.LoadAll<Font>("Fonts");
		// Index i here names font i in defaultFonts.
		fontNames = new string[defaultFonts.Length];
        for (int i = 0; i < defaultFonts.Length; i++)
        {
            fontNames[i] = defaultFonts[i].name;
            Debug.Log(defaultFonts[i].name);
        }
	}

    public static void StoreLanguageKeys(string[] _languageKeys)
    {
        Debug.Log("Store language keys:");
        // Copies into a new array, so later changes to the caller's array don't reach
        // languageKeys.
        languageKeys = new string[_languageKeys.Length];
        for (int i = 0; i < _languageKeys.Length; i++)
        {
            languageKeys[i] = _languageKeys[i];
            Debug.Log("Key " + i + " " + languageKeys[i]);
        }
        LocalizationStorageEditor.InitDefaultLanguageFonts();
    }

    public static void InitDefaultLanguageFonts()
    {
        // One null slot per key, replacing any earlier array.
        defaultLanguageFonts = new Font[languageKeys.Length];
    }

    public static Font GetFontByName(string _name)
    {
        for (int i = 0; i < defaultFonts.Length; i++)
        {
            if(defaultFonts[i].name == _name)
            {
                return defaultFonts[i];
            }
        }
        // Duplicate names return the first match; no match gives null.
        return null;
    }
}
