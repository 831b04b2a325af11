/*
 * Holds weather group rows that map a group ID to six sequence IDs. They load either row by row
 * from a tab file, through TableManager.ReaderPList and SerializableTable, or from the static
 * Table_List that GetData fills from a message. LoadTableByNet must follow GetData, or it finds an
 * empty list and adds nothing.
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
	public class Tab_WeatherGroup
	{
		private const string TAB_FILE_DATA = "Table/client/weather/WeatherGroup.txt";

		private static Tab_WeatherGroup m_init;
		private int m_GroupID;
		/// <summary>
		/// Fixed at six slots; GetSeqIDbyIndex and GetSeqIDCount hard-code the same size.
		/// </summary>
		private int[] m_SeqID = new int[6];

		private static List<T_WeatherGroup> Table_List = new List<T_WeatherGroup>();
		public Tab_WeatherGroup()
		{
		}

		public static Tab_WeatherGroup Init
		{
			get{
				if (m_init == null) {
					m_init = new Tab_WeatherGroup();
				}
				return m_init;
			}
		}

		public void GetData(Data_WeatherGroupBack data_Back)
		{
			Table_List = data_Back.table_WeatherGroup;
		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int GroupID
		{
			get{
				return m_GroupID;
			}
		}

		/// <summary>
		/// Indices outside 0 to 5 return -1; for example idx 6 gives -1.
		/// </summary>
		public int GetSeqIDbyIndex(int idx)
		{
			if (0 <= idx && 6 > idx)
			{
				return this.m_SeqID[idx];
			}
			return -1;
		}

		public int GetSeqIDCount()
		{
			return 6;
		}

		/// <summary>
		/// Column 0 holds the group ID, column 1 is not read, and columns 2 to 7 fill slots 0 to 5.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_GROUPID = 0,
			ID_SEQID_1 = 2,
			ID_SEQID_2 = 3,
			ID_SEQID_3 = 4,
			ID_SEQID_4 = 5,
			ID_SEQID_5 = 6,
			ID_SEQID_6 = 7,
			MAX_RECORD = 8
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
			// Rows with fewer than eight cells throw; longer rows are accepted.
			if ((int)_ID.MAX_RECORD > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
			}

			Tab_WeatherGroup _unit = new Tab_WeatherGroup();
			_unit.m_GroupID = Convert.ToInt32(valuesList[(int)_ID.ID_GROUPID] as string);
			_unit.m_SeqID[0] = Convert.ToInt32(valuesList[(int)_ID.ID_SEQID_1] as string);
			_unit.m_SeqID[1] = Convert.ToInt32(valuesList[(int)_ID.ID_SEQID_2] as string);
			_unit.m_SeqID[2] = Convert.ToInt32(valuesList[(int)_ID.ID_SEQID_3] as string);
			_unit.m_SeqID[3] = Convert.ToInt32(valuesList[(int)_ID.ID_SEQID_4] as string);
			_unit.m_SeqID[4] = Convert.ToInt32(valuesList[(int)_ID.ID_SEQID_5] as string);
			_unit.m_SeqID[5] = Convert.ToInt32(valuesList[(int)_ID.ID_SEQID_6] as string);
			// A repeated key is only logged before Add throws for it.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(nkey);
			}
			_object.Add(nkey, _unit);
		}

		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{
			for (int i = 0; i < Table_List.Count; i++) {
				Tab_WeatherGroup _unit = new Tab_WeatherGroup ();

				_unit.m_GroupID = int.Parse (Table_List [i].m_GroupID);
				// Copies each sequence ID the message carries; at most six fit, and slots left
				// unfilled stay 0.
				for(int j = 0; j < Table_List[i].m_SeqID.Count; j++)
				{
					_unit.m_SeqID[j] = Table_List[i].m_SeqID[j];
				}

				// Keyed by group ID, while the file path uses the key the reader passes in.
				int nkey = int.Parse (Table_List [i].m_GroupID);
				if (_tab.ContainsKey (nkey)) {
					Debug.Log (nkey);
				}
				_tab.Add(nkey, _unit);
			}
			return true;
		}
	}
}
