/*
 * Holds VIP table rows, each an ID, a level, a time value and ten privilege integers, and builds
 * them from a tab file or from a message list. LoadTable hands the file path and SerializableTable
 * to TableManager.ReaderPList, which calls SerializableTable once per row. LoadTableByNet instead
 * copies the static Table_List that GetData fills, so GetData must run first; with an empty list
 * it adds nothing and still returns true.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using ProtoMsg;

namespace VelbeRio.Table
{
	[Serializable]
	public class Tab_Vip
	{
		private const string TAB_FILE_DATA = "Table/public/iap/Vip.txt";

		/// <summary>
		/// Shared instance made lazily by Init; it is separate from the row records, which are new
		/// instances stored in the dictionary.
		/// </summary>
		private static Tab_Vip m_init;
		private int m_ID;
		private int m_Level;
		private int m_Time;
		private int[] m_Privilege = new int[10];

		/// <summary>
		/// Static, so whichever instance GetData is called on, LoadTableByNet reads this same list.
		/// </summary>
		private static List<T_Vip> Table_List = new List<T_Vip>();
		public Tab_Vip()
		{
		}

		public static Tab_Vip Init
		{
			get{
				if (m_init == null) {
					m_init = new Tab_Vip();
				}
				return m_init;
			}
		}

		public void GetData(Data_VipBack data_Back)
		{
			Table_List = data_Back.table_Vip;
		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int ID
		{
			get{
				return m_ID;
			}
		}

		public int Level
		{
			get{
				return m_Level;
			}
		}

		/// <summary>
		/// Indices outside 0 to 9 return -1 instead of throwing; for example idx 10 gives -1.
		/// </summary>
		public int GetPrivilegebyIndex(int idx)
		{
			if (0 <= idx && 10 > idx)
			{
				return this.m_Privilege[idx];
			}
			return -1;
		}

		public int GetPrivilegeCount()
		{
			return 10;
		}

		public int Time
		{
			get{
				return m_Time;
			}
		}

		/// <summary>
		/// Column positions in a file row; column 1 is never read, and MAX_RECORD is the minimum
		/// column count.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_LEVEL = 2,
			ID_TIME = 3,
			ID_PRIVILEGE_1 = 4,
			ID_PRIVILEGE_2 = 5,
			ID_PRIVILEGE_3 = 6,
			ID_PRIVILEGE_4 = 7,
			ID_PRIVILEGE_5 = 8,
			ID_PRIVILEGE_6 = 9,
			ID_PRIVILEGE_7 = 10,
			ID_PRIVILEGE_8 = 11,
			ID_PRIVILEGE_9 = 12,
			ID_PRIVILEGE_10 = 13,
			MAX_RECORD = 14
		};

		public static bool LoadTable(Dictionary<int, object> _tab)
		{
			if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab)){    
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}          
			return true;
		}

		public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
		{
			// Rows shorter than 14 cells throw; longer rows pass and their extra cells are
			// ignored.
			if ((int)_ID.MAX_RECORD > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
			}

			Tab_Vip _unit = new Tab_Vip();
			// A cell that is not a string becomes null through as, and Convert.ToInt32 turns null
			// into 0.
			_unit.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
			_unit.m_Level = Convert.ToInt32(valuesList[(int)_ID.ID_LEVEL] as string);
			// Privileges come from columns 4 to 13 into slots 0 to 9; for example column 7 lands
			// in slot 3.
			_unit.m_Privilege[0] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_1] as string);
			_unit.m_Privilege[1] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_2] as string);
			_unit.m_Privilege[2] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_3] as string);
			_unit.m_Privilege[3] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_4] as string);
			_unit.m_Privilege[4] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_5] as string);
			_unit.m_Privilege[5] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_6] as string);
			_unit.m_Privilege[6] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_7] as string);
			_unit.m_Privilege[7] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_8] as string);
			_unit.m_Privilege[8] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_9] as string);
			_unit.m_Privilege[9] = Convert.ToInt32(valuesList[(int)_ID.ID_PRIVILEGE_10] as string);
			_unit.m_Time = Convert.ToInt32(valuesList[(int)_ID.ID_TIME] as string);
			// A duplicate key is only logged; Dictionary.Add then throws ArgumentException, so
			// that row is not stored.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(nkey);
			}
			_object.Add(nkey, _unit);
		}

		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{
			for (int i = 0; i < Table_List.Count; i++) {
				Tab_Vip _unit = new Tab_Vip ();

				_unit.m_Level = int.Parse (Table_List [i].m_Level);
				_unit.m_ID = int.Parse (Table_List [i].m_ID);
				// The message list must hold at most ten entries, since each is written into the
				// fixed array; missing entries stay 0.
				for(int j = 0; j < Table_List[i].m_Privilege.Count; j++)
				{
					_unit.m_Privilege[j] = Table_List[i].m_Privilege[j];
				}
				_unit.m_Time = int.Parse (Table_List [i].m_Time);

				// Unlike the file path, the key here is the record's own ID.
				int nkey = int.Parse (Table_List [i].m_ID);
				if (_tab.ContainsKey (nkey)) {
					Debug.Log (nkey);
				}
				_tab.Add(nkey, _unit);
			}
			return true;
		}
	}
}
