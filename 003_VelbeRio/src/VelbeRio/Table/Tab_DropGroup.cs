/*
 * Holds the drop-group table's rows and loads them into a caller-supplied Dictionary<int, object>
 * by one of two routes. LoadTable passes GetInstanceFile's path and SerializableTable to
 * TableManager.ReaderPList; SerializableTable turns one row's cells (an ArrayList) and a key into
 * an entry, reading each cell at its column position in _ID. Alternatively, GetData stores a
 * received ProtoMsg list in the static Table_List, and LoadTableByNet then copies each element
 * field by field. Either way, each row becomes a new instance, which callers read through ID,
 * ItemGroup and the range-checked GetXbyIndex accessors, whose arrays pair up by index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using VelbeRio;
using VelbeRio.Table;


namespace VelbeRio.Table
{
    /// <summary>
    /// Each instance is one row of the table; its fields are written only by this class's static
    /// loaders and are read-only afterwards.
    /// </summary>
    [System.Serializable]
    public class Tab_DropGroup
    {
        /// <summary>
        /// 配置文件相对路径及文件名
        /// </summary>
        private const string TAB_FILE_DATA = "Table/public/drop/DropGroup.txt";

        // 唯一实例
        private static Tab_DropGroup m_init;

        /// Index为0客户端Key索引从1开始

        private enum _ID : int
        {
            /// <summary>
            /// Gives each field its position in a row's cell list; SerializableTable indexes
            /// valuesList with these values. Position 1 is never named, so that column is never
            /// read, and the resource pairs start at 2. Inserting a column in the data file shifts
            /// every later value onto the wrong field, and nothing reports it unless number parsing
            /// fails.
            /// </summary>
            INVLAID_INDEX = -1,
            /// <summary>
            /// int : 数据分组ID
            /// </summary>
            ID_ID = 0,
            /// <summary>
            /// int : 资源类型
            /// </summary>
            ID_RES_1 = 2,
            /// <summary>
            /// float : 资源含量
            /// </summary>
            ID_NUM_1 = 3,
            /// <summary>
            /// int : 资源类型
            /// </summary>
            ID_RES_2 = 4,
            /// <summary>
            /// float : 资源含量
            /// </summary>
            ID_NUM_2 = 5,
            /// <summary>
            /// int : 资源类型
            /// </summary>
            ID_RES_3 = 6,
            /// <summary>
            /// float : 资源含量
            /// </summary>
            ID_NUM_3 = 7,
            /// <summary>
            /// int : 资源类型
            /// </summary>
            ID_RES_4 = 8,
            /// <summary>
            /// float : 资源含量
            /// </summary>
            ID_NUM_4 = 9,
            /// <summary>
            /// int : 资源类型
            /// </summary>
            ID_RES_5 = 10,
            /// <summary>
            /// float : 资源含量
            /// </summary>
            ID_NUM_5 = 11,
            /// <summary>
            /// int : 掉落物品
            /// </summary>
            ID_ITEM_1 = 12,
            /// <summary>
            /// float : 物品概率
            /// </summary>
            ID_PRO_1 = 13,
            /// <summary>
            /// int : 基础数量
            /// </summary>
            ID_BASENUM_1 = 14,
            /// <summary>
            /// int : 额外数量参数
            /// </summary>
            ID_EXTRANUM_1 = 15,
            /// <summary>
            /// int : 掉落物品
            /// </summary>
            ID_ITEM_2 = 16,
            /// <summary>
            /// float : 物品概率
            /// </summary>
            ID_PRO_2 = 17,
            /// <summary>
            /// int : 基础数量
            /// </summary>
            ID_BASENUM_2 = 18,
            /// <summary>
            /// int : 额外数量参数
            /// </summary>
            ID_EXTRANUM_2 = 19,
            /// <summary>
            /// int : 掉落物品
            /// </summary>
            ID_ITEM_3 = 20,
            /// <summary>
            /// float : 物品概率
            /// </summary>
            ID_PRO_3 = 21,
            /// <summary>
            /// int : 基础数量
            /// </summary>
            ID_BASENUM_3 = 22,
            /// <summary>
            /// int : 额外数量参数
            /// </summary>
            ID_EXTRANUM_3 = 23,
            /// <summary>
            /// int : 掉落组ID
            /// </summary>
            ID_ITEMGROUP = 24,
            /// <summary>
            /// This is the minimum number of cells a row must supply: the highest column read is 24
            /// (ID_ITEMGROUP), so 25 cells.
            /// </summary>
            MAX_RECORD = 25,
        }

        private int m_ID;
        /// <summary>
        /// There are five resource slots, paired by index with m_Num. Slot i comes from column 2 +
        /// 2i and its amount from column 3 + 2i, so slot 4 reads columns 10 and 11. The lengths
        /// must match GetResCount and GetNumCount.
        /// </summary>
        private int[] m_Res = new int[5];
        private float[] m_Num = new float[5];
        /// <summary>
        /// There are three item slots shared by index across m_Item, m_Pro, m_BaseNum and
        /// m_ExtraNum. Slot i reads columns 12 + 4i to 15 + 4i, so slot 2 reads columns 20 to 23.
        /// </summary>
        private int[] m_Item = new int[3];
        private float[] m_Pro = new float[3];
        private int[] m_BaseNum = new int[3];
        private int[] m_ExtraNum = new int[3];
        private int m_ItemGroup;

        public Tab_DropGroup()
        {

        }

        //数据中心
        static List<ProtoMsg.T_DropGroup> Table_List = new List<ProtoMsg.T_DropGroup>();

        /// <summary>
        /// Creates the single instance on first access and returns the same one afterwards. The
        /// instance holds no row data; it only serves as the receiver for GetData.
        /// </summary>
        public static Tab_DropGroup Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_DropGroup();
                }
                return m_init;
            }
        }
        /// <summary>
        /// Replaces the static Table_List with a reference to the received list, not a copy. It
        /// must run before LoadTableByNet, which otherwise sees the initial empty list or an older
        /// one. A null list here makes LoadTableByNet throw when it reads Count.
        /// </summary>
        public void GetData(ProtoMsg.Data_DropGroupBack data_back)
        {
            Table_List = data_back.table_DropGroup;
        }

        /// <summary>
        /// Adds one entry per element of Table_List, keyed by that element's parsed ID. Entries
        /// already in _tab are kept, so a second call on the same dictionary hits the duplicate-key
        /// path at the first ID.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_DropGroup pInfo = new Tab_DropGroup();
                // Arrays are copied slot by slot. Each element must therefore carry at least three
                // BaseNum, ExtraNum, Item and Pro values and five Num and Res values, or the
                // indexing throws.
                pInfo.m_BaseNum[0] = Table_List[i].m_BaseNum[0];
                pInfo.m_BaseNum[1] = Table_List[i].m_BaseNum[1];
                pInfo.m_BaseNum[2] = Table_List[i].m_BaseNum[2];
                pInfo.m_ExtraNum[0] = Table_List[i].m_ExtraNum[0];
                pInfo.m_ExtraNum[1] = Table_List[i].m_ExtraNum[1];
                pInfo.m_ExtraNum[2] = Table_List[i].m_ExtraNum[2];
                // ID and ItemGroup arrive as text. int.Parse uses the current culture and throws
                // on null or non-numeric text, which stops the load at this element.
                pInfo.m_ID = int.Parse(Table_List[i].m_ID);
                pInfo.m_ItemGroup = int.Parse(Table_List[i].m_ItemGroup);
                pInfo.m_Item[0] = Table_List[i].m_Item[0];
                pInfo.m_Item[1] = Table_List[i].m_Item[1];
                pInfo.m_Item[2] = Table_List[i].m_Item[2];
                pInfo.m_Num[0] = Table_List[i].m_Num[0];
                pInfo.m_Num[1] = Table_List[i].m_Num[1];
                pInfo.m_Num[2] = Table_List[i].m_Num[2];
                pInfo.m_Num[3] = Table_List[i].m_Num[3];
                pInfo.m_Num[4] = Table_List[i].m_Num[4];
                pInfo.m_Pro[0] = Table_List[i].m_Pro[0];
                pInfo.m_Pro[1] = Table_List[i].m_Pro[1];
                pInfo.m_Pro[2] = Table_List[i].m_Pro[2];
                pInfo.m_Res[0] = Table_List[i].m_Res[0];
                pInfo.m_Res[1] = Table_List[i].m_Res[1];
                pInfo.m_Res[2] = Table_List[i].m_Res[2];
                pInfo.m_Res[3] = Table_List[i].m_Res[3];
                pInfo.m_Res[4] = Table_List[i].m_Res[4];
                int nKey = int.Parse(Table_List[i].m_ID);
                // A repeated key is only logged here; the Add below then throws ArgumentException.
                // Entries added before it remain in _tab.
                if (_tab.ContainsKey(nKey))
                {
                    UnityEngine.Debug.Log(nKey);
                }
                _tab.Add(nKey, pInfo);
            }
            // Reached only when every element was added. With an empty Table_List nothing is added
            // and true is still returned.
            return true;
        }


        //客户端
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        /// <summary>
        /// 基础数量
        /// </summary>
        /// <param name="idx">索引</param>
        /// <returns>超出索引会返回-1</returns>
        public int GetBaseNumbyIndex(int idx)
        {
   	        // Valid slots are 0 to 2. Any other index returns -1, which a caller cannot tell apart
   	        // from a stored -1.
   	        if (idx >= 0 && idx < 3)
            {
                return m_BaseNum[idx];
            }
            return -1;
        }
        /// <summary>
        /// 基础数量的数组大小
        /// </summary>
        public int GetBaseNumCount()
        {
            // This literal is the length of m_BaseNum and the loop bound for callers, so it must
            // change with the array size.
            return 3;
        }
        /// <summary>
        /// 额外数量参数
        /// </summary>
        /// <param name="idx">索引</param>
        /// <returns>超出索引会返回-1</returns>
        public int GetExtraNumbyIndex(int idx)
        {
   	        if (idx >= 0 && idx < 3)
            {
                return m_ExtraNum[idx];
            }
            return -1;
        }
        /// <summary>
        /// 额外数量参数的数组大小
        /// </summary>
        public int GetExtraNumCount()
        {
            return 3;
        }
        /// <summary>
        /// 数据分组ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// 掉落组ID
        /// </summary>
        public int ItemGroup
        {
            get { return m_ItemGroup; }
        }
        /// <summary>
        /// 掉落物品
        /// </summary>
        /// <param name="idx">索引</param>
        /// <returns>超出索引会返回-1</returns>
        public int GetItembyIndex(int idx)
        {
   	        if (idx >= 0 && idx < 3)
            {
                return m_Item[idx];
            }
            return -1;
        }
        /// <summary>
        /// 掉落物品的数组大小
        /// </summary>
        public int GetItemCount()
        {
            return 3;
        }
        /// <summary>
        /// 资源含量
        /// </summary>
        /// <param name="idx">索引</param>
        /// <returns>超出索引会返回0</returns>
        public float GetNumbyIndex(int idx)
        {
   	        // There are five slots, 0 to 4, matching m_Res. An index out of range yields 0, which
   	        // is also what a non-string cell loads as.
   	        if (idx >= 0 && idx < 5)
            {
                return m_Num[idx];
            }
            return 0;
        }
        /// <summary>
        /// 资源含量的数组大小
        /// </summary>
        public int GetNumCount()
        {
            return 5;
        }
        /// <summary>
        /// 物品概率
        /// </summary>
        /// <param name="idx">索引</param>
        /// <returns>超出索引会返回0</returns>
        public float GetProbyIndex(int idx)
        {
   	        if (idx >= 0 && idx < 3)
            {
                return m_Pro[idx];
            }
            return 0;
        }
        /// <summary>
        /// 物品概率的数组大小
        /// </summary>
        public int GetProCount()
        {
            return 3;
        }
        /// <summary>
        /// 资源类型
        /// </summary>
        /// <param name="idx">索引</param>
        /// <returns>超出索引会返回-1</returns>
        public int GetResbyIndex(int idx)
        {
   	        if (idx >= 0 && idx < 5)
            {
                return m_Res[idx];
            }
            return -1;
        }
        /// <summary>
        /// 资源类型的数组大小
        /// </summary>
        public int GetResCount()
        {
            return 5;
        }

        /// <summary>
        /// ReaderPList reporting failure becomes a thrown TableException, so a return from this
        /// method always carries true.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(Tab_DropGroup.GetInstanceFile(), Tab_DropGroup.SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_DropGroup.GetInstanceFile());
            }
            return true;
        }

        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // Only short rows are rejected. With MAX_RECORD at 25, a 24-cell row throws, while 25
            // or more cells pass and the extra cells are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}"
                   , Tab_DropGroup.GetInstanceFile()
                   , _ID.MAX_RECORD
                   , valuesList.Count);
            }
            // The entry is built locally and added only after every cell has parsed, so an
            // exception part-way leaves _object without this row.
            Tab_DropGroup pInfo = new Tab_DropGroup();
            // Each cell goes through as string, so a non-string cell becomes null, which
            // Convert.ToInt32 turns into 0. Non-numeric text throws FormatException, and values
            // outside the int range throw OverflowException.
            pInfo.m_BaseNum[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_1] as string);
            pInfo.m_BaseNum[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_2] as string);
            pInfo.m_BaseNum[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_BASENUM_3] as string);
            pInfo.m_ExtraNum[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_1] as string);
            pInfo.m_ExtraNum[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_2] as string);
            pInfo.m_ExtraNum[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_EXTRANUM_3] as string);
            pInfo.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            pInfo.m_ItemGroup = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEMGROUP] as string);
            pInfo.m_Item[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_1] as string);
            pInfo.m_Item[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_2] as string);
            pInfo.m_Item[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_ITEM_3] as string);
            // Floats parse with InvariantCulture, so 0.5 reads the same under any device locale;
            // the int columns use the current culture.
            pInfo.m_Num[0] = System.Convert.ToSingle(valuesList[(int)_ID.ID_NUM_1] as string, CultureInfo.InvariantCulture);
            pInfo.m_Num[1] = System.Convert.ToSingle(valuesList[(int)_ID.ID_NUM_2] as string, CultureInfo.InvariantCulture);
            pInfo.m_Num[2] = System.Convert.ToSingle(valuesList[(int)_ID.ID_NUM_3] as string, CultureInfo.InvariantCulture);
            pInfo.m_Num[3] = System.Convert.ToSingle(valuesList[(int)_ID.ID_NUM_4] as string, CultureInfo.InvariantCulture);
            pInfo.m_Num[4] = System.Convert.ToSingle(valuesList[(int)_ID.ID_NUM_5] as string, CultureInfo.InvariantCulture);
            pInfo.m_Pro[0] = System.Convert.ToSingle(valuesList[(int)_ID.ID_PRO_1] as string, CultureInfo.InvariantCulture);
            pInfo.m_Pro[1] = System.Convert.ToSingle(valuesList[(int)_ID.ID_PRO_2] as string, CultureInfo.InvariantCulture);
            pInfo.m_Pro[2] = System.Convert.ToSingle(valuesList[(int)_ID.ID_PRO_3] as string, CultureInfo.InvariantCulture);
            pInfo.m_Res[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_RES_1] as string);
            pInfo.m_Res[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_RES_2] as string);
            pInfo.m_Res[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_RES_3] as string);
            pInfo.m_Res[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_RES_4] as string);
            pInfo.m_Res[4] = System.Convert.ToInt32(valuesList[(int)_ID.ID_RES_5] as string);
            // The key comes from the caller, not from m_ID. A repeated key is logged and the Add
            // then throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, pInfo);
        }
    }// end class Tab_DropGroup
}// end namespace Table
