/*
 * Holds one row of a skill Dekaron table: an integer ID, a text DekaronGate, an integer
 * LevelLimitAdvance and three reward slots. Each slot is a type in m_RewardType paired by index
 * with a value in m_Number. Records reach a Dictionary<int, object> through LoadTable, which gives
 * SerializableTable and the dictionary to TableManager.ReaderPList for the file at TAB_FILE_DATA,
 * or through LoadTableByNet, which parses the rows GetData stored in Table_List and keys them by
 * ID. The index getters return -1 outside 0 to 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillDekaron
    // 文件路径： "Table/public/item/SkillDekaron.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillDekaron
    {
        /// <summary>
        /// Reward type n sits at position 2n + 2 and its number at 2n + 3, so the type and number
        /// columns alternate as 4/5, 6/7 and 8/9. Position 1 is not read.
        /// </summary>
        enum _ID // 技能磨刀石表格ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//技能磨刀石ID
            ID_DEKARONGATE = 2,//磨刀石等级  面板Item.xlsx的“SkillDekaron”页，C列
            ID_LEVELLIMITADVANCE = 3,//角色进阶等级限制  面板Item.xlsx的“SkillDekaron”页，D列
            ID_REWARDTYPE_1 = 4,//获得属性类型1  面板Item.xlsx的“SkillDekaron”页，E列
            ID_NUMBER_1 = 5,//获得属性数值1  面板Item.xlsx的“SkillDekaron”页，F列
            ID_REWARDTYPE_2 = 6,//获得属性类型2  面板Item.xlsx的“SkillDekaron”页，G列
            ID_NUMBER_2 = 7,//获得属性数值2  面板Item.xlsx的“SkillDekaron”页，H列
            ID_REWARDTYPE_3 = 8,//获得属性类型3  面板Item.xlsx的“SkillDekaron”页，I列
            ID_NUMBER_3 = 9,//获得属性数值3  面板Item.xlsx的“SkillDekaron”页，J列
            MAX_RECORD = 10,//最大技能磨刀石表格数量
        }

        private int m_ID;//技能磨刀石ID
        /// <summary>
        ///技能磨刀石ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Kept as raw text with no parsing. It is null when the source value is not a string.
        /// </summary>
        private string m_DekaronGate;//磨刀石等级  面板Item.xlsx的“SkillDekaron”页，C列
        /// <summary>
        ///磨刀石等级  面板Item.xlsx的“SkillDekaron”页，C列 
        /// </summary>
        public string DekaronGate
        {
            get { return m_DekaronGate; }
        }
        private int m_LevelLimitAdvance;//角色进阶等级限制  面板Item.xlsx的“SkillDekaron”页，D列
        /// <summary>
        ///角色进阶等级限制  面板Item.xlsx的“SkillDekaron”页，D列 
        /// </summary>
        public int LevelLimitAdvance
        {
            get { return m_LevelLimitAdvance; }
        }
        /// <summary>
        /// Three reward types; slot k goes with m_Number slot k.
        /// </summary>
        private int[] m_RewardType = new int[3];//获得属性类型1  面板Item.xlsx的“SkillDekaron”页，E列
        /// <summary>
        ///获得属性类型1  面板Item.xlsx的“SkillDekaron”页，E列 
        /// </summary>
        public int GetRewardTypebyIndex(int idx)
        {
            // An index outside 0 to 2 returns -1, for example GetRewardTypebyIndex(3). A stored -1
            // gives the same result.
            if (idx >= 0 && idx < 3)
            {
                return m_RewardType[idx];
            }
            return (int)_ID.INVLAID_INDEX;
        }
        /// <summary>
        ///获取获得属性类型1  面板Item.xlsx的“SkillDekaron”页，E列的参数数量
        /// </summary>
        public int GetRewardTypeCount()
        {
            // Fixed at 3, the array length.
            return 3;
        }
        /// <summary>
        /// Three reward numbers, parallel to m_RewardType.
        /// </summary>
        private int[] m_Number = new int[3];//获得属性数值1  面板Item.xlsx的“SkillDekaron”页，F列
        /// <summary>
        ///获得属性数值1  面板Item.xlsx的“SkillDekaron”页，F列 
        /// </summary>
        public int GetNumberbyIndex(int idx)
        {
            // Same bounds rule and -1 result as GetRewardTypebyIndex.
            if (idx >= 0 && idx < 3)
            {
                return m_Number[idx];
            }
            return (int)_ID.INVLAID_INDEX;
        }
        /// <summary>
        ///获取获得属性数值1  面板Item.xlsx的“SkillDekaron”页，F列的参数数量
        /// </summary>
        public int GetNumberCount()
        {
            return 3;
        }

        public Tab_SkillDekaron() { }

        /// <summary>
        /// Shared instance, created on first access through Init, used to call GetData, which sets
        /// the static Table_List.
        /// </summary>
        static Tab_SkillDekaron m_init = null;
        static List<ProtoMsg.T_SkillDekaron> Table_List = new List<ProtoMsg.T_SkillDekaron>();

        public static Tab_SkillDekaron Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillDekaron();
                }
                return m_init;
            }
        }

        /// <summary>
        /// Replaces Table_List with the received rows. Nothing is parsed until LoadTableByNet.
        /// </summary>
        public void GetData(ProtoMsg.Data_SkillDekaronBack data_Back)
        {
            Table_List = data_Back.table_SkillDekaron;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillDekaron
        // 文件路径： "Table/public/item/SkillDekaron.txt"
        private const string TAB_FILE_DATA = "Table/public/item/SkillDekaron.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
        /// <summary>
        /// Never returns false; a failed TableManager.ReaderPList call becomes the
        /// TableException.ErrorReader exception.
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
            // Rows with fewer than 10 values throw. Extra values are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillDekaron tab_Instance = new Tab_SkillDekaron();
            // DekaronGate is stored unparsed, so any text loads. Every other value goes through
            // Convert.ToInt32, which gives 0 for a non-string value and throws FormatException on
            // non-numeric text.
            tab_Instance.m_DekaronGate = valuesList[(int)_ID.ID_DEKARONGATE] as string;
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab_Instance.m_LevelLimitAdvance = Convert.ToInt32(valuesList[(int)_ID.ID_LEVELLIMITADVANCE] as string);
            // Number n and RewardType n both go to slot n - 1. So "3" at position 6 and "50" at
            // position 7 make GetRewardTypebyIndex(1) return 3 and GetNumberbyIndex(1) return 50.
            tab_Instance.m_Number[0] = Convert.ToInt32(valuesList[(int)_ID.ID_NUMBER_1] as string);
            tab_Instance.m_Number[1] = Convert.ToInt32(valuesList[(int)_ID.ID_NUMBER_2] as string);
            tab_Instance.m_Number[2] = Convert.ToInt32(valuesList[(int)_ID.ID_NUMBER_3] as string);
            tab_Instance.m_RewardType[0] = Convert.ToInt32(valuesList[(int)_ID.ID_REWARDTYPE_1] as string);
            tab_Instance.m_RewardType[1] = Convert.ToInt32(valuesList[(int)_ID.ID_REWARDTYPE_2] as string);
            tab_Instance.m_RewardType[2] = Convert.ToInt32(valuesList[(int)_ID.ID_REWARDTYPE_3] as string);

            // A repeated key is logged, then Add throws ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey);
            }
            _object.Add(nkey, tab_Instance);
        }
        #endregion

        #region Object成员函数
        /// <summary>
        /// Builds a record for each row in Table_List and returns true when done. An empty list
        /// adds nothing.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, System.Object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_SkillDekaron tab_Instance = new Tab_SkillDekaron();
                // The text is copied as-is, as in the file path.
                tab_Instance.m_DekaronGate = Table_List[i].m_DekaronGate;
                tab_Instance.m_ID =int.Parse( Table_List[i].m_ID);
                tab_Instance.m_LevelLimitAdvance =int.Parse( Table_List[i].m_LevelLimitAdvance);
                // Numbers and reward types are copied element by element without parsing. Fewer
                // than 3 leave the rest at 0, and more than 3 throw IndexOutOfRangeException. The
                // two lists are copied independently, so unequal lengths leave some pairs half
                // filled.
                for (int j = 0; j < Table_List[i].m_Number.Count; j++)
                {
                    tab_Instance.m_Number[j] = Table_List[i].m_Number[j];
                }
                for (int j = 0; j < Table_List[i].m_RewardType.Count; j++)
                {
                    tab_Instance.m_RewardType[j] = Table_List[i].m_RewardType[j];
                }

                // The key is the parsed ID, so m_ID "8" is stored under 8.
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
