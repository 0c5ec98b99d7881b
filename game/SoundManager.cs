using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{
    public AudioSource effectSource;
    /// <summary>
    /// One clip for each SoundType, by its number.
    /// </summary>
    public AudioClip[] effects;

    public void PlayEffect(SoundType type)
    {
        effectSource.clip = effects[(int)type];
        effectSource.Play();
    }
}
