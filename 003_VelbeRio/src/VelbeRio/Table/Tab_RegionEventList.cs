/*
 * Builds records that each hold an ID and twenty event numbers, from either a text table or a
 * network message, into a caller's Dictionary<int, object>. LoadTable lets
 * TableManager.ReaderPList read the file and passes SerializableTable to turn each row of column
 * strings into an instance. For the network path, GetData must run first on the Init instance to
 * fill the static Table_List shared by every instance. LoadTableByNet then walks that list,
 * parsing IDs and copying the event values.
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
    public class Tab_RegionEventList
    {
        /// <summary>
        /// Event n sits in column n + 1, so events 1 to 20 occupy columns 2 to 21 and column 1 is
        /// never read. MAX_RECORD of 22 is the fewest columns a row may have.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_EVENT_1 = 2,
            ID_EVENT_2 = 3,
            ID_EVENT_3 = 4,
            ID_EVENT_4 = 5,
            ID_EVENT_5 = 6,
            ID_EVENT_6 = 7,
            ID_EVENT_7 = 8,
            ID_EVENT_8 = 9,
            ID_EVENT_9 = 10,
            ID_EVENT_10 = 11,
            ID_EVENT_11 = 12,
            ID_EVENT_12 = 13,
            ID_EVENT_13 = 14,
            ID_EVENT_14 = 15,
            ID_EVENT_15 = 16,
            ID_EVENT_16 = 17,
            ID_EVENT_17 = 18,
            ID_EVENT_18 = 19,
            ID_EVENT_19 = 20,
            ID_EVENT_20 = 21,
            MAX_RECORD = 22
        }
        private const string TAB_FILE_DATA = @"Table/public/gate/RegionEventList.txt";

        //实例化用的序列化变量列表  开始
        private static Tab_RegionEventList m_init = null;
        //实例化用的序列化变量列表  结束

        //导表序列化变量列表  开始
        private int[] m_Event = new int[20];
        private int m_ID = 0;
        //导表序列化变量列表  结束

        private static List<T_RegionEventList> Table_List = new List<T_RegionEventList>();
        /// <summary>
        /// Lazily creates one empty instance on first access. It carries no row data and is used to
        /// call GetData.
        /// </summary>
        public static Tab_RegionEventList Init
        {
            get
            {
                if (null == m_init)
                {
                    m_init = new Tab_RegionEventList();
                }

                return m_init;
            }
        }

        /// <summary>
        /// Stores the received list by reference in the static field. Nothing is parsed until
        /// LoadTableByNet runs.
        /// </summary>
        public void GetData(Data_RegionEventListBack data_back)
        {
            Table_List = data_back.table_RegionEventList;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Returns -1 for an index outside 0 to 19, which a stored -1 would look identical to.
        /// </summary>
        public int GetEventbyIndex(int idx)
        {
            if (idx >= 0 && idx < 20) {
                return m_Event[idx];
            }

            return -1;
        }

        public int GetEventCount()
        {
            return 20;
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
            if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_RegionEventList.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // A row shorter than 22 values throws; longer rows are accepted.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_RegionEventList _instance = new Tab_RegionEventList();
            // Slot k of m_Event comes from column k + 2, so slot 0 reads column 2 and slot 19
            // reads column 21. A missing or non-string value becomes 0 through the null the as
            // cast gives, while non-numeric text throws.
            _instance.m_Event[0] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_1] as string); //事件组1
            _instance.m_Event[1] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_2] as string); //事件组2
            _instance.m_Event[2] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_3] as string); //事件组3
            _instance.m_Event[3] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_4] as string); //事件组4
            _instance.m_Event[4] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_5] as string); //事件组5
            _instance.m_Event[5] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_6] as string); //事件组6
            _instance.m_Event[6] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_7] as string); //事件组7
            _instance.m_Event[7] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_8] as string); //事件组8
            _instance.m_Event[8] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_9] as string); //事件组9
            _instance.m_Event[9] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_10] as string); //事件组10
            _instance.m_Event[10] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_11] as string); //事件组11
            _instance.m_Event[11] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_12] as string); //事件组12
            _instance.m_Event[12] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_13] as string); //事件组13
            _instance.m_Event[13] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_14] as string); //事件组14
            _instance.m_Event[14] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_15] as string); //事件组15
            _instance.m_Event[15] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_16] as string); //事件组16
            _instance.m_Event[16] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_17] as string); //事件组17
            _instance.m_Event[17] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_18] as string); //事件组18
            _instance.m_Event[18] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_19] as string); //事件组19
            _instance.m_Event[19] = Convert.ToInt32(valuesList[(int)_ID.ID_EVENT_20] as string); //事件组20
            _instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string); //ID

            // Duplicate keys are logged, and the Add then throws ArgumentException, so the method
            // throws at the first repeated key.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, _instance);
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // With no prior GetData call the list is empty, and the method returns true without
            // adding anything.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_RegionEventList _instance = new Tab_RegionEventList();
                _instance.m_ID = int.Parse(Table_List[i].m_ID);
                // Copies only as many events as the entry has. Fewer than 20 leave trailing slots
                // at 0, and more than 20 throw IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_Event.Count; j++)
                {
                    _instance.m_Event[j] = Table_List[i].m_Event[j];
                }

                // The ID string is parsed again to form the dictionary key; int.Parse throws on
                // null or non-numeric text.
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
