/*
 * Plays sounds by name from two inspector lists: music replaces the clip on its own source, while
 * effects play as overlapping one-shots on a second source.
 */
using System;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;

    public Sound[] musicSounds, sfxSounds;
    public AudioSource musicSource, sfxSource;

    void Awake()
    {
        Instance = this;
    }

    public void PlayMusic(string name)
    {
        // The first entry with a matching name wins, and a name with no match plays nothing.
        Sound s = Array.Find(musicSounds, x => x.name == name);
        if (s != null)
        {
            musicSource.clip = s.clip;
            musicSource.Play();
        }
    }

    public void PlaySFX(string name)
    {
        Sound s = Array.Find(sfxSounds, x => x.name == name);
        if (s != null)
        {
            sfxSource.PlayOneShot(s.clip);
        }
    }
}
