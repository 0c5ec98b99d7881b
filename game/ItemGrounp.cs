using UnityEngine;

/// <summary>
/// The items asset that Test names; nothing is read from it.
/// </summary>
public class ItemGrounp : ScriptableObject
{
}
