/************************************************************
 * 本文件声明了数据表 "gameconfig" 的属性和方法
 ************************************************************/

using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using ProtoMsg;

namespace VelbeRio.Table
{

    /// <summary>
    /// 数据表实体对象
    /// </summary>
    [System.Serializable]
    public class Tab_GameConfig
    {
        /// <summary>
        /// 数据文件
        /// </summary>
        private const string TAB_FILE_DATA = "Table/public/config/GameConfig.txt";

        /// <summary>
        /// Holds one configuration row: an ID and twelve text parameters that stay unparsed, so
        /// callers convert each one themselves. Rows come either from the text file, through
        /// TableManager.ReaderPList calling SerializableTable, or from rows stored by Init.GetData
        /// and copied by LoadTableByNet. That copy loops over however many parameters the received
        /// row holds.
        /// </summary>
        private const int MAX_PARAM_COUNT = 12;

        private static Tab_GameConfig m_init;

        private int m_ID;
        /// <summary>
        /// Starts as twelve nulls; any slot a loader does not set stays null.
        /// </summary>
        private string[] m_Param = new string[MAX_PARAM_COUNT];

        /// <summary>
        /// Static list that GetData replaces as a whole; it stays empty until then.
        /// </summary>
        private static List<ProtoMsg.T_GameConfig> Table_List = new List<ProtoMsg.T_GameConfig>();
        public static Tab_GameConfig Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_GameConfig();
                }
                return m_init;
            }
        }
        /// <summary>
        /// 客户端数据
        /// </summary>
        /// <param name="data_back"></param>
        public void GetData(Data_GameConfigBack data_back)
        {
            Table_List = data_back.table_GameConfig;
        }

        /// <summary>
        /// 从Net加载表
        /// </summary>
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_GameConfig tab = new Tab_GameConfig();
                tab.m_ID = int.Parse(Table_List[i].m_ID);
                // Copies as many entries as the received row has. Fewer than 12 leaves the rest
                // null, and a 13th would index past the array and throw IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_Param.Count; j++)
                {
                    tab.m_Param[j] = Table_List[i].m_Param[j];
                }
                int key = int.Parse(Table_List[i].m_ID);
                // A repeated ID is logged, and then the Add below throws ArgumentException.
                if (_tab.ContainsKey(key))
                {
                    Debug.Log(key.ToString());
                }
                _tab.Add(key, tab);
            }

            return true;
        }

        /// <summary>
        /// 获取数据文件路径(相对路径)
        /// </summary>
        /// <returns></returns>
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region public method
        #region get_int
        /// <summary>
        /// id
        /// </summary>
        public int ID { get { return this.m_ID; } }

        /// <summary>
        /// Outside 0 to 11 this returns string.Empty, but an in-range slot can still be null if it
        /// was never filled, so both empty and null can come back.
        /// </summary>
        public string GetParambyIndex(int idx)
        {
            if (idx >= 0 && idx < MAX_PARAM_COUNT)
            {
                return this.m_Param[idx];
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the capacity 12, not the number of filled parameters.
        /// </summary>
        public int GetParamCount()
        {
            return MAX_PARAM_COUNT;
        }
        #endregion
        #endregion

        /// <summary>
        /// 加载数据表, 如果数据表中不存在此数据将失败
        /// </summary> 
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        /// <summary>
        /// 完成 TXT 到对象的转换, 不需要手动调用
        /// </summary>
        /// <param name="valuesList">数据</param>
        /// <param name="nkey">数据的键</param>
        /// <param name="_object">返回值</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // MAX_RECORD is 14: the ID is in column 0, column 1 is skipped, and the parameters are
            // in columns 2 to 13; extra columns are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_GameConfig tab = new Tab_GameConfig();
            // Convert.ToInt32 returns 0 for a null ID cell rather than throwing.
            tab.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            // Cells are kept as the raw strings; a non-string cell becomes null through the as
            // cast.
            tab.m_Param[0] = valuesList[(int)_ID.ID_PARAM01] as string;
            tab.m_Param[1] = valuesList[(int)_ID.ID_PARAM02] as string;
            tab.m_Param[2] = valuesList[(int)_ID.ID_PARAM03] as string;
            tab.m_Param[3] = valuesList[(int)_ID.ID_PARAM04] as string;
            tab.m_Param[4] = valuesList[(int)_ID.ID_PARAM05] as string;
            tab.m_Param[5] = valuesList[(int)_ID.ID_PARAM06] as string;
            tab.m_Param[6] = valuesList[(int)_ID.ID_PARAM07] as string;
            tab.m_Param[7] = valuesList[(int)_ID.ID_PARAM08] as string;
            tab.m_Param[8] = valuesList[(int)_ID.ID_PARAM09] as string;
            tab.m_Param[9] = valuesList[(int)_ID.ID_PARAM10] as string;
            tab.m_Param[10] = valuesList[(int)_ID.ID_PARAM11] as string;
            tab.m_Param[11] = valuesList[(int)_ID.ID_PARAM12] as string;
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }

            // Keyed by the reader's nkey, not by m_ID.
            _object.Add(nkey, tab);
        }

            #region reader_helper
        /// <summary>
        /// 列数据id定义
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            /// <summary>
            /// id
            /// </summary>
            ID_ID = 0,
            ID_PARAM01 = 2,
            ID_PARAM02 = 3,
            ID_PARAM03 = 4,
            ID_PARAM04 = 5,
            ID_PARAM05 = 6,
            ID_PARAM06 = 7,
            ID_PARAM07 = 8,
            ID_PARAM08 = 9,
            ID_PARAM09 = 10,
            ID_PARAM10 = 11,
            ID_PARAM11 = 12,
            ID_PARAM12 = 13,
            /// <summary>
            /// One past ID_PARAM12, giving 14.
            /// </summary>
            MAX_RECORD,
        }
        #endregion reader_helper
    }

}
