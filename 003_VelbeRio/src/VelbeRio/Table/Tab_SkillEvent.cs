/*
 * Turns skill event rows into Tab_SkillEvent objects, each holding an ID and the behaviour ids
 * fired by three action events, a hit and the skill taking effect. LoadTable passes
 * SerializableTable to TableManager.ReaderPList as its row callback, which parses string cells.
 * LoadTableByNet instead converts the entries that GetData, called on the Init singleton, stored
 * in the static Table_List, so it sees only what the latest GetData call supplied. Both paths fill
 * the caller's dictionary, where a repeated key is logged and then makes Add throw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillEvent
    // 文件路径： "Table/client/skill/SkillEvent.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillEvent
    {
        /// <summary>
        /// Column indexes; index 1 is skipped. Every field is an int behaviour id, -1 for none.
        /// </summary>
        enum _ID // 技能事件表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//技能事件ID
            ID_ACTIVE_1 = 2,//动作事件1触发的行为
            ID_ACTIVE_2 = 3,//动作事件2触发的行为
            ID_ACTIVE_3 = 4,//动作事件3触发的行为
            ID_HIT = 5,//命中事件触发的行为
            ID_SKILLACTIVE = 6,//技能生效事件触发的行为
            MAX_RECORD = 7,//最大技能事件表数量
        }

        /// <summary>
        /// Length of m_Active; the getter and the network copy loop are both bounded by it, so it
        /// must match the three ACTIVE columns.
        /// </summary>
        private const int ACTIVE_COUNT = 3;

        private int m_ID;//技能事件ID
        /// <summary>
        ///技能事件ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        private int[] m_Active = new int[ACTIVE_COUNT];//动作事件1-3触发的行为
        /// <summary>
        ///动作事件1-3触发的行为，下标超出时返回-1 
        /// </summary>
        public int GetActivebyIndex(int idx)
        {
            // Out-of-range input returns -1 instead of throwing; e.g. index 3 or -1 both give -1.
            if (idx >= 0 && idx < ACTIVE_COUNT)
            {
                return m_Active[idx];
            }
            return -1;
        }
        private int m_Hit;//命中事件触发的行为
        /// <summary>
        ///命中事件触发的行为 
        /// </summary>
        public int Hit
        {
            get { return m_Hit; }
        }
        private int m_SkillActive;//技能生效事件触发的行为
        /// <summary>
        ///技能生效事件触发的行为 
        /// </summary>
        public int SkillActive
        {
            get { return m_SkillActive; }
        }

        public Tab_SkillEvent() { }

        /// <summary>
        /// Created on first access to Init and reused; loading is static, so this instance only
        /// serves as the receiver for GetData.
        /// </summary>
        static Tab_SkillEvent m_init = null;
        /// <summary>
        /// Starts empty, so LoadTableByNet run before GetData adds nothing and still returns true.
        /// </summary>
        static List<ProtoMsg.T_SkillEvent> Table_List = new List<ProtoMsg.T_SkillEvent>();

        public static Tab_SkillEvent Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillEvent();
                }
                return m_init;
            }
        }

        public void GetData(ProtoMsg.Data_SkillEventBack data_Back)
        {
            // Replaces the list reference rather than appending, so a second call drops the
            // earlier data.
            Table_List = data_Back.table_SkillEvent;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillEvent
        // 文件路径： "Table/client/skill/SkillEvent.txt"
        private const string TAB_FILE_DATA = "Table/client/skill/SkillEvent.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        public static bool LoadTable(Dictionary<int, System.Object> _tab)
        {
            // A false result becomes a TableException, so the method either returns true or
            // throws.
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, System.Object> _object)
        {
            // Rejects rows with fewer than 7 cells; longer rows pass and cells past index 6 are
            // ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillEvent tab_Instance = new Tab_SkillEvent();
            // A non-string cell becomes null through as, and Convert.ToInt32 turns null into 0;
            // malformed text throws FormatException.
            tab_Instance.m_Active[0] = Convert.ToInt32(valuesList[(int)_ID.ID_ACTIVE_1] as string);
            tab_Instance.m_Active[1] = Convert.ToInt32(valuesList[(int)_ID.ID_ACTIVE_2] as string);
            tab_Instance.m_Active[2] = Convert.ToInt32(valuesList[(int)_ID.ID_ACTIVE_3] as string);
            tab_Instance.m_Hit = Convert.ToInt32(valuesList[(int)_ID.ID_HIT] as string);
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab_Instance.m_SkillActive = Convert.ToInt32(valuesList[(int)_ID.ID_SKILLACTIVE] as string);

            // A repeated key is only logged; the Add below then throws ArgumentException and ends
            // the load.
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
                Tab_SkillEvent tab_Instance = new Tab_SkillEvent();
                // Entries the server leaves out count as no behaviour.
                for (int j = 0; j < ACTIVE_COUNT; j++)
                {
                    // For example, a server list [12, 15] gives m_Active = {12, 15, -1}; entries
                    // past the third are ignored.
                    tab_Instance.m_Active[j] = j < Table_List[i].m_Active.Count ? Table_List[i].m_Active[j] : -1;
                }
                // These fields arrive as strings; int.Parse throws on null or non-numeric text,
                // where the file path would yield 0 for a null cell.
                tab_Instance.m_Hit = int.Parse(Table_List[i].m_Hit);
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                tab_Instance.m_SkillActive = int.Parse(Table_List[i].m_SkillActive);

                // Keyed by the parsed ID, whereas the file path uses the nkey handed in by the
                // reader.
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
