/*
 * Builds a lookup from group IDs to clip arrays in Awake, then GetClipFromName returns a random
 * clip from the named group, or null for an unknown name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundLibrary : MonoBehaviour
{

    public SoundGroup[] soundGroups;

    Dictionary<string, AudioClip[]> groupDictionary = new Dictionary<string, AudioClip[]>();

    [System.Serializable]
    public class SoundGroup
    {
        public string groupID;
        public AudioClip[] group;
    }

    void Awake()
    {
        foreach (SoundGroup soundGroup in soundGroups)
        {
            // A duplicate or null groupID makes Dictionary.Add throw.
            groupDictionary.Add(soundGroup.groupID, soundGroup.group);
        }
    }

    public AudioClip GetClipFromName(string name)
    {
        if (groupDictionary.ContainsKey(name))
        {
            AudioClip[] sounds = groupDictionary[name];
            return sounds[UnityEngine.Random.Range(0, sounds.Length)];
        }
        return null;
    }
}
