/************************************************************
 * 本文件声明了数据表 "effectsequence" 的属性和方法
 ************************************************************/

using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using ProtoMsg;
using System.Globalization;

namespace VelbeRio.Table
{

    /// <summary>
    /// 数据表实体对象
    /// </summary>
    [System.Serializable]
    public class Tab_EffectSequence
    {
        /// <summary>
        /// 数据文件
        /// </summary>
        private const string TAB_FILE_DATA = "Table/client/effect/EffectSequence.txt";

        /// <summary>
        /// Holds one row of the effect sequence table: an ID plus four slots, each with an effect
        /// id, a delay time, a target index and an operator id. Rows are built into a caller's
        /// dictionary in one of two ways. LoadTable has TableManager.ReaderPList read the text file
        /// at TAB_FILE_DATA and call SerializableTable once per row, which parses the cells at the
        /// column positions in _ID. Otherwise Init.GetData first stores the received rows in the
        /// static Table_List, and LoadTableByNet then converts each one and keys it by its parsed
        /// ID. Readers use the ID property and the ...byIndex getters, which check the slot index.
        /// </summary>
        private const int MAX_DELAYTIME_COUNT = 4;
        private const int MAX_EFFECTID_COUNT = 4;
        private const int MAX_OPERATERID_COUNT = 4;
        private const int MAX_TRAGETINDEX_COUNT = 4;

        /// <summary>
        /// Shared instance created by Init, used only to reach GetData; its own row fields are
        /// never filled.
        /// </summary>
        private static Tab_EffectSequence m_init;

        private int m_ID;
        /// <summary>
        /// Each array is allocated at its fixed size with the object, so a new row starts with
        /// zeros in every slot until a loader overwrites slots 0 to 3.
        /// </summary>
        private float[] m_DelayTime = new float[MAX_DELAYTIME_COUNT];
        private int[] m_EffectId = new int[MAX_EFFECTID_COUNT];
        private int[] m_OperaterID = new int[MAX_OPERATERID_COUNT];
        private int[] m_TragetIndex = new int[MAX_TRAGETINDEX_COUNT];

        /// <summary>
        /// Static and shared by all instances, so it starts empty and LoadTableByNet adds nothing
        /// until GetData has replaced it; each GetData call replaces the whole list rather than
        /// appending to it.
        /// </summary>
        private static List<ProtoMsg.T_EffectSequence> Table_List = new List<ProtoMsg.T_EffectSequence>();
        public static Tab_EffectSequence Init
        {
            get
            {
                // Created on first access and returned unchanged on every later access.
                if (m_init == null)
                {
                    m_init = new Tab_EffectSequence();
                }
                return m_init;
            }
        }
        /// <summary>
        /// 客户端数据
        /// </summary>
        /// <param name="data_back"></param>
        public void GetData(Data_EffectSequenceBack data_back)
        {
            // Keeps the received list by reference, so LoadTableByNet converts whatever the list
            // holds when it runs; a null list makes LoadTableByNet throw when it reads Count.
            Table_List = data_back.table_EffectSequence;
        }

        /// <summary>
        /// 从Net加载表
        /// </summary>
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // Each received row needs at least four entries in each of its four lists, because
            // slots 0 to 3 are read by fixed index.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_EffectSequence tab = new Tab_EffectSequence();
                tab.m_DelayTime[0] = Table_List[i].m_DelayTime[0];
                tab.m_DelayTime[1] = Table_List[i].m_DelayTime[1];
                tab.m_DelayTime[2] = Table_List[i].m_DelayTime[2];
                tab.m_DelayTime[3] = Table_List[i].m_DelayTime[3];
                tab.m_EffectId[0] = Table_List[i].m_EffectId[0];
                tab.m_EffectId[1] = Table_List[i].m_EffectId[1];
                tab.m_EffectId[2] = Table_List[i].m_EffectId[2];
                tab.m_EffectId[3] = Table_List[i].m_EffectId[3];
                // int.Parse throws on a null or non-numeric ID string, which stops the load
                // partway with the earlier rows already added to _tab.
                tab.m_ID = int.Parse(Table_List[i].m_ID);
                tab.m_OperaterID[0] = Table_List[i].m_OperaterID[0];
                tab.m_OperaterID[1] = Table_List[i].m_OperaterID[1];
                tab.m_OperaterID[2] = Table_List[i].m_OperaterID[2];
                tab.m_OperaterID[3] = Table_List[i].m_OperaterID[3];
                tab.m_TragetIndex[0] = Table_List[i].m_TragetIndex[0];
                tab.m_TragetIndex[1] = Table_List[i].m_TragetIndex[1];
                tab.m_TragetIndex[2] = Table_List[i].m_TragetIndex[2];
                tab.m_TragetIndex[3] = Table_List[i].m_TragetIndex[3];
                // The key is the same ID string parsed again, so a row whose ID is "12" is stored
                // under 12.
                int key = int.Parse(Table_List[i].m_ID);
                // A repeated key is only logged here; the Add below still throws
                // ArgumentException, so the log line shows which ID collided before the load
                // stops.
                if (_tab.ContainsKey(key))
                {
                    Debug.Log(key.ToString());
                }
                _tab.Add(key, tab);
            }

            // Returns true whenever the loop finishes, including when Table_List is empty;
            // failures come out as exceptions, not as false.
            return true;
        }

        /// <summary>
        /// 获取数据文件路径(相对路径)
        /// </summary>
        /// <returns></returns>
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region public method
        #region get_int
        /// <summary>
        /// 延迟播放时间
        /// </summary>
        public float GetDelayTimebyIndex(int idx)
        {
            // Any index outside 0 to 3 gives 0, which cannot be told apart from a real zero delay;
            // for example idx 4 returns 0.
            if (idx >= 0 && idx < MAX_DELAYTIME_COUNT)
            {
                return this.m_DelayTime[idx];
            }
            return 0;
        }
        /// <summary>
        /// Returns the fixed capacity 4, not the number of slots that hold data, so a loop from 0
        /// to the count also visits slots left at zero.
        /// </summary>
        public int GetDelayTimeCount()
        {
            return MAX_DELAYTIME_COUNT;
        }

        /// <summary>
        /// 特效id
        /// </summary>
        public int GetEffectIdbyIndex(int idx)
        {
            if (idx >= 0 && idx < MAX_EFFECTID_COUNT)
            {
                return this.m_EffectId[idx];
            }
            // -1 means the index was outside 0 to 3; an in-range slot returns whatever the table
            // gave, zero included.
            return -1;
        }
        public int GetEffectIdCount()
        {
            return MAX_EFFECTID_COUNT;
        }
        /// <summary>
        /// id
        /// </summary>
        public int ID { get { return this.m_ID; } }

        /// <summary>
        /// 绑点
        /// </summary>
        public int GetOperaterIDbyIndex(int idx)
        {
            if (idx >= 0 && idx < MAX_OPERATERID_COUNT)
            {
                return this.m_OperaterID[idx];
            }
            // Same guard as the effect id getter: an index of -1 or 4 returns -1.
            return -1;
        }
        public int GetOperaterIDCount()
        {
            return MAX_OPERATERID_COUNT;
        }

        /// <summary>
        /// 挂点
        /// </summary>
        public int GetTragetIndexbyIndex(int idx)
        {
            if (idx >= 0 && idx < MAX_TRAGETINDEX_COUNT)
            {
                return this.m_TragetIndex[idx];
            }
            // Out-of-range indexes return -1 rather than throwing.
            return -1;
        }
        public int GetTragetIndexCount()
        {
            return MAX_TRAGETINDEX_COUNT;
        }
        #endregion
        #endregion

        /// <summary>
        /// 加载数据表, 如果数据表中不存在此数据将失败
        /// </summary> 
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            // ReaderPList gets SerializableTable as its per-row callback and fills _tab through
            // it. A false result becomes a thrown TableException, so this method only ever returns
            // true.
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

            return true;
        }

        /// <summary>
        /// 完成 TXT 到对象的转换, 不需要手动调用
        /// </summary>
        /// <param name="valuesList">数据</param>
        /// <param name="nkey">数据的键</param>
        /// <param name="_object">返回值</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // MAX_RECORD is one past the last column index, 18 here. A row with 17 cells is
            // rejected, while rows with 18 or more pass and their extra cells are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_EffectSequence tab = new Tab_EffectSequence();
            // A cell that is not a string becomes null through the as cast, which Convert turns
            // into 0. Delays use the invariant culture, so "0.5" reads as 0.5 whatever the current
            // locale.
            tab.m_DelayTime[0] = System.Convert.ToSingle(valuesList[(int)_ID.ID_DELAYTIME1] as string, CultureInfo.InvariantCulture);
            tab.m_DelayTime[1] = System.Convert.ToSingle(valuesList[(int)_ID.ID_DELAYTIME2] as string, CultureInfo.InvariantCulture);
            tab.m_DelayTime[2] = System.Convert.ToSingle(valuesList[(int)_ID.ID_DELAYTIME3] as string, CultureInfo.InvariantCulture);
            tab.m_DelayTime[3] = System.Convert.ToSingle(valuesList[(int)_ID.ID_DELAYTIME4] as string, CultureInfo.InvariantCulture);
            tab.m_EffectId[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_EFFECTID1] as string);
            tab.m_EffectId[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_EFFECTID2] as string);
            tab.m_EffectId[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_EFFECTID3] as string);
            tab.m_EffectId[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_EFFECTID4] as string);
            // The row's ID comes from column 0, but the dictionary key is nkey from the reader, so
            // on this path the two are separate values.
            tab.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab.m_OperaterID[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_OPERATERID1] as string);
            tab.m_OperaterID[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_OPERATERID2] as string);
            tab.m_OperaterID[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_OPERATERID3] as string);
            tab.m_OperaterID[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_OPERATERID4] as string);
            tab.m_TragetIndex[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_TRAGETINDEX1] as string);
            tab.m_TragetIndex[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_TRAGETINDEX2] as string);
            tab.m_TragetIndex[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_TRAGETINDEX3] as string);
            tab.m_TragetIndex[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_TRAGETINDEX4] as string);
            // Duplicates are handled as on the network path: the key is logged and then Add
            // throws.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }

            _object.Add(nkey, tab);
        }

        #region reader_helper
        /// <summary>
        /// 列数据id定义
        /// </summary>
        private enum _ID
        {
            /// <summary>
            /// Column positions in a file row: 0 holds the ID and 1 is skipped. From column 2, slot
            /// k takes four columns in the order effect id, delay, target index, operator id, so
            /// slot 2 uses columns 10 to 13.
            /// </summary>
            INVLAID_INDEX = -1,
            /// <summary>
            /// id
            /// </summary>
            ID_ID = 0,
            /// <summary>
            /// 特效id
            /// </summary>
            ID_EFFECTID1 = 2,
            /// <summary>
            /// 延迟播放时间
            /// </summary>
            ID_DELAYTIME1 = 3,
            /// <summary>
            /// 挂点
            /// </summary>
            ID_TRAGETINDEX1 = 4,
            /// <summary>
            /// 绑点
            /// </summary>
            ID_OPERATERID1 = 5,
            /// <summary>
            /// 特效id
            /// </summary>
            ID_EFFECTID2 = 6,
            /// <summary>
            /// 延迟播放时间
            /// </summary>
            ID_DELAYTIME2 = 7,
            /// <summary>
            /// 挂点
            /// </summary>
            ID_TRAGETINDEX2 = 8,
            /// <summary>
            /// 绑点
            /// </summary>
            ID_OPERATERID2 = 9,
            /// <summary>
            /// 特效id
            /// </summary>
            ID_EFFECTID3 = 10,
            /// <summary>
            /// 延迟播放时间
            /// </summary>
            ID_DELAYTIME3 = 11,
            /// <summary>
            /// 挂点
            /// </summary>
            ID_TRAGETINDEX3 = 12,
            /// <summary>
            /// 绑点
            /// </summary>
            ID_OPERATERID3 = 13,
            /// <summary>
            /// 特效id
            /// </summary>
            ID_EFFECTID4 = 14,
            /// <summary>
            /// 延迟播放时间
            /// </summary>
            ID_DELAYTIME4 = 15,
            /// <summary>
            /// 挂点
            /// </summary>
            ID_TRAGETINDEX4 = 16,
            /// <summary>
            /// 绑点
            /// </summary>
            ID_OPERATERID4 = 17,
            /// <summary>
            /// Auto-numbered one past ID_OPERATERID4, giving 18, the minimum cell count checked in
            /// SerializableTable; a new column must be added before it to raise that minimum.
            /// </summary>
            MAX_RECORD,
        }
        #endregion reader_helper
    }

}
