/*
 * Parses a five-field string separated by '|' into integer fields, e.g. "0|2|1|3|0" gives Mode 0,
 * Chapter 2, Diffcult 1, Level 3, Special 0 and IsValid true.
 */
using UnityEngine;
using ProtoMsg;
using System.Security.AccessControl;

/// <summary>
/// 这是将“套装关卡ID”解析后的类
/// </summary>
public class ItemLevelInfo {
    public bool IsValid;//当模式不为0时设此值为false
    public int Mode;
    public int Chapter;
    public int Diffcult;
    public int Level;
    public int Special;
    public string Content = string.Empty;

    public ItemLevelInfo() {

    }

    public void Init(string content) {
        IsValid = false;

        string[] array = content.Split('|');

        // Any other field count keeps IsValid false and leaves earlier values and Content
        // unchanged.
        if (array.Length == 5) {
            Mode = int.Parse(array[0]);
            Chapter = int.Parse(array[1]);
            Diffcult = int.Parse(array[2]);
            Level = int.Parse(array[3]);
            Special = int.Parse(array[4]);

            Content = content;
            if (Mode == 0) {
                IsValid = true;
            }
        }
    }
}
