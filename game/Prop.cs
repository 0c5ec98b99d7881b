using UnityEngine;

/// <summary>
/// Makes a scene object pickable: id is the item it becomes in the item pack.
/// </summary>
public class Prop : MonoBehaviour
{
    public PropType propType;
    public int id;
}
