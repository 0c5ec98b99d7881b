/*
 * When the singleton wakes, one language file is loaded into dic as key=value pairs, and GetValue
 * serves lookups from it. GetLanguage picks the TextAsset from languageData.textAssets. A saved
 * "Language" PlayerPrefs code wins; otherwise the system language decides, with index 2 as the
 * fallback. Init reads languageData immediately, so it must already be assigned when Awake runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager : Singleton<LocalizationManager>
{
    public Dictionary<string, string> dic = new Dictionary<string, string>();
    public LanguageData languageData;

    TextAsset language;
    protected override void Awake()
    {
        base.Awake();
        Init();
    }
    public void GetLanguage()
    {
        // Saved codes map to indexes CN 0, CT 1, EN 2, JP 3 and KR 4, so textAssets needs at least
        // five entries in that order. An unknown saved code falls to default and leaves language
        // as it was.
        if (PlayerPrefs.HasKey("Language"))
        {
            switch (PlayerPrefs.GetString("Language"))
            {
                case "CN":
                    language = languageData.textAssets[0];
                    break;
                case "CT":
                    language = languageData.textAssets[1];
                    break;
                case "EN":
                    language = languageData.textAssets[2];
                    break;
                case "JP":
                    language = languageData.textAssets[3];
                    break;
                case "KR":
                    language = languageData.textAssets[4];
                    break;
                default:
                    break;
            }
        }
        else
        {
            // With no saved choice, both Chinese and ChineseSimplified map to index 0, and any
            // language not listed here falls to index 2.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese)
            {
                language = languageData.textAssets[0];
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                language = languageData.textAssets[1];
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                language = languageData.textAssets[3];
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                language = languageData.textAssets[4];
            }
            else
            {
                language = languageData.textAssets[2];
            }
        }
    }

    public void Init()
    {
        GetLanguage();
        // Clearing first lets Init run again after a language change without Add throwing on keys
        // that are already present.
        dic.Clear();
        // Lines that are blank or whitespace-only, including a lone '\r', are skipped below.
        string[] strings = language.text.Split('\n');
        foreach (var item in strings)
        {
            if (string.IsNullOrWhiteSpace(item))
            {
                continue;
            }
            // Only the first '=' separates, so "a=b=c" stores "b=c". On CRLF files the value
            // keeps its trailing '\r'.
            string[] s = item.Split(new[] { '=' }, 2);
            // Add throws on a repeated key. A non-blank line with no '=' leaves s with one
            // element, so s[1] throws.
            dic.Add(s[0], s[1]);
        }
    }

    /// <summary>
    /// Returns null for an unknown key and otherwise the stored value. For example, the line
    /// "title=Hi" makes GetValue("title") return "Hi".
    /// </summary>
    public string GetValue(string key)
    {
        if (!dic.ContainsKey(key))
        {
            return null;
        }
        string value = null;
        dic.TryGetValue(key, out value);
        return value;
    }
}
