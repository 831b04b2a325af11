/*
 * Turns unit template rows into Tab_UnitTemplate objects holding combat stats: an attack ratio,
 * six base attributes, defence, crit values, freeze values, HP and rage figures. LoadTable passes
 * SerializableTable to TableManager.ReaderPList as its row callback, which converts string cells,
 * floats with the invariant culture and ints with Convert.ToInt32. LoadTableByNet instead reads
 * the static Table_List that GetData, called on the Init singleton, stored earlier, parsing float
 * and int fields from strings and copying the base attributes as ints. Both paths add into the
 * caller's dictionary and throw on a repeated key after logging it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_UnitTemplate
    // 文件路径： "Table/public/unit/UnitTemplate.txt"
    // 使用表格： Public
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_UnitTemplate
    {
        /// <summary>
        /// Column indexes; index 1 is skipped. DEFEND and the six base attributes are ints, every
        /// other field is a float.
        /// </summary>
        enum _ID // 单位模板表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//单位模板ID
            ID_ATTACKRATIO = 2,//攻击系数
            ID_BASEATTRIBUTE_1 = 3,//基础属性1
            ID_BASEATTRIBUTE_2 = 4,//基础属性2
            ID_BASEATTRIBUTE_3 = 5,//基础属性3
            ID_BASEATTRIBUTE_4 = 6,//基础属性4
            ID_BASEATTRIBUTE_5 = 7,//基础属性5
            ID_BASEATTRIBUTE_6 = 8,//基础属性6
            ID_BREAKDEFEND = 9,//破防
            ID_CDREDUCTION = 10,//冷却缩减
            ID_CRIT = 11,//暴击（百分数）
            ID_CRITDAMAGE = 12,//暴击伤害（百分数）
            ID_CRITDAMAGEREDUCE = 13,//暴击伤害减免（百分数）
            ID_CRITDODGE = 14,//暴击闪避（百分数）
            ID_DEFEND = 15,//防御
            ID_FREEZERESISTANCE = 16,//硬直抵抗
            ID_HITFREEZE = 17,//命中硬直
            ID_HPRATIO = 18,//生命系数
            ID_HPRECOVERY = 19,//生命恢复
            ID_SP = 20,//怒气上限
            ID_SPGET = 21,//怒气获得
            ID_SPRECOVERY = 22,//怒气恢复
            MAX_RECORD = 23,//最大单位模板表数量
        }

        /// <summary>
        /// Length of m_BaseAttribute; bounds the getter and the network copy loop, and must match
        /// the six BASEATTRIBUTE columns.
        /// </summary>
        private const int BASEATTRIBUTE_COUNT = 6;

        private int m_ID;//单位模板ID
        /// <summary>
        ///单位模板ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Parsed as float on both paths, like every stat except Defend and the base attributes.
        /// </summary>
        private float m_AttackRatio;//攻击系数
        /// <summary>
        ///攻击系数 
        /// </summary>
        public float AttackRatio
        {
            get { return m_AttackRatio; }
        }
        /// <summary>
        /// Order follows columns 3 to 8: index 0 is BASEATTRIBUTE_1, index 5 is BASEATTRIBUTE_6.
        /// </summary>
        private int[] m_BaseAttribute = new int[BASEATTRIBUTE_COUNT];//基础属性 轻功 技巧 力量 硬功 发劲 内功
        /// <summary>
        ///基础属性 轻功 技巧 力量 硬功 发劲 内功，下标超出时返回0 
        /// </summary>
        public int GetBaseAttributebyIndex(int idx)
        {
            // Out-of-range indexes give 0 rather than throwing, e.g. index 6 returns 0.
            if (idx >= 0 && idx < BASEATTRIBUTE_COUNT)
            {
                return m_BaseAttribute[idx];
            }
            return 0;
        }
        private float m_BreakDefend;//破防
        /// <summary>
        ///破防 
        /// </summary>
        public float BreakDefend
        {
            get { return m_BreakDefend; }
        }
        private float m_CDReduction;//冷却缩减
        /// <summary>
        ///冷却缩减 
        /// </summary>
        public float CDReduction
        {
            get { return m_CDReduction; }
        }
        /// <summary>
        /// Holds the table's number directly; no division by 100 happens when loading.
        /// </summary>
        private float m_Crit;//暴击（百分数）
        /// <summary>
        ///暴击（百分数） 
        /// </summary>
        public float Crit
        {
            get { return m_Crit; }
        }
        private float m_CritDamage;//暴击伤害（百分数）
        /// <summary>
        ///暴击伤害（百分数） 
        /// </summary>
        public float CritDamage
        {
            get { return m_CritDamage; }
        }
        private float m_CritDamageReduce;//暴击伤害减免（百分数）
        /// <summary>
        ///暴击伤害减免（百分数） 
        /// </summary>
        public float CritDamageReduce
        {
            get { return m_CritDamageReduce; }
        }
        private float m_CritDodge;//暴击闪避（百分数）
        /// <summary>
        ///暴击闪避（百分数） 
        /// </summary>
        public float CritDodge
        {
            get { return m_CritDodge; }
        }
        /// <summary>
        /// Defend is the only non-array stat stored as int; both load paths use an integer parser,
        /// so a cell such as 12.5 throws FormatException.
        /// </summary>
        private int m_Defend;//防御
        /// <summary>
        ///防御 
        /// </summary>
        public int Defend
        {
            get { return m_Defend; }
        }
        private float m_FreezeResistance;//硬直抵抗
        /// <summary>
        ///硬直抵抗 
        /// </summary>
        public float FreezeResistance
        {
            get { return m_FreezeResistance; }
        }
        private float m_HitFreeze;//命中硬直
        /// <summary>
        ///命中硬直 
        /// </summary>
        public float HitFreeze
        {
            get { return m_HitFreeze; }
        }
        private float m_HpRatio;//生命系数
        /// <summary>
        ///生命系数 
        /// </summary>
        public float HpRatio
        {
            get { return m_HpRatio; }
        }
        private float m_HpRecovery;//生命恢复
        /// <summary>
        ///生命恢复 
        /// </summary>
        public float HpRecovery
        {
            get { return m_HpRecovery; }
        }
        /// <summary>
        /// Sp, SpGet and SpRecovery are separate floats read from columns 20, 21 and 22.
        /// </summary>
        private float m_Sp;//怒气上限
        /// <summary>
        ///怒气上限 
        /// </summary>
        public float Sp
        {
            get { return m_Sp; }
        }
        private float m_SpGet;//怒气获得
        /// <summary>
        ///怒气获得 
        /// </summary>
        public float SpGet
        {
            get { return m_SpGet; }
        }
        private float m_SpRecovery;//怒气恢复
        /// <summary>
        ///怒气恢复 
        /// </summary>
        public float SpRecovery
        {
            get { return m_SpRecovery; }
        }

        public Tab_UnitTemplate() { }

        /// <summary>
        /// Created on first access to Init and reused; loading is static, so the instance only
        /// serves as the receiver for GetData.
        /// </summary>
        static Tab_UnitTemplate m_init = null;
        /// <summary>
        /// Filled only by GetData; LoadTableByNet walks whatever list it holds, empty at start.
        /// </summary>
        static List<ProtoMsg.T_UnitTemplate> Table_List = new List<ProtoMsg.T_UnitTemplate>();

        public static Tab_UnitTemplate Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_UnitTemplate();
                }
                return m_init;
            }
        }

        public void GetData(ProtoMsg.Data_UnitTemplateBack data_Back)
        {
            // Replaces the reference, so a later call discards the earlier list.
            Table_List = data_Back.table_UnitTemplate;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_UnitTemplate
        // 文件路径： "Table/public/unit/UnitTemplate.txt"
        private const string TAB_FILE_DATA = "Table/public/unit/UnitTemplate.txt";
        /// <summary>
        /// Gives the table path that LoadTable passes to TableManager.ReaderPList and includes in
        /// its error message.
        /// </summary>
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        public static bool LoadTable(Dictionary<int, System.Object> _tab)
        {
            // Returns true or throws TableException when the reader reports failure.
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, System.Object> _object)
        {
            // Requires at least 23 cells, indexes 0 through 22; extra cells are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_UnitTemplate tab_Instance = new Tab_UnitTemplate();
            // Float stats use the invariant culture, so "0.25" reads as 0.25f on any device
            // locale; a non-string cell turns null through as and becomes 0.
            tab_Instance.m_AttackRatio = Convert.ToSingle(valuesList[(int)_ID.ID_ATTACKRATIO] as string, CultureInfo.InvariantCulture);
            // Base attributes are ints filled in column order; malformed text in any of them
            // throws FormatException and stops the load.
            tab_Instance.m_BaseAttribute[0] = Convert.ToInt32(valuesList[(int)_ID.ID_BASEATTRIBUTE_1] as string);
            tab_Instance.m_BaseAttribute[1] = Convert.ToInt32(valuesList[(int)_ID.ID_BASEATTRIBUTE_2] as string);
            tab_Instance.m_BaseAttribute[2] = Convert.ToInt32(valuesList[(int)_ID.ID_BASEATTRIBUTE_3] as string);
            tab_Instance.m_BaseAttribute[3] = Convert.ToInt32(valuesList[(int)_ID.ID_BASEATTRIBUTE_4] as string);
            tab_Instance.m_BaseAttribute[4] = Convert.ToInt32(valuesList[(int)_ID.ID_BASEATTRIBUTE_5] as string);
            tab_Instance.m_BaseAttribute[5] = Convert.ToInt32(valuesList[(int)_ID.ID_BASEATTRIBUTE_6] as string);
            tab_Instance.m_BreakDefend = Convert.ToSingle(valuesList[(int)_ID.ID_BREAKDEFEND] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_CDReduction = Convert.ToSingle(valuesList[(int)_ID.ID_CDREDUCTION] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_Crit = Convert.ToSingle(valuesList[(int)_ID.ID_CRIT] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_CritDamage = Convert.ToSingle(valuesList[(int)_ID.ID_CRITDAMAGE] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_CritDamageReduce = Convert.ToSingle(valuesList[(int)_ID.ID_CRITDAMAGEREDUCE] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_CritDodge = Convert.ToSingle(valuesList[(int)_ID.ID_CRITDODGE] as string, CultureInfo.InvariantCulture);
            // Read with Convert.ToInt32 like the base attributes, not as a float like the
            // neighbouring stats.
            tab_Instance.m_Defend = Convert.ToInt32(valuesList[(int)_ID.ID_DEFEND] as string);
            tab_Instance.m_FreezeResistance = Convert.ToSingle(valuesList[(int)_ID.ID_FREEZERESISTANCE] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_HitFreeze = Convert.ToSingle(valuesList[(int)_ID.ID_HITFREEZE] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_HpRatio = Convert.ToSingle(valuesList[(int)_ID.ID_HPRATIO] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_HpRecovery = Convert.ToSingle(valuesList[(int)_ID.ID_HPRECOVERY] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_Sp = Convert.ToSingle(valuesList[(int)_ID.ID_SP] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_SpGet = Convert.ToSingle(valuesList[(int)_ID.ID_SPGET] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_SpRecovery = Convert.ToSingle(valuesList[(int)_ID.ID_SPRECOVERY] as string, CultureInfo.InvariantCulture);
            // m_ID comes from column 0, but the dictionary key below is nkey from the reader, so
            // the two are not tied together here.
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);

            // A duplicate key is only logged here; Add then throws ArgumentException.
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
                Tab_UnitTemplate tab_Instance = new Tab_UnitTemplate();
                // Unlike the file path, the message carries these stats as strings, so float.Parse
                // throws on null or malformed text instead of yielding 0.
                tab_Instance.m_AttackRatio = float.Parse(Table_List[i].m_AttackRatio, CultureInfo.InvariantCulture);
                // Copies at most six ints: with four from the server, indexes 4 and 5 stay 0, and
                // a seventh is ignored.
                for (int j = 0; j < BASEATTRIBUTE_COUNT && j < Table_List[i].m_BaseAttribute.Count; j++)
                {
                    tab_Instance.m_BaseAttribute[j] = Table_List[i].m_BaseAttribute[j];
                }
                tab_Instance.m_BreakDefend = float.Parse(Table_List[i].m_BreakDefend, CultureInfo.InvariantCulture);
                tab_Instance.m_CDReduction = float.Parse(Table_List[i].m_CDReduction, CultureInfo.InvariantCulture);
                tab_Instance.m_Crit = float.Parse(Table_List[i].m_Crit, CultureInfo.InvariantCulture);
                tab_Instance.m_CritDamage = float.Parse(Table_List[i].m_CritDamage, CultureInfo.InvariantCulture);
                tab_Instance.m_CritDamageReduce = float.Parse(Table_List[i].m_CritDamageReduce, CultureInfo.InvariantCulture);
                tab_Instance.m_CritDodge = float.Parse(Table_List[i].m_CritDodge, CultureInfo.InvariantCulture);
                // Defend is parsed as an int, so a decimal string throws FormatException.
                tab_Instance.m_Defend = int.Parse(Table_List[i].m_Defend);
                tab_Instance.m_FreezeResistance = float.Parse(Table_List[i].m_FreezeResistance, CultureInfo.InvariantCulture);
                tab_Instance.m_HitFreeze = float.Parse(Table_List[i].m_HitFreeze, CultureInfo.InvariantCulture);
                tab_Instance.m_HpRatio = float.Parse(Table_List[i].m_HpRatio, CultureInfo.InvariantCulture);
                tab_Instance.m_HpRecovery = float.Parse(Table_List[i].m_HpRecovery, CultureInfo.InvariantCulture);
                tab_Instance.m_Sp = float.Parse(Table_List[i].m_Sp, CultureInfo.InvariantCulture);
                tab_Instance.m_SpGet = float.Parse(Table_List[i].m_SpGet, CultureInfo.InvariantCulture);
                tab_Instance.m_SpRecovery = float.Parse(Table_List[i].m_SpRecovery, CultureInfo.InvariantCulture);
                // ID is parsed here and again for the key below, so the key always equals m_ID.
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);

                int num = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(num))
                {
                    UnityEngine.Debug.Log(num);
                }
                // Add throws ArgumentException on a repeated ID after it is logged, leaving the
                // entries added before it in _tab.
                _tab.Add(num, tab_Instance);
            }
            // Reached only if every entry parsed and was added; any failure throws before this.
            return true;
        }
        #endregion
    }
}
