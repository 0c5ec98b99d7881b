using UnityEngine;

/// <summary>
/// The root of a level: every object that the props find by name stands below it.
/// </summary>
public class GameScene : MonoBehaviour
{
    public GameObject bg;
}
