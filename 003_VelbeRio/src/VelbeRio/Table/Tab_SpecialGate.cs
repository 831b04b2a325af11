/*
 * Turns limited-time instance rows into Tab_SpecialGate objects, each an ID plus five candidate
 * gate ids. LoadTable feeds SerializableTable to TableManager.ReaderPList as the row callback;
 * LoadTableByNet converts the list that GetData, called on the Init singleton, stored in the
 * static Table_List beforehand. Both fill the caller's dictionary, logging a repeated key before
 * Add throws on it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SpecialGate
    // 文件路径： "Table/public/gate/SpecialGate.txt"
    // 使用表格： Public
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SpecialGate
    {
        /// <summary>
        /// Column indexes; index 1 is skipped. The gate columns are candidate gate ids, 0 for an
        /// unused slot.
        /// </summary>
        enum _ID // 限时副本表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//限时副本ID
            ID_GATE_1 = 2,//可替换的关卡1
            ID_GATE_2 = 3,//可替换的关卡2
            ID_GATE_3 = 4,//可替换的关卡3
            ID_GATE_4 = 5,//可替换的关卡4
            ID_GATE_5 = 6,//可替换的关卡5
            MAX_RECORD = 7,//最大限时副本表数量
        }

        /// <summary>
        /// Length of m_Gate and the value GetGateCount reports; it bounds the getter and the
        /// network copy loop.
        /// </summary>
        private const int GATE_COUNT = 5;

        private int m_ID;//限时副本ID
        /// <summary>
        ///限时副本ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        private int[] m_Gate = new int[GATE_COUNT];//可替换的关卡
        /// <summary>
        ///可替换的关卡，下标超出时返回0 
        /// </summary>
        public int GetGatebyIndex(int idx)
        {
            if (idx >= 0 && idx < GATE_COUNT)
            {
                return m_Gate[idx];
            }
            // Out-of-range indexes return 0, the same value that marks an unused slot.
            return 0;
        }
        /// <summary>
        /// Returns the fixed slot count, 5, not the number of filled slots; callers iterating it
        /// must skip zeros themselves.
        /// </summary>
        public int GetGateCount()
        {
            return GATE_COUNT;
        }

        public Tab_SpecialGate() { }

        static Tab_SpecialGate m_init = null;
        /// <summary>
        /// Empty until GetData stores the server list; LoadTableByNet on an empty list adds nothing
        /// and returns true.
        /// </summary>
        static List<ProtoMsg.T_SpecialGate> Table_List = new List<ProtoMsg.T_SpecialGate>();

        public static Tab_SpecialGate Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SpecialGate();
                }
                return m_init;
            }
        }

        public void GetData(ProtoMsg.Data_SpecialGateBack data_Back)
        {
            Table_List = data_Back.table_SpecialGate;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SpecialGate
        // 文件路径： "Table/public/gate/SpecialGate.txt"
        private const string TAB_FILE_DATA = "Table/public/gate/SpecialGate.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        public static bool LoadTable(Dictionary<int, System.Object> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, System.Object> _object)
        {
            // Rows need at least 7 cells; longer rows pass with the extra cells ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SpecialGate tab_Instance = new Tab_SpecialGate();
            // A non-string cell turns null through as and Convert.ToInt32 makes it 0, which reads
            // as an unused slot.
            tab_Instance.m_Gate[0] = Convert.ToInt32(valuesList[(int)_ID.ID_GATE_1] as string);
            tab_Instance.m_Gate[1] = Convert.ToInt32(valuesList[(int)_ID.ID_GATE_2] as string);
            tab_Instance.m_Gate[2] = Convert.ToInt32(valuesList[(int)_ID.ID_GATE_3] as string);
            tab_Instance.m_Gate[3] = Convert.ToInt32(valuesList[(int)_ID.ID_GATE_4] as string);
            tab_Instance.m_Gate[4] = Convert.ToInt32(valuesList[(int)_ID.ID_GATE_5] as string);
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

            // Only logs the repeated key; the Add below then throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, tab_Instance);
        }
        #endregion

        #region Object成员函数
        public static bool LoadTableByNet(Dictionary<int, System.Object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SpecialGate tab_Instance = new Tab_SpecialGate();
                // Copies up to five gates; a server entry with three leaves m_Gate[3] and
                // m_Gate[4] at 0, and a sixth is dropped.
                for (int j = 0; j < GATE_COUNT && j < Table_List[i].m_Gate.Count; j++)
                {
                    tab_Instance.m_Gate[j] = Table_List[i].m_Gate[j];
                }
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);

                // Parses the ID string a second time, so the key equals m_ID; the file path keys
                // by nkey instead.
                int num = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(num))
                {
                    UnityEngine.Debug.Log(num);
                }
                _tab.Add(num, tab_Instance);
            }
            return true;
        }
        #endregion
    }
}
