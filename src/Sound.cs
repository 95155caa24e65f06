/*
 * A serializable pairing of a sound category with its audio clip.
 */
using UnityEngine;

[System.Serializable]
public struct Sound
{
    public TypeSound types;
    public AudioClip clip;
}

public enum TypeSound
{
    BACKGROUND = 0,
    DEAD = 1,
    PING = 2

}
