/************************************************************
 * 本文件声明了数据表 "foggroup" 的属性和方法
 ************************************************************/

using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using ProtoMsg;

namespace VelbeRio.Table
{

    /// <summary>
    /// 数据表实体对象
    /// </summary>
    [System.Serializable]
    public class Tab_FogGroup
    {
        /// <summary>
        /// 数据文件
        /// </summary>
        private const string TAB_FILE_DATA = "Table/client/weather/FogGroup.txt";

        /// <summary>
        /// Holds one fog group: a group ID and five integer fog entries. Groups are loaded from the
        /// text file through TableManager.ReaderPList and SerializableTable, or from rows stored by
        /// Init.GetData and then converted by LoadTableByNet, which keys each group by its parsed
        /// GroupID. Readers walk the five slots with GetFogbyIndex and GetFogCount.
        /// </summary>
        private const int MAX_FOG_COUNT = 5;

        private static Tab_FogGroup m_init;

        private int m_GroupID;
        /// <summary>
        /// Allocated at five slots with each object, so a fresh object reads as zeros until a
        /// loader fills indexes 0 to 4.
        /// </summary>
        private int[] m_Fog = new int[MAX_FOG_COUNT];

        /// <summary>
        /// Static store replaced as a whole by GetData; it stays empty until then, and
        /// LoadTableByNet adds nothing while it is.
        /// </summary>
        private static List<ProtoMsg.T_FogGroup> Table_List = new List<ProtoMsg.T_FogGroup>();
        public static Tab_FogGroup Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_FogGroup();
                }
                return m_init;
            }
        }
        /// <summary>
        /// 客户端数据
        /// </summary>
        /// <param name="data_back"></param>
        public void GetData(Data_FogGroupBack data_back)
        {
            Table_List = data_back.table_FogGroup;
        }

        /// <summary>
        /// 从Net加载表
        /// </summary>
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // Each received row's m_Fog needs at least five entries, because indexes 0 to 4 are
            // read directly.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_FogGroup tab = new Tab_FogGroup();
                tab.m_Fog[0] = Table_List[i].m_Fog[0];
                tab.m_Fog[1] = Table_List[i].m_Fog[1];
                tab.m_Fog[2] = Table_List[i].m_Fog[2];
                tab.m_Fog[3] = Table_List[i].m_Fog[3];
                tab.m_Fog[4] = Table_List[i].m_Fog[4];
                tab.m_GroupID = int.Parse(Table_List[i].m_GroupID);
                // On this path the key is GroupID, parsed a second time.
                int key = int.Parse(Table_List[i].m_GroupID);
                // A repeated group ID is logged, and then the Add below throws ArgumentException.
                if (_tab.ContainsKey(key))
                {
                    Debug.Log(key.ToString());
                }
                _tab.Add(key, tab);
            }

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
        /// Out-of-range indexes return -1, so GetFogbyIndex(5) gives -1 while GetFogbyIndex(4)
        /// gives the fifth fog value.
        /// </summary>
        public int GetFogbyIndex(int idx)
        {
            if (idx >= 0 && idx < MAX_FOG_COUNT)
            {
                return this.m_Fog[idx];
            }
            return -1;
        }
        /// <summary>
        /// Always returns 5, the capacity, whatever values the slots hold.
        /// </summary>
        public int GetFogCount()
        {
            return MAX_FOG_COUNT;
        }

        /// <summary>
        /// id
        /// </summary>
        public int GroupID { get { return this.m_GroupID; } }
        #endregion
        #endregion

        /// <summary>
        /// 加载数据表, 如果数据表中不存在此数据将失败
        /// </summary> 
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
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
            // MAX_RECORD is 7: the group id is in column 0, column 1 is skipped, and the fog ids
            // are in columns 2 to 6.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_FogGroup tab = new Tab_FogGroup();
            // A non-string cell becomes null through the as cast, which Convert turns into 0
            // rather than throwing.
            tab.m_Fog[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOG1] as string);
            tab.m_Fog[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOG2] as string);
            tab.m_Fog[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOG3] as string);
            tab.m_Fog[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOG4] as string);
            tab.m_Fog[4] = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOG5] as string);
            tab.m_GroupID = System.Convert.ToInt32(valuesList[(int)_ID.ID_GROUPID] as string);
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }

            // Keyed by the reader's nkey; a repeated key is logged and then Add throws
            // ArgumentException.
            _object.Add(nkey, tab);
        }

            #region reader_helper
        /// <summary>
        /// 列数据id定义
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            /// <summary>
            /// id
            /// </summary>
            ID_GROUPID = 0,
            ID_FOG1 = 2,
            ID_FOG2 = 3,
            ID_FOG3 = 4,
            ID_FOG4 = 5,
            ID_FOG5 = 6,
            MAX_RECORD,
        }
        #endregion reader_helper
    }

}
