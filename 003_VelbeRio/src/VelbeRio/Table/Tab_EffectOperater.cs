/*
 * Holds effect operator rows, each an ID, an operator ID and four parameters kept as unparsed
 * strings, and loads them into a caller-supplied Dictionary<int, object>. The file route passes
 * GetInstanceFile's path and SerializableTable to TableManager.ReaderPList. The network route
 * needs GetData to store a ProtoMsg list first, after which LoadTableByNet copies each element.
 * Both routes add one new instance per row and stop with ArgumentException on a repeated key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VelbeRio;
using VelbeRio.Table;


namespace VelbeRio.Table
{
    [System.Serializable]
    public class Tab_EffectOperater
    {
        /// <summary>
        /// 配置文件相对路径及文件名
        /// </summary>
        private const string TAB_FILE_DATA = "Table/client/effect/EffectOperater.txt";

        // 唯一实例
        private static Tab_EffectOperater m_init;

        /// Index为0客户端Key索引从1开始

        private enum _ID : int
        {
            INVLAID_INDEX = -1,
            /// <summary>
            /// int : 唯一ID
            /// </summary>
            ID_ID = 0,
            /// <summary>
            /// int : 规则表达ID
            /// </summary>
            ID_OPERATERID = 2,
            /// <summary>
            /// string : 自己方数值
            /// </summary>
            ID_PARAM1 = 3,
            /// <summary>
            /// string : 取值参数
            /// </summary>
            ID_PARAM2 = 4,
            /// <summary>
            /// string : 所占比重
            /// </summary>
            ID_PARAM3 = 5,
            /// <summary>
            /// string : 对方数值
            /// </summary>
            ID_PARAM4 = 6,
            /// <summary>
            /// Columns 0 and 2 to 6 are read and position 1 is skipped, so a row needs seven cells.
            /// </summary>
            MAX_RECORD = 7,
        }

        private int m_ID;
        private int m_OperaterId;
        /// <summary>
        /// Parameters stay as text in column order: m_Param[i] comes from column i + 3, so
        /// m_Param[3] is column 6. Any numeric meaning is left to callers.
        /// </summary>
        private string[] m_Param = new string[4];

        public Tab_EffectOperater()
        {

        }

        //数据中心
        static List<ProtoMsg.T_EffectOperater> Table_List = new List<ProtoMsg.T_EffectOperater>();

        public static Tab_EffectOperater Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_EffectOperater();
                }
                return m_init;
            }
        }
        public void GetData(ProtoMsg.Data_EffectOperaterBack data_back)
        {
            Table_List = data_back.table_EffectOperater;
        }

        /// <summary>
        /// Each copy is keyed by its own parsed ID. An empty Table_List, the state before GetData,
        /// adds nothing and returns true.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_EffectOperater pInfo = new Tab_EffectOperater();
                // int.Parse throws on null or non-numeric text, so one bad ID or OperaterId stops
                // the load at that element.
                pInfo.m_ID = int.Parse(Table_List[i].m_ID);
                pInfo.m_OperaterId = int.Parse(Table_List[i].m_OperaterId);
                // Parameter strings are copied one slot at a time, so each proto element needs at
                // least four of them.
                pInfo.m_Param[0] = Table_List[i].m_Param[0];
                pInfo.m_Param[1] = Table_List[i].m_Param[1];
                pInfo.m_Param[2] = Table_List[i].m_Param[2];
                pInfo.m_Param[3] = Table_List[i].m_Param[3];
                int nKey = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    UnityEngine.Debug.Log(nKey);
                }
                _tab.Add(nKey, pInfo);
            }
            return true;
        }


        //客户端
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        /// <summary>
        /// 唯一ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// 规则表达ID
        /// </summary>
        public int OperaterId
        {
            get { return m_OperaterId; }
        }
        /// <summary>
        /// 参数列表
        /// </summary>
        /// <param name="idx">索引</param>
        /// <returns>超出索引会返回空字符串</returns>
        public string GetParambyIndex(int idx)
        {
   	        // Index 0 to 3 returns the stored string, which is null if its cell was not a string.
   	        // Any other index returns string.Empty, never null.
   	        if (idx >= 0 && idx < 4)
            {
                return m_Param[idx];
            }
            return string.Empty;
        }
        /// <summary>
        /// 参数列表的数组大小
        /// </summary>
        public int GetParamCount()
        {
            return 4;
        }

        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(Tab_EffectOperater.GetInstanceFile(), Tab_EffectOperater.SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_EffectOperater.GetInstanceFile());
            }
            return true;
        }

        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}"
                   , Tab_EffectOperater.GetInstanceFile()
                   , _ID.MAX_RECORD
                   , valuesList.Count);
            }
            Tab_EffectOperater pInfo = new Tab_EffectOperater();
            pInfo.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            pInfo.m_OperaterId = System.Convert.ToInt32(valuesList[(int)_ID.ID_OPERATERID] as string);
            // No parsing happens for parameters, so malformed values load without error and
            // surface only when a caller interprets them.
            pInfo.m_Param[0] = valuesList[(int)_ID.ID_PARAM1] as string;
            pInfo.m_Param[1] = valuesList[(int)_ID.ID_PARAM2] as string;
            pInfo.m_Param[2] = valuesList[(int)_ID.ID_PARAM3] as string;
            pInfo.m_Param[3] = valuesList[(int)_ID.ID_PARAM4] as string;
            // Entries are stored under the caller's nkey, not m_ID. A repeated key is logged and
            // the Add then throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, pInfo);
        }
    }// end class Tab_EffectOperater
}// end namespace Table
