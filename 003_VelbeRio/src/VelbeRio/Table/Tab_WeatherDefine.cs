/*
 * Holds weather definition rows, each an ID, an effect path string, a position (Px, Py, Pz) and a
 * rotation (Rx, Ry, Rz), loaded from a tab file or from a message list. LoadTable passes
 * SerializableTable to TableManager.ReaderPList, which calls it for each row. LoadTableByNet
 * copies the static Table_List that GetData fills, so GetData must run first. Both paths add
 * records to the caller's dictionary as object values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using ProtoMsg;

namespace VelbeRio.Table
{
	[Serializable]
	public class Tab_WeatherDefine
	{
		private const string TAB_FILE_DATA = "Table/client/weather/WeatherDefine.txt";

		private static Tab_WeatherDefine m_init;
		private string m_EffectPath;
		private int m_ID;
		private float m_Px;
		private float m_Py;
		private float m_Pz;
		private float m_Rx;
		private float m_Ry;
		private float m_Rz;

		/// <summary>
		/// Static, so it is shared by all instances; GetData replaces it rather than appending to
		/// it.
		/// </summary>
		private static List<T_WeatherDefine> Table_List = new List<T_WeatherDefine>();
		public Tab_WeatherDefine()
		{
		}

		public static Tab_WeatherDefine Init
		{
			get{
				if (m_init == null) {
					m_init = new Tab_WeatherDefine();
				}
				return m_init;
			}
		}

		public void GetData(Data_WeatherDefineBack data_Back)
		{
			Table_List = data_Back.table_WeatherDefine;
		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public string EffectPath
		{
			get{
				return m_EffectPath;
			}
		}

		public int ID
		{
			get{
				return m_ID;
			}
		}

		public float Px
		{
			get{
				return m_Px;
			}
		}

		public float Py
		{
			get{
				return m_Py;
			}
		}

		public float Pz
		{
			get{
				return m_Pz;
			}
		}

		public float Rx
		{
			get{
				return m_Rx;
			}
		}

		public float Ry
		{
			get{
				return m_Ry;
			}
		}

		public float Rz
		{
			get{
				return m_Rz;
			}
		}

		/// <summary>
		/// File column positions; column 1 is skipped, and rows need at least nine columns.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_EFFECTPATH = 2,
			ID_PX = 3,
			ID_PY = 4,
			ID_PZ = 5,
			ID_RX = 6,
			ID_RY = 7,
			ID_RZ = 8,
			MAX_RECORD = 9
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
			// Fewer than nine cells throws; extra cells are ignored.
			if ((int)_ID.MAX_RECORD > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
			}

			Tab_WeatherDefine _unit = new Tab_WeatherDefine();
			// The effect path is kept as given, and stays null if the cell is not a string.
			_unit.m_EffectPath = valuesList[(int)_ID.ID_EFFECTPATH] as string;
			_unit.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
			// Invariant culture fixes the decimal separator to a dot, so "1.5" parses the same
			// under every device locale.
			_unit.m_Px = Convert.ToSingle(valuesList[(int)_ID.ID_PX] as string, CultureInfo.InvariantCulture);
			_unit.m_Py = Convert.ToSingle(valuesList[(int)_ID.ID_PY] as string, CultureInfo.InvariantCulture);
			_unit.m_Pz = Convert.ToSingle(valuesList[(int)_ID.ID_PZ] as string, CultureInfo.InvariantCulture);
			_unit.m_Rx = Convert.ToSingle(valuesList[(int)_ID.ID_RX] as string, CultureInfo.InvariantCulture);
			_unit.m_Ry = Convert.ToSingle(valuesList[(int)_ID.ID_RY] as string, CultureInfo.InvariantCulture);
			_unit.m_Rz = Convert.ToSingle(valuesList[(int)_ID.ID_RZ] as string, CultureInfo.InvariantCulture);
			// A repeated key is logged, after which Dictionary.Add throws.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(nkey);
			}
			_object.Add(nkey, _unit);
		}

		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{
			for (int i = 0; i < Table_List.Count; i++) {
				Tab_WeatherDefine _unit = new Tab_WeatherDefine ();

				_unit.m_EffectPath = Table_List [i].m_EffectPath;
				_unit.m_ID = int.Parse (Table_List [i].m_ID);
				// float.Parse here uses the current culture, unlike the invariant culture used for
				// file rows, and it throws on a null string.
				_unit.m_Px = float.Parse (Table_List [i].m_Px);
				_unit.m_Py = float.Parse (Table_List [i].m_Py);
				_unit.m_Pz = float.Parse (Table_List [i].m_Pz);
				_unit.m_Rx = float.Parse (Table_List [i].m_Rx);
				_unit.m_Ry = float.Parse (Table_List [i].m_Ry);
				_unit.m_Rz = float.Parse (Table_List [i].m_Rz);

				// The key is the ID string parsed again, so it always equals m_ID.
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
