/*
 * A ScriptableObject holding effect and background clip arrays. GetAudioClip returns the effect at
 * an index, or null when the index is out of range.
 */
using UnityEngine;

public class SoundIDMap : ScriptableObject
{
    public AudioClip[] SfxList;
    public AudioClip[] BackgroundList;
    void OnEnable()
    {
        
    }
    public AudioClip GetAudioClip(int id)
    {
        if(id>=0 && id<SfxList.Length)
        {
            return SfxList[id];
        }
        return null;
    }
}
