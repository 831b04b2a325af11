//----------------------------------------------
//系统名称：怪物小队表
//模块名：T_NpcTeam
//功能说明: 怪物小队表 自动生成请勿改动
//----------------------------------------------
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
namespace VelbeRio.Table
{
[Serializable]
public class Tab_NpcTeam
{ 
	const string TAB_FILE_DATA = "Table/public/gate/NpcTeam.txt";
	static Tab_NpcTeam m_init = null;
	public static Tab_NpcTeam Init
	{ 
	  get 
	  {
                if (m_init == null)
                    m_init = new Tab_NpcTeam();
                return m_init;
          } 
	}	
	public void GetData(ProtoMsg.Data_NpcTeamBack data_back)
	{
		Table_List = data_back.table_NpcTeam;
	}
	static List<ProtoMsg.T_NpcTeam> Table_List = new List<ProtoMsg.T_NpcTeam>();
	//定义成员变量
	private int[]				m_Boss = new int[3];
	/// <summary>
	/// Five elite slots from columns 12 to 16.
	/// </summary>
	private int[]				m_Elite = new int[5];
	private int				m_ID;
	/// <summary>
	/// Ten normal slots from columns 2 to 11.
	/// </summary>
	private int[]				m_Normal = new int[10];

	//通过文件
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

			/// <summary>
				/// 得到Boss字段 通过ID
				/// </summary>
				///
			public int  GetBossbyIndex(int idx)
			{
				// Valid indexes are 0 to 2. Anything else returns -1, the same value a stored -1
				// would give.
				if(idx < 3 && idx >= 0)
				{
					return m_Boss[idx];
				}
				return (int)_ID.INVLAID_INDEX;
		
			}


			/// <summary>
			/// 得到整个数组的数量
			/// </summary>
		public int GetBossCount() 
		{
			// Always 3, the array size, even when fewer bosses were received over the network.
			return 3;
		}
	

			/// <summary>
				/// 得到Elite字段 通过ID
				/// </summary>
				///
			public int  GetElitebyIndex(int idx)
			{
				// Valid indexes are 0 to 4. Outside that range, -1 is returned.
				if(idx < 5 && idx >= 0)
				{
					return m_Elite[idx];
				}
				return (int)_ID.INVLAID_INDEX;
		
			}


			/// <summary>
			/// 得到整个数组的数量
			/// </summary>
		public int GetEliteCount() 
		{
			return 5;
		}
	

    public int ID
    {
        get
        {
			return  m_ID;
        }
    }

			/// <summary>
				/// 得到Normal字段 通过ID
				/// </summary>
				///
			public int  GetNormalbyIndex(int idx)
			{
				// Valid indexes are 0 to 9. Outside that range, -1 is returned.
				if(idx < 10 && idx >= 0)
				{
					return m_Normal[idx];
				}
				return (int)_ID.INVLAID_INDEX;
		
			}


			/// <summary>
			/// 得到整个数组的数量
			/// </summary>
		public int GetNormalCount() 
		{
			return 10;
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
	
	public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
	{ 
		// 如果 value List里面的数据比 MAX_RECORD列数少。说明这个数据有问题（列数不对）
		if (valuesList.Count < (int)_ID.MAX_RECORD)
		{
			// MAX_RECORD is 20 (ID_BOSS_3 at 19 plus one), so every row needs columns 0 to 19.
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                           GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}
		Tab_NpcTeam data = new Tab_NpcTeam();
		// The boss slots are read first, though they are the last columns; every value is fetched
		// by its enum index, so the read order does not matter.
		data.m_Boss[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_BOSS_1] as string);

		data.m_Boss[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_BOSS_2] as string);

		data.m_Boss[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_BOSS_3] as string);

		data.m_Elite[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ELITE_1] as string);

		data.m_Elite[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ELITE_2] as string);

		data.m_Elite[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ELITE_3] as string);

		data.m_Elite[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ELITE_4] as string);

		data.m_Elite[4] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ELITE_5] as string);

		// The ID comes from column 0, but the row is stored under the caller's nkey.
		data.m_ID =  System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

		data.m_Normal[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_1] as string);

		data.m_Normal[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_2] as string);

		data.m_Normal[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_3] as string);

		data.m_Normal[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_4] as string);

		data.m_Normal[4] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_5] as string);

		data.m_Normal[5] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_6] as string);

		data.m_Normal[6] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_7] as string);

		data.m_Normal[7] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_8] as string);

		data.m_Normal[8] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_9] as string);

		data.m_Normal[9] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NORMAL_10] as string);

                // Logs a repeated key; Add then throws ArgumentException for it.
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
		    Tab_NpcTeam data = new Tab_NpcTeam();
		
		    data.m_ID =  int.Parse(Table_List[i].m_ID);
		// Each group is copied without parsing. A list longer than its array (3, 5 or 10) throws
		// IndexOutOfRangeException; a shorter one leaves the remaining slots at 0.
		for (int j = 0; j < Table_List[i].m_Boss.Count; ++j)
		{
				data.m_Boss[j] = Table_List[i].m_Boss[j];
		}
		for (int j = 0; j < Table_List[i].m_Elite.Count; ++j)
		{
				data.m_Elite[j] = Table_List[i].m_Elite[j];
		}
		for (int j = 0; j < Table_List[i].m_Normal.Count; ++j)
		{
				data.m_Normal[j] = Table_List[i].m_Normal[j];
		}

                // The key is parsed again from the same ID text, so a bad ID throws before Add.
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
		ID_ID	=	0,
		/// <summary>
		/// Columns run normal 2 to 11, elite 12 to 16 and boss 17 to 19; column 1 is not mapped.
		/// </summary>
		ID_NORMAL_1	=	2,
		ID_NORMAL_2	=	3,
		ID_NORMAL_3	=	4,
		ID_NORMAL_4	=	5,
		ID_NORMAL_5	=	6,
		ID_NORMAL_6	=	7,
		ID_NORMAL_7	=	8,
		ID_NORMAL_8	=	9,
		ID_NORMAL_9	=	10,
		ID_NORMAL_10	=	11,
		ID_ELITE_1	=	12,
		ID_ELITE_2	=	13,
		ID_ELITE_3	=	14,
		ID_ELITE_4	=	15,
		ID_ELITE_5	=	16,
		ID_BOSS_1	=	17,
		ID_BOSS_2	=	18,
		ID_BOSS_3	=	19,
		MAX_RECORD
	}
}
}
