/*
 * Plays a clip picked by name from clips through the AudioSource on the same object, and Awake
 * stores the latest SoundManager in the static instance.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sounds by name through its AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public AudioClip[] clips;
    private AudioSource audioSource;

    void Awake()
    {
        instance = this;
        audioSource = GetComponent<AudioSource>();
    }

    public void PlayingSound(string soundName)
    {
        foreach (AudioClip clip in clips)
        {
            // The first clip whose name matches plays, and an unknown name changes nothing.
            if (clip.name == soundName)
            {
                audioSource.clip = clip;
                audioSource.Play();
                return;
            }
        }
    }
}
