/*
 * Builds region event records from either a text table or a network message and adds them to a
 * caller's Dictionary<int, object>, exposing their values only through getters. LoadTable has
 * TableManager.ReaderPList read the file, with SerializableTable converting each row's column
 * strings into an instance. The network path needs GetData to be called on the Init instance
 * first, filling the shared static Table_List that LoadTableByNet then parses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;
using UnityEngine;


namespace VelbeRio.Table
{
    [System.Serializable]
    public class Tab_RegionEvent
    {
        /// <summary>
        /// Column positions within a row. Column 1 is never read, and MAX_RECORD is the fewest
        /// columns a row may have.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_EVENTTYPE = 2,
            ID_EVENTPAR_1 = 3,
            ID_EVENTPAR_2 = 4,
            ID_EVENTFINISH = 5,
            MAX_RECORD = 6
        }
        private const string TAB_FILE_DATA = @"Table/public/gate/RegionEvent.txt";

        //实例化用的序列化变量列表  开始
        private static Tab_RegionEvent m_init = null;
        //实例化用的序列化变量列表  结束

        //导表序列化变量列表  开始
        private int m_EventFinish = 0;
        private int[] m_EventPar = new int[2];
        private int m_EventType = 0;
        private int m_ID = 0;
        //导表序列化变量列表  结束

        private static List<T_RegionEvent> Table_List = new List<T_RegionEvent>();
        public static Tab_RegionEvent Init
        {
            get
            {
                if (null == m_init) {
                    m_init = new Tab_RegionEvent();
                }

                return m_init;
            }
        }

        public void GetData(Data_RegionEventBack data_back)
        {
            Table_List = data_back.table_RegionEvent;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        public int EventFinish
        {
            get
            {
                return m_EventFinish;
            }
        }

        /// <summary>
        /// Indexes outside 0 to 1 return -1 rather than throwing, so a stored -1 looks the same as
        /// a bad index.
        /// </summary>
        public int GetEventParbyIndex(int idx)
        {
            if (idx >= 0 && idx < 2) {
                return m_EventPar[idx];
            }

            return -1;
        }

        public int GetEventParCount()
        {
            return 2;
        }

        public int EventType
        {
            get
            {
                return m_EventType;
            }
        }

        public int ID
        {
            get
            {
                return m_ID;
            }
        }

        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_RegionEvent.SerializableTable), _tab)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // Rows with fewer than six values throw; extra values are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_RegionEvent _instance = new Tab_RegionEvent();
            // A value that is not a string becomes null through the as cast, and Convert.ToInt32
            // turns null into 0; non-numeric text throws. Example: values "7", any, "1", "10",
            // "20", "1" give ID 7, type 1, parameters 10 and 20, and finish 1.
            _instance.m_EventFinish = Convert.ToInt32(valuesList[(int)_ID.ID_EVENTFINISH] as string); //变身结束
            _instance.m_EventPar[0] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENTPAR_1] as string); //事件参数1
            _instance.m_EventPar[1] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENTPAR_2] as string); //事件参数2
            _instance.m_EventType = Convert.ToInt32(valuesList[(int)_ID.ID_EVENTTYPE] as string); //类型
            _instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string); //ID

            // A repeated key is only logged here. The Add below then throws ArgumentException, so
            // the key reaches the log just before the failure.
            if (_object.ContainsKey(nkey)) {
                Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, _instance);
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_RegionEvent _instance = new Tab_RegionEvent();
                _instance.m_ID = int.Parse(Table_List[i].m_ID);
                _instance.m_EventFinish = int.Parse(Table_List[i].m_EventFinish);
                // Fewer than two received parameters leave the remaining slots at 0. More than two
                // throw IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_EventPar.Count; j++)
                {
                    _instance.m_EventPar[j] = Table_List[i].m_EventPar[j];
                }
                _instance.m_EventType = int.Parse(Table_List[i].m_EventType);

                // Keyed by the parsed ID, whereas the file path uses the key supplied by the
                // reader.
                var index = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(index))
                {
                    Debug.Log(index.ToString());
                }
                _tab.Add(index, _instance);
            }

            return true;
        }
    }
}
