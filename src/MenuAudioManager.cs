/*
 * Plays a named menu track on a single music source, replacing any clip already playing, and
 * ignores names with no match.
 */
using System;
using UnityEngine;

public class MenuAudioManager : MonoBehaviour
{
    public static MenuAudioManager Instance;

    public Sound[] musicSounds;
    public AudioSource musicSource;

    void Awake()
    {
        Instance = this;
    }

    public void PlayMenuMusic(string name)
    {
        Sound s = Array.Find(musicSounds, x => x.name == name);
        if (s != null)
        {
            musicSource.clip = s.clip;
            musicSource.Play();
        }
    }
}
