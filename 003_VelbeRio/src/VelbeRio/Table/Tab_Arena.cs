/*
 * Loads arena rows into an int-keyed dictionary the caller supplies. Each row holds an ID, a
 * ranking lower and upper limit, integer package name and description fields, and a package ID
 * kept as a string. The file route goes through TableManager.ReaderPList, with SerializableTable
 * converting each row. The network route, LoadTableByNet, converts the T_Arena list that GetData
 * stored in the static Table_List, so Init.GetData must be called first.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMsg;
using System;
using System.Collections;

namespace VelbeRio.Table
{
	/// <summary>
	/// Read plist for table Arena
	/// </summary>
	[Serializable]
	public class Tab_Arena
	{		
		/// <summary>
		/// Row column positions. Column 1 is skipped, and a row must hold at least 7 values.
		/// </summary>
		private enum _ID
		{			
			INVLAID_INDEX	= -1,
			ID_ID	= 0,  			
			ID_RANKINGLOWERLIMIT	= 2,  			
			ID_RANKINGUPPERLIMIT	= 3,  			
			ID_PACKAGENAME	= 4,  			
			ID_PACKAGEDESCRIPTION	= 5,  			
			ID_PACKAGEID	= 6,  			
			MAX_RECORD = 7,											  
		};		
		

		public Tab_Arena(){}
		
        
        
        
		/// <summary>
		/// Do not change this file name
		/// </summary>		
		/// The file not allow modified ,!!!		
		private const string TAB_FILE_DATA = @"Table/public/arena/Arena.txt";	
		private static Tab_Arena m_init;
		private int m_ID;
		private int m_PackageDescription;
		/// <summary>
		/// Kept as text: both loaders copy this field without any numeric conversion.
		/// </summary>
		private string m_PackageID;
		private int m_PackageName;
		private int m_RankingLowerLimit;
		private int m_RankingUpperLimit;
		
		
		static private List<T_Arena> Table_List = new List<T_Arena>();

		public static Tab_Arena Init{
			get{
				if (null == m_init)    
				m_init = new Tab_Arena(); 
				return m_init;
			}
		}

		public void GetData(Data_ArenaBack data_back)
		{
			Table_List = data_back.table_Arena;
		}

		public static string GetInstanceFile()
   		{
			return TAB_FILE_DATA;
   		}
		
		
		/// ID
		public int ID
		{
			get { return m_ID; }
		}
		/// 礼包名称描述说明
		public int PackageDescription
		{
			get { return m_PackageDescription; }
		}
		/// 礼包ID
		public string PackageID
		{
			get { return m_PackageID; }
		}
		/// 礼包分类名称
		public int PackageName
		{
			get { return m_PackageName; }
		}
		/// 排名下限
		public int RankingLowerLimit
		{
			get { return m_RankingLowerLimit; }
		}
		/// 排名上限
		public int RankingUpperLimit
		{
			get { return m_RankingUpperLimit; }
		}
		
        public static  bool LoadTable(Dictionary<int,object>  _tab)
        {
			if (!TableManager.ReaderPList(Tab_Arena.GetInstanceFile(),SerializableTable,_tab))
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_Arena.GetInstanceFile());
            return true;
        }
        //SerializableTable:
		/// <summary>
		/// Serializes the table.
		/// </summary>
		/// <param name="valuesList">Values list.</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
			// For example, a 6-value row throws here, while a 7- or 8-value row is accepted.
			if ((int)Tab_Arena._ID.MAX_RECORD  > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Tab_Arena.GetInstanceFile(), Tab_Arena._ID.MAX_RECORD, valuesList.Count);
			}
			
			
			
            Tab_Arena temp	= new Tab_Arena();
			temp.m_ID = System.Convert.ToInt32(valuesList[(int)Tab_Arena._ID.ID_ID] as string);
			temp.m_PackageDescription = System.Convert.ToInt32(valuesList[(int)Tab_Arena._ID.ID_PACKAGEDESCRIPTION] as string);
			temp.m_PackageID = (valuesList[(int)Tab_Arena._ID.ID_PACKAGEID] as string);
			temp.m_PackageName = System.Convert.ToInt32(valuesList[(int)Tab_Arena._ID.ID_PACKAGENAME] as string);
			// Both ranking limits are stored as read. No ordering between the lower and upper
			// limit is enforced here.
			temp.m_RankingLowerLimit = System.Convert.ToInt32(valuesList[(int)Tab_Arena._ID.ID_RANKINGLOWERLIMIT] as string);
			temp.m_RankingUpperLimit = System.Convert.ToInt32(valuesList[(int)Tab_Arena._ID.ID_RANKINGUPPERLIMIT] as string);

            // The nkey from the caller decides the key. A duplicate is logged, then Add throws
            // ArgumentException.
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
                Tab_Arena _temp = new Tab_Arena();
				_temp.m_ID = int.Parse( Table_List[i].m_ID );
				_temp.m_PackageDescription = int.Parse( Table_List[i].m_PackageDescription );
				// Copied by reference with no parse, so a null PackageID stays null.
				_temp.m_PackageID = Table_List[i].m_PackageID;
				_temp.m_PackageName = int.Parse( Table_List[i].m_PackageName );
				_temp.m_RankingLowerLimit = int.Parse( Table_List[i].m_RankingLowerLimit );
				_temp.m_RankingUpperLimit = int.Parse( Table_List[i].m_RankingUpperLimit );
                // The key equals the parsed ID. An unparsable ID has already thrown
                // FormatException at the first ID parse above, before anything is added.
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
