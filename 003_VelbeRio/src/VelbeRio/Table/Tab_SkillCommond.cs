/*
 * Holds one row of a skill command table (nine integer values plus two four-slot integer arrays of
 * condition parameters and link commands) and fills a Dictionary<int, object> with such records.
 * From the text file at TAB_FILE_DATA, LoadTable passes SerializableTable and the dictionary to
 * TableManager.ReaderPList, and SerializableTable parses a row into a record under the key it is
 * given. From the network, GetData on the Init instance stores rows in Table_List, which
 * LoadTableByNet turns into records keyed by ID. The array getters return -1 for indexes outside 0
 * to 3.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillCommond
    // 文件路径： "Table/client/skill/SkillCommond.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillCommond
    {
        /// <summary>
        /// Column positions in a row's value list. Positions 2 to 10 map to single values, 11 to 14
        /// fill m_ConditionPar[0..3] and 15 to 18 fill m_LinkCommand[0..3]. Position 1 is not read,
        /// and INVLAID_INDEX serves as the out-of-range result of the array getters.
        /// </summary>
        enum _ID // 技能指令表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//技能指令ID
            ID_READYACTIONID = 2,//[string]准备动作ID  面板AutoFight.xlsm的“SkillCommand”页，C列
            ID_READYSKILLEVENTID = 3,//[string]准备技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，D列
            ID_CASTACTIONID = 4,//[string]施法动作ID  面板AutoFight.xlsm的“SkillCommand”页，E列
            ID_CASTSKILLEVENTID = 5,//[string]施法技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，F列
            ID_ENDACTIONID = 6,//[string]结束动作ID  面板AutoFight.xlsm的“SkillCommand”页，G列
            ID_ENDSKILLEVENTID = 7,//[string]结束技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，H列
            ID_EXECUTETIME = 8,//[string]指令执行持续时间  面板AutoFight.xlsm的“SkillCommand”页，I列
            ID_DEFAULTLINKCOMMAND = 9,//[string]默认连接指令  面板AutoFight.xlsm的“SkillCommand”页，J列
            ID_LINKCONDITION = 10,//[string]连接条件  面板AutoFight.xlsm的“SkillCommand”页，K列
            ID_CONDITIONPAR_1 = 11,//[string][string][string][string][string][string][string][string]连接条件参数1  面板AutoFight.xlsm的“SkillCommand”页，L列
            ID_CONDITIONPAR_2 = 12,//[string][string][string][string][string][string][string][string]连接条件参数2  面板AutoFight.xlsm的“SkillCommand”页，M列
            ID_CONDITIONPAR_3 = 13,//[string][string][string][string][string][string][string][string]连接条件参数3  面板AutoFight.xlsm的“SkillCommand”页，N列
            ID_CONDITIONPAR_4 = 14,//[string][string][string][string][string][string][string][string]连接条件参数4  面板AutoFight.xlsm的“SkillCommand”页，O列
            ID_LINKCOMMAND_1 = 15,//[string][string][string][string][string][string][string][string]连接指令1  面板AutoFight.xlsm的“SkillCommand”页，P列
            ID_LINKCOMMAND_2 = 16,//[string][string][string][string][string][string][string][string]连接指令2  面板AutoFight.xlsm的“SkillCommand”页，Q列
            ID_LINKCOMMAND_3 = 17,//[string][string][string][string][string][string][string][string]连接指令3  面板AutoFight.xlsm的“SkillCommand”页，R列
            ID_LINKCOMMAND_4 = 18,//[string][string][string][string][string][string][string][string]连接指令4  面板AutoFight.xlsm的“SkillCommand”页，S列
            MAX_RECORD = 19,//最大技能指令表数量
        }

        private int m_ID;//技能指令ID
        /// <summary>
        ///技能指令ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Every single value, including the action and event IDs and ExecuteTime, is an int parsed
        /// from column text; no unit conversion or range check is applied here.
        /// </summary>
        private int m_ReadyActionID;//[string]准备动作ID  面板AutoFight.xlsm的“SkillCommand”页，C列
        /// <summary>
        ///[string]准备动作ID  面板AutoFight.xlsm的“SkillCommand”页，C列 
        /// </summary>
        public int ReadyActionID
        {
            get { return m_ReadyActionID; }
        }
        private int m_ReadySkillEventID;//[string]准备技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，D列
        /// <summary>
        ///[string]准备技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，D列 
        /// </summary>
        public int ReadySkillEventID
        {
            get { return m_ReadySkillEventID; }
        }
        private int m_CastActionID;//[string]施法动作ID  面板AutoFight.xlsm的“SkillCommand”页，E列
        /// <summary>
        ///[string]施法动作ID  面板AutoFight.xlsm的“SkillCommand”页，E列 
        /// </summary>
        public int CastActionID
        {
            get { return m_CastActionID; }
        }
        private int m_CastSkillEventID;//[string]施法技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，F列
        /// <summary>
        ///[string]施法技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，F列 
        /// </summary>
        public int CastSkillEventID
        {
            get { return m_CastSkillEventID; }
        }
        private int m_EndActionID;//[string]结束动作ID  面板AutoFight.xlsm的“SkillCommand”页，G列
        /// <summary>
        ///[string]结束动作ID  面板AutoFight.xlsm的“SkillCommand”页，G列 
        /// </summary>
        public int EndActionID
        {
            get { return m_EndActionID; }
        }
        private int m_EndSkillEventID;//[string]结束技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，H列
        /// <summary>
        ///[string]结束技能事件ID  面板AutoFight.xlsm的“SkillCommand”页，H列 
        /// </summary>
        public int EndSkillEventID
        {
            get { return m_EndSkillEventID; }
        }
        private int m_ExecuteTime;//[string]指令执行持续时间  面板AutoFight.xlsm的“SkillCommand”页，I列
        /// <summary>
        ///[string]指令执行持续时间  面板AutoFight.xlsm的“SkillCommand”页，I列 
        /// </summary>
        public int ExecuteTime
        {
            get { return m_ExecuteTime; }
        }
        private int m_DefaultLinkCommand;//[string]默认连接指令  面板AutoFight.xlsm的“SkillCommand”页，J列
        /// <summary>
        ///[string]默认连接指令  面板AutoFight.xlsm的“SkillCommand”页，J列 
        /// </summary>
        public int DefaultLinkCommand
        {
            get { return m_DefaultLinkCommand; }
        }
        private int m_LinkCondition;//[string]连接条件  面板AutoFight.xlsm的“SkillCommand”页，K列
        /// <summary>
        ///[string]连接条件  面板AutoFight.xlsm的“SkillCommand”页，K列 
        /// </summary>
        public int LinkCondition
        {
            get { return m_LinkCondition; }
        }
        /// <summary>
        /// Four condition parameters in column order. A slot not written by a loader keeps the int
        /// default 0.
        /// </summary>
        private int[] m_ConditionPar = new int[4];//[string][string][string][string][string][string][string][string]连接条件参数1  面板AutoFight.xlsm的“SkillCommand”页，L列
        /// <summary>
        ///[string]连接条件参数1  面板AutoFight.xlsm的“SkillCommand”页，L列 
        /// </summary>
        public int GetConditionParbyIndex(int idx)
        {
            // Returns -1 (INVLAID_INDEX) for an index outside 0 to 3, so GetConditionParbyIndex(4)
            // gives -1. A stored value of -1 reads the same, so the result alone cannot tell the
            // two cases apart.
            if (idx >= 0 && idx < 4)
            {
                return m_ConditionPar[idx];
            }
            return (int)_ID.INVLAID_INDEX;
        }
        /// <summary>
        ///获取[string][string][string][string][string][string][string][string]连接条件参数1  面板AutoFight.xlsm的“SkillCommand”页，L列的参数数量
        /// </summary>
        public int GetConditionParCount()
        {
            // A constant 4, the array length, not a count of meaningful entries.
            return 4;
        }
        /// <summary>
        /// Four link commands, filled like m_ConditionPar from the next column group. Slot k here
        /// and condition slot k come from parallel column groups, 11 + k and 15 + k.
        /// </summary>
        private int[] m_LinkCommand = new int[4];//[string][string][string][string][string][string][string][string]连接指令1  面板AutoFight.xlsm的“SkillCommand”页，P列
        /// <summary>
        ///[string]连接指令1  面板AutoFight.xlsm的“SkillCommand”页，P列 
        /// </summary>
        public int GetLinkCommandbyIndex(int idx)
        {
            // Same bounds rule as GetConditionParbyIndex: indexes 0 to 3 read the array, and any
            // other index returns -1.
            if (idx >= 0 && idx < 4)
            {
                return m_LinkCommand[idx];
            }
            return (int)_ID.INVLAID_INDEX;
        }
        /// <summary>
        ///获取[string][string][string][string][string][string][string][string]连接指令1  面板AutoFight.xlsm的“SkillCommand”页，P列的参数数量
        /// </summary>
        public int GetLinkCommandCount()
        {
            // A constant 4, matching the array length.
            return 4;
        }

        public Tab_SkillCommond() { }

        /// <summary>
        /// Shared instance, created on first access through Init. Callers use it to reach GetData,
        /// which writes the static Table_List shared by every instance.
        /// </summary>
        static Tab_SkillCommond m_init = null;
        static List<ProtoMsg.T_SkillCommond> Table_List = new List<ProtoMsg.T_SkillCommond>();

        public static Tab_SkillCommond Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillCommond();
                }
                return m_init;
            }
        }

        /// <summary>
        /// Replaces Table_List with the message's rows instead of adding to it. LoadTableByNet must
        /// run afterwards to turn them into records.
        /// </summary>
        public void GetData(ProtoMsg.Data_SkillCommondBack data_Back)
        {
            Table_List = data_Back.table_SkillCommond;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillCommond
        // 文件路径： "Table/client/skill/SkillCommond.txt"
        private const string TAB_FILE_DATA = "Table/client/skill/SkillCommond.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        /// <summary>
        /// Never returns false: a failed TableManager.ReaderPList call becomes the exception built
        /// by TableException.ErrorReader.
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
            // Rows with fewer than 19 values throw. A row of exactly 19 fills every field, and
            // longer rows are accepted with the extras ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillCommond tab_Instance = new Tab_SkillCommond();
            // Assignments run in name order, not column order; each writes a different field, so
            // the order has no effect. Every value goes through 'as string' and Convert.ToInt32,
            // so a non-string value becomes 0 and non-numeric text throws FormatException.
            tab_Instance.m_CastActionID = Convert.ToInt32(valuesList[(int)_ID.ID_CASTACTIONID] as string);
            tab_Instance.m_CastSkillEventID = Convert.ToInt32(valuesList[(int)_ID.ID_CASTSKILLEVENTID] as string);
            // Positions 11 to 14 fill condition slots 0 to 3, so "7" at position 13 makes
            // GetConditionParbyIndex(2) return 7.
            tab_Instance.m_ConditionPar[0] = Convert.ToInt32(valuesList[(int)_ID.ID_CONDITIONPAR_1] as string);
            tab_Instance.m_ConditionPar[1] = Convert.ToInt32(valuesList[(int)_ID.ID_CONDITIONPAR_2] as string);
            tab_Instance.m_ConditionPar[2] = Convert.ToInt32(valuesList[(int)_ID.ID_CONDITIONPAR_3] as string);
            tab_Instance.m_ConditionPar[3] = Convert.ToInt32(valuesList[(int)_ID.ID_CONDITIONPAR_4] as string);
            tab_Instance.m_DefaultLinkCommand = Convert.ToInt32(valuesList[(int)_ID.ID_DEFAULTLINKCOMMAND] as string);
            tab_Instance.m_EndActionID = Convert.ToInt32(valuesList[(int)_ID.ID_ENDACTIONID] as string);
            tab_Instance.m_EndSkillEventID = Convert.ToInt32(valuesList[(int)_ID.ID_ENDSKILLEVENTID] as string);
            tab_Instance.m_ExecuteTime = Convert.ToInt32(valuesList[(int)_ID.ID_EXECUTETIME] as string);
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            // Positions 15 to 18 fill link slots 0 to 3 the same way; "42" at position 15 makes
            // GetLinkCommandbyIndex(0) return 42.
            tab_Instance.m_LinkCommand[0] = Convert.ToInt32(valuesList[(int)_ID.ID_LINKCOMMAND_1] as string);
            tab_Instance.m_LinkCommand[1] = Convert.ToInt32(valuesList[(int)_ID.ID_LINKCOMMAND_2] as string);
            tab_Instance.m_LinkCommand[2] = Convert.ToInt32(valuesList[(int)_ID.ID_LINKCOMMAND_3] as string);
            tab_Instance.m_LinkCommand[3] = Convert.ToInt32(valuesList[(int)_ID.ID_LINKCOMMAND_4] as string);
            tab_Instance.m_LinkCondition = Convert.ToInt32(valuesList[(int)_ID.ID_LINKCONDITION] as string);
            tab_Instance.m_ReadyActionID = Convert.ToInt32(valuesList[(int)_ID.ID_READYACTIONID] as string);
            tab_Instance.m_ReadySkillEventID = Convert.ToInt32(valuesList[(int)_ID.ID_READYSKILLEVENTID] as string);

            // A repeated key is logged, then Add throws ArgumentException and the row is not
            // stored.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, tab_Instance);
        }
        #endregion

        #region Object成员函数
        /// <summary>
        /// Converts each row in Table_List to a record keyed by its parsed ID. An empty list adds
        /// nothing, and the method returns true once the loop ends.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, System.Object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SkillCommond tab_Instance = new Tab_SkillCommond();
                // int.Parse throws on null or non-numeric text, which stops the whole load at that
                // row.
                tab_Instance.m_CastActionID = int.Parse(Table_List[i].m_CastActionID);
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                tab_Instance.m_CastSkillEventID = int.Parse(Table_List[i].m_CastSkillEventID);
                // Condition parameters are copied element by element without parsing. Fewer than 4
                // leave the rest at 0, and more than 4 throw IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_ConditionPar.Count; j++)
                {
                    tab_Instance.m_ConditionPar[j] = Table_List[i].m_ConditionPar[j];
                }
                tab_Instance.m_DefaultLinkCommand =int.Parse( Table_List[i].m_DefaultLinkCommand);
                tab_Instance.m_EndActionID = int.Parse(Table_List[i].m_EndActionID);
                tab_Instance.m_EndSkillEventID =int.Parse( Table_List[i].m_EndSkillEventID);
                tab_Instance.m_ExecuteTime = int.Parse(Table_List[i].m_ExecuteTime);
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                // Link commands follow the same copy rule as the condition parameters above.
                for (int j = 0; j < Table_List[i].m_LinkCommand.Count; j++)
                {
                    tab_Instance.m_LinkCommand[j] = Table_List[i].m_LinkCommand[j];
                }
                tab_Instance.m_LinkCondition =int.Parse( Table_List[i].m_LinkCondition);
                tab_Instance.m_ReadyActionID = int.Parse(Table_List[i].m_ReadyActionID);
                tab_Instance.m_ReadySkillEventID = int.Parse(Table_List[i].m_ReadySkillEventID);

                // The dictionary key is this parsed ID, not an external key as in
                // SerializableTable; m_ID "12" is stored under 12.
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
