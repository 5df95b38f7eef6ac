/*
 * A serializable pair of a name and an audio clip, which the audio managers search by name.
 */
using UnityEngine;

[System.Serializable]
public class Sound
{
    public string name;
    public AudioClip clip;
}
