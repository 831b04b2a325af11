/*
 * Loads Tab_RandomName records, each an ID with prefix and postfix strings plus their GAT
 * variants, into an integer-keyed dictionary. The records come from the file that GetInstanceFile
 * names or from a network message. For the network path, GetData must run before LoadTableByNet.
 */
namespace VelbeRio.Table
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    [Serializable]
    public class Tab_RandomName
    {
        private int m_ID;
        private static Tab_RandomName m_init;
        private string m_Postfix;
        private string m_PostfixGAT;
        private string m_Prefix;
        private string m_PrefixGAT;
        /// <summary>
        /// Columns 2 to 5 hold prefix, postfix, prefix GAT and postfix GAT, in that order. Column 1
        /// is not read, and a row needs at least 6 values.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_POSTFIX = 3,
            ID_POSTFIX_GAT = 5,
            ID_PREFIX = 2,
            ID_PREFIX_GAT = 4,
            MAX_RECORD = 6
        }

        public static Tab_RandomName Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_RandomName();
                }
                return m_init;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
        }

        public string Postfix
        {
            get
            {
                return this.m_Postfix;
            }
        }

        public string PostfixGAT
        {
            get
            {
                return this.m_PostfixGAT;
            }
        }

        public string Prefix
        {
            get
            {
                return this.m_Prefix;
            }
        }

        public string PrefixGAT
        {
            get
            {
                return this.m_PrefixGAT;
            }
        }
        private const string TAB_FILE_DATA = "Table/client/RandomName.txt";

        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_RandomName.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Rows with fewer than 6 values throw. Only ID is converted to a number; the four name
        /// values are kept as they appear in the row.
        /// </summary>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            if (6 > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }
            Tab_RandomName name = new Tab_RandomName();
			name.m_ID = Convert.ToInt32(valuesList[0] as string);
			// "as string" stores null rather than throwing when a value is not a string.
			name.m_Postfix = valuesList[3] as string;
			name.m_PostfixGAT = valuesList[5] as string;
			name.m_Prefix = valuesList[2] as string;
			name.m_PrefixGAT = valuesList[4] as string;
			// The key is logged before Dictionary.Add throws ArgumentException for the duplicate.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(Convert.ToString(nkey));
			}
			_object.Add(nkey, name);
        }
        //从网络加载
        private static System.Collections.Generic.List<ProtoMsg.T_RandomName> Table_List = new System.Collections.Generic.List<ProtoMsg.T_RandomName>();
        /// <summary>
        /// Overwrites the static list that every later LoadTableByNet call reads.
        /// </summary>
        public void GetData(ProtoMsg.Data_RandomNameBack data_back)
        {
            Table_List = data_back.table_RandomName;
        }
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
        /// <summary>
        /// An empty or never-set list adds nothing and still returns true. The name strings are
        /// assigned straight from each entry, and the key is the entry's m_ID parsed with
        /// int.Parse.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
			for(int i = 0; i < Table_List.Count; i++)
			{
				Tab_RandomName table = new Tab_RandomName();
				table.m_ID = int.Parse(Table_List[i].m_ID);
				table.m_Postfix = Table_List[i].m_Postfix;
				table.m_PostfixGAT = Table_List[i].m_PostfixGAT;
				table.m_Prefix = Table_List[i].m_Prefix;
				table.m_PrefixGAT = Table_List[i].m_PrefixGAT;
				
				int nkey = int.Parse(Table_List[i].m_ID);
				if (_tab.ContainsKey(nkey))
				{
					Debug.Log(Convert.ToString(nkey));
				}
				_tab.Add(nkey, table);
			}
            return true;
        }
    }
}
