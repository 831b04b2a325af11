//----------------------------------------------
//系统名称：怪物技能掉落表
//模块名：T_NpcSkillItemTemplate
//功能说明: 怪物技能掉落表 自动生成请勿改动
//----------------------------------------------
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
namespace VelbeRio.Table
{
[Serializable]
public class Tab_NpcSkillItemTemplate
{ 
	const string TAB_FILE_DATA = "Table/public/unit/NpcSkillItemTemplate.txt";
	static Tab_NpcSkillItemTemplate m_init = null;
	public static Tab_NpcSkillItemTemplate Init
	{ 
	  get 
	  {
                if (m_init == null)
                    m_init = new Tab_NpcSkillItemTemplate();
                return m_init;
          } 
	}	
	public void GetData(ProtoMsg.Data_NpcSkillItemTemplateBack data_back)
	{
		Table_List = data_back.table_NpcSkillItemTemplate;
	}
	static List<ProtoMsg.T_NpcSkillItemTemplate> Table_List = new List<ProtoMsg.T_NpcSkillItemTemplate>();
	//定义成员变量
	private int				m_ID;
	/// <summary>
	/// The table's own count column (column 3). It is separate from GetItemCount, which reports the
	/// fixed array size.
	/// </summary>
	private int				m_ItemCount;
	/// <summary>
	/// Fifty slots. In the file path, slot k comes from column k+4, so slot 0 is column 4 and slot
	/// 49 is column 53.
	/// </summary>
	private int[]				m_Item = new int[50];
	private int				m_LevelCap;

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

    public int ItemCount
    {
        get
        {
			return  m_ItemCount;
        }
    }

			/// <summary>
				/// 得到Item字段 通过ID
				/// </summary>
				///
			public int  GetItembyIndex(int idx)
			{
				// Valid indexes are 0 to 49. GetItembyIndex(50) returns INVLAID_INDEX, which is
				// -1, and a stored -1 would look the same.
				if(idx < 50 && idx >= 0)
				{
					return m_Item[idx];
				}
				return (int)_ID.INVLAID_INDEX;
		
			}


			/// <summary>
			/// 得到整个数组的数量
			/// </summary>
		public int GetItemCount() 
		{
			// Always 50, no matter what ItemCount holds. A loop up to this value visits every
			// slot, including slots that were never filled and so still hold 0.
			return 50;
		}
	

    public int LevelCap
    {
        get
        {
			return  m_LevelCap;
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
	
	public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
	{ 
		// 如果 value List里面的数据比 MAX_RECORD列数少。说明这个数据有问题（列数不对）
		if (valuesList.Count < (int)_ID.MAX_RECORD)
		{
			// MAX_RECORD is 54 (ID_ITEM_50 at 53 plus one). A row missing even the last item
			// column throws here, before any parsing.
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                           GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}
		Tab_NpcSkillItemTemplate data = new Tab_NpcSkillItemTemplate();

		// The ID comes from column 0 but is not used as the key; the row is stored under nkey.
		data.m_ID =  System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

		// Column 3 is read into the count field; column 2 holds LevelCap and column 1 is skipped.
		data.m_ItemCount =  System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEMCOUNT] as string);

		// Item slots are read one per line through the fixed enum names, so an empty cell leaves 0
		// in that slot rather than shortening the list.
		data.m_Item[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_1] as string);

		data.m_Item[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_2] as string);

		data.m_Item[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_3] as string);

		data.m_Item[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_4] as string);

		data.m_Item[4] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_5] as string);

		data.m_Item[5] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_6] as string);

		data.m_Item[6] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_7] as string);

		data.m_Item[7] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_8] as string);

		data.m_Item[8] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_9] as string);

		data.m_Item[9] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_10] as string);

		data.m_Item[10] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_11] as string);

		data.m_Item[11] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_12] as string);

		data.m_Item[12] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_13] as string);

		data.m_Item[13] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_14] as string);

		data.m_Item[14] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_15] as string);

		data.m_Item[15] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_16] as string);

		data.m_Item[16] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_17] as string);

		data.m_Item[17] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_18] as string);

		data.m_Item[18] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_19] as string);

		data.m_Item[19] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_20] as string);

		data.m_Item[20] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_21] as string);

		data.m_Item[21] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_22] as string);

		data.m_Item[22] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_23] as string);

		data.m_Item[23] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_24] as string);

		data.m_Item[24] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_25] as string);

		data.m_Item[25] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_26] as string);

		data.m_Item[26] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_27] as string);

		data.m_Item[27] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_28] as string);

		data.m_Item[28] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_29] as string);

		data.m_Item[29] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_30] as string);

		data.m_Item[30] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_31] as string);

		data.m_Item[31] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_32] as string);

		data.m_Item[32] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_33] as string);

		data.m_Item[33] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_34] as string);

		data.m_Item[34] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_35] as string);

		data.m_Item[35] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_36] as string);

		data.m_Item[36] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_37] as string);

		data.m_Item[37] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_38] as string);

		data.m_Item[38] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_39] as string);

		data.m_Item[39] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_40] as string);

		data.m_Item[40] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_41] as string);

		data.m_Item[41] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_42] as string);

		data.m_Item[42] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_43] as string);

		data.m_Item[43] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_44] as string);

		data.m_Item[44] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_45] as string);

		data.m_Item[45] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_46] as string);

		data.m_Item[46] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_47] as string);

		data.m_Item[47] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_48] as string);

		data.m_Item[48] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_49] as string);

		data.m_Item[49] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_50] as string);

		// LevelCap is read last, though it sits in column 2, because each value is fetched by its
		// enum index and not by position.
		data.m_LevelCap =  System.Convert.ToInt32(valuesList[(int)_ID.ID_LEVELCAP] as string);

                // A repeated key is logged first; the Add below then throws ArgumentException and
                // ends the load.
                if (_object.ContainsKey(nkey))
                {
                    Debug.Log(nkey.ToString());
                }
                _object.Add(nkey, data);
	}

	/// <summary>
	/// Builds one instance per entry of Table_List, so GetData must run first. Each field except
	/// the item list is parsed from text with int.Parse.
	/// </summary>
	public static bool LoadTableByNet(Dictionary<int, object> _tab)
	{	
		
		for (int i = 0; i < Table_List.Count; ++i)
		{		
		    Tab_NpcSkillItemTemplate data = new Tab_NpcSkillItemTemplate();
		
		    data.m_ID =  int.Parse(Table_List[i].m_ID);

		    // Reads the message's m_ItemCountClient into m_ItemCount; there is no direct
		    // counterpart named m_ItemCount on the message.
		    data.m_ItemCount =  int.Parse(Table_List[i].m_ItemCountClient);
		// Copies the item list without parsing. More than 50 entries throws
		// IndexOutOfRangeException; fewer leaves the rest at 0, so ItemCount and the filled slots
		// can differ.
		for (int j = 0; j < Table_List[i].m_Item.Count; ++j)
		{
				data.m_Item[j] = Table_List[i].m_Item[j];
		}

		    data.m_LevelCap =  int.Parse(Table_List[i].m_LevelCap);

                // The key is parsed again from the ID, so it matches m_ID in this path.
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
		/// LevelCap (column 2) comes before ItemCount (column 3), which comes before the items.
		/// </summary>
		ID_LEVELCAP	=	2,
		ID_ITEMCOUNT	=	3,
		/// <summary>
		/// Item members follow ID_ITEM_k = k + 3; for example, ID_ITEM_1 is 4 and ID_ITEM_50 is 53.
		/// </summary>
		ID_ITEM_1	=	4,
		ID_ITEM_2	=	5,
		ID_ITEM_3	=	6,
		ID_ITEM_4	=	7,
		ID_ITEM_5	=	8,
		ID_ITEM_6	=	9,
		ID_ITEM_7	=	10,
		ID_ITEM_8	=	11,
		ID_ITEM_9	=	12,
		ID_ITEM_10	=	13,
		ID_ITEM_11	=	14,
		ID_ITEM_12	=	15,
		ID_ITEM_13	=	16,
		ID_ITEM_14	=	17,
		ID_ITEM_15	=	18,
		ID_ITEM_16	=	19,
		ID_ITEM_17	=	20,
		ID_ITEM_18	=	21,
		ID_ITEM_19	=	22,
		ID_ITEM_20	=	23,
		ID_ITEM_21	=	24,
		ID_ITEM_22	=	25,
		ID_ITEM_23	=	26,
		ID_ITEM_24	=	27,
		ID_ITEM_25	=	28,
		ID_ITEM_26	=	29,
		ID_ITEM_27	=	30,
		ID_ITEM_28	=	31,
		ID_ITEM_29	=	32,
		ID_ITEM_30	=	33,
		ID_ITEM_31	=	34,
		ID_ITEM_32	=	35,
		ID_ITEM_33	=	36,
		ID_ITEM_34	=	37,
		ID_ITEM_35	=	38,
		ID_ITEM_36	=	39,
		ID_ITEM_37	=	40,
		ID_ITEM_38	=	41,
		ID_ITEM_39	=	42,
		ID_ITEM_40	=	43,
		ID_ITEM_41	=	44,
		ID_ITEM_42	=	45,
		ID_ITEM_43	=	46,
		ID_ITEM_44	=	47,
		ID_ITEM_45	=	48,
		ID_ITEM_46	=	49,
		ID_ITEM_47	=	50,
		ID_ITEM_48	=	51,
		ID_ITEM_49	=	52,
		ID_ITEM_50	=	53,
		/// <summary>
		/// Takes the next value after 53, which is 54, and that is the minimum column count checked
		/// in SerializableTable.
		/// </summary>
		MAX_RECORD
	}
}
}
