/*
 * Plays a listed AudioSource whose GameObject name matches, through a static instance set in
 * Start.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the level's sounds by name
/// </summary>
public class AudioController : MonoBehaviour
{
    [SerializeField] private List<AudioSource> sounds;
    private static AudioController instance;

    private void Start()
    {
        instance = this;
    }

    public static void Play(string soundName)
    {
        // Start must have run first, and a name with no match gives null from Find, so Play
        // throws.
        instance.sounds.Find(sound => sound.name == soundName).Play();
    }
}
