//----------------------------------------------
//系统名称：多语言表
//模块名：T_Languages
//功能说明: 多语言表 自动生成请勿改动
//----------------------------------------------
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
namespace VelbeRio.Table
{
[Serializable]
public class Tab_Languages
{ 
	const string TAB_FILE_DATA = "Table/public/Languages.txt";
	static Tab_Languages m_init = null;
	/// <summary>
	/// Created on first access and returned unchanged afterwards. The instance is only needed to
	/// call GetData, because the rows themselves are built by the static loaders.
	/// </summary>
	public static Tab_Languages Init
	{ 
	  get 
	  {
                if (m_init == null)
                    m_init = new Tab_Languages();
                return m_init;
          } 
	}	
	/// <summary>
	/// Stores the received row list in the static Table_List, so LoadTableByNet sees it no matter
	/// which instance this is called on. Call it before LoadTableByNet; otherwise that method finds
	/// the empty initial list and adds nothing.
	/// </summary>
	public void GetData(ProtoMsg.Data_LanguagesBack data_back)
	{
		Table_List = data_back.table_Languages;
	}
	static List<ProtoMsg.T_Languages> Table_List = new List<ProtoMsg.T_Languages>();
	//定义成员变量
	private int				m_ID;
	/// <summary>
	/// Language fields are filled by column number taken from _ID, not by declaration order. For
	/// example, m_De comes from column 8 and m_En from column 2.
	/// </summary>
	private string				m_De;
	private string				m_En;
	private string				m_Fr;
	private string				m_Ja;
	private string				m_Ko;
	private string				m_Pt;
	private string				m_ZhHans;
	private string				m_ZhHant;

	//通过文件
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

    public int ID
    {
        get
        {
			return  m_ID;
        }
    }

    public string De
    {
        get
        {
			return  m_De;
        }
    }

    public string En
    {
        get
        {
			return  m_En;
        }
    }

    public string Fr
    {
        get
        {
			return  m_Fr;
        }
    }

    public string Ja
    {
        get
        {
			return  m_Ja;
        }
    }

    public string Ko
    {
        get
        {
			return  m_Ko;
        }
    }

    public string Pt
    {
        get
        {
			return  m_Pt;
        }
    }

    public string ZhHans
    {
        get
        {
			return  m_ZhHans;
        }
    }

    public string ZhHant
    {
        get
        {
			return  m_ZhHant;
        }
    }

	public static bool LoadTable(Dictionary<int, object> _tab)
	{
		// 解析文件
		// 通过加载的泛型的方式来解析表文件
		if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
		{
			throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
		}
		return true;
	}
	
	/// <summary>
	/// Turns one row of column strings into a new instance and adds it to _object under nkey. That
	/// key is supplied by the caller, not parsed from the ID column.
	/// </summary>
	public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
	{ 
		// 如果 value List里面的数据比 MAX_RECORD列数少。说明这个数据有问题（列数不对）
		if (valuesList.Count < (int)_ID.MAX_RECORD)
		{
			// MAX_RECORD is 10 here. A row with 9 columns throws; a row with 11 or more passes,
			// and the extra columns are ignored.
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                           GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}
		Tab_Languages data = new Tab_Languages();

		// A cell that is not a string becomes null through as, and Convert.ToInt32 turns null into
		// 0. Non-numeric text throws FormatException.
		data.m_ID =  System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

		data.m_De = valuesList[(int)_ID.ID_DE] as string;

		data.m_En = valuesList[(int)_ID.ID_EN] as string;

		data.m_Fr = valuesList[(int)_ID.ID_FR] as string;

		data.m_Ja = valuesList[(int)_ID.ID_JA] as string;

		data.m_Ko = valuesList[(int)_ID.ID_KO] as string;

		data.m_Pt = valuesList[(int)_ID.ID_PT] as string;

		data.m_ZhHans = valuesList[(int)_ID.ID_ZH_HANS] as string;

		data.m_ZhHant = valuesList[(int)_ID.ID_ZH_HANT] as string;

                // A duplicate key is only logged here. The Add below then throws
                // ArgumentException, so the log shows which key stopped the load.
                if (_object.ContainsKey(nkey))
                {
                    Debug.Log(nkey.ToString());
                }
                _object.Add(nkey, data);
	}

	public static bool LoadTableByNet(Dictionary<int, object> _tab)
	{	
		
		for (int i = 0; i < Table_List.Count; ++i)
		{		
		    Tab_Languages data = new Tab_Languages();
		
		    // Unlike Convert.ToInt32 in the file path, int.Parse throws on a null ID instead of
		    // giving 0.
		    data.m_ID =  int.Parse(Table_List[i].m_ID);

		    data.m_De =  Table_List[i].m_De;

		    data.m_En =  Table_List[i].m_En;

		    data.m_Fr =  Table_List[i].m_Fr;

		    data.m_Ja =  Table_List[i].m_Ja;

		    data.m_Ko =  Table_List[i].m_Ko;

		    data.m_Pt =  Table_List[i].m_Pt;

		    data.m_ZhHans =  Table_List[i].m_ZhHans;

		    data.m_ZhHant =  Table_List[i].m_ZhHant;

                int nKey = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey.ToString());
                }
                _tab.Add(nKey, data);
			}

		return true;
	}
	
	enum _ID 
	{
		INVLAID_INDEX = -1,
		/// <summary>
		/// Column 1 has no member and is never read.
		/// </summary>
		ID_ID	=	0,
		ID_EN	=	2,
		ID_ZH_HANS	=	3,
		ID_ZH_HANT	=	4,
		ID_JA	=	5,
		ID_KO	=	6,
		ID_FR	=	7,
		ID_DE	=	8,
		ID_PT	=	9,
		MAX_RECORD
	}
}
}
