/*
 * Builds item book records and loads them into a caller's dictionary from a table file or from a
 * received message. For the file, TableManager.ReaderPList calls SerializableTable once per row.
 * For the message, LoadTableByNet walks the static Table_List that GetData sets, so GetData must
 * come first or nothing is added. Every column except UnlockGate is converted to int.
 */
using System;
using System.Collections.Generic;

namespace VelbeRio.Table
{

[Serializable]
public class Tab_ItemBook
{
	/// <summary>
	/// Column positions in a file row. Column 1 has no entry and is never read, and a row needs at
	/// least MAX_RECORD (15) cells.
	/// </summary>
	private enum _ID : int
	{
		INVLAID_INDEX = -1,
		ID_ID = 0,
		ID_SAVETYPE = 2,
		ID_SAVEID = 3,
		ID_FRISTITEM = 4,
		ID_DEFAULTHASFRISTITEM = 5,
		ID_NOITEMICON = 6,
		ID_ISLOCK = 7,
		ID_UNLOCKTIP = 8,
		ID_UNLOCKGATE = 9,
		ID_NEXTITEMBOOK = 10,
		ID_QUALITY = 11,
		ID_BELONGEDHEROID = 12,
		ID_BROTHER = 13,
		ID_UNLOCK_LEVEL = 14,
		MAX_RECORD = 15
	}

	const string TAB_FILE_DATA = "Table/public/item/ItemBook.txt";
	private static Tab_ItemBook m_init = null;
	public Tab_ItemBook()
	{
	}

	/// <summary>
	/// Static, so GetData called on the Init instance sets what LoadTableByNet reads. It starts
	/// empty.
	/// </summary>
	private static List<ProtoMsg.T_ItemBook> Table_List = new List<ProtoMsg.T_ItemBook>();
	public static Tab_ItemBook Init
	{
		get
		{
			// Creates the instance on first access and reuses it afterward.
			if(m_init == null)
			{
				m_init = new Tab_ItemBook();
			}

			return m_init;
		}
	}

	public void GetData( ProtoMsg.Data_ItemBookBack data_back )
	{
		Table_List = data_back.table_ItemBook;
	}

	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	private int m_DefaultHasFristItem;
	public int DefaultHasFristItem
	{
		get
		{
			return m_DefaultHasFristItem;
		}
	}

	private int m_FristItem;
	public int FristItem
	{
		get
		{
			return m_FristItem;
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

	private int m_IsLock;
	public int IsLock
	{
		get
		{
			return m_IsLock;
		}
	}

	private int m_NextItemBook;
	public int NextItemBook
	{
		get
		{
			return m_NextItemBook;
		}
	}

	private int m_NoItemIcon;
	public int NoItemIcon
	{
		get
		{
			return m_NoItemIcon;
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

	/// <summary>
	/// Kept as the raw cell text; this is the only column not converted to a number.
	/// </summary>
	private string m_UnlockGate;
	public string UnlockGate
	{
		get
		{
			return m_UnlockGate;
		}
	}

	private int m_UnlockTip;
	public int UnlockTip
	{
		get
		{
			return m_UnlockTip;
		}
	}

	private int m_Quality;
	public int Quality
	{
		get
		{
			return m_Quality;
		}
	}

	private int m_BelongedHeroID;
	public int BelongedHeroID
	{
		get
		{
			return m_BelongedHeroID;
		}
	}

	private int m_Brother;
	public int Brother
	{
		get
		{
			return m_Brother;
		}
	}

	private int m_UnlockLevel;
	public int UnlockLevel
	{
		get
		{
			return m_UnlockLevel;
		}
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
	/// Keys the new row by the reader's nkey, not by the ID column. A non-string cell becomes null
	/// through 'as string' and converts to 0. An empty or non-numeric string throws
	/// FormatException. Fewer than 15 cells throws before any parsing, and extra cells are ignored.
	/// </summary>
	public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
	{
		if((int)_ID.MAX_RECORD > valuesList.Count)
		{
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}

		Tab_ItemBook addItem = new Tab_ItemBook();

		addItem.m_DefaultHasFristItem = Convert.ToInt32(valuesList[(int)_ID.ID_DEFAULTHASFRISTITEM] as string);

		addItem.m_FristItem = Convert.ToInt32(valuesList[(int)_ID.ID_FRISTITEM] as string);

		addItem.m_Quality = Convert.ToInt32(valuesList[(int)_ID.ID_QUALITY] as string);

		addItem.m_Brother = Convert.ToInt32(valuesList[(int)_ID.ID_BROTHER] as string);

		addItem.m_UnlockLevel = Convert.ToInt32(valuesList[(int)_ID.ID_UNLOCK_LEVEL] as string);

		addItem.m_BelongedHeroID = Convert.ToInt32(valuesList[(int)_ID.ID_BELONGEDHEROID] as string);
		
		addItem.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

		addItem.m_IsLock = Convert.ToInt32(valuesList[(int)_ID.ID_ISLOCK] as string);

		addItem.m_NextItemBook = Convert.ToInt32(valuesList[(int)_ID.ID_NEXTITEMBOOK] as string);

		addItem.m_NoItemIcon = Convert.ToInt32(valuesList[(int)_ID.ID_NOITEMICON] as string);

		addItem.m_SaveID = Convert.ToInt32(valuesList[(int)_ID.ID_SAVEID] as string);

		addItem.m_SaveType = Convert.ToInt32(valuesList[(int)_ID.ID_SAVETYPE] as string);

		addItem.m_UnlockGate = valuesList[(int)_ID.ID_UNLOCKGATE] as string;

		addItem.m_UnlockTip = Convert.ToInt32(valuesList[(int)_ID.ID_UNLOCKTIP] as string);

		// A repeated key is logged, then Add throws ArgumentException for it, ending the load.
		if( _object.ContainsKey(nkey) )
		{
			UnityEngine.Debug.Log(nkey.ToString());
		}
		_object.Add(nkey, addItem);
	}

	/// <summary>
	/// Keys each row by its parsed m_ID and returns true after the last entry. int.Parse throws on
	/// null or non-numeric fields, where the file path would turn a null into 0.
	/// </summary>
	public static bool LoadTableByNet(Dictionary<int, object> _tab)
	{
		for(int i = 0; i < Table_List.Count; ++ i)
		{
			Tab_ItemBook addItem = new Tab_ItemBook();
			addItem.m_DefaultHasFristItem = int.Parse(Table_List[i].m_DefaultHasFristItem);
			addItem.m_FristItem = int.Parse(Table_List[i].m_FristItem);
			addItem.m_Quality = int.Parse(Table_List[i].m_Quality);
			addItem.m_Brother = int.Parse(Table_List[i].m_Brother);
			addItem.m_UnlockLevel = int.Parse(Table_List[i].m_UnlockLevel);
			addItem.m_BelongedHeroID = int.Parse(Table_List[i].m_BelongedHeroID);
			addItem.m_ID = int.Parse(Table_List[i].m_ID);
			addItem.m_IsLock = int.Parse(Table_List[i].m_IsLock);
			addItem.m_NextItemBook = int.Parse(Table_List[i].m_NextItemBook);
			addItem.m_NoItemIcon = int.Parse(Table_List[i].m_NoItemIcon);
			addItem.m_SaveID = int.Parse(Table_List[i].m_SaveID);
			addItem.m_SaveType = int.Parse(Table_List[i].m_SaveType);
			addItem.m_UnlockGate = Table_List[i].m_UnlockGate;
			addItem.m_UnlockTip = int.Parse(Table_List[i].m_UnlockTip);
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
