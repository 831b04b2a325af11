//----------------------------------------------
//系统名称：导弹飞行配置
//模块名：T_Missile
//功能说明: 导弹飞行配置 自动生成请勿改动
//----------------------------------------------
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Globalization;
namespace VelbeRio.Table
{
[Serializable]
public class Tab_Missile
{ 
	const string TAB_FILE_DATA = "Table/client/skill/Missile.txt";
	static Tab_Missile m_init = null;
	public static Tab_Missile Init
	{ 
	  get 
	  {
                if (m_init == null)
                    m_init = new Tab_Missile();
                return m_init;
          } 
	}	
	public void GetData(ProtoMsg.Data_MissileBack data_back)
	{
		Table_List = data_back.table_Missile;
	}
	static List<ProtoMsg.T_Missile> Table_List = new List<ProtoMsg.T_Missile>();
	//定义成员变量
	private int				m_AnimationEffect;
	private int				m_DirectionMode;
	private int				m_ID;
	private int				m_IsReboundShot;
	private int				m_MovePath;
	/// <summary>
	/// Fixed at three slots. The file path fills them from columns 7, 8 and 9.
	/// </summary>
	private float[]				m_Param = new float[3];
	private int				m_Penetrate;
	private float				m_Radius;
	private int				m_ReboundBehavior;
	private int				m_ReboundCount;

	//通过文件
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

    public int AnimationEffect
    {
        get
        {
			return  m_AnimationEffect;
        }
    }

    public int DirectionMode
    {
        get
        {
			return  m_DirectionMode;
        }
    }

    public int ID
    {
        get
        {
			return  m_ID;
        }
    }

    public int IsReboundShot
    {
        get
        {
			return  m_IsReboundShot;
        }
    }

    public int MovePath
    {
        get
        {
			return  m_MovePath;
        }
    }

			/// <summary>
				/// 得到Param字段 通过ID
				/// </summary>
				///
			public float  GetParambyIndex(int idx)
			{
				// Valid indexes are 0 to 2. Any other index, for example 3 or -1, returns 0, which
				// cannot be told apart from a stored 0.
				if(idx < 3 && idx >= 0)
				{
					return m_Param[idx];
				}
				return 0;
		
			}


			/// <summary>
			/// 得到整个数组的数量
			/// </summary>
		public int GetParamCount() 
		{
			// Always 3, the array size, whatever the loaded data held.
			return 3;
		}
	

    public int Penetrate
    {
        get
        {
			return  m_Penetrate;
        }
    }

    public float Radius
    {
        get
        {
			return  m_Radius;
        }
    }

    public int ReboundBehavior
    {
        get
        {
			return  m_ReboundBehavior;
        }
    }

    public int ReboundCount
    {
        get
        {
			return  m_ReboundCount;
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
			// MAX_RECORD is 13 (ID_REBOUNDBEHAVIOR 12 plus one), so rows need columns 0 to 12;
			// column 1 is not read.
			throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                           GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
		}
		Tab_Missile data = new Tab_Missile();

		data.m_AnimationEffect =  System.Convert.ToInt32(valuesList[(int)_ID.ID_ANIMATIONEFFECT] as string);

		data.m_DirectionMode =  System.Convert.ToInt32(valuesList[(int)_ID.ID_DIRECTIONMODE] as string);

		// The ID is read from column 0, but the dictionary key is still the caller's nkey.
		data.m_ID =  System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

		data.m_IsReboundShot =  System.Convert.ToInt32(valuesList[(int)_ID.ID_ISREBOUNDSHOT] as string);

		data.m_MovePath =  System.Convert.ToInt32(valuesList[(int)_ID.ID_MOVEPATH] as string);

		// InvariantCulture makes "2.5" parse as 2.5 whatever the device's locale. An empty or
		// non-string cell gives 0.
		data.m_Param[0] = System.Convert.ToSingle(valuesList[(int)_ID.ID_PARAM1] as string, CultureInfo.InvariantCulture);

		data.m_Param[1] = System.Convert.ToSingle(valuesList[(int)_ID.ID_PARAM2] as string, CultureInfo.InvariantCulture);

		data.m_Param[2] = System.Convert.ToSingle(valuesList[(int)_ID.ID_PARAM3] as string, CultureInfo.InvariantCulture);

		data.m_Penetrate =  System.Convert.ToInt32(valuesList[(int)_ID.ID_PENETRATE] as string);

		data.m_Radius =  System.Convert.ToSingle(valuesList[(int)_ID.ID_RADIUS] as string, CultureInfo.InvariantCulture);

		data.m_ReboundBehavior =  System.Convert.ToInt32(valuesList[(int)_ID.ID_REBOUNDBEHAVIOR] as string);

		data.m_ReboundCount =  System.Convert.ToInt32(valuesList[(int)_ID.ID_REBOUNDCOUNT] as string);

                // Logs a repeated key; the Add that follows throws ArgumentException for it.
                if (_object.ContainsKey(nkey))
                {
                    Debug.Log(nkey.ToString());
                }
                _object.Add(nkey, data);
	}

	/// <summary>
	/// Builds instances from Table_List, which GetData must have set. An empty list adds nothing
	/// and still returns true.
	/// </summary>
	public static bool LoadTableByNet(Dictionary<int, object> _tab)
	{	
		
		for (int i = 0; i < Table_List.Count; ++i)
		{		
		    Tab_Missile data = new Tab_Missile();
		
		    data.m_ID =  int.Parse(Table_List[i].m_ID);

		    data.m_AnimationEffect =  int.Parse(Table_List[i].m_AnimationEffect);

		    data.m_DirectionMode =  int.Parse(Table_List[i].m_DirectionMode);

		    data.m_IsReboundShot =  int.Parse(Table_List[i].m_IsReboundShot);

		    data.m_MovePath =  int.Parse(Table_List[i].m_MovePath);
		// Param values are copied as they are, without parsing. A list with more than 3 entries
		// writes past m_Param and throws IndexOutOfRangeException; a shorter one leaves the
		// remaining slots at 0.
		for (int j = 0; j < Table_List[i].m_Param.Count; ++j)
		{
				data.m_Param[j] = Table_List[i].m_Param[j];
		}

		    data.m_Penetrate =  int.Parse(Table_List[i].m_Penetrate);

		    // Parsed with the invariant culture, as in the file path, so both loaders read the
		    // same text the same way.
		    data.m_Radius =  float.Parse(Table_List[i].m_Radius, CultureInfo.InvariantCulture);

		    data.m_ReboundBehavior =  int.Parse(Table_List[i].m_ReboundBehavior);

		    data.m_ReboundCount =  int.Parse(Table_List[i].m_ReboundCount);

                // The key is the parsed ID, so a null or non-numeric ID throws before anything is
                // added.
                int nKey = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey.ToString());
                }
                _tab.Add(nKey, data);
			}

		return true;
	}
	
	/// <summary>
	/// Each value is a column index, and the column order differs from the field order; for
	/// example, Radius is column 4, between DirectionMode and MovePath.
	/// </summary>
	enum _ID 
	{
		INVLAID_INDEX = -1,
		ID_ID	=	0,
		ID_ANIMATIONEFFECT	=	2,
		ID_DIRECTIONMODE	=	3,
		ID_RADIUS	=	4,
		ID_MOVEPATH	=	5,
		ID_PENETRATE	=	6,
		ID_PARAM1	=	7,
		ID_PARAM2	=	8,
		ID_PARAM3	=	9,
		ID_ISREBOUNDSHOT	=	10,
		ID_REBOUNDCOUNT	=	11,
		ID_REBOUNDBEHAVIOR	=	12,
		MAX_RECORD
	}
}
}
