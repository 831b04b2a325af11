/*
 * Holds one row of the recharge exchange-rate table: an int ID and a float rate. LoadTable passes
 * SerializableTable to TableManager.ReaderPList to read the rows from a file. Network string
 * records, stored by GetData in the static list, are converted by LoadTableByNet instead. Both
 * paths add into a dictionary the caller supplies, keyed by an int.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace VelbeRio.Table
{
	/// <summary>
	/// Table_HcExchangeRate 充值表.
	/// </summary>
	[Serializable]
	public class Tab_HcExchangeRate
	{
		const string TAB_FILE_DATA = @"Table/public/iap/HcExchangeRate.txt";
		private static Tab_HcExchangeRate m_init; 
		private float m_ExchangeRate;
		private int m_ID;


		/// <summary>
		/// 表结构Enum
		/// </summary>
		enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID,
			/// <summary>
			/// Pinned to 2, so column 1 is skipped and MAX_RECORD is 3, the minimum row length.
			/// </summary>
			ID_EXCHANGERATE	= 2,
			MAX_RECORD
		}

		public Tab_HcExchangeRate(){
			
		}


		private static List<ProtoMsg.T_HcExchangeRate> Table_List=new List<ProtoMsg.T_HcExchangeRate>();

		/// <summary>
		/// 单实例来
		/// </summary>
		public static Tab_HcExchangeRate Init {
			get {
				if (m_init == null) {
					m_init = new Tab_HcExchangeRate ();
				}
				return m_init;
			}
		}
	    public void GetData(ProtoMsg.Data_HcExchangeRateBack data_back)
		{
			// Replaces the class-wide list that LoadTableByNet reads, whatever instance this is
			// called on.
			Table_List=data_back.table_HcExchangeRate;
		}


		//数据结构序列表
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
 	
		 			/// <summary>
				/// 汇率, 参考Diamond - float.
				/// </summary> 
		public float ExchangeRate
		{
		    get
			{
				return m_ExchangeRate;
			}
		}
		
					 			/// <summary>
				/// 类型 - int.
				/// </summary> 
		public int ID
		{
		    get
			{
				return m_ID;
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

			Tab_HcExchangeRate v = new Tab_HcExchangeRate();
			// The rate uses the invariant culture, so "0.25" reads as a quarter on any device; a
			// cell that is not a string gives 0.
			v.m_ExchangeRate = Convert.ToSingle(valuesList[(int)_ID.ID_EXCHANGERATE] as string, CultureInfo.InvariantCulture);
			v.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
			// The key is the reader's nkey; a duplicate is logged before Add throws
			// ArgumentException.
			if (_object.ContainsKey(nkey))
			{
				UnityEngine.Debug.Log(nkey);
			}

			_object.Add(nkey,v);
		}

		
		public static bool LoadTableByNet(Dictionary<int,object> _tab)
		{


			// Reads the list last set by GetData; with no prior GetData it is empty and the method
			// returns true having added nothing.
			for (int i = 0; i < Table_List.Count; i++)
			{
				Tab_HcExchangeRate v = new Tab_HcExchangeRate();
				v.m_ExchangeRate = float.Parse(Table_List[i].m_ExchangeRate, CultureInfo.InvariantCulture);
				v.m_ID = int.Parse(Table_List[i].m_ID);
				// Keyed by the parsed ID; a duplicate is logged, then Add throws
				// ArgumentException.
				int key = int.Parse(Table_List[i].m_ID);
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
