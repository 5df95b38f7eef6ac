/*
 * Plays a named tutorial track on a single music source, replacing any clip already playing; names
 * with no match do nothing.
 */
using System;
using UnityEngine;

public class TutorialAudioManager : MonoBehaviour
{
    public static TutorialAudioManager Instance;

    public Sound[] musicSounds;
    public AudioSource musicSource;

    void Awake()
    {
        Instance = this;
    }

    public void PlayTutorialMusic(string name)
    {
        Sound s = Array.Find(musicSounds, x => x.name == name);
        if (s != null)
        {
            musicSource.clip = s.clip;
            musicSource.Play();
        }
    }
}
