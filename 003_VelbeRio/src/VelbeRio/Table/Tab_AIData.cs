/*
 * Turns AI casting rows into Tab_AIData records of ten integers and adds them to a dictionary the
 * caller supplies. Rows come either from a text file via LoadTable or from a T_AIData list pushed
 * in with GetData via LoadTableByNet. LoadTable hands the file path, SerializableTable and the
 * dictionary to TableManager.ReaderPList, and throws a TableException when that returns false, so
 * it either returns true or throws. Table_List is static and shared by every instance, which is
 * how GetData, called on the Init singleton, feeds the static LoadTableByNet. Fields are set only
 * inside these two loaders and are read-only afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMsg;
using System;
using System.Collections;

namespace VelbeRio.Table
{
	/// <summary>
	/// Read plist for table AIData
	/// </summary>
	[Serializable]
	public class Tab_AIData
	{		
		/// <summary>
		/// Maps each field to its column in a row. Column 1 is skipped, and a row needs at least
		/// MAX_RECORD (11) values, so the last column read is index 10.
		/// </summary>
		private enum _ID
		{			
			INVLAID_INDEX	= -1,
			ID_ID	= 0,  			
			ID_TACTICALTYPE	= 2,  			
			ID_TACTICALTYPEPARA	= 3,  			
			ID_PRIMARYTARGET	= 4,  			
			ID_MAXDISTANCE	= 5,  			
			ID_MINDISTANCE	= 6,  			
			ID_ANGLE	= 7,  			
			ID_CONTROLANGLE	= 8,  			
			ID_CONTROLRADIUS	= 9,  			
			ID_CONTROLASSUMETARGET	= 10,  			
			MAX_RECORD = 11,											  
		};		
		

		public Tab_AIData(){}
		
        
        
        
		/// <summary>
		/// Do not change this file name
		/// </summary>		
		/// The file not allow modified ,!!!		
		private const string TAB_FILE_DATA = @"Table/client/skill/AIData.txt";	
		private static Tab_AIData m_init;
		private int m_Angle;
		private int m_ControlAngle;
		private int m_ControlAssumeTarget;
		private int m_ControlRadius;
		private int m_ID;
		private int m_MaxDistance;
		private int m_MinDistance;
		private int m_PrimaryTarget;
		private int m_TacticalType;
		private int m_TacticalTypePara;
		
		
		static private List<T_AIData> Table_List = new List<T_AIData>();

		/// <summary>
		/// Creates one instance on first read and returns that same instance afterwards. It holds
		/// no table rows; it only gives access to GetData.
		/// </summary>
		public static Tab_AIData Init{
			get{
				if (null == m_init)    
				m_init = new Tab_AIData(); 
				return m_init;
			}
		}

		public void GetData(Data_AIDataBack data_Back)
		{
			Table_List = data_Back.table_AiData;
		}

		public static string GetInstanceFile()
   		{
			return TAB_FILE_DATA;
   		}
		
		
		/// AI施法角度
		public int Angle
		{
			get { return m_Angle; }
		}
		/// AI施法障碍物控制类型
		public int ControlAngle
		{
			get { return m_ControlAngle; }
		}
		/// AI施法粗略目标获取类型
		public int ControlAssumeTarget
		{
			get { return m_ControlAssumeTarget; }
		}
		/// AI施法范围
		public int ControlRadius
		{
			get { return m_ControlRadius; }
		}
		/// ID
		public int ID
		{
			get { return m_ID; }
		}
		/// AI施法距离
		public int MaxDistance
		{
			get { return m_MaxDistance; }
		}
		/// AI施法距离
		public int MinDistance
		{
			get { return m_MinDistance; }
		}
		/// AI施法对象
		public int PrimaryTarget
		{
			get { return m_PrimaryTarget; }
		}
		/// AI状态
		public int TacticalType
		{
			get { return m_TacticalType; }
		}
		/// AI状态参数
		public int TacticalTypePara
		{
			get { return m_TacticalTypePara; }
		}
		
        public static  bool LoadTable(Dictionary<int,object>  _tab)
        {
			if (!TableManager.ReaderPList(Tab_AIData.GetInstanceFile(),SerializableTable,_tab))
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_AIData.GetInstanceFile());
            return true;
        }
        //SerializableTable:
		/// <summary>
		/// Serializes the table.
		/// </summary>
		/// <param name="valuesList">Values list.</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
			// A row of 10 values throws here. Rows of 11 or more pass, and values past index 10
			// are ignored.
			if ((int)Tab_AIData._ID.MAX_RECORD  > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Tab_AIData.GetInstanceFile(), Tab_AIData._ID.MAX_RECORD, valuesList.Count);
			}
			
			
			
            Tab_AIData temp	= new Tab_AIData();
			// Each cell is cast with as string. A non-string cell becomes null, which
			// Convert.ToInt32 turns into 0, while text such as 3.5 throws FormatException.
			temp.m_Angle = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_ANGLE] as string);
			temp.m_ControlAngle = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_CONTROLANGLE] as string);
			temp.m_ControlAssumeTarget = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_CONTROLASSUMETARGET] as string);
			temp.m_ControlRadius = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_CONTROLRADIUS] as string);
			temp.m_ID = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_ID] as string);
			temp.m_MaxDistance = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_MAXDISTANCE] as string);
			temp.m_MinDistance = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_MINDISTANCE] as string);
			temp.m_PrimaryTarget = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_PRIMARYTARGET] as string);
			temp.m_TacticalType = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_TACTICALTYPE] as string);
			temp.m_TacticalTypePara = System.Convert.ToInt32(valuesList[(int)Tab_AIData._ID.ID_TACTICALTYPEPARA] as string);

            // The dictionary key is the nkey argument, independent of the parsed ID. A repeated
            // key is logged, and Add then throws ArgumentException.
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
                Tab_AIData _temp = new Tab_AIData();
				// Network values arrive as strings and go through int.Parse. It throws on null or
				// non-numeric text, where the file path would give 0 for a null cell.
				_temp.m_Angle = int.Parse( Table_List[i].m_Angle );
				_temp.m_ControlAngle = int.Parse( Table_List[i].m_ControlAngle );
				_temp.m_ControlAssumeTarget = int.Parse( Table_List[i].m_ControlAssumeTarget );
				_temp.m_ControlRadius = int.Parse( Table_List[i].m_ControlRadius );
				_temp.m_ID = int.Parse( Table_List[i].m_ID );
				_temp.m_MaxDistance = int.Parse( Table_List[i].m_MaxDistance );
				_temp.m_MinDistance = int.Parse( Table_List[i].m_MinDistance );
				_temp.m_PrimaryTarget = int.Parse( Table_List[i].m_PrimaryTarget );
				_temp.m_TacticalType = int.Parse( Table_List[i].m_TacticalType );
				_temp.m_TacticalTypePara = int.Parse( Table_List[i].m_TacticalTypePara );
                // Here the key is the row's own ID, parsed a second time, so two network rows with
                // the same ID collide on Add.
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
