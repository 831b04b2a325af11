/*
 * Builds resource production records, each an ID and ten resource numbers, into a caller's
 * Dictionary<int, object> from either a text table or a network message. LoadTable uses
 * TableManager.ReaderPList with SerializableTable as the converter for each row. The network path
 * needs GetData to be called on the Init instance first, so that the static Table_List, shared by
 * every instance, holds the rows that LoadTableByNet parses.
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
    public class Tab_ResourcesProduction
    {
        /// <summary>
        /// Resource n is in column n + 1, so resources 1 to 10 fill columns 2 to 11. Column 1 is
        /// not read, and a row needs at least MAX_RECORD, 12, columns.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_RESOURCES_1 = 2,
            ID_RESOURCES_2 = 3,
            ID_RESOURCES_3 = 4,
            ID_RESOURCES_4 = 5,
            ID_RESOURCES_5 = 6,
            ID_RESOURCES_6 = 7,
            ID_RESOURCES_7 = 8,
            ID_RESOURCES_8 = 9,
            ID_RESOURCES_9 = 10,
            ID_RESOURCES_10 = 11,
            MAX_RECORD = 12
        }
        private const string TAB_FILE_DATA = @"Table/public/resource/ResourcesProduction.txt";

        //实例化用的序列化变量列表  开始
        private static Tab_ResourcesProduction m_init = null;
        //实例化用的序列化变量列表  结束

        //导表序列化变量列表  开始
        private int m_ID = 0;
        private int[] m_Resources = new int[10];
        //导表序列化变量列表  结束

        private static List<T_ResourcesProduction> Table_List = new List<T_ResourcesProduction>();
        public static Tab_ResourcesProduction Init
        {
            get
            {
                if (null == m_init) {
                    m_init = new Tab_ResourcesProduction();
                }

                return m_init;
            }
        }

        public void GetData(Data_ResourcesProductionBack data_back)
        {
            Table_List = data_back.table_ResourcesProduction;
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

        /// <summary>
        /// Indexes 0 to 9 are valid; others return -1, the same value a stored -1 would give.
        /// </summary>
        public int GetResourcesbyIndex(int idx)
        {
            if (idx >= 0 && idx < 10) {
                return m_Resources[idx];
            }

            return -1;
        }

        public int GetResourcesCount()
        {
            return 10;
        }

        /// <summary>
        /// Returns true or throws; a false from the reader becomes a TableException.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_ResourcesProduction.SerializableTable), _tab)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            if ((int)_ID.MAX_RECORD > valuesList.Count) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_ResourcesProduction _instance = new Tab_ResourcesProduction();
            _instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string); //资源链id
            // Slot k comes from column k + 2, so slot 9 reads column 11. Values that are not
            // strings become null through the as cast and then 0, while non-numeric text throws.
            _instance.m_Resources[0] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_1] as string); //资源1
            _instance.m_Resources[1] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_2] as string); //资源2
            _instance.m_Resources[2] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_3] as string); //资源3
            _instance.m_Resources[3] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_4] as string); //资源4
            _instance.m_Resources[4] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_5] as string); //资源5
            _instance.m_Resources[5] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_6] as string); //资源6
            _instance.m_Resources[6] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_7] as string); //资源7
            _instance.m_Resources[7] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_8] as string); //资源8
            _instance.m_Resources[8] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_9] as string); //资源9
            _instance.m_Resources[9] = Convert.ToInt32(valuesList[(int)_ID.ID_RESOURCES_10] as string); //资源10

            // Duplicates are logged, and then they make Add throw ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, _instance);
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // An empty Table_List, as before any GetData call, adds nothing and still returns
            // true.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_ResourcesProduction _instance = new Tab_ResourcesProduction();
                _instance.m_ID = int.Parse(Table_List[i].m_ID);
                // More than ten received values throw IndexOutOfRangeException; fewer leave the
                // trailing slots at 0.
                for (int j = 0; j < Table_List[i].m_Resources.Count; j++)
                {
                    _instance.m_Resources[j] = Table_List[i].m_Resources[j];
                }

                // Keyed by the parsed ID, which int.Parse rejects if it is null or non-numeric.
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
