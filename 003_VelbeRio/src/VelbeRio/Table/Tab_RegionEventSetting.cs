/*
 * Builds region layout records for a gate table, each holding an ID, a start pair and an end pair
 * of values, and three normal and two special pairs kept as parallel front and trigger arrays.
 * Rows come either from a text file or from a network message. For the file,
 * TableManager.ReaderPList calls SerializableTable with each row's column strings. For the
 * network, GetData stores the message's list in the shared static Table_List before LoadTableByNet
 * parses it. Both paths add the records to a caller's Dictionary<int, object> and signal failure
 * by throwing.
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
    public class Tab_RegionEventSetting
    {
        /// <summary>
        /// Columns alternate front then trigger: start at 2 and 3, special pairs at 4 to 7, normal
        /// pairs at 8 to 13, and end at 14 and 15. Column 1 is never read, and MAX_RECORD is the
        /// fewest columns a row may hold.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_STARTREGIONFRONT = 2,
            ID_STARTREGIONTRIGGER = 3,
            ID_SPECIALREGIONFRONT_1 = 4,
            ID_SPECIALREGIONTRIGGER_1 = 5,
            ID_SPECIALREGIONFRONT_2 = 6,
            ID_SPECIALREGIONTRIGGER_2 = 7,
            ID_NORMALREGIONFRONT_1 = 8,
            ID_NORMALREGIONTRIGGER_1 = 9,
            ID_NORMALREGIONFRONT_2 = 10,
            ID_NORMALREGIONTRIGGER_2 = 11,
            ID_NORMALREGIONFRONT_3 = 12,
            ID_NORMALREGIONTRIGGER_3 = 13,
            ID_ENDREGIONFRONT = 14,
            ID_ENDREGIONTRIGGER = 15,
            MAX_RECORD = 16
        }
        private const string TAB_FILE_DATA = @"Table/public/gate/RegionEventSetting.txt";

        //实例化用的序列化变量列表  开始
        private static Tab_RegionEventSetting m_init = null;
        //实例化用的序列化变量列表  结束

        //导表序列化变量列表  开始
        private int m_EndRegionFront = 0;
        private int m_EndRegionTrigger = 0;
        private int m_ID = 0;
        /// <summary>
        /// The front and trigger arrays are parallel: index k of m_NormalRegionFront and of
        /// m_NormalRegionTrigger come from the same column pair, and the two special arrays work
        /// the same way.
        /// </summary>
        private int[] m_NormalRegionFront = new int[3];
        private int[] m_NormalRegionTrigger = new int[3];
        private int[] m_SpecialRegionFront = new int[2];
        private int[] m_SpecialRegionTrigger = new int[2];
        private int m_StartRegionFront = 0;
        private int m_StartRegionTrigger = 0;
        //导表序列化变量列表  结束

        private static List<T_RegionEventSetting> Table_List = new List<T_RegionEventSetting>();
        /// <summary>
        /// Lazily creates a single empty instance, whose use here is calling GetData.
        /// </summary>
        public static Tab_RegionEventSetting Init
        {
            get
            {
                if (null == m_init) {
                    m_init = new Tab_RegionEventSetting();
                }

                return m_init;
            }
        }

        /// <summary>
        /// Keeps a reference to the received list in the static field shared by every instance.
        /// </summary>
        public void GetData(Data_RegionEventSettingBack data_back)
        {
            Table_List = data_back.table_RegionEventSetting;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int EndRegionFront
        {
            get
            {
                return m_EndRegionFront;
            }
        }

        public int EndRegionTrigger
        {
            get
            {
                return m_EndRegionTrigger;
            }
        }

        public int ID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Valid indexes are 0 to 2, and anything else returns -1, the same value a stored -1 would
        /// return. The other indexed getters behave alike within their own bounds of 3 or 2.
        /// </summary>
        public int GetNormalRegionFrontbyIndex(int idx)
        {
            if (idx >= 0 && idx < 3) {
                return m_NormalRegionFront[idx];
            }

            return -1;
        }

        public int GetNormalRegionFrontCount()
        {
            return 3;
        }

        public int GetNormalRegionTriggerbyIndex(int idx)
        {
            if (idx >= 0 && idx < 3) {
                return m_NormalRegionTrigger[idx];
            }

            return -1;
        }

        public int GetNormalRegionTriggerCount()
        {
            return 3;
        }

        public int GetSpecialRegionFrontbyIndex(int idx)
        {
            if (idx >= 0 && idx < 2) {
                return m_SpecialRegionFront[idx];
            }

            return -1;
        }

        public int GetSpecialRegionFrontCount()
        {
            return 2;
        }

        public int GetSpecialRegionTriggerbyIndex(int idx)
        {
            if (idx >= 0 && idx < 2) {
                return m_SpecialRegionTrigger[idx];
            }

            return -1;
        }

        public int GetSpecialRegionTriggerCount()
        {
            return 2;
        }

        public int StartRegionFront
        {
            get
            {
                return m_StartRegionFront;
            }
        }

        public int StartRegionTrigger
        {
            get
            {
                return m_StartRegionTrigger;
            }
        }

        /// <summary>
        /// Either the reader succeeds and the method returns true, or a TableException is thrown;
        /// false is never returned.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_RegionEventSetting.SerializableTable), _tab)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // Rows with fewer than 16 values throw; extra values are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_RegionEventSetting _instance = new Tab_RegionEventSetting();
            _instance.m_EndRegionFront = Convert.ToInt32(valuesList[(int)_ID.ID_ENDREGIONFRONT] as string); //终点连通区域
            _instance.m_EndRegionTrigger = Convert.ToInt32(valuesList[(int)_ID.ID_ENDREGIONTRIGGER] as string); //终点区域
            _instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string); //ID
            // Normal front k reads column 8 + 2k and normal trigger k reads column 9 + 2k, so for
            // k = 2 that is columns 12 and 13. A value that is not a string becomes null through
            // the as cast, which Convert.ToInt32 turns into 0.
            _instance.m_NormalRegionFront[0] = Convert.ToInt32(valuesList[(int)_ID.ID_NORMALREGIONFRONT_1] as string); //事件范围1
            _instance.m_NormalRegionFront[1] = Convert.ToInt32(valuesList[(int)_ID.ID_NORMALREGIONFRONT_2] as string); //事件范围2
            _instance.m_NormalRegionFront[2] = Convert.ToInt32(valuesList[(int)_ID.ID_NORMALREGIONFRONT_3] as string); //事件范围3
            _instance.m_NormalRegionTrigger[0] = Convert.ToInt32(valuesList[(int)_ID.ID_NORMALREGIONTRIGGER_1] as string); //事件区域1
            _instance.m_NormalRegionTrigger[1] = Convert.ToInt32(valuesList[(int)_ID.ID_NORMALREGIONTRIGGER_2] as string); //事件区域2
            _instance.m_NormalRegionTrigger[2] = Convert.ToInt32(valuesList[(int)_ID.ID_NORMALREGIONTRIGGER_3] as string); //事件区域3
            // Special pairs follow the same interleaving from column 4: front k reads 4 + 2k and
            // trigger k reads 5 + 2k.
            _instance.m_SpecialRegionFront[0] = Convert.ToInt32(valuesList[(int)_ID.ID_SPECIALREGIONFRONT_1] as string); //特殊事件范围1
            _instance.m_SpecialRegionFront[1] = Convert.ToInt32(valuesList[(int)_ID.ID_SPECIALREGIONFRONT_2] as string); //特殊事件范围2
            _instance.m_SpecialRegionTrigger[0] = Convert.ToInt32(valuesList[(int)_ID.ID_SPECIALREGIONTRIGGER_1] as string); //特殊事件区域1
            _instance.m_SpecialRegionTrigger[1] = Convert.ToInt32(valuesList[(int)_ID.ID_SPECIALREGIONTRIGGER_2] as string); //特殊事件区域2
            _instance.m_StartRegionFront = Convert.ToInt32(valuesList[(int)_ID.ID_STARTREGIONFRONT] as string); //起点连通区域
            _instance.m_StartRegionTrigger = Convert.ToInt32(valuesList[(int)_ID.ID_STARTREGIONTRIGGER] as string); //起点区域

            // A repeated key is logged, and then the Add throws ArgumentException, stopping the
            // load at that row.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, _instance);
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // Runs over whatever GetData stored. Without that call the list is empty, and the
            // method returns true having added nothing.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_RegionEventSetting _instance = new Tab_RegionEventSetting();
                _instance.m_ID = int.Parse(Table_List[i].m_ID);
                _instance.m_EndRegionFront = int.Parse(Table_List[i].m_EndRegionFront);
                _instance.m_EndRegionTrigger = int.Parse(Table_List[i].m_EndRegionTrigger);
                // Each copy loop uses the received count as its length. Shorter lists leave
                // trailing slots at 0, and lists longer than the fixed sizes of 3 or 2 throw
                // IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_NormalRegionFront.Count; j++)
                {
                    _instance.m_NormalRegionFront[j] = Table_List[i].m_NormalRegionFront[j];
                }
                for (int j = 0; j < Table_List[i].m_NormalRegionTrigger.Count; j++)
                {
                    _instance.m_NormalRegionTrigger[j] = Table_List[i].m_NormalRegionTrigger[j];
                }
                for (int j = 0; j < Table_List[i].m_SpecialRegionFront.Count; j++)
                {
                    _instance.m_SpecialRegionFront[j] = Table_List[i].m_SpecialRegionFront[j];
                }
                for (int j = 0; j < Table_List[i].m_SpecialRegionTrigger.Count; j++)
                {
                    _instance.m_SpecialRegionTrigger[j] = Table_List[i].m_SpecialRegionTrigger[j];
                }
                _instance.m_StartRegionFront = int.Parse(Table_List[i].m_StartRegionFront);
                _instance.m_StartRegionTrigger = int.Parse(Table_List[i].m_StartRegionTrigger);

                // The key is the parsed ID, not a key supplied by the reader as in the file path.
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
