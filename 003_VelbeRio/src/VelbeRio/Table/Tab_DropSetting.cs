/*
 * Holds drop-setting rows and loads them into a caller-supplied Dictionary<int, object> by one of
 * two routes. The file route sends GetInstanceFile's path through TableManager.ReaderPList with
 * SerializableTable as the row parser. The network route copies a ProtoMsg list that GetData
 * stored earlier, via LoadTableByNet. Each row carries an ID, three float coefficients and one
 * hundred integer node values in m_Node. Both routes build a new instance per row and add it under
 * its key; a repeated key ends the load with an exception. GetNodebyIndex and GetNodeCount give
 * range-checked access to the nodes.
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
    /// One instance holds one row. Its fields are set only inside this class's static loaders and
    /// are then read through the properties and GetNodebyIndex.
    /// </summary>
    [System.Serializable]
    public class Tab_DropSetting
    {
        /// <summary>
        /// 配置文件相对路径及文件名
        /// </summary>
        private const string TAB_FILE_DATA = "Table/public/drop/DropSetting.txt";

        // 唯一实例
        private static Tab_DropSetting m_init;

        /// Index为0客户端Key索引从1开始

        private enum _ID : int
        {
            /// <summary>
            /// These are column positions in a row's cell list. Position 1 is skipped and the three
            /// coefficients sit at columns 2 to 4. Node k, counted from 1, sits at column k + 4, so
            /// ID_NODE_1 is 5 and ID_NODE_100 is 104.
            /// </summary>
            INVLAID_INDEX = -1,
            /// <summary>
            /// int : 设置ID
            /// </summary>
            ID_ID = 0,
            /// <summary>
            /// float : 国度掉落系数，WorldMapType：为1-3，4-6，7-9
            /// </summary>
            ID_COEFFICIENT_P = 2,
            /// <summary>
            /// float : 团队掉落系数，WorldMapType：为1-3，4-6，7-9
            /// </summary>
            ID_COEFFICIENT_IS = 3,
            /// <summary>
            /// float : 任务难度系数，WorldMapType：为1-3，4-6，7-9
            /// </summary>
            ID_COEFFICIENT_RS = 4,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_1 = 5,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_2 = 6,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_3 = 7,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_4 = 8,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_5 = 9,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_6 = 10,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_7 = 11,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_8 = 12,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_9 = 13,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_10 = 14,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_11 = 15,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_12 = 16,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_13 = 17,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_14 = 18,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_15 = 19,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_16 = 20,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_17 = 21,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_18 = 22,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_19 = 23,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_20 = 24,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_21 = 25,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_22 = 26,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_23 = 27,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_24 = 28,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_25 = 29,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_26 = 30,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_27 = 31,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_28 = 32,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_29 = 33,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_30 = 34,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_31 = 35,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_32 = 36,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_33 = 37,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_34 = 38,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_35 = 39,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_36 = 40,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_37 = 41,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_38 = 42,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_39 = 43,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_40 = 44,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_41 = 45,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_42 = 46,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_43 = 47,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_44 = 48,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_45 = 49,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_46 = 50,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_47 = 51,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_48 = 52,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_49 = 53,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_50 = 54,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_51 = 55,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_52 = 56,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_53 = 57,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_54 = 58,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_55 = 59,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_56 = 60,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_57 = 61,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_58 = 62,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_59 = 63,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_60 = 64,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_61 = 65,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_62 = 66,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_63 = 67,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_64 = 68,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_65 = 69,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_66 = 70,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_67 = 71,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_68 = 72,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_69 = 73,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_70 = 74,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_71 = 75,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_72 = 76,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_73 = 77,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_74 = 78,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_75 = 79,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_76 = 80,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_77 = 81,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_78 = 82,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_79 = 83,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_80 = 84,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_81 = 85,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_82 = 86,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_83 = 87,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_84 = 88,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_85 = 89,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_86 = 90,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_87 = 91,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_88 = 92,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_89 = 93,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_90 = 94,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_91 = 95,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_92 = 96,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_93 = 97,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_94 = 98,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_95 = 99,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_96 = 100,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_97 = 101,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_98 = 102,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_99 = 103,
            /// <summary>
            /// int : 掉落分组节点
            /// </summary>
            ID_NODE_100 = 104,
            /// <summary>
            /// The last column read is 104, so a row must supply at least 105 cells.
            /// </summary>
            MAX_RECORD = 105,
        }

        /// <summary>
        /// In the file route this comes from column 0; in the network route it is parsed from text.
        /// </summary>
        private int m_ID;
        /// <summary>
        /// Node values are kept in column order: m_Node[i] is read from column i + 5, so m_Node[0]
        /// comes from column 5 and m_Node[99] from column 104. The length must equal the literal
        /// 100 used by GetNodeCount and GetNodebyIndex.
        /// </summary>
        private int[] m_Node = new int[100];
        /// <summary>
        /// The coefficients come from columns 2 (P), 3 (IS) and 4 (RS) and stay 0 until a loader
        /// sets them.
        /// </summary>
        private float m_CoefficientP;
        private float m_CoefficientIS;
        private float m_CoefficientRS;

        /// <summary>
        /// Only the field initializers run here, so a new instance has 100 zero nodes and zero
        /// coefficients until a loader overwrites them.
        /// </summary>
        public Tab_DropSetting()
        {

        }

        //数据中心
        static List<ProtoMsg.T_DropSetting> Table_List = new List<ProtoMsg.T_DropSetting>();

        /// <summary>
        /// Creates one shared instance on first access. It holds no row data and exists so that
        /// GetData, an instance method, can be called to fill the static list.
        /// </summary>
        public static Tab_DropSetting Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_DropSetting();
                }
                return m_init;
            }
        }
        /// <summary>
        /// Swaps in a reference to the received list, without copying, and discards the previous
        /// one. It must be called before LoadTableByNet, which otherwise reads the initial empty
        /// list or an older one. A null list makes LoadTableByNet throw NullReferenceException at
        /// Count.
        /// </summary>
        public void GetData(ProtoMsg.Data_DropSettingBack data_back)
        {
            Table_List = data_back.table_DropSetting;
        }

        /// <summary>
        /// Converts every element of Table_List into an instance and adds it to _tab under the
        /// element's parsed ID. Existing entries are kept, so loading into a dictionary that
        /// already holds the same IDs fails on the first repeat.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // An empty list, the state before any GetData call, adds nothing and still reaches the
            // final return true.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_DropSetting pInfo = new Tab_DropSetting();
                // The coefficients arrive as text and parse with InvariantCulture, as in the file
                // route. Null text throws ArgumentNullException and malformed text throws
                // FormatException, ending the load at this element.
                pInfo.m_CoefficientIS = float.Parse(Table_List[i].m_CoefficientIS, CultureInfo.InvariantCulture);
                pInfo.m_CoefficientP = float.Parse(Table_List[i].m_CoefficientP, CultureInfo.InvariantCulture);
                pInfo.m_CoefficientRS = float.Parse(Table_List[i].m_CoefficientRS, CultureInfo.InvariantCulture);
                // ID parses with the current culture and is parsed again for the key below, so the
                // stored m_ID and the dictionary key always match on this route.
                pInfo.m_ID = int.Parse(Table_List[i].m_ID);
                // The loop is bounded by GetNodeCount, so each proto element must supply at least
                // 100 node values or the indexing throws; values past the hundredth are ignored.
                for (int m = 0; m < pInfo.GetNodeCount(); m++)
                {
                    pInfo.m_Node[m] = Table_List[i].m_Node[m];
                }
                int nKey = int.Parse(Table_List[i].m_ID);
                // A duplicate key is logged, then the Add throws ArgumentException, so elements
                // processed earlier stay in _tab and later ones are never loaded.
                if (_tab.ContainsKey(nKey))
                {
                    UnityEngine.Debug.Log(nKey);
                }
                _tab.Add(nKey, pInfo);
            }
            // Reached only when every element was added without an exception.
            return true;
        }


        //客户端
        public static string GetInstanceFile()
        {
            // This is the relative path LoadTable gives to TableManager.ReaderPList, also quoted
            // in its error messages.
            return TAB_FILE_DATA;
        }
        /// <summary>
        /// 团队掉落系数，WorldMapType：为1-3，4-6，7-9
        /// </summary>
        public float CoefficientIS
        {
            get { return m_CoefficientIS; }
        }
        /// <summary>
        /// 国度掉落系数，WorldMapType：为1-3，4-6，7-9
        /// </summary>
        public float CoefficientP
        {
            get { return m_CoefficientP; }
        }
        /// <summary>
        /// 任务难度系数，WorldMapType：为1-3，4-6，7-9
        /// </summary>
        public float CoefficientRS
        {
            get { return m_CoefficientRS; }
        }
        /// <summary>
        /// 设置ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Index 0 to 99 returns node idx + 1 of the row, read from column idx + 5. Any other index
        /// returns -1, which cannot be told apart from a stored -1.
        /// </summary>
        public int GetNodebyIndex(int idx)
        {
   	        if (idx >= 0 && idx < 100)
            {
                return m_Node[idx];
            }
            return -1;
        }
        /// <summary>
        /// 掉落分组节点的数组大小
        /// </summary>
        public int GetNodeCount()
        {
            // This literal serves as the loop bound in LoadTableByNet, so it must stay equal to
            // m_Node's length.
            return 100;
        }

        /// <summary>
        /// SerializableTable is the parser handed to ReaderPList. A false result is turned into a
        /// thrown TableException naming the file, so this method only ever returns true.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(Tab_DropSetting.GetInstanceFile(), Tab_DropSetting.SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_DropSetting.GetInstanceFile());
            }
            return true;
        }

        /// <summary>
        /// Parses one row's cells into a new instance and adds it to _object under nkey. Cells are
        /// taken by the fixed positions in _ID: coefficients from 2 to 4, ID from 0 and nodes from
        /// 5 to 104.
        /// </summary>
        public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // Rows shorter than 105 cells are rejected; a 104-cell row, missing its last node,
            // throws. Longer rows pass and their extra cells are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}"
                   , Tab_DropSetting.GetInstanceFile()
                   , _ID.MAX_RECORD
                   , valuesList.Count);
            }
            // The entry is added only after all 104 reads succeed, so an exception on any cell
            // leaves this row out of _object entirely.
            Tab_DropSetting pInfo = new Tab_DropSetting();
            // Coefficients use InvariantCulture, so 1.5 parses with a dot under any locale. A
            // non-string cell becomes null through as string, which Convert.ToSingle turns into 0.
            pInfo.m_CoefficientIS = System.Convert.ToSingle(valuesList[(int)_ID.ID_COEFFICIENT_IS] as string, CultureInfo.InvariantCulture);
            pInfo.m_CoefficientP = System.Convert.ToSingle(valuesList[(int)_ID.ID_COEFFICIENT_P] as string, CultureInfo.InvariantCulture);
            pInfo.m_CoefficientRS = System.Convert.ToSingle(valuesList[(int)_ID.ID_COEFFICIENT_RS] as string, CultureInfo.InvariantCulture);
            // m_ID is read from column 0, but the entry is stored under the caller's nkey, so the
            // two can differ when the caller keys rows differently.
            pInfo.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            // The node block copies column i + 5 into m_Node[i] for i from 0 to 99 in order. A
            // non-string cell stores 0, and non-numeric text throws FormatException.
            pInfo.m_Node[0] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_1] as string);
            pInfo.m_Node[1] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_2] as string);
            pInfo.m_Node[2] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_3] as string);
            pInfo.m_Node[3] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_4] as string);
            pInfo.m_Node[4] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_5] as string);
            pInfo.m_Node[5] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_6] as string);
            pInfo.m_Node[6] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_7] as string);
            pInfo.m_Node[7] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_8] as string);
            pInfo.m_Node[8] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_9] as string);
            pInfo.m_Node[9] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_10] as string);
            // Nodes 11 to 20 fill m_Node[10] to m_Node[19] from columns 15 to 24.
            pInfo.m_Node[10] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_11] as string);
            pInfo.m_Node[11] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_12] as string);
            pInfo.m_Node[12] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_13] as string);
            pInfo.m_Node[13] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_14] as string);
            pInfo.m_Node[14] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_15] as string);
            pInfo.m_Node[15] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_16] as string);
            pInfo.m_Node[16] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_17] as string);
            pInfo.m_Node[17] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_18] as string);
            pInfo.m_Node[18] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_19] as string);
            pInfo.m_Node[19] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_20] as string);
            // Nodes 21 to 30 fill m_Node[20] to m_Node[29] from columns 25 to 34.
            pInfo.m_Node[20] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_21] as string);
            pInfo.m_Node[21] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_22] as string);
            pInfo.m_Node[22] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_23] as string);
            pInfo.m_Node[23] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_24] as string);
            pInfo.m_Node[24] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_25] as string);
            pInfo.m_Node[25] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_26] as string);
            pInfo.m_Node[26] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_27] as string);
            pInfo.m_Node[27] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_28] as string);
            pInfo.m_Node[28] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_29] as string);
            pInfo.m_Node[29] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_30] as string);
            // Nodes 31 to 40 fill m_Node[30] to m_Node[39] from columns 35 to 44.
            pInfo.m_Node[30] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_31] as string);
            pInfo.m_Node[31] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_32] as string);
            pInfo.m_Node[32] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_33] as string);
            pInfo.m_Node[33] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_34] as string);
            pInfo.m_Node[34] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_35] as string);
            pInfo.m_Node[35] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_36] as string);
            pInfo.m_Node[36] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_37] as string);
            pInfo.m_Node[37] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_38] as string);
            pInfo.m_Node[38] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_39] as string);
            pInfo.m_Node[39] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_40] as string);
            // Nodes 41 to 50 fill m_Node[40] to m_Node[49] from columns 45 to 54.
            pInfo.m_Node[40] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_41] as string);
            pInfo.m_Node[41] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_42] as string);
            pInfo.m_Node[42] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_43] as string);
            pInfo.m_Node[43] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_44] as string);
            pInfo.m_Node[44] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_45] as string);
            pInfo.m_Node[45] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_46] as string);
            pInfo.m_Node[46] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_47] as string);
            pInfo.m_Node[47] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_48] as string);
            pInfo.m_Node[48] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_49] as string);
            pInfo.m_Node[49] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_50] as string);
            // Nodes 51 to 60 fill m_Node[50] to m_Node[59] from columns 55 to 64.
            pInfo.m_Node[50] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_51] as string);
            pInfo.m_Node[51] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_52] as string);
            pInfo.m_Node[52] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_53] as string);
            pInfo.m_Node[53] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_54] as string);
            pInfo.m_Node[54] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_55] as string);
            pInfo.m_Node[55] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_56] as string);
            pInfo.m_Node[56] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_57] as string);
            pInfo.m_Node[57] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_58] as string);
            pInfo.m_Node[58] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_59] as string);
            pInfo.m_Node[59] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_60] as string);
            // Nodes 61 to 70 fill m_Node[60] to m_Node[69] from columns 65 to 74.
            pInfo.m_Node[60] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_61] as string);
            pInfo.m_Node[61] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_62] as string);
            pInfo.m_Node[62] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_63] as string);
            pInfo.m_Node[63] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_64] as string);
            pInfo.m_Node[64] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_65] as string);
            pInfo.m_Node[65] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_66] as string);
            pInfo.m_Node[66] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_67] as string);
            pInfo.m_Node[67] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_68] as string);
            pInfo.m_Node[68] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_69] as string);
            pInfo.m_Node[69] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_70] as string);
            // Nodes 71 to 80 fill m_Node[70] to m_Node[79] from columns 75 to 84.
            pInfo.m_Node[70] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_71] as string);
            pInfo.m_Node[71] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_72] as string);
            pInfo.m_Node[72] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_73] as string);
            pInfo.m_Node[73] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_74] as string);
            pInfo.m_Node[74] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_75] as string);
            pInfo.m_Node[75] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_76] as string);
            pInfo.m_Node[76] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_77] as string);
            pInfo.m_Node[77] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_78] as string);
            pInfo.m_Node[78] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_79] as string);
            pInfo.m_Node[79] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_80] as string);
            // Nodes 81 to 90 fill m_Node[80] to m_Node[89] from columns 85 to 94.
            pInfo.m_Node[80] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_81] as string);
            pInfo.m_Node[81] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_82] as string);
            pInfo.m_Node[82] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_83] as string);
            pInfo.m_Node[83] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_84] as string);
            pInfo.m_Node[84] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_85] as string);
            pInfo.m_Node[85] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_86] as string);
            pInfo.m_Node[86] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_87] as string);
            pInfo.m_Node[87] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_88] as string);
            pInfo.m_Node[88] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_89] as string);
            pInfo.m_Node[89] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_90] as string);
            // Nodes 91 to 100 fill m_Node[90] to m_Node[99] from columns 95 to 104.
            pInfo.m_Node[90] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_91] as string);
            pInfo.m_Node[91] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_92] as string);
            pInfo.m_Node[92] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_93] as string);
            pInfo.m_Node[93] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_94] as string);
            pInfo.m_Node[94] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_95] as string);
            pInfo.m_Node[95] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_96] as string);
            pInfo.m_Node[96] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_97] as string);
            pInfo.m_Node[97] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_98] as string);
            pInfo.m_Node[98] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_99] as string);
            // Column 104 is the highest position read, which is why MAX_RECORD is 105.
            pInfo.m_Node[99] = System.Convert.ToInt32(valuesList[(int)_ID.ID_NODE_100] as string);
            // A repeated nkey is logged, and the Add then throws ArgumentException, stopping the
            // load.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, pInfo);
        }
    }// end class Tab_DropSetting
}// end namespace Table
