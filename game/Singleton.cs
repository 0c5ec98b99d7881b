using UnityEngine;

/// <summary>
/// One instance a scene: Instance is set when the object wakes, and stays null (or compares equal
/// to null once destroyed) where the scene has no such object.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        Instance = (T)this;
    }
}
