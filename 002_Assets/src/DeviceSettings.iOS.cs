/*
 * Reports the display language, the region and the unit system, each computed on first read and
 * cached in a static field. The language comes from the GetWin8Language delegate, which must be
 * assigned before DisplayLanguage is first read. The region comes from Unity's system language.
 */
using System;
using UnityEngine;

public class DeviceSettings
{
    public static Func<string> GetWin8Language;

    private static string s_langCode = null;
    public static string DisplayLanguage
    {
        get
        {
            if (s_langCode == null)
            {
				string lang = "en";
				// Retrieve language / region from device at run time
                lang = GetWin8Language.Invoke();

                // Only the comparisons below use the lower-cased locale; the two-letter prefix
                // keeps the delegate's casing.
                string langLocale = lang.ToLower();
                if (lang.Length > 2)
                {
                    lang = lang.Substring(0, 2);
                }

                // Some special cases - Brazil is it's own but otherwise we have to switch it to English, and the same for Chinese (outside Hong Kong, Taiwan).
                if (lang == "pt" && langLocale != "pt-br")
                {
                    lang = "en";
                }
                if (lang == "zh" && !langLocale.StartsWith("zh-hant", StringComparison.CurrentCultureIgnoreCase))
                {
                    lang = "en";
                }

                // For example, "pt-BR" caches "pt", "pt-PT" caches "en", "zh-Hant-TW" caches "zh"
                // and "zh-Hans-CN" caches "en".
                s_langCode = lang;
            }
            return s_langCode;
        }
    }

    private static string s_regionCode = null;
    public static string RegionFormat
    {
        get
        {
            if (s_regionCode == null)
            {
                s_regionCode = GetRegionFromUnity();
            }
            return s_regionCode;
        }
    }

    public static bool UseMetric
    {
        // Only an English system language maps to "US", so every other language reports metric.
        get { return RegionFormat != "US"; }
    }

    private static string GetLanguageFromUnity()
    {
        // Unknown and unlisted languages fall back to English.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese: return "zh";
            case SystemLanguage.English: return "en";
            case SystemLanguage.French: return "fr";
            case SystemLanguage.German: return "de";
            case SystemLanguage.Italian: return "it";
            case SystemLanguage.Japanese: return "ja";
            case SystemLanguage.Korean: return "ko";
            case SystemLanguage.Portuguese: return "pt";
            case SystemLanguage.Spanish: return "es";
            case SystemLanguage.Unknown: return "en";
            default: return "en";
        }
    }

    private static string GetRegionFromUnity()
    {
        // The region follows the language alone, so an English system is treated as US and unknown
        // or unlisted languages as GB.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese: return "CN";
            case SystemLanguage.English: return "US";
            case SystemLanguage.French: return "FR";
            case SystemLanguage.German: return "DE";
            case SystemLanguage.Italian: return "IT";
            case SystemLanguage.Japanese: return "JP";
            case SystemLanguage.Korean: return "KR";
            case SystemLanguage.Portuguese: return "BR";
            case SystemLanguage.Spanish: return "ES";
            case SystemLanguage.Unknown: return "GB";
            default: return "GB";
        }
    }


    public static bool CameraAvailable
    {
        // Hard-coded to false, with no device check.
        get { return false; }
    }
}
