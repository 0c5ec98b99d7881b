/*
 * On Awake, fills the sibling Text with LocalizationManager's value for key once. An unknown key
 * gives null text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizationText : MonoBehaviour
{
    public string key = "";
    void Awake()
    {
        GetComponent<Text>().text = LocalizationManager.Instance.GetValue(key);
    }
}
