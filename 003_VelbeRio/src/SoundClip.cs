/*
 * Defines LateAttribute, a field-only marker with an optional TargetIdField, and SoundClip, a
 * serializable record of one sound's name, path, play rate, repeat settings, priority and fade
 * time. Its clip field is marked Late.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Xml.Serialization;

/// <summary>
/// 被标记为LateAttribute的字段表明
/// 这个字段在运行时才初始化。
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class LateAttribute : Attribute
{
    public string TargetIdField;

    public LateAttribute()
    {
    }

    public LateAttribute(string targetIdField)
    {
        TargetIdField = targetIdField;
    }
}

[Serializable]
public class SoundClip
{
   
   
    public string _name = string.Empty; //avatarsoundbackground
    public string _path = string.Empty; //Audio/SoundEffect/BackGround...
    public bool _allways; //是否常驻，目前背景音乐都是常驻，音效看情况
    public int _rate = 100; // 1-100,播发几率
    [Late]
    public AudioClip _clip;
    [HideInInspector]
    public string _clipId;
    public int _repeate;
    public float _repeateTime;
    public int _priority = 128;
    public float _fadeTime;

    /// <summary>
    /// Returns the assigned clip, or null when _clip has not been set.
    /// </summary>
    public AudioClip Clip
    {
        get
        {
            if (_clip != null)
                return _clip;
            return null;
        }
    }
}
