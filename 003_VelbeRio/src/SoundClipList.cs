/*
 * A ScriptableObject asset holding SoundClip entries and a load-timing flag.
 */
using UnityEngine;

public class SoundClipList : ScriptableObject
{
    public bool        runtimeLoad; //1：运行的时候加载，0：编辑的时候加载
    public SoundClip[] soundList;
}
