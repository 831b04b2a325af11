/*
 * Turns UI root rows into Tab_UIRoot objects pairing an ID with a prefab path string. LoadTable
 * hands SerializableTable to TableManager.ReaderPList as its row callback; LoadTableByNet converts
 * what GetData, called on the Init singleton, left in the static Table_List, so GetData must come
 * first. Both add to the caller's dictionary and throw on a repeated key after logging it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_UIRoot
    // 文件路径： "Table/client/UI/UIRoot.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_UIRoot
    {
        /// <summary>
        /// Column indexes; index 1 is skipped. The path is kept as raw text.
        /// </summary>
        enum _ID // UI根节点表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//UI根节点ID
            ID_UIROOTPATH = 2,//UI根节点预设路径
            MAX_RECORD = 3,//最大UI根节点表数量
        }

        private int m_ID;//UI根节点ID
        /// <summary>
        ///UI根节点ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        private string m_UIRootPath;//UI根节点预设路径
        /// <summary>
        ///UI根节点预设路径 
        /// </summary>
        public string UIRootPath
        {
            get { return m_UIRootPath; }
        }

        public Tab_UIRoot() { }

        static Tab_UIRoot m_init = null;
        /// <summary>
        /// Replaced wholesale by GetData; while empty, LoadTableByNet returns true having added
        /// nothing.
        /// </summary>
        static List<ProtoMsg.T_UIRoot> Table_List = new List<ProtoMsg.T_UIRoot>();

        public static Tab_UIRoot Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_UIRoot();
                }
                return m_init;
            }
        }

        public void GetData(ProtoMsg.Data_UIRootBack data_Back)
        {
            Table_List = data_Back.table_UIRoot;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_UIRoot
        // 文件路径： "Table/client/UI/UIRoot.txt"
        private const string TAB_FILE_DATA = "Table/client/UI/UIRoot.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        public static bool LoadTable(Dictionary<int, System.Object> _tab)
        {
            // The method returns true or throws TableException; it never returns false.
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, System.Object> _object)
        {
            // Needs at least 3 cells; longer rows pass.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_UIRoot tab_Instance = new Tab_UIRoot();
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            // Kept as the raw cell: no trimming or parsing, and a non-string cell gives null
            // rather than an empty string.
            tab_Instance.m_UIRootPath = valuesList[(int)_ID.ID_UIROOTPATH] as string;

            // A repeated key is logged, then the Add below throws ArgumentException.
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
                Tab_UIRoot tab_Instance = new Tab_UIRoot();
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                // Takes the message's string as is; only the ID goes through int.Parse, which
                // throws on non-numeric text.
                tab_Instance.m_UIRootPath = Table_List[i].m_UIRootPath;

                // The key is the parsed ID, so it matches m_ID; the file path keys by nkey
                // instead.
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
