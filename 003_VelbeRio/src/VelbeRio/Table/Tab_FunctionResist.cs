/************************************************************
 * 本文件声明了数据表 "functionresist" 的属性和方法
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
    public class Tab_FunctionResist
    {
        /// <summary>
        /// 数据文件
        /// </summary>
        private const string TAB_FILE_DATA = "Table/client/skill/FunctionResist.txt";

		/// <summary>
		/// Maps a row ID to a single ResistID and loads these pairs into a caller's dictionary. The
		/// pairs come either from the text file, where TableManager.ReaderPList calls
		/// SerializableTable per row, or from rows first handed to Init.GetData and then converted
		/// by LoadTableByNet. The file path keys entries by the reader's nkey, and the network path
		/// keys them by the parsed ID.
		/// </summary>
		private static Tab_FunctionResist m_init;

        private int m_ID;
        private int m_ResistID;

        /// <summary>
        /// Static list replaced as a whole by GetData; while it is empty, LoadTableByNet adds
        /// nothing and still returns true.
        /// </summary>
        private static List<ProtoMsg.T_FunctionResist> Table_List = new List<ProtoMsg.T_FunctionResist>();
        public static Tab_FunctionResist Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_FunctionResist();
                }
                return m_init;
            }
        }
        /// <summary>
        /// 客户端数据
        /// </summary>
        /// <param name="data_back"></param>
        public void GetData(Data_FunctionResistBack data_back)
        {
            Table_List = data_back.table_FunctionResist;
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
                Tab_FunctionResist tab = new Tab_FunctionResist();
                // int.Parse throws on null or non-numeric strings, which ends the load with the
                // earlier rows already in _tab.
                tab.m_ID = int.Parse(Table_List[i].m_ID);
                tab.m_ResistID = int.Parse(Table_List[i].m_ResistID);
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
        /// 技能id
        /// </summary>
        public int ResistID { get { return this.m_ResistID; } }
        #endregion
        #endregion

        /// <summary>
        /// 加载数据表, 如果数据表中不存在此数据将失败
        /// </summary> 
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            // Only returns true; a false from ReaderPList becomes a thrown TableException.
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
            // MAX_RECORD is 3, so a row needs columns 0 to 2; column 1 is skipped, and any extra
            // columns are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_FunctionResist tab = new Tab_FunctionResist();
            tab.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            // A non-string cell gives null through the as cast, and Convert turns that into 0
            // rather than throwing.
            tab.m_ResistID = System.Convert.ToInt32(valuesList[(int)_ID.ID_RESISTID] as string);
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }

            // Keyed by nkey from the reader, which is a separate value from the m_ID read from
            // column 0.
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
            /// <summary>
            /// 技能id
            /// </summary>
            ID_RESISTID = 2,
            MAX_RECORD,
        }
        #endregion reader_helper
    }

}
