/*
 * Serializable entry that tags a GameObject as a box, point or weapon box, with a UI flag and a
 * name.
 */
using System;
using UnityEngine;

[Serializable]
public class BoxAndBindPoint
{
    public enum TYPE
    {
        BOX,
        POINT,
        WEAPONBOX
    }

    public TYPE type;
    public GameObject go;
    public bool IsUiShowFlag;
	public string Name = "NONE";

}
