/*
 * Builds item records and loads them into a caller's dictionary from one of two sources. One
 * source is a table file: LoadTable hands SerializableTable to TableManager.ReaderPList, which
 * builds one Tab_Item per row from fixed column positions. The other is the static Table_List that
 * GetData fills from a received message, which LoadTableByNet walks, so GetData must run first or
 * nothing is added. Both paths write the private fields directly and pass the passive-skill cells
 * through InitPasstiveSkillParams. After loading, rows are read only through getters and
 * bounds-checked index methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using static Actor;

namespace VelbeRio.Table
{

[Serializable]
public class Tab_Item
{
	/// <summary>
	/// Column positions within one row of the table file. Index 1 has no entry and is never read.
	/// MAX_RECORD is the minimum cell count SerializableTable accepts.
	/// </summary>
	private enum _ID : int
	{
		INVLAID_INDEX = -1,
		ID_ID = 0,
		ID_ICON = 2,
		ID_NAME = 3,
		ID_EXPLAIN = 4,
		ID_EXPLAINPAR_1 = 5,
		ID_EXPLAINPAR_2 = 6,
		ID_EXPLAINPAR_3 = 7,
		ID_ADDITIONEXPLAIN_1 = 8,
		ID_ADDITIONEXPLAIN_2 = 9,
		ID_HIGHERLVHABITAT_1 = 10,
		ID_HIGHERLVHABITAT_2 = 11,
		ID_HIGHERLVHABITAT_3 = 12,
		ID_TYPE = 13,
		ID_SAVETYPE = 14,
		ID_SAVEID = 15,
		ID_MAXHOLDNUMBER = 16,
		ID_RANK = 17,
		ID_LV = 18,
		ID_NEXTLVITEM = 19,
		ID_DEKARON = 20,
		ID_GETNEEDRES = 21,
		ID_GETRESNUMBER = 22,
		ID_GETNEEDITEM = 23,
		ID_GETITEMNUMBER = 24,
		ID_GETNEEDITEM2 = 25,
		ID_GETITEMNUMBER2 = 26,
		ID_EQUIPEFFECTTYPE = 27,
		ID_EQUIPEFFECTPRO_1 = 28,
		ID_EQUIPEFFECTPRO_2 = 29,
		ID_EQUIPEFFECTPRO_3 = 30,
		ID_PASSITVESKILL_PARAM_1 = 31,
		ID_PASSITVESKILL_PARAM_2 = 32,
		ID_PASSITVESKILL_PARAM_3 = 33,
		ID_PASSITVESKILL_PARAM_4 = 34,
		ID_PASSITVESKILL_PARAM_5 = 35,
		MAX_RECORD = 36
	}

	const string TAB_FILE_DATA = "Table/public/item/Item.txt";
	/// <summary>
	/// Created lazily by Init. It carries no row data and only gives GetData an instance to be
	/// called on.
	/// </summary>
	private static Tab_Item m_init = null;

	public Tab_Item()
	{
	}

	/// <summary>
	/// Static, so every instance shares it. GetData replaces it and LoadTableByNet reads it, and it
	/// stays an empty list until GetData runs.
	/// </summary>
	private static List<ProtoMsg.T_Item> Table_List = new List<ProtoMsg.T_Item>();
	public static Tab_Item Init
	{
		get
		{
			// Creates the instance on first access; later calls return the same object.
			if(m_init == null)
			{
				m_init = new Tab_Item();
			}

			return m_init;
		}
	}

	/// <summary>
	/// Assigns the received list itself rather than a copy, so later changes to
	/// data_back.table_Item are what LoadTableByNet sees.
	/// </summary>
	public void GetData( ProtoMsg.Data_ItemBack data_back )
	{
		Table_List = data_back.table_Item;
	}

	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	/// <summary>
	/// Two slots. File loading fills both, while network loading fills as many as the source list
	/// holds and leaves the rest 0.
	/// </summary>
	private int[] m_AdditionExplain = new int[2];
	/// <summary>
	/// An index outside 0..1 returns -1 instead of throwing; for example, idx 2 gives -1.
	/// GetAdditionExplainCount supplies the loop bound.
	/// </summary>
	public int GetAdditionExplainbyIndex(int idx)
	{
		if(idx < 0 || idx >= 2)
		{
			return -1;
		}
		else
		{
			return m_AdditionExplain[idx];
		}
	}
	public int GetAdditionExplainCount()
	{
		return 2;
	}

	private int m_Dekaron;
	public int Dekaron
	{
		get
		{
			return m_Dekaron;
		}
	}

	private int[] m_EquipEffectPro = new int[3];
	public int GetEquipEffectProbyIndex(int idx)
	{
		if(idx < 0 || idx >= 3)
		{
			return -1;
		}
		else
		{
			return m_EquipEffectPro[idx];
		}
	}

	/// <summary>
	/// Rebuilt by InitPasstiveSkillParams. The getter returns the live list, so a caller that
	/// modifies it changes this item.
	/// </summary>
	List<PSAttStr> m_PasstiveSkillParams = new List<PSAttStr>();
	public List<PSAttStr> GetPasstiveSkillParams()
	{
		return m_PasstiveSkillParams;
	}

	public int GetEquipEffectProCount()
	{
		return 3;
	}

	private int m_EquipEffectType;
	public int EquipEffectType
	{
		get
		{
			return m_EquipEffectType;
		}
	}

	private int m_Explain;
	public int Explain
	{
		get
		{
			return m_Explain;
		}
	}

	/// <summary>
	/// Float parameters. Unlike the int arrays, an out-of-range index returns 0.0f rather than -1.
	/// </summary>
	private float[] m_ExplainPar = new float[3];
	public float GetExplainParbyIndex(int idx)
	{
		if(idx < 0 || idx >= 3)
		{
			return 0.0f;
		}
		else
		{
			return m_ExplainPar[idx];
		}
	}
	public int GetExplainParCount()
	{
		return 3;
	}

	private int[] m_GetItemNumber = new int[2];
	public int GetGetItemNumberbyIndex(int idx)
	{
		if(idx < 0 || idx >= 2)
		{
			return -1;
		}
		else
		{
			return m_GetItemNumber[idx];
		}
	}
	public int GetGetItemNumberCount()
	{
		return 2;
	}

	private int[] m_GetNeedItem = new int[2];
	public int GetGetNeedItembyIndex(int idx)
	{
		if(idx < 0 || idx >= 2)
		{
			return -1;
		}
		else
		{
			return m_GetNeedItem[idx];
		}
	}
	public int GetGetNeedItemCount()
	{
		return 2;
	}

	private int m_GetNeedRes;
	public int GetNeedRes
	{
		get
		{
			return m_GetNeedRes;
		}
	}

	private int m_GetResNumber;
	public int GetResNumber
	{
		get
		{
			return m_GetResNumber;
		}
	}

	/// <summary>
	/// Raw cell strings, never parsed. An out-of-range index returns string.Empty.
	/// </summary>
	private string[] m_HigherLvHabitat = new string[3];
	public string GetHigherLvHabitatbyIndex(int idx)
	{
		if(idx < 0 || idx >= 3)
		{
			return string.Empty;
		}
		else
		{
			return m_HigherLvHabitat[idx];
		}
	}
	public int GetHigherLvHabitatCount()
	{
		return 3;
	}

	private int m_ID;
	public int ID
	{
		get
		{
			return m_ID;
		}
	}

	private int m_Icon;
	public int Icon
	{
		get
		{
			return m_Icon;
		}
	}

	private int m_LV;
	public int LV
	{
		get
		{
			return m_LV;
		}
	}

	private int m_MaxHoldNumber;
	public int MaxHoldNumber
	{
		get
		{
			return m_MaxHoldNumber;
		}
	}

	private int m_Name;
	public int Name
	{
		get
		{
			return m_Name;
		}
	}

	private int m_NextLvItem;
	public int NextLvItem
	{
		get
		{
			return m_NextLvItem;
		}
	}

	private int m_Rank;
	public int Rank
	{
		get
		{
			return m_Rank;
		}
	}

	private int m_SaveID;
	public int SaveID
	{
		get
		{
			return m_SaveID;
		}
	}

	private int m_SaveType;
	public int SaveType
	{
		get
		{
			return m_SaveType;
		}
	}

	private int m_Type;
	public int Type
	{
		get
		{
			return m_Type;
		}
	}

	/// <summary>
	/// Returns true or throws: a false result from ReaderPList becomes a TableException naming the
	/// file.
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
	/// Builds one item from one row and adds it under nkey, not under the parsed ID column. Cells
	/// are fetched with 'as string', so a non-string cell becomes null, which Convert.ToInt32 turns
	/// into 0. An empty or non-numeric string throws FormatException instead.
	/// </summary>
	public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
	{
		// Only too few cells fail. A row with more than 36 cells passes, and the extra cells are
		// ignored.
		if((int)_ID.MAX_RECORD > valuesList.Count)
		{
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}

		Tab_Item addItem = new Tab_Item();

		addItem.m_AdditionExplain[0] = Convert.ToInt32(valuesList[(int)_ID.ID_ADDITIONEXPLAIN_1] as string);
		addItem.m_AdditionExplain[1] = Convert.ToInt32(valuesList[(int)_ID.ID_ADDITIONEXPLAIN_2] as string);

		addItem.m_Dekaron = Convert.ToInt32(valuesList[(int)_ID.ID_DEKARON] as string);

		addItem.m_EquipEffectPro[0] = Convert.ToInt32(valuesList[(int)_ID.ID_EQUIPEFFECTPRO_1] as string);
		addItem.m_EquipEffectPro[1] = Convert.ToInt32(valuesList[(int)_ID.ID_EQUIPEFFECTPRO_2] as string);
		addItem.m_EquipEffectPro[2] = Convert.ToInt32(valuesList[(int)_ID.ID_EQUIPEFFECTPRO_3] as string);


		addItem.m_EquipEffectType = Convert.ToInt32(valuesList[(int)_ID.ID_EQUIPEFFECTTYPE] as string);

		addItem.m_Explain = Convert.ToInt32(valuesList[(int)_ID.ID_EXPLAIN] as string);

		// InvariantCulture makes "1.5" parse as 1.5 whatever the machine locale. The int columns
		// use Convert.ToInt32 with no culture argument.
		addItem.m_ExplainPar[0] = Convert.ToSingle(valuesList[(int)_ID.ID_EXPLAINPAR_1] as string, CultureInfo.InvariantCulture);
		addItem.m_ExplainPar[1] = Convert.ToSingle(valuesList[(int)_ID.ID_EXPLAINPAR_2] as string, CultureInfo.InvariantCulture);
		addItem.m_ExplainPar[2] = Convert.ToSingle(valuesList[(int)_ID.ID_EXPLAINPAR_3] as string, CultureInfo.InvariantCulture);

		addItem.m_GetItemNumber[0] = Convert.ToInt32(valuesList[(int)_ID.ID_GETITEMNUMBER] as string);
		addItem.m_GetItemNumber[1] = Convert.ToInt32(valuesList[(int)_ID.ID_GETITEMNUMBER2] as string);

		addItem.m_GetNeedItem[0] = Convert.ToInt32(valuesList[(int)_ID.ID_GETNEEDITEM] as string);
		addItem.m_GetNeedItem[1] = Convert.ToInt32(valuesList[(int)_ID.ID_GETNEEDITEM2] as string);

		addItem.m_GetNeedRes = Convert.ToInt32(valuesList[(int)_ID.ID_GETNEEDRES] as string);

		addItem.m_GetResNumber = Convert.ToInt32(valuesList[(int)_ID.ID_GETRESNUMBER] as string);

		addItem.m_HigherLvHabitat[0] = valuesList[(int)_ID.ID_HIGHERLVHABITAT_1] as string;
		addItem.m_HigherLvHabitat[1] = valuesList[(int)_ID.ID_HIGHERLVHABITAT_2] as string;
		addItem.m_HigherLvHabitat[2] = valuesList[(int)_ID.ID_HIGHERLVHABITAT_3] as string;

		addItem.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

		addItem.m_Icon = Convert.ToInt32(valuesList[(int)_ID.ID_ICON] as string);

		addItem.m_LV = Convert.ToInt32(valuesList[(int)_ID.ID_LV] as string);

		addItem.m_MaxHoldNumber = Convert.ToInt32(valuesList[(int)_ID.ID_MAXHOLDNUMBER] as string);

		addItem.m_Name = Convert.ToInt32(valuesList[(int)_ID.ID_NAME] as string);

		addItem.m_NextLvItem = Convert.ToInt32(valuesList[(int)_ID.ID_NEXTLVITEM] as string);

		addItem.m_Rank = Convert.ToInt32(valuesList[(int)_ID.ID_RANK] as string);

		addItem.m_SaveID = Convert.ToInt32(valuesList[(int)_ID.ID_SAVEID] as string);

		addItem.m_SaveType = Convert.ToInt32(valuesList[(int)_ID.ID_SAVETYPE] as string);

		addItem.m_Type = Convert.ToInt32(valuesList[(int)_ID.ID_TYPE] as string);

		string[] srcStets = new string[5];
		srcStets[0] = valuesList[(int)_ID.ID_PASSITVESKILL_PARAM_1] as string;
		srcStets[1] = valuesList[(int)_ID.ID_PASSITVESKILL_PARAM_2] as string;
		srcStets[2] = valuesList[(int)_ID.ID_PASSITVESKILL_PARAM_3] as string;
		srcStets[3] = valuesList[(int)_ID.ID_PASSITVESKILL_PARAM_4] as string;
		srcStets[4] = valuesList[(int)_ID.ID_PASSITVESKILL_PARAM_5] as string;

		InitPasstiveSkillParams(addItem, srcStets);

		// A repeated key is logged first, then Dictionary.Add throws ArgumentException for it,
		// which stops the load.
		if( _object.ContainsKey(nkey) )
		{
			UnityEngine.Debug.Log(nkey.ToString());
		}
		_object.Add(nkey, addItem);
	}
	/// <summary>
	/// Each cell is read as "attributeId|value" with integer parts. Cells of length 2 or less count
	/// as empty and are skipped, so an unused slot adds no entry. Attributes from CRITICAL through
	/// CD_REDUCTION (by enum number) are stored as value / 100. For example, "x|1500" with x in that
	/// range gives 15.0, and outside it gives 1500.0.
	/// </summary>
	private static void InitPasstiveSkillParams(Tab_Item ti, string[] src)
	{
		// Clearing first means repeated calls on the same item replace the list rather than append
		// to it, and LoadTableByNet can call this more than once per item.
		ti.m_PasstiveSkillParams.Clear();
		
		for (int i = 0; i < src.Length; i++)
		{
			// A null cell throws NullReferenceException here. A cell longer than 2 characters with
			// no '|' splits into one part, so stemp[1] throws IndexOutOfRangeException. A
			// non-integer part makes int.Parse throw FormatException.
			if (src[i].Length > 2)
			{
				string[] stemp = src[i].Split('|');
				PSAttStr att = new PSAttStr();
				att.attID = (ActorAttribute)(int.Parse(stemp[0]));
				float value = int.Parse(stemp[1]);
				if ((int)att.attID >= (int)ActorAttribute.CRITICAL && (int)att.attID <= (int)ActorAttribute.CD_REDUCTION )
				{
					value /= 100.0f;
				}
				att.attV = value;
				ti.m_PasstiveSkillParams.Add(att);
			}
		}
	}

	/// <summary>
	/// Converts every Table_List entry and returns true once the list is exhausted; an empty list
	/// adds nothing. Numeric fields arrive as strings and go through int.Parse, which throws on
	/// null, where the file path would give 0.
	/// </summary>
	public static bool LoadTableByNet(Dictionary<int, object> _tab)
	{
		for(int i = 0; i < Table_List.Count; ++ i)
		{
			Tab_Item addItem = new Tab_Item();
			// Copies as many values as the source holds. Fewer than 2 leaves the later slots 0,
			// and more than 2 throws IndexOutOfRangeException. The other array copies below follow
			// the same rule with their own sizes.
			for(int j = 0; j < Table_List[i].m_AdditionExplain.Count; ++ j)
			{
				addItem.m_AdditionExplain[j] = (int)Table_List[i].m_AdditionExplain[j];
			}
			addItem.m_Dekaron = int.Parse(Table_List[i].m_Dekaron);
			for(int j = 0; j < Table_List[i].m_EquipEffectPro.Count; ++ j)
			{
				addItem.m_EquipEffectPro[j] = Table_List[i].m_EquipEffectPro[j];
			}
			addItem.m_EquipEffectType = int.Parse(Table_List[i].m_EquipEffectType);
			addItem.m_Explain = int.Parse(Table_List[i].m_Explain);
			for(int j = 0; j < Table_List[i].m_ExplainPar.Count; ++ j)
			{
				addItem.m_ExplainPar[j] = (float)Table_List[i].m_ExplainPar[j];
			}
			for(int j = 0; j < Table_List[i].m_GetItemNumber.Count; ++ j)
			{
				addItem.m_GetItemNumber[j] = (int)Table_List[i].m_GetItemNumber[j];
			}
			for(int j = 0; j < Table_List[i].m_GetNeedItem.Count; ++ j)
			{
				addItem.m_GetNeedItem[j] = (int)Table_List[i].m_GetNeedItem[j];
			}
			addItem.m_GetNeedRes = int.Parse(Table_List[i].m_GetNeedRes);
			addItem.m_GetResNumber = int.Parse(Table_List[i].m_GetResNumber);
			for(int j = 0; j < Table_List[i].m_HigherLvHabitat.Count; ++ j)
			{
				addItem.m_HigherLvHabitat[j] = Table_List[i].m_HigherLvHabitat[j];
			}
			addItem.m_ID = int.Parse(Table_List[i].m_ID);
			addItem.m_Icon = int.Parse(Table_List[i].m_Icon);
			addItem.m_LV = int.Parse(Table_List[i].m_LV);
			addItem.m_MaxHoldNumber = int.Parse(Table_List[i].m_MaxHoldNumber);
			addItem.m_Name = int.Parse(Table_List[i].m_Name);
			addItem.m_NextLvItem = int.Parse(Table_List[i].m_NextLvItem);
			addItem.m_Rank = int.Parse(Table_List[i].m_Rank);
			addItem.m_SaveID = int.Parse(Table_List[i].m_SaveID);
			addItem.m_SaveType = int.Parse(Table_List[i].m_SaveType);
			addItem.m_Type = int.Parse(Table_List[i].m_Type);
			// Each pass rebuilds the whole list from the full source array, and
			// InitPasstiveSkillParams clears first, so n passes give the same list as one. An
			// empty source list makes no call and leaves the list empty.
			for (int j = 0; j < Table_List[i].m_PasstiveSkillParams.Count; j++)
			{
				InitPasstiveSkillParams(addItem, Table_List[i].m_PasstiveSkillParams.ToArray());
			}
			// The key is m_ID parsed a second time, so here the dictionary key always equals the
			// item's ID.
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
