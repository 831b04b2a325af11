/*
 * Builds sensitive word records, each an integer ID plus a text value, into a caller's
 * Dictionary<int, object>. Rows come either from a text table read by TableManager.ReaderPList,
 * with SerializableTable converting each row, or from a network list that GetData stores in the
 * static Table_List for LoadTableByNet. Unlike the ID, the text is kept as given, with no parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;


namespace VelbeRio.Table
{
    [System.Serializable]
    public class Tab_SensitiveWord
    {
        /// <summary>
        /// The ID is column 0 and the text is column 2; column 1 is not read.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_WORLD = 2,
            MAX_RECORD = 3
        }
        private const string TAB_FILE_DATA = @"Table/public/Filter/SensitiveWord.txt";

        //实例化用的序列化变量列表  开始
        private static Tab_SensitiveWord m_init = null;
        //实例化用的序列化变量列表  结束

        //导表序列化变量列表  开始
        private int m_ID = 0;
        private string m_World; //屏蔽词汇
        //导表序列化变量列表  结束

        private static List<T_SensitiveWord> Table_List = new List<T_SensitiveWord>();
        public static Tab_SensitiveWord Init
        {
            get
            {
                if (null == m_init) {
                    m_init = new Tab_SensitiveWord();
                }

                return m_init;
            }
        }

        public void GetData(Data_SensitiveWordBack data_back)
        {
            Table_List = data_back.table_SensitiveWord;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int ID
        {
            get
            {
                return m_ID;
            }
        }

        public string World //屏蔽词汇
        {
            get
            {
                return m_World;
            }
        }

        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SensitiveWord.SerializableTable), _tab)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // Rows with fewer than three values throw.
            if ((int)_ID.MAX_RECORD > valuesList.Count) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SensitiveWord _instance = new Tab_SensitiveWord();
            _instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string); //ID
            // The text is stored unchanged. A value that is not a string leaves m_World null
            // rather than throwing.
            _instance.m_World = (valuesList[(int)_ID.ID_WORLD] as string); //屏蔽词汇

            // UnityEngine.Debug is fully qualified because this file does not import UnityEngine.
            // A repeated key is logged, and then Add throws ArgumentException.
            if (_object.ContainsKey(nkey)) {
                UnityEngine.Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, _instance);
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // No rows are added, and true is returned, when GetData has not been called.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SensitiveWord _instance = new Tab_SensitiveWord();
                _instance.m_ID = int.Parse(Table_List[i].m_ID);
                // The received text is assigned as is; only the ID goes through int.Parse.
                _instance.m_World = Table_List[i].m_World;

                var index = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(index))
                {
                    UnityEngine.Debug.Log(index.ToString());
                }
                _tab.Add(index, _instance);
            }

            return true;
        }
    }
}
