/*
 * Holds one row of a skill damage table (an integer ID and four float values: ScaleValue,
 * DownTime, LastTime and UpTime) and fills a Dictionary<int, object> with such records. LoadTable
 * hands SerializableTable and the dictionary to TableManager.ReaderPList for the text file, and
 * SerializableTable parses one row under the given key. LoadTableByNet parses the rows that
 * GetData on the Init instance stored in Table_List, keyed by ID. Floats are parsed with the
 * invariant culture in both paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillDamp
    // 文件路径： "Table/client/skill/SkillDamp.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillDamp
    {
        /// <summary>
        /// Column positions. Position 1 is skipped, and MAX_RECORD (6) is the minimum row length.
        /// </summary>
        enum _ID // 技能伤害动态表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//伤害动态ID
            ID_SCALEVALUE = 2,//伤害值修正比例
            ID_DOWNTIME = 3,//下降时间
            ID_LASTTIME = 4,//持续时间
            ID_UPTIME = 5,//上升时间
            MAX_RECORD = 6,//最大技能伤害动态表数量
        }

        private int m_ID;//伤害动态ID
        /// <summary>
        ///伤害动态ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// The four float fields are filled only by invariant-culture parsing, so text written as
        /// "1.5" gives 1.5 whatever the device's regional settings.
        /// </summary>
        private float m_ScaleValue;//伤害值修正比例
        /// <summary>
        ///伤害值修正比例 
        /// </summary>
        public float ScaleValue
        {
            get { return m_ScaleValue; }
        }
        private float m_DownTime;//下降时间
        /// <summary>
        ///下降时间 
        /// </summary>
        public float DownTime
        {
            get { return m_DownTime; }
        }
        private float m_LastTime;//持续时间
        /// <summary>
        ///持续时间 
        /// </summary>
        public float LastTime
        {
            get { return m_LastTime; }
        }
        private float m_UpTime;//上升时间
        /// <summary>
        ///上升时间 
        /// </summary>
        public float UpTime
        {
            get { return m_UpTime; }
        }

        public Tab_SkillDamp() { }

        /// <summary>
        /// Created on first access through Init, so that GetData can be called to set the static
        /// Table_List.
        /// </summary>
        static Tab_SkillDamp m_init = null;
        static List<ProtoMsg.T_SkillDamp> Table_List = new List<ProtoMsg.T_SkillDamp>();

        public static Tab_SkillDamp Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillDamp();
                }
                return m_init;
            }
        }

        /// <summary>
        /// Replaces Table_List with the received rows. LoadTableByNet parses them later.
        /// </summary>
        public void GetData(ProtoMsg.Data_SkillDampBack data_Back)
        {
            Table_List = data_Back.table_SkillDamp;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillDamp
        // 文件路径： "Table/client/skill/SkillDamp.txt"
        private const string TAB_FILE_DATA = "Table/client/skill/SkillDamp.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        /// <summary>
        /// Returns true or throws the TableException.ErrorReader exception when
        /// TableManager.ReaderPList reports failure.
        /// </summary>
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
            // Rows shorter than 6 values throw. Longer rows are accepted.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillDamp tab_Instance = new Tab_SkillDamp();
            // Convert.ToSingle with CultureInfo.InvariantCulture reads '.' as the decimal point. A
            // non-string value becomes null and yields 0, while "" throws FormatException. The ID
            // below uses Convert.ToInt32 with the current culture.
            tab_Instance.m_DownTime = Convert.ToSingle(valuesList[(int)_ID.ID_DOWNTIME] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab_Instance.m_LastTime = Convert.ToSingle(valuesList[(int)_ID.ID_LASTTIME] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_ScaleValue = Convert.ToSingle(valuesList[(int)_ID.ID_SCALEVALUE] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_UpTime = Convert.ToSingle(valuesList[(int)_ID.ID_UPTIME] as string, CultureInfo.InvariantCulture);


            // A repeated key is logged, then Add throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, tab_Instance);
        }
        #endregion

        #region Object成员函数
        /// <summary>
        /// Adds one record per row of Table_List and returns true. It adds nothing if GetData has
        /// not filled the list.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, System.Object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SkillDamp tab_Instance = new Tab_SkillDamp();
                // float.Parse throws on null or non-numeric text; under the invariant culture
                // "0.25" parses to 0.25.
                tab_Instance.m_DownTime = float.Parse(Table_List[i].m_DownTime, CultureInfo.InvariantCulture);
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                tab_Instance.m_LastTime = float.Parse(Table_List[i].m_LastTime, CultureInfo.InvariantCulture);
                tab_Instance.m_ScaleValue = float.Parse(Table_List[i].m_ScaleValue, CultureInfo.InvariantCulture);
                tab_Instance.m_UpTime = float.Parse(Table_List[i].m_UpTime, CultureInfo.InvariantCulture);

                // Keyed by the parsed ID rather than by a caller-supplied key.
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
