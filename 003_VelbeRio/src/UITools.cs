/*
 * Unity helpers for building UI hierarchies and choosing difficulty-based content. SetLayer and
 * AddChild place instances in a hierarchy. AddCopyChild uses AddChild to keep one active child per
 * list item, reusing and hiding children instead of destroying them, and calls a caller-supplied
 * delegate to fill each one. The difficulty helpers map Global.GameDifficulty to a background
 * object or an unlock star count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VelbeRio.Table;

public class UITools
{
    public delegate  void RefreshChildDelegate<T>(GameObject child, T item);
    /// <summary>
    /// Recurses through the whole hierarchy, so every descendant, not only the direct children,
    /// gets the layer.
    /// </summary>
    public static void  SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0, imax = t.childCount; i < imax; ++i)
        {
            Transform ct = t.GetChild(i);
            SetLayer(ct.gameObject, layer);
        }
    }

    /// <summary>
    /// Parents the new instance without keeping its world position, resets local position and
    /// rotation, and copies the parent's layer to the root object only. With a null parent the
    /// instance is returned unparented.
    /// </summary>
    public static GameObject  AddChild(GameObject parent, GameObject prefab)
    {
        var lazyGo = UnityEngine.Object.Instantiate(prefab);        
        if (lazyGo != null && parent != null)
        {
            Transform child = lazyGo.transform;
            child.SetParent(parent.transform,false);
            child.localPosition = Vector3.zero;
            child.localRotation = Quaternion.identity;
            lazyGo.layer = parent.layer;
        }
        return lazyGo;
    }

	/// <summary>
	/// Grows the parent's children up to list.Count and never removes any. It then shows, renames
	/// and refreshes the first list.Count children and hides the rest. For example, 5 children and
	/// 3 items give "00", "01", "02" shown and children 3 and 4 hidden. Every child of parent is
	/// treated as an item.
	/// </summary>
	public static void AddCopyChild<T>(GameObject parent, GameObject child, List<T> list, RefreshChildDelegate<T> RefreshItem)
	{
		if (parent.transform.childCount < list.Count)
		{
			int Addcount = list.Count - parent.transform.childCount;
			for (int i = 0; i < Addcount; i++)
			{
				var go = AddChild(parent, child);
			    //修改ScrollList Scale 问题
                go.transform.localScale = child.transform.localScale;

			}
		}

		for (int i = 0; i < parent.transform.childCount; i++)
		{
			var go = parent.transform.GetChild(i).gameObject;
			if (i < list.Count)
			{
                go.SetActive(true);
				go.name = i.ToString("00");
				RefreshItem(go, list[i]);
			}
			else
			{
				go.SetActive(false);
			}
		}
	}

	#region 史诗级关卡界面专用方法
    //根据关卡难度选择背景
    public static void  ShowBgByDifficult(WalnutUiStructure struc, Global.GameDifficulty diffcult)
	{
		GameObject normalBg = struc.GetObj<GameObject>("normalBg");
		GameObject eliteBg = struc.GetObj<GameObject>("eliteBg");
		GameObject masterBg = struc.GetObj<GameObject>("masterBg");
		normalBg.SetActive(false);
		eliteBg.SetActive(false);
		masterBg.SetActive(false);
		switch (diffcult)
		{
		case Global.GameDifficulty.Normal:
			normalBg.SetActive(true);
			break;
		case Global.GameDifficulty.Hard:
			eliteBg.SetActive(true);
			break;
		case Global.GameDifficulty.Master:
			masterBg.SetActive(true);
			break;
		}
	}

    /// <summary>
    /// Star count for index i from the chapter's entry for the given difficulty; any other
    /// difficulty gives 0.
    /// </summary>
    public static int GetUnlockStarCount(Tab_Chapter chapterTab, int i, Global.GameDifficulty diffcult)
	{
		int unlockCount = 0;
		switch (diffcult)
		{
		case Global.GameDifficulty.Normal:
			unlockCount = chapterTab.GetNormalUnlockStarbyIndex(i);
			break;
		case Global.GameDifficulty.Hard:
			unlockCount = chapterTab.GetHardUnlockStarbyIndex(i);
			break;
		case Global.GameDifficulty.Master:
			unlockCount = chapterTab.GetMasterUnlockStarbyIndex(i);
			break;
		}
	    return unlockCount;
	}
	#endregion
}
