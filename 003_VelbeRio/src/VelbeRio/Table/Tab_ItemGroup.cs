/*
 * Builds item group records and loads them into a caller's dictionary from a table file or from a
 * received message. Six numbered column sets (unit, weight, pro-adjust, adjust-par, base number,
 * extra number) are kept as parallel five-slot arrays, so slot k of each array comes from the
 * (k+1)-th set of columns. For the file, TableManager.ReaderPList calls SerializableTable once per
 * row. For the message, LoadTableByNet walks the static Table_List that GetData sets, so GetData
 * must come first or nothing is added.
 */
using System;
using System.Collections.Generic;

namespace VelbeRio.Table
{

[Serializable]
public class Tab_ItemGroup
{
	/// <summary>
	/// Columns 10 to 39 form five groups of six, one group per slot. Slot k (0-based) reads columns
	/// 10+6k through 15+6k; for example, slot 2 takes UNIT_3 at 22 through EXTRANUM_3 at 27. Column
	/// 1 is never read, and MAX_RECORD is the minimum cell count.
	/// </summary>
	private enum _ID : int
	{
		INVLAID_INDEX = -1,
		ID_ID = 0,
		ID_VALIDCONDITION = 2,
		ID_CONDITIONPAR_1 = 3,
		ID_CONDITIONPAR_2 = 4,
		ID_GROUPTYPE = 5,
		ID_MINUNITDROPNUM = 6,
		ID_MAXUNITDROPNUM = 7,
		ID_MINGETITEMNUM = 8,
		ID_MAXGETITEMNUM = 9,
		ID_UNIT_1 = 10,
		ID_WEIGHT_1 = 11,
		ID_PROADJUST_1 = 12,
		ID_ADJUSTPAR_1 = 13,
		ID_BASENUM_1 = 14,
		ID_EXTRANUM_1 = 15,
		ID_UNIT_2 = 16,
		ID_WEIGHT_2 = 17,
		ID_PROADJUST_2 = 18,
		ID_ADJUSTPAR_2 = 19,
		ID_BASENUM_2 = 20,
		ID_EXTRANUM_2 = 21,
		ID_UNIT_3 = 22,
		ID_WEIGHT_3 = 23,
		ID_PROADJUST_3 = 24,
		ID_ADJUSTPAR_3 = 25,
		ID_BASENUM_3 = 26,
		ID_EXTRANUM_3 = 27,
		ID_UNIT_4 = 28,
		ID_WEIGHT_4 = 29,
		ID_PROADJUST_4 = 30,
		ID_ADJUSTPAR_4 = 31,
		ID_BASENUM_4 = 32,
		ID_EXTRANUM_4 = 33,
		ID_UNIT_5 = 34,
		ID_WEIGHT_5 = 35,
		ID_PROADJUST_5 = 36,
		ID_ADJUSTPAR_5 = 37,
		ID_BASENUM_5 = 38,
		ID_EXTRANUM_5 = 39,
		MAX_RECORD = 40
	}

	const string TAB_FILE_DATA = "Table/public/drop/ItemGroup.txt";
	private static Tab_ItemGroup m_init = null;

	public Tab_ItemGroup()
	{
	}

	/// <summary>
	/// Static list shared by all instances. GetData replaces it and LoadTableByNet reads it.
	/// </summary>
	private static List<ProtoMsg.T_ItemGroup> Table_List = new List<ProtoMsg.T_ItemGroup>();
	public static Tab_ItemGroup Init
	{
		get
		{
			if(m_init == null)
			{
				// Created on first access, then the same instance is returned.
				m_init = new Tab_ItemGroup();
			}

			return m_init;
		}
	}

	public void GetData( ProtoMsg.Data_ItemGroupBack data_back )
	{
		Table_List = data_back.table_ItemGroup;
	}

	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	/// <summary>
	/// One slot per column group. An index outside 0..4 returns -1 instead of throwing; the other
	/// five-slot getters below behave the same way.
	/// </summary>
	private int[] m_AdjustPar = new int[5];
	public int GetAdjustParbyIndex(int idx)
	{
		if(idx < 0 || idx >= 5)
		{
			return -1;
		}
		else
		{
			return m_AdjustPar[idx];
		}
	}
	public int GetAdjustParCount()
	{
		return 5;
	}

	private int[] m_BaseNum = new int[5];
	public int GetBaseNumbyIndex(int idx)
	{
		if(idx < 0 || idx >= 5)
		{
			return -1;
		}
		else
		{
			return m_BaseNum[idx];
		}
	}
	public int GetBaseNumCount()
	{
		return 5;
	}

	/// <summary>
	/// Two string parameters kept unparsed. An index outside 0..1 returns string.Empty, and a slot
	/// itself holds null when its file cell was not a string.
	/// </summary>
	private string[] m_ConditionPar = new string[2];
	public string GetConditionParbyIndex(int idx)
	{
		if(idx < 0 || idx >= 2)
		{
			return string.Empty;
		}
		else
		{
			return m_ConditionPar[idx];
		}
	}
	public int GetConditionParCount()
	{
		return 2;
	}

	private int[] m_ExtraNum = new int[5];
	public int GetExtraNumbyIndex(int idx)
	{
		if(idx < 0 || idx >= 5)
		{
			return -1;
		}
		else
		{
			return m_ExtraNum[idx];
		}
	}
	public int GetExtraNumCount()
	{
		return 5;
	}

	private int m_GroupType;
	public int GroupType
	{
		get
		{
			return m_GroupType;
		}
	}

	private int m_ID;
	public int ID
	{
		get
		{
			return m_ID;
		}
	}

	private int m_MaxGetItemNum;
	public int MaxGetItemNum
	{
		get
		{
			return m_MaxGetItemNum;
		}
	}

	private int m_MaxUnitDropNum;
	public int MaxUnitDropNum
	{
		get
		{
			return m_MaxUnitDropNum;
		}
	}

	private int m_MinGetItemNum;
	public int MinGetItemNum
	{
		get
		{
			return m_MinGetItemNum;
		}
	}

	private int m_MinUnitDropNum;
	public int MinUnitDropNum
	{
		get
		{
			return m_MinUnitDropNum;
		}
	}

	private int[] m_ProAdjust = new int[5];
	public int GetProAdjustbyIndex(int idx)
	{
		if(idx < 0 || idx >= 5)
		{
			return -1;
		}
		else
		{
			return m_ProAdjust[idx];
		}
	}
	public int GetProAdjustCount()
	{
		return 5;
	}

	private int[] m_Unit = new int[5];
	public int GetUnitbyIndex(int idx)
	{
		if(idx < 0 || idx >= 5)
		{
			return -1;
		}
		else
		{
			return m_Unit[idx];
		}
	}
	public int GetUnitCount()
	{
		return 5;
	}

	private int m_ValidCondition;
	public int ValidCondition
	{
		get
		{
			return m_ValidCondition;
		}
	}

	/// <summary>
	/// Weights are stored exactly as read; nothing in this class sums or scales them.
	/// </summary>
	private int[] m_Weight = new int[5];
	public int GetWeightbyIndex(int idx)
	{
		if(idx < 0 || idx >= 5)
		{
			return -1;
		}
		else
		{
			return m_Weight[idx];
		}
	}
	public int GetWeightCount()
	{
		return 5;
	}

	/// <summary>
	/// Returns true or throws a TableException naming the file when ReaderPList reports failure.
	/// </summary>
	public static bool LoadTable(Dictionary<int, object> _tab)
	{
		if(!(TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab)))
		{
			throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
		}
		return true;
	}

	/// <summary>
	/// Fills each array's five slots from their numbered columns, array by array. Each assignment
	/// reads a fixed column, so their order has no effect. The row is keyed by nkey. A non-string
	/// cell converts to 0, and an empty or non-numeric string throws FormatException.
	/// </summary>
	public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
	{
		// Fewer than 40 cells throws; extra cells are ignored.
		if((int)_ID.MAX_RECORD > valuesList.Count)
		{
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}

		Tab_ItemGroup addItem = new Tab_ItemGroup();

		addItem.m_AdjustPar[0] = Convert.ToInt32(valuesList[(int)_ID.ID_ADJUSTPAR_1] as string);
		addItem.m_AdjustPar[1] = Convert.ToInt32(valuesList[(int)_ID.ID_ADJUSTPAR_2] as string);
		addItem.m_AdjustPar[2] = Convert.ToInt32(valuesList[(int)_ID.ID_ADJUSTPAR_3] as string);
		addItem.m_AdjustPar[3] = Convert.ToInt32(valuesList[(int)_ID.ID_ADJUSTPAR_4] as string);
		addItem.m_AdjustPar[4] = Convert.ToInt32(valuesList[(int)_ID.ID_ADJUSTPAR_5] as string);

		addItem.m_BaseNum[0] = Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_1] as string);
		addItem.m_BaseNum[1] = Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_2] as string);
		addItem.m_BaseNum[2] = Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_3] as string);
		addItem.m_BaseNum[3] = Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_4] as string);
		addItem.m_BaseNum[4] = Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_5] as string);

		addItem.m_ConditionPar[0] = valuesList[(int)_ID.ID_CONDITIONPAR_1] as string;
		addItem.m_ConditionPar[1] = valuesList[(int)_ID.ID_CONDITIONPAR_2] as string;

		addItem.m_ExtraNum[0] = Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_1] as string);
		addItem.m_ExtraNum[1] = Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_2] as string);
		addItem.m_ExtraNum[2] = Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_3] as string);
		addItem.m_ExtraNum[3] = Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_4] as string);
		addItem.m_ExtraNum[4] = Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_5] as string);

		addItem.m_GroupType = Convert.ToInt32(valuesList[(int)_ID.ID_GROUPTYPE] as string);
		addItem.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

		addItem.m_MaxGetItemNum = Convert.ToInt32(valuesList[(int)_ID.ID_MAXGETITEMNUM] as string);

		addItem.m_MaxUnitDropNum = Convert.ToInt32(valuesList[(int)_ID.ID_MAXUNITDROPNUM] as string);

		addItem.m_MinGetItemNum = Convert.ToInt32(valuesList[(int)_ID.ID_MINGETITEMNUM] as string);

		addItem.m_MinUnitDropNum = Convert.ToInt32(valuesList[(int)_ID.ID_MINUNITDROPNUM] as string);

		addItem.m_ProAdjust[0] = Convert.ToInt32(valuesList[(int)_ID.ID_PROADJUST_1] as string);
		addItem.m_ProAdjust[1] = Convert.ToInt32(valuesList[(int)_ID.ID_PROADJUST_2] as string);
		addItem.m_ProAdjust[2] = Convert.ToInt32(valuesList[(int)_ID.ID_PROADJUST_3] as string);
		addItem.m_ProAdjust[3] = Convert.ToInt32(valuesList[(int)_ID.ID_PROADJUST_4] as string);
		addItem.m_ProAdjust[4] = Convert.ToInt32(valuesList[(int)_ID.ID_PROADJUST_5] as string);

		addItem.m_Unit[0] = Convert.ToInt32(valuesList[(int)_ID.ID_UNIT_1] as string);
		addItem.m_Unit[1] = Convert.ToInt32(valuesList[(int)_ID.ID_UNIT_2] as string);
		addItem.m_Unit[2] = Convert.ToInt32(valuesList[(int)_ID.ID_UNIT_3] as string);
		addItem.m_Unit[3] = Convert.ToInt32(valuesList[(int)_ID.ID_UNIT_4] as string);
		addItem.m_Unit[4] = Convert.ToInt32(valuesList[(int)_ID.ID_UNIT_5] as string);

		addItem.m_ValidCondition = Convert.ToInt32(valuesList[(int)_ID.ID_VALIDCONDITION] as string);

		addItem.m_Weight[0] = Convert.ToInt32(valuesList[(int)_ID.ID_WEIGHT_1] as string);
		addItem.m_Weight[1] = Convert.ToInt32(valuesList[(int)_ID.ID_WEIGHT_2] as string);
		addItem.m_Weight[2] = Convert.ToInt32(valuesList[(int)_ID.ID_WEIGHT_3] as string);
		addItem.m_Weight[3] = Convert.ToInt32(valuesList[(int)_ID.ID_WEIGHT_4] as string);
		addItem.m_Weight[4] = Convert.ToInt32(valuesList[(int)_ID.ID_WEIGHT_5] as string);

		// A repeated key is logged, then Add throws ArgumentException, which stops the load.
		if( _object.ContainsKey(nkey) )
		{
			UnityEngine.Debug.Log(nkey.ToString());
		}
		_object.Add(nkey, addItem);
	}

	/// <summary>
	/// Copies each array element by element, bounded by the source list's count. A source list
	/// shorter than the target leaves the remaining slots 0, or null for ConditionPar. A longer one
	/// (more than 5, or more than 2 for ConditionPar) throws IndexOutOfRangeException. Scalar
	/// fields arrive as strings and go through int.Parse, which throws on null or non-numeric text.
	/// An empty Table_List adds nothing, and the method returns true.
	/// </summary>
	public static bool LoadTableByNet(Dictionary<int, object> _tab)
	{
		for(int i = 0; i < Table_List.Count; ++ i)
		{
			Tab_ItemGroup addItem = new Tab_ItemGroup();
			for(int j = 0; j < Table_List[i].m_AdjustPar.Count; ++ j)
			{
				// Source elements are assigned without a cast, unlike some copies in the item
				// loader, so their type must convert implicitly to int.
				addItem.m_AdjustPar[j] = Table_List[i].m_AdjustPar[j];
			}
			for(int j = 0; j < Table_List[i].m_BaseNum.Count; ++ j)
			{
				addItem.m_BaseNum[j] = Table_List[i].m_BaseNum[j];
			}
			for(int j = 0; j < Table_List[i].m_ConditionPar.Count; ++ j)
			{
				addItem.m_ConditionPar[j] = Table_List[i].m_ConditionPar[j];
			}
			for(int j = 0; j < Table_List[i].m_ExtraNum.Count; ++ j)
			{
				addItem.m_ExtraNum[j] = Table_List[i].m_ExtraNum[j];
			}
			addItem.m_GroupType = int.Parse(Table_List[i].m_GroupType);
			addItem.m_ID = int.Parse(Table_List[i].m_ID);
			addItem.m_MaxGetItemNum = int.Parse(Table_List[i].m_MaxGetItemNum);
			addItem.m_MaxUnitDropNum = int.Parse(Table_List[i].m_MaxUnitDropNum);
			addItem.m_MinGetItemNum = int.Parse(Table_List[i].m_MinGetItemNum);
			addItem.m_MinUnitDropNum = int.Parse(Table_List[i].m_MinUnitDropNum);
			for(int j = 0; j < Table_List[i].m_ProAdjust.Count; ++ j)
			{
				addItem.m_ProAdjust[j] = Table_List[i].m_ProAdjust[j];
			}
			for(int j = 0; j < Table_List[i].m_Unit.Count; ++ j)
			{
				addItem.m_Unit[j] = Table_List[i].m_Unit[j];
			}
			addItem.m_ValidCondition = int.Parse(Table_List[i].m_ValidCondition);
			for(int j = 0; j < Table_List[i].m_Weight.Count; ++ j)
			{
				addItem.m_Weight[j] = Table_List[i].m_Weight[j];
			}
			// Keys the row by m_ID parsed a second time, so the key always matches the stored ID.
			int id = int.Parse(Table_List[i].m_ID);
			if( _tab.ContainsKey(id) )
			{
				UnityEngine.Debug.Log(id.ToString());
			}
			_tab.Add(id, addItem);
		}

		return true;
	}
}

}
