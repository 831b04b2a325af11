/*
 * Builds resource display records into a caller's Dictionary<int, object>, each holding an ID plus
 * three integers read as name, large icon and small icon. Rows come either from a text table,
 * through TableManager.ReaderPList and the row converter SerializableTable, or from a network
 * list. The network path needs GetData on the Init instance before LoadTableByNet, since the
 * received list lives in the shared static Table_List.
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
    public class Tab_ResourcesSetting
    {
        /// <summary>
        /// Name, large icon and small icon sit in columns 2 to 4. Column 1 is not read, and a row
        /// needs at least five columns.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_NAME = 2,
            ID_BIGICON = 3,
            ID_SMALLICON = 4,
            MAX_RECORD = 5
        }
        private const string TAB_FILE_DATA = @"Table/public/resource/ResourcesSetting.txt";

        //实例化用的序列化变量列表  开始
        private static Tab_ResourcesSetting m_init = null;
        //实例化用的序列化变量列表  结束

        //导表序列化变量列表  开始
        private int m_BigIcon = 0;
        private int m_ID = 0;
        private int m_Name = 0;
        private int m_SmallIcon = 0;
        //导表序列化变量列表  结束

        private static List<T_ResourcesSetting> Table_List = new List<T_ResourcesSetting>();
        /// <summary>
        /// A single empty instance is created on first access and is used to call GetData.
        /// </summary>
        public static Tab_ResourcesSetting Init
        {
            get
            {
                if (null == m_init) {
                    m_init = new Tab_ResourcesSetting();
                }

                return m_init;
            }
        }

        public void GetData(Data_ResourcesSettingBack data_back)
        {
            Table_List = data_back.table_ResourcesSetting;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int BigIcon
        {
            get
            {
                return m_BigIcon;
            }
        }

        public int ID
        {
            get
            {
                return m_ID;
            }
        }

        public int Name
        {
            get
            {
                return m_Name;
            }
        }

        public int SmallIcon
        {
            get
            {
                return m_SmallIcon;
            }
        }

        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_ResourcesSetting.SerializableTable), _tab)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // Fewer than five values throw; more are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_ResourcesSetting _instance = new Tab_ResourcesSetting();
            // Each column string becomes an int. The name column is parsed as a number too, so
            // text there throws FormatException, while a non-string value becomes 0. Example: "3",
            // any, "105", "20", "21" gives ID 3, name 105, and icons 20 and 21.
            _instance.m_BigIcon = Convert.ToInt32(valuesList[(int)_ID.ID_BIGICON] as string); //资源大图标
            _instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string); //ID
            _instance.m_Name = Convert.ToInt32(valuesList[(int)_ID.ID_NAME] as string); //资源名字
            _instance.m_SmallIcon = Convert.ToInt32(valuesList[(int)_ID.ID_SMALLICON] as string); //资源小图标

            // A repeated key is logged, and then Add throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, _instance);
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // Does nothing and returns true if GetData has not supplied rows.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_ResourcesSetting _instance = new Tab_ResourcesSetting();
                // Every field arrives as a string and is parsed with int.Parse, which throws on
                // null or non-numeric text.
                _instance.m_ID = int.Parse(Table_List[i].m_ID);
                _instance.m_BigIcon = int.Parse(Table_List[i].m_BigIcon);
                _instance.m_Name = int.Parse(Table_List[i].m_Name);
                _instance.m_SmallIcon = int.Parse(Table_List[i].m_SmallIcon);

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
