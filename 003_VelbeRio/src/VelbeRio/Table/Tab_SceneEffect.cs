/*
 * Builds scene effect records into a caller's Dictionary<int, object>, each pairing a group ID
 * with a weather group ID and a fog group ID. Rows come from the text table through
 * TableManager.ReaderPList and SerializableTable. They can also come from a network list that
 * GetData stores in the shared static Table_List for LoadTableByNet to parse.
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
    public class Tab_SceneEffect
    {
        /// <summary>
        /// The group ID is column 0, weather is column 2 and fog is column 3. Column 1 is not read,
        /// and rows need at least four columns.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_GROUPID = 0,
            ID_WEATHERGROUPID = 2,
            ID_FOGGROUPID = 3,
            MAX_RECORD = 4
        }
        private const string TAB_FILE_DATA = @"Table/client/weather/SceneEffect.txt";

        //实例化用的序列化变量列表  开始
        private static Tab_SceneEffect m_init = null;
        //实例化用的序列化变量列表  结束

        //导表序列化变量列表  开始
        private int m_FogGroupID = 0;
        private int m_GroupID = 0;
        private int m_WeatherGroupID = 0;
        //导表序列化变量列表  结束

        private static List<T_SceneEffect> Table_List = new List<T_SceneEffect>();
        public static Tab_SceneEffect Init
        {
            get
            {
                if (null == m_init) {
                    m_init = new Tab_SceneEffect();
                }

                return m_init;
            }
        }

        public void GetData(Data_SceneEffectBack data_back)
        {
            Table_List = data_back.table_SceneEffect;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int FogGroupID
        {
            get
            {
                return m_FogGroupID;
            }
        }

        public int GroupID
        {
            get
            {
                return m_GroupID;
            }
        }

        public int WeatherGroupID
        {
            get
            {
                return m_WeatherGroupID;
            }
        }

        /// <summary>
        /// Returns true, or throws a TableException when the reader reports failure.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SceneEffect.SerializableTable), _tab)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // Rows shorter than four values throw.
            if ((int)_ID.MAX_RECORD > valuesList.Count) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SceneEffect _instance = new Tab_SceneEffect();
            // Example: values "12", any, "4", "7" give group 12, weather 4 and fog 7. A non-string
            // value becomes 0 through the null from the as cast, while non-numeric text throws.
            _instance.m_FogGroupID = Convert.ToInt32(valuesList[(int)_ID.ID_FOGGROUPID] as string); //全局雾效组ID
            _instance.m_GroupID = Convert.ToInt32(valuesList[(int)_ID.ID_GROUPID] as string); //ID
            _instance.m_WeatherGroupID = Convert.ToInt32(valuesList[(int)_ID.ID_WEATHERGROUPID] as string); //天气组ID

            // A repeated key is logged, and then Add throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, _instance);
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // The list is empty when GetData has not run, in which case nothing is added.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SceneEffect _instance = new Tab_SceneEffect();
                _instance.m_GroupID = int.Parse(Table_List[i].m_GroupID);
                _instance.m_FogGroupID = int.Parse(Table_List[i].m_FogGroupID);
                _instance.m_WeatherGroupID = int.Parse(Table_List[i].m_WeatherGroupID);

                // Keyed by the parsed group ID, which also fills m_GroupID above.
                var index = int.Parse(Table_List[i].m_GroupID);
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
