/*
 * Serializable description of one actor action: ordered animation names with matching per-clip
 * speeds, a loop flag, a UI flag and an action category.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable()]
public class ActionData
{
    public enum Type
    {
        Normal = 0,
        Hurt = 1,
        Skill = 2,
        ShowTime = 3
    }

    public string Name = "Action";
    public List<string> animationSequence = new List<string>();
    public List<float> animationSequenceSpeed = new List<float>();
    public bool IsLoop = false;
    public bool IsShowUiFlag = false;
    public Type type = Type.Normal;
}
