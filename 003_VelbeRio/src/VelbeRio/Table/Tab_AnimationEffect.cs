/*
 * Builds Tab_AnimationEffect records, each six integer settings plus an effect path and a node
 * name. Each record is added to a dictionary the caller owns, with rows taken from either a table
 * file or a T_AnimationEffect list. LoadTable passes the file path and SerializableTable to
 * TableManager.ReaderPList, throwing a TableException if that returns false. LoadTableByNet walks
 * the list that GetData last stored in the static Table_List. Call Init.GetData before
 * LoadTableByNet; otherwise the list is still the empty one created at class load, and nothing is
 * added.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMsg;
using System;
using System.Collections;

namespace VelbeRio.Table
{
	/// <summary>
	/// Read plist for table AnimationEffect
	/// </summary>
	[Serializable]
	public class Tab_AnimationEffect
	{		
		/// <summary>
		/// Column indexes into a row. Index 1 is not read, and MAX_RECORD 9 is the shortest row
		/// SerializableTable accepts.
		/// </summary>
		private enum _ID
		{			
			INVLAID_INDEX	= -1,
			ID_ID	= 0,  			
			ID_EFFECTPATH	= 2,  			
			ID_NODENAME	= 3,  			
			ID_DIRECTIONMODE	= 4,  			
			ID_FOLLOWMODE	= 5,  			
			ID_RATE	= 6,  			
			ID_CAMERAEFFECT	= 7,  			
			ID_PREFABCHECK	= 8,  			
			MAX_RECORD = 9,											  
		};		
		

		public Tab_AnimationEffect(){}
		
        
        
        
		/// <summary>
		/// Do not change this file name
		/// </summary>		
		/// The file not allow modified ,!!!		
		private const string TAB_FILE_DATA = @"Table/client/skill/AnimationEffect.txt";	
		private static Tab_AnimationEffect m_init;
		private int m_CameraEffect;
		private int m_DirectionMode;
		private string m_EffectPath;
		private int m_FollowMode;
		private int m_ID;
		private string m_NodeName;
		private int m_PrefabCheck;
		private int m_Rate;
		
		
		static private List<T_AnimationEffect> Table_List = new List<T_AnimationEffect>();

		public static Tab_AnimationEffect Init{
			get{
				if (null == m_init)    
				m_init = new Tab_AnimationEffect(); 
				return m_init;
			}
		}

		public void GetData(Data_AnimationEffectBack data_back)
		{
			Table_List = data_back.table_AnimationEffect;
		}

		public static string GetInstanceFile()
   		{
			return TAB_FILE_DATA;
   		}
		
		
		/// 相机控制类型
		public int CameraEffect
		{
			get { return m_CameraEffect; }
		}
		/// 指向控制类型
		public int DirectionMode
		{
			get { return m_DirectionMode; }
		}
		/// 特效路径
		public string EffectPath
		{
			get { return m_EffectPath; }
		}
		/// 位置控制类型
		public int FollowMode
		{
			get { return m_FollowMode; }
		}
		/// ID
		public int ID
		{
			get { return m_ID; }
		}
		/// 绑定节点名字
		public string NodeName
		{
			get { return m_NodeName; }
		}
		/// 特效位置预检查标志
		public int PrefabCheck
		{
			get { return m_PrefabCheck; }
		}
		/// 出手时间百分点标志
		public int Rate
		{
			get { return m_Rate; }
		}
		
        public static  bool LoadTable(Dictionary<int,object>  _tab)
        {
			if (!TableManager.ReaderPList(Tab_AnimationEffect.GetInstanceFile(),SerializableTable,_tab))
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_AnimationEffect.GetInstanceFile());
            return true;
        }
        //SerializableTable:
		/// <summary>
		/// Serializes the table.
		/// </summary>
		/// <param name="valuesList">Values list.</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
			// Rows shorter than 9 values throw TableException. Longer rows pass, and their extra
			// values go unused.
			if ((int)Tab_AnimationEffect._ID.MAX_RECORD  > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Tab_AnimationEffect.GetInstanceFile(), Tab_AnimationEffect._ID.MAX_RECORD, valuesList.Count);
			}
			
			
			
            Tab_AnimationEffect temp	= new Tab_AnimationEffect();
			temp.m_CameraEffect = System.Convert.ToInt32(valuesList[(int)Tab_AnimationEffect._ID.ID_CAMERAEFFECT] as string);
			temp.m_DirectionMode = System.Convert.ToInt32(valuesList[(int)Tab_AnimationEffect._ID.ID_DIRECTIONMODE] as string);
			// String columns are taken as-is through as string, so a non-string cell is stored as
			// null rather than raising an error.
			temp.m_EffectPath = (valuesList[(int)Tab_AnimationEffect._ID.ID_EFFECTPATH] as string);
			temp.m_FollowMode = System.Convert.ToInt32(valuesList[(int)Tab_AnimationEffect._ID.ID_FOLLOWMODE] as string);
			temp.m_ID = System.Convert.ToInt32(valuesList[(int)Tab_AnimationEffect._ID.ID_ID] as string);
			temp.m_NodeName = (valuesList[(int)Tab_AnimationEffect._ID.ID_NODENAME] as string);
			temp.m_PrefabCheck = System.Convert.ToInt32(valuesList[(int)Tab_AnimationEffect._ID.ID_PREFABCHECK] as string);
			temp.m_Rate = System.Convert.ToInt32(valuesList[(int)Tab_AnimationEffect._ID.ID_RATE] as string);

            // The key is the caller's nkey. A duplicate is logged with Debug.Log, and the
            // following Add throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey);
            }
            _object.Add(nkey, temp);
        }
        /// <summary>
        /// 网络下发协议号解析函数
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int,object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_AnimationEffect _temp = new Tab_AnimationEffect();
				_temp.m_ID = int.Parse( Table_List[i].m_ID );
				_temp.m_CameraEffect = int.Parse( Table_List[i].m_CameraEffect );
				_temp.m_DirectionMode = int.Parse( Table_List[i].m_DirectionMode );
				// The path and node name are copied as references with no parsing. The integer
				// fields go through int.Parse and throw on non-numeric text.
				_temp.m_EffectPath = Table_List[i].m_EffectPath;
				_temp.m_FollowMode = int.Parse( Table_List[i].m_FollowMode );
				_temp.m_NodeName = Table_List[i].m_NodeName;
				_temp.m_PrefabCheck = int.Parse( Table_List[i].m_PrefabCheck );
				_temp.m_Rate = int.Parse( Table_List[i].m_Rate );
                // The ID string is parsed again for the key, so on this path the key always equals
                // the stored ID.
                int nKey =  int.Parse (Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey);
                }
                _tab.Add(nKey, _temp);

            }

            return true;
        }
	}
}
