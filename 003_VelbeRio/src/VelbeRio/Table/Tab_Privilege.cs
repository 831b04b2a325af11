/*
 * Builds Tab_Privilege records, each an ID with type, icon, description, level, time and five
 * integer parameters. They come from the file that GetInstanceFile names or from a network
 * message. LoadTable sends each file row through SerializableTable. The network path needs GetData
 * to store the message's rows in the static Table_List before LoadTableByNet converts them.
 */
namespace VelbeRio.Table
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    [Serializable]
    public class Tab_Privilege
    {
        private int m_DisableDesc;
        private int m_DisableIcon;
        private int m_EffectIcon;
        private int m_ID;
        private static Tab_Privilege m_init;
        private int m_Level;
        /// <summary>
        /// The five parameters come from columns 9 to 13 in order, so m_Param[k] is column 9+k.
        /// </summary>
        private int[] m_Param = new int[5];
        private int m_Time;
        private int m_Type;
        private int m_Desc;
        /// <summary>
        /// Column 1 is never read. MAX_RECORD (14) is the minimum row length, one past the last
        /// parameter column, 13.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_DESC = 5,
            ID_DISABLEDESC = 6,
            ID_DISABLEICON = 4,
            ID_EFFECTICON = 3,
            ID_ID = 0,
            ID_LEVEL = 7,
            ID_PARAM_1 = 9,
            ID_PARAM_2 = 10,
            ID_PARAM_3 = 11,
            ID_PARAM_4 = 12,
            ID_PARAM_5 = 13,
            ID_TIME = 8,
            ID_TYPE = 2,
            MAX_RECORD = 14
        }

        /// <summary>
        /// Accepts idx 0 to 4. Anything else, for example -1, returns -1.
        /// </summary>
        public int GetParambyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 5))
            {
                return this.m_Param[idx];
            }
            return -1;
        }

        public int GetParamCount()
        {
            return 5;
        }

        /// <summary>
        /// The first access creates an empty instance, and later accesses return that same object.
        /// Its fields stay at their defaults.
        /// </summary>
        public static Tab_Privilege Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_Privilege();
                }
                return m_init;
            }
        }

        public int DisableDesc
        {
            get
            {
                return this.m_DisableDesc;
            }
        }

        public int DisableIcon
        {
            get
            {
                return this.m_DisableIcon;
            }
        }

        public int EffectIcon
        {
            get
            {
                return this.m_EffectIcon;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
        }

        public int Level
        {
            get
            {
                return this.m_Level;
            }
        }

        public int Time
        {
            get
            {
                return this.m_Time;
            }
        }

        public int Type
        {
            get
            {
                return this.m_Type;
            }
        }

        public int Desc
        {
            get
            {
                return this.m_Desc;
            }
        }
        private const string TAB_FILE_DATA = "Table/public/iap/Privilege.txt";

        /// <summary>
        /// Passes ReaderPList the file path, SerializableTable as the row parser, and the target
        /// dictionary. A false result is turned into a thrown TableException, so this method never
        /// returns false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_Privilege.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Rows shorter than 14 values throw before any record is built. The record goes under the
        /// caller's nkey.
        /// </summary>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            if (14 > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }
            Tab_Privilege privilege = new Tab_Privilege();
			// Each value is read with "as string", so a value that is not a string becomes null,
			// which Convert.ToInt32 maps to 0. Text that is not an integer throws FormatException.
			privilege.m_DisableDesc = Convert.ToInt32(valuesList[6] as string);
			privilege.m_DisableIcon = Convert.ToInt32(valuesList[4] as string);
			privilege.m_EffectIcon = Convert.ToInt32(valuesList[3] as string);
			privilege.m_ID = Convert.ToInt32(valuesList[0] as string);
			privilege.m_Level = Convert.ToInt32(valuesList[7] as string);
			privilege.m_Param[0] = Convert.ToInt32(valuesList[9] as string);
			privilege.m_Param[1] = Convert.ToInt32(valuesList[10] as string);
			privilege.m_Param[2] = Convert.ToInt32(valuesList[11] as string);
			privilege.m_Param[3] = Convert.ToInt32(valuesList[12] as string);
			privilege.m_Param[4] = Convert.ToInt32(valuesList[13] as string);
			privilege.m_Time = Convert.ToInt32(valuesList[8] as string);
			privilege.m_Type = Convert.ToInt32(valuesList[2] as string);
			privilege.m_Desc = Convert.ToInt32(valuesList[5] as string);
			// The duplicate key is logged first, and then Dictionary.Add throws ArgumentException.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(Convert.ToString(nkey));
			}
			_object.Add(nkey, privilege);
        }
        //从网络加载
        private static System.Collections.Generic.List<ProtoMsg.T_Privilege> Table_List = new System.Collections.Generic.List<ProtoMsg.T_Privilege>();
        /// <summary>
        /// Stores the message's rows in the static list shared by every instance. LoadTableByNet
        /// depends on this call.
        /// </summary>
        public void GetData(ProtoMsg.Data_PrivilegeBack data_back)
        {
            Table_List = data_back.table_Privilege;
        }
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
        /// <summary>
        /// Unlike the file path, this uses int.Parse, which throws on null as well as on bad text.
        /// Records added before the failing entry stay in _tab.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
			for(int i = 0; i < Table_List.Count; i++)
			{
				Tab_Privilege table = new Tab_Privilege();
				table.m_ID = int.Parse(Table_List[i].m_ID);
				table.m_DisableDesc = int.Parse(Table_List[i].m_DisableDesc);
				table.m_DisableIcon = int.Parse(Table_List[i].m_DisableIcon);
				table.m_EffectIcon = int.Parse(Table_List[i].m_EffectIcon);
				table.m_Level = int.Parse(Table_List[i].m_Level);
				// Copies the entry's parameters one by one into the fixed five-slot array. Missing
				// slots stay 0, and more than five entries would not fit.
				for(int j = 0; j < Table_List[i].m_Param.Count; j++)
				{
					table.m_Param[j] = Table_List[i].m_Param[j];
				}
				table.m_Time = int.Parse(Table_List[i].m_Time);
				table.m_Type = int.Parse(Table_List[i].m_Type);
				table.m_Desc = int.Parse(Table_List[i].m_Desc);
				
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
