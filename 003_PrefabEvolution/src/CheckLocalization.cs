using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Decides the game's language and hands the language tables of the "locals" bundle, as far as it
/// is loaded, to NGUI's Localization, which takes the language unless one is chosen already. The
/// language is the one already chosen, else Chinese on a Chinese system and English everywhere else.
/// </summary>
public static class CheckLocalization
{
    const string LOCALS_BUNDLE = "locals";
    const string DEFAULT_LANGUAGE = "English";

    static readonly string[] LANGUAGES = { "English", "Chinese" };

    public static string Check()
    {
        Localization localization = Localization.instance;

        List<TextAsset> tables = new List<TextAsset>();
        foreach (string language in LANGUAGES)
        {
            TextAsset table = ResourceMgr.Load(LOCALS_BUNDLE, language, typeof(TextAsset)) as TextAsset;
            if (table != null)
            {
                tables.Add(table);
            }
        }
        if (tables.Count > 0)
        {
            localization.languages = tables.ToArray();
        }

        string current = localization.currentLanguage;
        if (string.IsNullOrEmpty(current))
        {
            current = Application.systemLanguage == SystemLanguage.Chinese ? "Chinese" : DEFAULT_LANGUAGE;
            localization.currentLanguage = current;
        }
        return current;
    }
}
