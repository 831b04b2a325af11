/*
 * Holds dynamic text effect rows, each an ID, an integer type, two path strings and a language ID.
 * Rows are loaded from the file at GetInstanceFile's path through TableManager.ReaderPList, with
 * SerializableTable as the row parser, which reads cells at the positions in _ID. Each parsed row
 * becomes a new instance added to the caller's Dictionary<int, object> under the key the caller
 * passes in, and the properties expose its values read-only.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VelbeRio;
using VelbeRio.Table;


namespace VelbeRio.Table
{
    [System.Serializable]
    public class Tab_DynamicTextEffect
    {
        /// <summary>
        /// 配置文件相对路径及文件名
        /// </summary>
        private const string TAB_FILE_DATA = "Table/client/skill/DynamicTextEffect.txt";

        // 唯一实例
        private static Tab_DynamicTextEffect m_init;

        /// Index为0客户端Key索引从1开始

        private enum _ID : int
        {
            /// <summary>
            /// Columns 0 and 2 to 5 are read; position 1 is skipped.
            /// </summary>
            INVLAID_INDEX = -1,
            /// <summary>
            /// int : ID
            /// </summary>
            ID_ID = 0,
            /// <summary>
            /// int : 类型
            /// </summary>
            ID_TYPE = 2,
            /// <summary>
            /// string : 我
            /// </summary>
            ID_MYSELFEFFECTPATH = 3,
            /// <summary>
            /// string : 其他
            /// </summary>
            ID_ENEMYEFFECTPATH = 4,
            /// <summary>
            /// int : 文字ID
            /// </summary>
            ID_LANGUAGEID = 5,
            /// <summary>
            /// The last column read is 5 (ID_LANGUAGEID), so a row needs six cells.
            /// </summary>
            MAX_RECORD = 6,
        }

        private int m_ID;
        private int m_Type;
        /// <summary>
        /// Both paths keep the raw cell text, without trimming or checks, and are null when the
        /// cell is not a string.
        /// </summary>
        private string m_MyselfEffectPath;
        private string m_EnemyEffectPath;
        private int m_LanguageId;

        public Tab_DynamicTextEffect()
        {

        }

        //数据中心
        static List<ProtoMsg.T_DynamicTextEffect> Table_List = new List<ProtoMsg.T_DynamicTextEffect>();

        public static Tab_DynamicTextEffect Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_DynamicTextEffect();
                }
                return m_init;
            }
        }
        public void GetData(ProtoMsg.Data_DynamicTextEffectBack data_back)
        {
            Table_List = data_back.table_DynamicTextEffect;
        }

        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            return true;
        }


        //客户端
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        /// <summary>
        /// 其他
        /// </summary>
        public string EnemyEffectPath
        {
            get { return m_EnemyEffectPath; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// 文字ID
        /// </summary>
        public int LanguageId
        {
            get { return m_LanguageId; }
        }
        /// <summary>
        /// 我
        /// </summary>
        public string MyselfEffectPath
        {
            get { return m_MyselfEffectPath; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type
        {
            get { return m_Type; }
        }

        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(Tab_DynamicTextEffect.GetInstanceFile(), Tab_DynamicTextEffect.SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_DynamicTextEffect.GetInstanceFile());
            }
            return true;
        }

        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // A 5-cell row throws here, while rows of 6 or more cells pass with anything past
            // column 5 ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}"
                   , Tab_DynamicTextEffect.GetInstanceFile()
                   , _ID.MAX_RECORD
                   , valuesList.Count);
            }
            Tab_DynamicTextEffect pInfo = new Tab_DynamicTextEffect();
            // String cells are stored as given. Unlike the numeric fields, a non-string cell
            // leaves null here rather than 0.
            pInfo.m_EnemyEffectPath = valuesList[(int)_ID.ID_ENEMYEFFECTPATH] as string;
            // Convert.ToInt32 gives 0 for a null cell and throws FormatException on non-numeric
            // text, in which case the row is never added.
            pInfo.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            pInfo.m_LanguageId = System.Convert.ToInt32(valuesList[(int)_ID.ID_LANGUAGEID] as string);
            pInfo.m_MyselfEffectPath = valuesList[(int)_ID.ID_MYSELFEFFECTPATH] as string;
            pInfo.m_Type = System.Convert.ToInt32(valuesList[(int)_ID.ID_TYPE] as string);
            // The entry is keyed by nkey, not m_ID. A repeated key is logged, then Add throws
            // ArgumentException and the load stops.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, pInfo);
        }
    }// end class Tab_DynamicTextEffect
}// end namespace Table
