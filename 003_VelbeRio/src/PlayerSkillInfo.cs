/*
 * Plain data holders for item and skill screens: UI_PSAtts carries three display strings,
 * ItemBookInfo pairs an item book row with its item and tests its SaveType, and ItemInfo stores an
 * item's id, count and two flags and round-trips them through a comma-separated string.
 */
using System;
using UnityEngine;
using VelbeRio.Table;

public class UI_PSAtts
{
	public string Title = string.Empty;

	public string ThisV = string.Empty;

	public string NextV = string.Empty;
}

public class ItemBookInfo
{
	public int itemBookId;

	public int itemId;

	public Tab_ItemBook itembookInfo;

	public ItemInfo itemInfo;

	public bool IsInitiativeSkill()
	{
		return this.itembookInfo.SaveType == 3;
	}

	public bool IsPasstiveSkill()
	{
		return this.itembookInfo.SaveType == 4;
	}
}

public class ItemInfo
{
	public int itemId;

	public int num;

	public bool isUnlock;

	public bool isDekaron;

	public Tab_Item itemData;

	public void Init(int itemId, int num, bool isUnlock, bool isDekaron = false)
	{
		this.itemId = itemId;
		this.num = num;
		this.isUnlock = isUnlock;
		// The debug skillUnlock flag overrides the argument, and ToDataString later writes the
		// forced value.
		if (DebugController.Inst.skillUnlock)
		{
			this.isUnlock = true;
		}
		this.isDekaron = isDekaron;
		this.itemData = TableManager.GetItemByID(itemId);
	}

	public string ToDataString()
	{
		string s = this.isUnlock ? "1" : "0";
		string s2 = this.isDekaron ? "1" : "0";
		string str = this.itemId + "," + this.num + "," + s + "," + s2;
		return str;
	}

	public void FromDataString(string str)
	{
		// Needs exactly four non-empty fields, e.g. '12,3,1,0' gives id 12, count 3, unlocked;
		// other input leaves the object unchanged.
		string[] array = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		if (array.Length == 4)
		{
			this.Init(int.Parse(array[0]), int.Parse(array[1]),
				!array[2].Equals("1") ? false : true, !array[3].Equals("1") ? false : true);
		}
	}
}
