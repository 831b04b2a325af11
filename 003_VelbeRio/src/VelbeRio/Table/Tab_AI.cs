/*
 * Loads AI table rows, each an integer ID and a prefab path string, into an int-keyed dictionary
 * that the caller supplies. There are two sources. LoadTable reads the file named by TAB_FILE_DATA
 * by passing SerializableTable and the dictionary to TableManager.ReaderPList. LoadTableByNet
 * converts the T_AI list that GetData last stored. Init.GetData must run before LoadTableByNet;
 * until then Table_List is the empty list created at class load, and nothing is added. In both
 * loaders, Add throws on a key already in the dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMsg;
using System;
using System.Collections;

namespace VelbeRio.Table
{
	/// <summary>
	/// Read plist for table AI
	/// </summary>
	[Serializable]
	public class Tab_AI
	{		
		/// <summary>
		/// Column positions within one row's value list. Column 1 is never read, and MAX_RECORD is
		/// the minimum number of values a row must hold.
		/// </summary>
		private enum _ID
		{			
			INVLAID_INDEX	= -1,
			ID_ID	= 0,  			
			ID_AI_PREFAB_PATH	= 2,  			
			MAX_RECORD = 3,											  
		};		
		

		public Tab_AI(){}
		
        
        
        
		/// <summary>
		/// Do not change this file name
		/// </summary>		
		/// The file not allow modified ,!!!		
		private const string TAB_FILE_DATA = @"Table/public/unit/AI.txt";	
		private static Tab_AI m_init;
		private string m_AIPrefabPath;
		private int m_ID;
		
		
		static private List<T_AI> Table_List = new List<T_AI>();

		public static Tab_AI Init{
			get{
				if (null == m_init)    
				m_init = new Tab_AI(); 
				return m_init;
			}
		}

		public void GetData(Data_AIBack data_back)
		{
			// Stores the reference rather than a copy, so LoadTableByNet reads whatever that list
			// holds when it runs.
			Table_List = data_back.table_Ai;
		}

		public static string GetInstanceFile()
   		{
			return TAB_FILE_DATA;
   		}
		
		
		/// AI预制体路径
		public string AIPrefabPath
		{
			get { return m_AIPrefabPath; }
		}
		/// ID
		public int ID
		{
			get { return m_ID; }
		}
		
        public static  bool LoadTable(Dictionary<int,object>  _tab)
        {
			if (!TableManager.ReaderPList(Tab_AI.GetInstanceFile(),SerializableTable,_tab))
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_AI.GetInstanceFile());
            return true;
        }
        //SerializableTable:
		/// <summary>
		/// Serializes the table.
		/// </summary>
		/// <param name="valuesList">Values list.</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
			// Only short rows fail here. With MAX_RECORD 3, a row of 2 values throws; rows of 3 or
			// more pass, and values past index 2 are ignored.
			if ((int)Tab_AI._ID.MAX_RECORD  > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Tab_AI.GetInstanceFile(), Tab_AI._ID.MAX_RECORD, valuesList.Count);
			}
			
			
			
            Tab_AI temp	= new Tab_AI();
			temp.m_AIPrefabPath = (valuesList[(int)Tab_AI._ID.ID_AI_PREFAB_PATH] as string);
			temp.m_ID = System.Convert.ToInt32(valuesList[(int)Tab_AI._ID.ID_ID] as string);

            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey);
            }
            // The key is the caller's nkey, not the parsed ID column. A repeated key is logged,
            // and Add then throws ArgumentException.
            _object.Add(nkey, temp);
        }
        /// <summary>
        /// 网络下发协议号解析函数
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int,object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_AI _temp = new Tab_AI();
				_temp.m_AIPrefabPath = Table_List[i].m_AIPrefabPath.ToString();
				_temp.m_ID = int.Parse( Table_List[i].m_ID );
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
