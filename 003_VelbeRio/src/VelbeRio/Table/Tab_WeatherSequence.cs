/*
 * Holds weather sequence rows: a sequence ID plus four slots, each with a control value and a
 * minimum and maximum close time, kept in three parallel arrays indexed by slot. SerializableTable
 * parses one file row and is called for each row by TableManager.ReaderPList from LoadTable.
 * LoadTableByNet builds the same records from the static Table_List that GetData fills, so it must
 * run after GetData. Both paths add records to the caller's dictionary.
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
	public class Tab_WeatherSequence
	{
		private const string TAB_FILE_DATA = "Table/client/weather/WeatherSequence.txt";

		private static Tab_WeatherSequence m_init;
		private int m_SeqID;
		/// <summary>
		/// The three arrays share index k, so slot k is described by m_Control[k],
		/// m_CloseTimeMin[k] and m_CloseTimeMax[k].
		/// </summary>
		private int[] m_CloseTimeMax = new int[4];
		private int[] m_CloseTimeMin = new int[4];
		private int[] m_Control = new int[4];

		private static List<T_WeatherSequence> Table_List = new List<T_WeatherSequence>();
		public Tab_WeatherSequence()
		{
		}

		public static Tab_WeatherSequence Init
		{
			get{
				if (m_init == null) {
					m_init = new Tab_WeatherSequence();
				}
				return m_init;
			}
		}

		public void GetData(Data_WeatherSequenceBack data_Back)
		{
			Table_List = data_Back.table_WeatherSequence;
		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		/// <summary>
		/// Indices outside 0 to 3 return -1; the min and control getters below behave the same way.
		/// </summary>
		public int GetCloseTimeMaxbyIndex(int idx)
		{
			if (0 <= idx && 4 > idx)
			{
				return this.m_CloseTimeMax[idx];
			}
			return -1;
		}

		public int GetCloseTimeMaxCount()
		{
			return 4;
		}

		public int GetCloseTimeMinbyIndex(int idx)
		{
			if (0 <= idx && 4 > idx)
			{
				return this.m_CloseTimeMin[idx];
			}
			return -1;
		}

		public int GetCloseTimeMinCount()
		{
			return 4;
		}

		public int GetControlbyIndex(int idx)
		{
			if (0 <= idx && 4 > idx)
			{
				return this.m_Control[idx];
			}
			return -1;
		}

		public int GetControlCount()
		{
			return 4;
		}

		public int SeqID
		{
			get{
				return m_SeqID;
			}
		}

		/// <summary>
		/// Slots are laid out in the file as control, min, max triples starting at column 2, so
		/// slot k sits at columns 2+3k, 3+3k and 4+3k; for k = 2 that is columns 8, 9 and 10.
		/// Column 1 is not read.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_SEQID = 0,
			ID_CONTROL1 = 2,
			ID_CLOSETIME_MIN1 = 3,
			ID_CLOSETIME_MAX1 = 4,
			ID_CONTROL2 = 5,
			ID_CLOSETIME_MIN2 = 6,
			ID_CLOSETIME_MAX2 = 7,
			ID_CONTROL3 = 8,
			ID_CLOSETIME_MIN3 = 9,
			ID_CLOSETIME_MAX3 = 10,
			ID_CONTROL4 = 11,
			ID_CLOSETIME_MIN4 = 12,
			ID_CLOSETIME_MAX4 = 13,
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
			// Fewer than 14 cells throws; extra cells are ignored.
			if ((int)_ID.MAX_RECORD > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
			}

			Tab_WeatherSequence _unit = new Tab_WeatherSequence();
			// Cells that are not strings become null, and Convert.ToInt32 yields 0 for them.
			_unit.m_CloseTimeMax[0] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MAX1] as string);
			_unit.m_CloseTimeMax[1] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MAX2] as string);
			_unit.m_CloseTimeMax[2] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MAX3] as string);
			_unit.m_CloseTimeMax[3] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MAX4] as string);
			_unit.m_CloseTimeMin[0] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MIN1] as string);
			_unit.m_CloseTimeMin[1] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MIN2] as string);
			_unit.m_CloseTimeMin[2] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MIN3] as string);
			_unit.m_CloseTimeMin[3] = Convert.ToInt32(valuesList[(int)_ID.ID_CLOSETIME_MIN4] as string);
			_unit.m_Control[0] = Convert.ToInt32(valuesList[(int)_ID.ID_CONTROL1] as string);
			_unit.m_Control[1] = Convert.ToInt32(valuesList[(int)_ID.ID_CONTROL2] as string);
			_unit.m_Control[2] = Convert.ToInt32(valuesList[(int)_ID.ID_CONTROL3] as string);
			_unit.m_Control[3] = Convert.ToInt32(valuesList[(int)_ID.ID_CONTROL4] as string);
			_unit.m_SeqID = Convert.ToInt32(valuesList[(int)_ID.ID_SEQID] as string);
			// A repeated key is logged, then Add throws for it.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(nkey);
			}
			_object.Add(nkey, _unit);
		}

		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{
			for (int i = 0; i < Table_List.Count; i++) {
				Tab_WeatherSequence _unit = new Tab_WeatherSequence ();

				// Each message list must hold at most four entries, the array size. The lists are
				// copied separately, so a shorter one leaves its trailing slots at 0.
				for(int j = 0; j < Table_List[i].m_CloseTimeMax.Count; j++)
				{
					_unit.m_CloseTimeMax[j] = Table_List[i].m_CloseTimeMax[j];
				}
				for(int j = 0; j < Table_List[i].m_CloseTimeMin.Count; j++)
				{
					_unit.m_CloseTimeMin[j] = Table_List[i].m_CloseTimeMin[j];
				}
				for(int j = 0; j < Table_List[i].m_Control.Count; j++)
				{
					_unit.m_Control[j] = Table_List[i].m_Control[j];
				}
				_unit.m_SeqID = int.Parse (Table_List [i].m_SeqID);

				// The key is the parsed sequence ID, so a record's key and SeqID match.
				int nkey = int.Parse (Table_List [i].m_SeqID);
				if (_tab.ContainsKey (nkey)) {
					Debug.Log (nkey);
				}
				_tab.Add(nkey, _unit);
			}
			return true;
		}
	}
}
