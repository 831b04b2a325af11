/*
 * Holds one row of a skill behavior level-up table (an integer ID and Function plus twelve text
 * parameters) and fills a Dictionary<int, object> with such records from the text file at
 * TAB_FILE_DATA or from network rows. LoadTable passes SerializableTable and the dictionary to
 * TableManager.ReaderPList, and SerializableTable builds one record from a row's values under the
 * key it is given. For the network path, GetData on the Init instance must store the rows in
 * Table_List before LoadTableByNet parses them into records keyed by ID. Parameters stay as text
 * and are read through GetParabyIndex.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillBehaviorLvUp
    // 文件路径： "Table/client/skill/SkillBehaviorLvUp.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillBehaviorLvUp
    {
        /// <summary>
        /// Column positions within a row's value list. ID is at 0, Function at 2, and the twelve
        /// parameters at 3 through 14, so PARA n sits at position n + 2 and lands in m_Para[n - 1];
        /// for example, PARA1 at 3 goes to slot 0. Position 1 is not read.
        /// </summary>
        enum _ID // 行为要素修正Lvup表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//行为要素修正ID
            ID_FUNCTION = 2,//功能字段  面板Skill.xlsm的“SkillBehaviorLvUp”页，C列
            ID_PARA1 = 3,//[string][string][string][string][string][string][string][string][string][string][string][string]参数1  面板Skill.xlsm的“SkillBehaviorLvUp”页，D列
            ID_PARA2 = 4,//[string][string][string][string][string][string][string][string][string][string][string][string]参数2  面板Skill.xlsm的“SkillBehaviorLvUp”页，E列
            ID_PARA3 = 5,//[string][string][string][string][string][string][string][string][string][string][string][string]参数3  面板Skill.xlsm的“SkillBehaviorLvUp”页，F列
            ID_PARA4 = 6,//[string][string][string][string][string][string][string][string][string][string][string][string]参数4  面板Skill.xlsm的“SkillBehaviorLvUp”页，G列
            ID_PARA5 = 7,//[string][string][string][string][string][string][string][string][string][string][string][string]参数5  面板Skill.xlsm的“SkillBehaviorLvUp”页，H列
            ID_PARA6 = 8,//[string][string][string][string][string][string][string][string][string][string][string][string]参数6  面板Skill.xlsm的“SkillBehaviorLvUp”页，I列
            ID_PARA7 = 9,//[string][string][string][string][string][string][string][string][string][string][string][string]参数7  面板Skill.xlsm的“SkillBehaviorLvUp”页，J列
            ID_PARA8 = 10,//[string][string][string][string][string][string][string][string][string][string][string][string]参数8  面板Skill.xlsm的“SkillBehaviorLvUp”页，K列
            ID_PARA9 = 11,//[string][string][string][string][string][string][string][string][string][string][string][string]参数9  面板Skill.xlsm的“SkillBehaviorLvUp”页，L列
            ID_PARA10 = 12,//[string][string][string][string][string][string][string][string][string][string][string][string]参数10  面板Skill.xlsm的“SkillBehaviorLvUp”页，M列
            ID_PARA11 = 13,//[string][string][string][string][string][string][string][string][string][string][string][string]参数11  面板Skill.xlsm的“SkillBehaviorLvUp”页，N列
            ID_PARA12 = 14,//[string][string][string][string][string][string][string][string][string][string][string][string]参数12  面板Skill.xlsm的“SkillBehaviorLvUp”页，O列
            MAX_RECORD = 15,//最大行为要素修正Lvup表数量
        }

        private int m_ID;//行为要素修正ID
        /// <summary>
        ///行为要素修正ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        private int m_Function;//功能字段  面板Skill.xlsm的“SkillBehaviorLvUp”页，C列
        /// <summary>
        ///功能字段  面板Skill.xlsm的“SkillBehaviorLvUp”页，C列 
        /// </summary>
        public int Function
        {
            get { return m_Function; }
        }
        /// <summary>
        /// Twelve parameter slots, filled in column order. A slot stays null when its source value
        /// is missing or is not a string.
        /// </summary>
        private string[] m_Para = new string[12];//[string][string][string][string][string][string][string][string][string][string][string][string]参数一 D 面板Skill.xlsm的“SkillBehaviorLvUp”页，D列
        /// <summary>
        ///[string]参数一 D 面板Skill.xlsm的“SkillBehaviorLvUp”页，D列 
        /// </summary>
        public string GetParabyIndex(int idx)
        {
            // Returns String.Empty for an index outside 0 to 11, so GetParabyIndex(12) gives "",
            // while an in-range slot that was never filled returns null.
            if (idx >= 0 && idx < 12)
            {
                return m_Para[idx];
            }
            return String.Empty;
        }
        /// <summary>
        ///获取[string][string][string][string][string][string][string][string][string][string][string][string]参数一 D 面板Skill.xlsm的“SkillBehaviorLvUp”页，D列的参数数量
        /// </summary>
        public int GetParaCount()
        {
            // Fixed at the array length, 12, whatever the number of slots that actually hold text.
            return 12;
        }

        public Tab_SkillBehaviorLvUp() { }

        /// <summary>
        /// Shared instance, created on first access through Init, so that the instance method
        /// GetData can fill the static Table_List.
        /// </summary>
        static Tab_SkillBehaviorLvUp m_init = null;
        static List<ProtoMsg.T_SkillBehaviorLvUp> Table_List = new List<ProtoMsg.T_SkillBehaviorLvUp>();

        public static Tab_SkillBehaviorLvUp Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillBehaviorLvUp();
                }
                return m_init;
            }
        }

        /// <summary>
        /// Replaces Table_List with the message's rows. Nothing is parsed here, and a later call
        /// discards the earlier rows.
        /// </summary>
        public void GetData(ProtoMsg.Data_SkillBehaviorLvUpBack data_Back)
        {
            Table_List = data_Back.table_SkillBehaviorLvUp;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillBehaviorLvUp
        // 文件路径： "Table/client/skill/SkillBehaviorLvUp.txt"
        private const string TAB_FILE_DATA = "Table/client/skill/SkillBehaviorLvUp.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        /// <summary>
        /// Returns true or throws: a false result from TableManager.ReaderPList becomes the
        /// exception from TableException.ErrorReader.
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
            // Rows with fewer than 15 values throw. Longer rows are accepted and their extra
            // values are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillBehaviorLvUp tab_Instance = new Tab_SkillBehaviorLvUp();
            // Convert.ToInt32 turns a non-string value, which 'as string' makes null, into 0, but
            // throws FormatException on text such as "".
            tab_Instance.m_Function = Convert.ToInt32(valuesList[(int)_ID.ID_FUNCTION] as string);
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            // Parameters are copied as raw text without parsing, so any text is accepted here;
            // interpreting it is left to whoever calls GetParabyIndex.
            tab_Instance.m_Para[0] = valuesList[(int)_ID.ID_PARA1] as string;
            tab_Instance.m_Para[1] = valuesList[(int)_ID.ID_PARA2] as string;
            tab_Instance.m_Para[2] = valuesList[(int)_ID.ID_PARA3] as string;
            tab_Instance.m_Para[3] = valuesList[(int)_ID.ID_PARA4] as string;
            tab_Instance.m_Para[4] = valuesList[(int)_ID.ID_PARA5] as string;
            tab_Instance.m_Para[5] = valuesList[(int)_ID.ID_PARA6] as string;
            tab_Instance.m_Para[6] = valuesList[(int)_ID.ID_PARA7] as string;
            tab_Instance.m_Para[7] = valuesList[(int)_ID.ID_PARA8] as string;
            tab_Instance.m_Para[8] = valuesList[(int)_ID.ID_PARA9] as string;
            tab_Instance.m_Para[9] = valuesList[(int)_ID.ID_PARA10] as string;
            tab_Instance.m_Para[10] = valuesList[(int)_ID.ID_PARA11] as string;
            tab_Instance.m_Para[11] = valuesList[(int)_ID.ID_PARA12] as string;

            // A repeated key is logged before Add throws ArgumentException, so the first record
            // for that key stays in place.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, tab_Instance);
        }
        #endregion

        #region Object成员函数
        /// <summary>
        /// Parses each element of Table_List into a record keyed by its ID. An empty list adds
        /// nothing and still returns true.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, System.Object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SkillBehaviorLvUp tab_Instance = new Tab_SkillBehaviorLvUp();
                tab_Instance.m_Function = int.Parse(Table_List[i].m_Function);
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                // Copies as many parameters as the network row carries. With 5 entries, slots 5 to
                // 11 stay null; more than 12 entries would index past m_Para and throw
                // IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_Para.Count; j++)
                {
                    tab_Instance.m_Para[j] = Table_List[i].m_Para[j];
                }

                // The key comes from the parsed ID, not from a caller-supplied key as in
                // SerializableTable.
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
