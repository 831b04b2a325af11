/*
 * Holds one row of a skill behavior parameter table (an integer ID, LvUpFlag and Function plus
 * seventeen text parameters) and fills a Dictionary<int, object> with such records. LoadTable
 * gives SerializableTable and the dictionary to TableManager.ReaderPList for the file at
 * TAB_FILE_DATA, and SerializableTable builds a record from one row under the key it receives.
 * Network rows are stored in the static Table_List by GetData on the Init instance, then parsed by
 * LoadTableByNet into records keyed by ID. Parameters are kept as text and read back through
 * GetParabyIndex.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillBehaviorPara
    // 文件路径： "Table/client/skill/SkillBehaviorPara.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillBehaviorPara
    {
        /// <summary>
        /// Column positions. ID is at 0, LvUpFlag at 2 and Function at 3, and the seventeen
        /// parameters run from 4 through 20, so PARA n is at position n + 3 and goes to m_Para[n -
        /// 1]. Position 1 is skipped.
        /// </summary>
        enum _ID // 行为要素参数表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//行为要素参数ID
            ID_LVUPFLAG = 2,//是否启用LvUp参数  面板Skill.xlsm的“SkillBehaviorPara”页，C列
            ID_FUNCTION = 3,//功能标识  面板Skill.xlsm的“SkillBehaviorPara”页，D列
            ID_PARA1 = 4,//[string]参数1  面板Skill.xlsm的“SkillBehaviorPara”页，E列
            ID_PARA2 = 5,//[string]参数2  面板Skill.xlsm的“SkillBehaviorPara”页，F列
            ID_PARA3 = 6,//[string]参数3  面板Skill.xlsm的“SkillBehaviorPara”页，G列
            ID_PARA4 = 7,//[string]参数4  面板Skill.xlsm的“SkillBehaviorPara”页，H列
            ID_PARA5 = 8,//[string]参数5  面板Skill.xlsm的“SkillBehaviorPara”页，I列
            ID_PARA6 = 9,//[string]参数6  面板Skill.xlsm的“SkillBehaviorPara”页，J列
            ID_PARA7 = 10,//[string]参数7  面板Skill.xlsm的“SkillBehaviorPara”页，K列
            ID_PARA8 = 11,//[string]参数8  面板Skill.xlsm的“SkillBehaviorPara”页，L列
            ID_PARA9 = 12,//[string]参数9  面板Skill.xlsm的“SkillBehaviorPara”页，M列
            ID_PARA10 = 13,//[string]参数10  面板Skill.xlsm的“SkillBehaviorPara”页，N列
            ID_PARA11 = 14,//[string]参数11  面板Skill.xlsm的“SkillBehaviorPara”页，O列
            ID_PARA12 = 15,//[string]参数12  面板Skill.xlsm的“SkillBehaviorPara”页，P列
            ID_PARA13 = 16,//[string]参数13  面板Skill.xlsm的“SkillBehaviorPara”页，Q列
            ID_PARA14 = 17,//[string]参数14  面板Skill.xlsm的“SkillBehaviorPara”页，R列
            ID_PARA15 = 18,//[string]参数15  面板Skill.xlsm的“SkillBehaviorPara”页，S列
            ID_PARA16 = 19,//[string]参数16  面板Skill.xlsm的“SkillBehaviorPara”页，T列
            ID_PARA17 = 20,//[string]参数17  面板Skill.xlsm的“SkillBehaviorPara”页，U列
            MAX_RECORD = 21,//最大行为要素参数表数量
        }

        private int m_ID;//行为要素参数ID
        /// <summary>
        ///行为要素参数ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// A plain int that both loaders parse from text. No range is enforced, so it is not
        /// limited to 0 or 1.
        /// </summary>
        private int m_LvUpFlag;//是否启用LvUp参数  面板Skill.xlsm的“SkillBehaviorPara”页，C列
        /// <summary>
        ///是否启用LvUp参数  面板Skill.xlsm的“SkillBehaviorPara”页，C列 
        /// </summary>
        public int LvUpFlag
        {
            get { return m_LvUpFlag; }
        }
        private int m_Function;//功能标识  面板Skill.xlsm的“SkillBehaviorPara”页，D列
        /// <summary>
        ///功能标识  面板Skill.xlsm的“SkillBehaviorPara”页，D列 
        /// </summary>
        public int Function
        {
            get { return m_Function; }
        }
        /// <summary>
        /// Seventeen parameter slots kept as text. A slot is null if its source value was absent or
        /// not a string.
        /// </summary>
        private string[] m_Para = new string[17];//[string]参数一 E 面板Skill.xlsm的“SkillBehaviorPara”页，E列
        /// <summary>
        ///[string]参数一 E 面板Skill.xlsm的“SkillBehaviorPara”页，E列 
        /// </summary>
        public string GetParabyIndex(int idx)
        {
            // The valid range is 0 to 16. GetParabyIndex(-1) or GetParabyIndex(17) returns
            // String.Empty instead of throwing.
            if (idx >= 0 && idx < 17)
            {
                return m_Para[idx];
            }
            return String.Empty;
        }
        /// <summary>
        ///获取[string]参数一 E 面板Skill.xlsm的“SkillBehaviorPara”页，E列的参数数量
        /// </summary>
        public int GetParaCount()
        {
            // A constant 17, the array length, not the number of filled slots.
            return 17;
        }

        public Tab_SkillBehaviorPara() { }

        /// <summary>
        /// Created on first access through Init. It exists so that GetData, an instance method, can
        /// be called to set the static Table_List.
        /// </summary>
        static Tab_SkillBehaviorPara m_init = null;
        static List<ProtoMsg.T_SkillBehaviorPara> Table_List = new List<ProtoMsg.T_SkillBehaviorPara>();

        public static Tab_SkillBehaviorPara Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillBehaviorPara();
                }
                return m_init;
            }
        }

        /// <summary>
        /// Overwrites Table_List with the received rows. Parsing waits for LoadTableByNet, so this
        /// must be called before it.
        /// </summary>
        public void GetData(ProtoMsg.Data_SkillBehaviorParaBack data_Back)
        {
            Table_List = data_Back.table_SkillBehaviorPara;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillBehaviorPara
        // 文件路径： "Table/client/skill/SkillBehaviorPara.txt"
        private const string TAB_FILE_DATA = "Table/client/skill/SkillBehaviorPara.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        /// <summary>
        /// A false result from TableManager.ReaderPList is turned into the exception from
        /// TableException.ErrorReader, so the method only returns true.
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
            // Rows shorter than 21 values throw. Extra values beyond position 20 are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillBehaviorPara tab_Instance = new Tab_SkillBehaviorPara();
            // A non-string value becomes null through 'as string' and Convert.ToInt32 maps it to
            // 0; text such as "x" throws FormatException.
            tab_Instance.m_Function = Convert.ToInt32(valuesList[(int)_ID.ID_FUNCTION] as string);
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab_Instance.m_LvUpFlag = Convert.ToInt32(valuesList[(int)_ID.ID_LVUPFLAG] as string);
            // Each parameter is stored as the raw text of its column with no parsing or
            // validation.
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
            tab_Instance.m_Para[12] = valuesList[(int)_ID.ID_PARA13] as string;
            tab_Instance.m_Para[13] = valuesList[(int)_ID.ID_PARA14] as string;
            tab_Instance.m_Para[14] = valuesList[(int)_ID.ID_PARA15] as string;
            tab_Instance.m_Para[15] = valuesList[(int)_ID.ID_PARA16] as string;
            tab_Instance.m_Para[16] = valuesList[(int)_ID.ID_PARA17] as string;

            // A duplicate key is written to the log, then Add throws ArgumentException and loading
            // stops at this row.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, tab_Instance);
        }
        #endregion

        #region Object成员函数
        /// <summary>
        /// Walks Table_List in order and adds one record per row. It returns true when all rows are
        /// added, including when the list is empty.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, System.Object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SkillBehaviorPara tab_Instance = new Tab_SkillBehaviorPara();
                tab_Instance.m_Function = int.Parse(Table_List[i].m_Function);
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                tab_Instance.m_LvUpFlag = int.Parse(Table_List[i].m_LvUpFlag);
                // Copies the network row's parameter list one entry at a time. Shorter lists leave
                // later slots null; lists longer than 17 throw IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_Para.Count; j++)
                {
                    tab_Instance.m_Para[j] = Table_List[i].m_Para[j];
                }

                // Keys by the parsed ID, so a row whose m_ID is "300" is stored under 300.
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
