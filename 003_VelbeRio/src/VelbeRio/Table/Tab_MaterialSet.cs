//----------------------------------------------
//系统名称：MaterialSetTable
//模块名：T_MaterialSet
//功能说明: MaterialSetTable 自动生成请勿改动
//----------------------------------------------
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
namespace VelbeRio.Table
{
[Serializable]
public class Tab_MaterialSet
{ 
	const string TAB_FILE_DATA = "Table/client/weather/MaterialSet.txt";
	static Tab_MaterialSet m_init = null;
	public static Tab_MaterialSet Init
	{ 
	  get 
	  {
                if (m_init == null)
                    m_init = new Tab_MaterialSet();
                return m_init;
          } 
	}	
	public void GetData(ProtoMsg.Data_MaterialSetBack data_back)
	{
		// Replaces the static list that LoadTableByNet reads, so this must be called first.
		Table_List = data_back.table_MaterialSet;
	}
	static List<ProtoMsg.T_MaterialSet> Table_List = new List<ProtoMsg.T_MaterialSet>();
	//定义成员变量
	private string				m_Material;
	/// <summary>
	/// Read from column 0, while m_Material comes from column 2.
	/// </summary>
	private int				m_MaterialSetID;

	//通过文件
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

    public string Material
    {
        get
        {
			return  m_Material;
        }
    }

    public int MaterialSetID
    {
        get
        {
			return  m_MaterialSetID;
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
	/// Builds one instance per row. With MAX_RECORD at 3, each row needs at least columns 0 to 2,
	/// and column 1 is skipped.
	/// </summary>
	public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
	{ 
		// 如果 value List里面的数据比 MAX_RECORD列数少。说明这个数据有问题（列数不对）
		if (valuesList.Count < (int)_ID.MAX_RECORD)
		{
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                           GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}
		Tab_MaterialSet data = new Tab_MaterialSet();

		// Stays null when the cell is not a string.
		data.m_Material = valuesList[(int)_ID.ID_MATERIAL] as string;

		// An empty or non-string cell gives 0 here; text such as "abc" throws FormatException.
		data.m_MaterialSetID =  System.Convert.ToInt32(valuesList[(int)_ID.ID_MATERIALSETID] as string);

                // A repeated key is logged, and the Add that follows throws ArgumentException.
                if (_object.ContainsKey(nkey))
                {
                    Debug.Log(nkey.ToString());
                }
                _object.Add(nkey, data);
	}

	/// <summary>
	/// Keys each row by its parsed MaterialSetID. Two rows with the same ID make Add throw after
	/// the key has been logged.
	/// </summary>
	public static bool LoadTableByNet(Dictionary<int, object> _tab)
	{	
		
		for (int i = 0; i < Table_List.Count; ++i)
		{		
		    Tab_MaterialSet data = new Tab_MaterialSet();
		
		    data.m_Material =  Table_List[i].m_Material;

		    data.m_MaterialSetID =  int.Parse(Table_List[i].m_MaterialSetID);

                int nKey = int.Parse(Table_List[i].m_MaterialSetID);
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
		ID_MATERIALSETID	=	0,
		ID_MATERIAL	=	2,
		MAX_RECORD
	}
}
}
