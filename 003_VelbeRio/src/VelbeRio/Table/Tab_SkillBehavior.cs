/*
 * Holds one row of a skill behavior table as a read-only record of nine integers, and fills a
 * Dictionary<int, object> with such records from one of two sources. LoadTable hands
 * SerializableTable and the dictionary to TableManager.ReaderPList for the text file at
 * TAB_FILE_DATA. SerializableTable turns one row's values into a record stored under the key it is
 * given. For network data, GetData on the shared Init instance stores the received rows in the
 * static Table_List, and LoadTableByNet then parses them into records keyed by ID, so GetData must
 * run first. In both paths a repeated key is logged and then makes Dictionary.Add throw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillBehavior
    // 文件路径： "Table/client/skill/SkillBehavior.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillBehavior
    {
        /// <summary>
        /// Each value is the position of a column in a row's value list, not an ID. Position 1 has
        /// no entry, so SerializableTable never reads it. MAX_RECORD (10) is the smallest row
        /// length SerializableTable accepts.
        /// </summary>
        enum _ID // 行为要素表格ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//行为要素ID
            ID_TARGET = 2,//作用对象  面板Skill.xlsm的“SkillBehavior”页，C列
            ID_TARGETSELECTLOGIC = 3,//目标选择方式  面板Skill.xlsm的“SkillBehavior”页，D列
            ID_SHAPE = 4,//[string]作用形状  面板Skill.xlsm的“SkillBehavior”页，E列
            ID_TARGETLIMITED = 5,//目标数量限制  面板Skill.xlsm的“SkillBehavior”页，F列
            ID_EXPANSION = 6,//[string][string][string][string][string][string][string][string][string]范围扩展  面板Skill.xlsm的“SkillBehavior”页，G列
            ID_SOURCEANIMATIONEFFECT = 7,//[string]施法者特效  面板Skill.xlsm的“SkillBehavior”页，H列
            ID_TARGETANIMATIONEFFECT = 8,//[string]目标特效  面板Skill.xlsm的“SkillBehavior”页，I列
            ID_SHAPEANIMATIONEFFECT = 9,//[string]作用形状特效  面板Skill.xlsm的“SkillBehavior”页，J列
            MAX_RECORD = 10,//最大行为要素表格数量
        }

        /// <summary>
        /// All nine values below are ints, and both loaders produce them by parsing column text, so
        /// a column holding non-numeric text cannot be loaded. The getters only read them back.
        /// </summary>
        private int m_ID;//行为要素ID
        /// <summary>
        ///行为要素ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        private int m_Target;//作用对象  面板Skill.xlsm的“SkillBehavior”页，C列
        /// <summary>
        ///作用对象  面板Skill.xlsm的“SkillBehavior”页，C列 
        /// </summary>
        public int Target
        {
            get { return m_Target; }
        }
        private int m_TargetSelectLogic;//目标选择方式  面板Skill.xlsm的“SkillBehavior”页，D列
        /// <summary>
        ///目标选择方式  面板Skill.xlsm的“SkillBehavior”页，D列 
        /// </summary>
        public int TargetSelectLogic
        {
            get { return m_TargetSelectLogic; }
        }
        private int m_Shape;//[string]作用形状  面板Skill.xlsm的“SkillBehavior”页，E列
        /// <summary>
        ///[string]作用形状  面板Skill.xlsm的“SkillBehavior”页，E列 
        /// </summary>
        public int Shape
        {
            get { return m_Shape; }
        }
        private int m_TargetLimited;//目标数量限制  面板Skill.xlsm的“SkillBehavior”页，F列
        /// <summary>
        ///目标数量限制  面板Skill.xlsm的“SkillBehavior”页，F列 
        /// </summary>
        public int TargetLimited
        {
            get { return m_TargetLimited; }
        }
        private int m_Expansion;//[string][string][string][string][string][string][string][string][string]范围扩展  面板Skill.xlsm的“SkillBehavior”页，G列
        /// <summary>
        ///[string][string][string][string][string][string][string][string][string]范围扩展  面板Skill.xlsm的“SkillBehavior”页，G列 
        /// </summary>
        public int Expansion
        {
            get { return m_Expansion; }
        }
        private int m_SourceAnimationEffect;//[string]施法者特效  面板Skill.xlsm的“SkillBehavior”页，H列
        /// <summary>
        ///[string]施法者特效  面板Skill.xlsm的“SkillBehavior”页，H列 
        /// </summary>
        public int SourceAnimationEffect
        {
            get { return m_SourceAnimationEffect; }
        }
        private int m_TargetAnimationEffect;//[string]目标特效  面板Skill.xlsm的“SkillBehavior”页，I列
        /// <summary>
        ///[string]目标特效  面板Skill.xlsm的“SkillBehavior”页，I列 
        /// </summary>
        public int TargetAnimationEffect
        {
            get { return m_TargetAnimationEffect; }
        }
        private int m_ShapeAnimationEffect;//[string]作用形状特效  面板Skill.xlsm的“SkillBehavior”页，J列
        /// <summary>
        ///[string]作用形状特效  面板Skill.xlsm的“SkillBehavior”页，J列 
        /// </summary>
        public int ShapeAnimationEffect
        {
            get { return m_ShapeAnimationEffect; }
        }

        public Tab_SkillBehavior() { }

        /// <summary>
        /// This lazily created shared instance, reached through Init, carries no row data of its
        /// own. It gives callers an object on which to call the instance method GetData, which
        /// fills the static Table_List.
        /// </summary>
        static Tab_SkillBehavior m_init = null;
        /// <summary>
        /// Rows received over the network. The list starts empty, so LoadTableByNet adds nothing
        /// until GetData has replaced it.
        /// </summary>
        static List<ProtoMsg.T_SkillBehavior> Table_List = new List<ProtoMsg.T_SkillBehavior>();

        public static Tab_SkillBehavior Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillBehavior();
                }
                return m_init;
            }
        }

        /// <summary>
        /// Replaces Table_List with the message's row list rather than appending, so a second call
        /// discards the rows from the first. Nothing is parsed until LoadTableByNet runs.
        /// </summary>
        public void GetData(ProtoMsg.Data_SkillBehaviorBack data_Back)
        {
            Table_List = data_Back.table_SkillBehavior;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillBehavior
        // 文件路径： "Table/client/skill/SkillBehavior.txt"
        private const string TAB_FILE_DATA = "Table/client/skill/SkillBehavior.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        /// <summary>
        /// Never returns false: a false result from TableManager.ReaderPList becomes the exception
        /// built by TableException.ErrorReader, which names the file.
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
            // Rejects rows shorter than MAX_RECORD. Longer rows pass and their extra values are
            // ignored; for example, a row of 9 values throws, while rows of 10 or 12 are accepted.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillBehavior tab_Instance = new Tab_SkillBehavior();
            // Each value is cast with 'as string' and parsed with Convert.ToInt32. A value that is
            // not a string becomes null and yields 0, while text such as "" or "abc" throws
            // FormatException. For example, "15" at position 6 sets Expansion to 15.
            tab_Instance.m_Expansion = Convert.ToInt32(valuesList[(int)_ID.ID_EXPANSION] as string);
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab_Instance.m_Shape = Convert.ToInt32(valuesList[(int)_ID.ID_SHAPE] as string);
            tab_Instance.m_ShapeAnimationEffect = Convert.ToInt32(valuesList[(int)_ID.ID_SHAPEANIMATIONEFFECT] as string);
            tab_Instance.m_SourceAnimationEffect = Convert.ToInt32(valuesList[(int)_ID.ID_SOURCEANIMATIONEFFECT] as string);
            tab_Instance.m_Target = Convert.ToInt32(valuesList[(int)_ID.ID_TARGET] as string);
            tab_Instance.m_TargetAnimationEffect = Convert.ToInt32(valuesList[(int)_ID.ID_TARGETANIMATIONEFFECT] as string);
            tab_Instance.m_TargetLimited = Convert.ToInt32(valuesList[(int)_ID.ID_TARGETLIMITED] as string);
            tab_Instance.m_TargetSelectLogic = Convert.ToInt32(valuesList[(int)_ID.ID_TARGETSELECTLOGIC] as string);

            // A key that is already present is logged first so it can be seen, then Add throws
            // ArgumentException and the new record is not stored.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, tab_Instance);
        }
        #endregion

        #region Object成员函数
        /// <summary>
        /// Builds one record per element of Table_List in list order and returns true once all are
        /// added. An empty Table_List leaves _tab unchanged.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, System.Object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SkillBehavior tab_Instance = new Tab_SkillBehavior();
                // int.Parse throws on null or non-numeric text here, unlike Convert.ToInt32 in the
                // file path, which turns null into 0.
                tab_Instance.m_Expansion = int.Parse(Table_List[i].m_Expansion);
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                tab_Instance.m_Shape = int.Parse(Table_List[i].m_Shape);
                tab_Instance.m_ShapeAnimationEffect = int.Parse(Table_List[i].m_ShapeAnimationEffect);
                tab_Instance.m_SourceAnimationEffect = int.Parse(Table_List[i].m_SourceAnimationEffect);
                tab_Instance.m_Target = int.Parse(Table_List[i].m_Target);
                tab_Instance.m_TargetAnimationEffect = int.Parse(Table_List[i].m_TargetAnimationEffect);
                tab_Instance.m_TargetLimited = int.Parse(Table_List[i].m_TargetLimited);
                tab_Instance.m_TargetSelectLogic = int.Parse(Table_List[i].m_TargetSelectLogic);

                // The key is the parsed ID, whereas SerializableTable uses the nkey passed in; a
                // row with m_ID "101" is stored under 101.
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
