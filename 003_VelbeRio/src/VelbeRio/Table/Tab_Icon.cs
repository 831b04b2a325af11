/*
 * Holds one row of the icon table: an ID and two icon path strings. LoadTable has
 * TableManager.ReaderPList call SerializableTable for each file row. LoadTableByNet instead
 * converts the network records that GetData stored in the static list. Both paths fill a
 * dictionary the caller supplies, keyed by an int, and callers read the paths back through
 * getters.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace VelbeRio.Table
{
	/// <summary>
	/// Table_Icon  Icon.
	/// </summary>
	[Serializable]
	public class Tab_Icon
	{
		const string TAB_FILE_DATA = @"Table/client/UI/Icon.txt";
		private static Tab_Icon m_init; 
		private int m_ID;
		private string m_IconPath;
		private string m_IconPathPath;


		/// <summary>
		/// 表结构Enum
		/// </summary>
		enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID,
			/// <summary>
			/// Pinned to 2, so column 1 is skipped; ID_ICONPATHPATH is 3 and MAX_RECORD is 4, the
			/// minimum row length.
			/// </summary>
			ID_ICONPATH	= 2,
			ID_ICONPATHPATH,
			MAX_RECORD
		}

		public Tab_Icon(){
			
		}


		private static List<ProtoMsg.T_Icon> Table_List=new List<ProtoMsg.T_Icon>();

		/// <summary>
		/// 单实例来
		/// </summary>
		public static Tab_Icon Init {
			get {
				if (m_init == null) {
					m_init = new Tab_Icon ();
				}
				return m_init;
			}
		}
	    public void GetData(ProtoMsg.Data_IconBack data_back)
		{
			// Replaces the list shared by every instance, so the last call before LoadTableByNet
			// decides what gets loaded.
			Table_List=data_back.table_Icon;
		}


		//数据结构序列表
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
 	
		 			/// <summary>
				/// 物品ID - int.
				/// </summary> 
		public int ID
		{
		    get
			{
				return m_ID;
			}
		}
		
					 			/// <summary>
				/// 图集（2D用）ICON路径（默认构造） - string.
				/// </summary> 
		public string IconPath
		{
		    get
			{
				return m_IconPath;
			}
		}
		
					 			/// <summary>
				/// 图集（2D用）ICON路径（PATH构造） - string.
				/// </summary> 
		public string IconPathPath
		{
		    get
			{
				return m_IconPathPath;
			}
		}
		
 
		/// <summary>
		/// 加载表 
		/// </summary>
		public static bool LoadTable(Dictionary<int,object> _tab)
		{
			if (false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());
			}
			return true;
		}
		
		public static void SerializableTable(ArrayList valuesList,int nkey,Dictionary<int,object> _object)
		{
			if ((int)_ID.MAX_RECORD > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Count);
			}

			Tab_Icon v = new Tab_Icon();
			v.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
			// Path cells are kept as strings, or null when the cell is not a string.
			v.m_IconPath = valuesList[(int)_ID.ID_ICONPATH] as string;
			v.m_IconPathPath = valuesList[(int)_ID.ID_ICONPATHPATH] as string;
			// Keyed by the reader's nkey rather than the parsed ID; a duplicate is logged, then
			// Add throws ArgumentException.
			if (_object.ContainsKey(nkey))
			{
				UnityEngine.Debug.Log(nkey);
			}

			_object.Add(nkey,v);
		}

		
		public static bool LoadTableByNet(Dictionary<int,object> _tab)
		{


			// Reads the list set by GetData; before any GetData it is empty and nothing is added.
			// Path strings pass across unchanged.
			for (int i = 0; i < Table_List.Count; i++)
			{
				Tab_Icon v = new Tab_Icon();
				v.m_ID = int.Parse(Table_List[i].m_ID);
				v.m_IconPath = Table_List[i].m_IconPath;
				v.m_IconPathPath = Table_List[i].m_IconPathPath;
				int key = int.Parse(Table_List[i].m_ID);
				// A duplicate ID is logged and then rejected by Add with ArgumentException.
				if (_tab.ContainsKey(key))
				{
					UnityEngine.Debug.Log(key);
				}
				_tab.Add(key, v);
			}
			return true;
		}				
	}
		
}
