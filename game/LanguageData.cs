using UnityEngine;

public class LanguageData : ScriptableObject
{
    /// <summary>
    /// key=value lines, in this order: CN, CT, EN, JP, KR.
    /// </summary>
    public TextAsset[] textAssets;
}
