/*
 * Turns skill shape rows into Tab_SkillShape objects holding an ID, a three-part offset, three
 * size parameters and a shape type. LoadTable reads the text table through
 * TableManager.ReaderPList, which calls SerializableTable per row; float cells are parsed with the
 * invariant culture. LoadTableByNet instead converts the entries that GetData, called on the Init
 * singleton, stored in the static Table_List, so GetData has to run first. Both paths add into the
 * caller's dictionary, where a repeated key is logged and then makes Add throw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;

namespace VelbeRio.Table
{
    /// <summary>
    ///  Tab_SkillShape
    // 文件路径： "Table/client/skill/SkillShape.txt"
    // 使用表格： Client
    /// Auto Generate By CodeGenerator.exe
    /// DO NOT MODIFY
    /// </summary>
    [Serializable]
    public class Tab_SkillShape
    {
        /// <summary>
        /// Column indexes; index 1 is skipped. PAR is the x, y, z offset of the shape centre, PARA
        /// the sizes (radius, height, angle); both are floats, SHAPETYPE an int.
        /// </summary>
        enum _ID // 技能形状表ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,//技能形状ID
            ID_PAR_1 = 2,//偏移X
            ID_PAR_2 = 3,//偏移Y
            ID_PAR_3 = 4,//偏移Z
            ID_PARA_1 = 5,//尺寸参数1
            ID_PARA_2 = 6,//尺寸参数2
            ID_PARA_3 = 7,//尺寸参数3
            ID_SHAPETYPE = 8,//形状类型 0球 1柱 2扇形
            MAX_RECORD = 9,//最大技能形状表数量
        }

        /// <summary>
        /// PAR_COUNT and PARA_COUNT fix the array lengths and bound both getters and the network
        /// copy loops; they must match the three PAR and three PARA columns.
        /// </summary>
        private const int PAR_COUNT = 3;
        private const int PARA_COUNT = 3;

        private int m_ID;//技能形状ID
        /// <summary>
        ///技能形状ID 
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Field initializers give each instance its own arrays, so records never share offset or
        /// size storage.
        /// </summary>
        private float[] m_Par = new float[PAR_COUNT];//偏移
        /// <summary>
        ///偏移，下标超出时返回0 
        /// </summary>
        public float GetParbyIndex(int idx)
        {
            if (idx >= 0 && idx < PAR_COUNT)
            {
                return m_Par[idx];
            }
            // An out-of-range index yields 0, the same as an unset slot; e.g. GetParbyIndex(3)
            // returns 0f.
            return 0;
        }
        private float[] m_Para = new float[PARA_COUNT];//尺寸参数
        /// <summary>
        ///尺寸参数，下标超出时返回0 
        /// </summary>
        public float GetParabyIndex(int idx)
        {
            if (idx >= 0 && idx < PARA_COUNT)
            {
                return m_Para[idx];
            }
            return 0;
        }
        private int m_ShapeType;//形状类型
        /// <summary>
        ///形状类型 0球 1柱 2扇形 
        /// </summary>
        public int ShapeType
        {
            get { return m_ShapeType; }
        }

        public Tab_SkillShape() { }

        static Tab_SkillShape m_init = null;
        /// <summary>
        /// Shared by GetData and LoadTableByNet; empty until GetData runs, in which case
        /// LoadTableByNet adds nothing.
        /// </summary>
        static List<ProtoMsg.T_SkillShape> Table_List = new List<ProtoMsg.T_SkillShape>();

        public static Tab_SkillShape Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_SkillShape();
                }
                return m_init;
            }
        }

        public void GetData(ProtoMsg.Data_SkillShapeBack data_Back)
        {
            Table_List = data_Back.table_SkillShape;
        }
        //////////////////////////////////////////////////////////////////////////////////////////
        // Tab_SkillShape
        // 文件路径： "Table/client/skill/SkillShape.txt"
        private const string TAB_FILE_DATA = "Table/client/skill/SkillShape.txt";
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        #region Object成员函数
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
            // Rejects rows with fewer than 9 cells; extra cells are ignored.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_SkillShape tab_Instance = new Tab_SkillShape();
            tab_Instance.m_ID = Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            // Invariant culture reads a decimal point as a point whatever the device locale, so
            // "1.5" becomes 1.5f; a null cell becomes 0.
            tab_Instance.m_Par[0] = Convert.ToSingle(valuesList[(int)_ID.ID_PAR_1] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_Par[1] = Convert.ToSingle(valuesList[(int)_ID.ID_PAR_2] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_Par[2] = Convert.ToSingle(valuesList[(int)_ID.ID_PAR_3] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_Para[0] = Convert.ToSingle(valuesList[(int)_ID.ID_PARA_1] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_Para[1] = Convert.ToSingle(valuesList[(int)_ID.ID_PARA_2] as string, CultureInfo.InvariantCulture);
            tab_Instance.m_Para[2] = Convert.ToSingle(valuesList[(int)_ID.ID_PARA_3] as string, CultureInfo.InvariantCulture);
            // Stored as read; nothing here keeps the type within 0, 1 or 2.
            tab_Instance.m_ShapeType = Convert.ToInt32(valuesList[(int)_ID.ID_SHAPETYPE] as string);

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
                Tab_SkillShape tab_Instance = new Tab_SkillShape();
                tab_Instance.m_ID = int.Parse(Table_List[i].m_ID);
                // Copies at most three offsets: if the server sends two, m_Par[2] keeps its
                // default 0, and a fourth value is ignored.
                for (int j = 0; j < PAR_COUNT && j < Table_List[i].m_Par.Count; j++)
                {
                    tab_Instance.m_Par[j] = Table_List[i].m_Par[j];
                }
                for (int j = 0; j < PARA_COUNT && j < Table_List[i].m_Para.Count; j++)
                {
                    tab_Instance.m_Para[j] = Table_List[i].m_Para[j];
                }
                // ID and shape type come as strings; int.Parse throws FormatException on
                // non-numeric text.
                tab_Instance.m_ShapeType = int.Parse(Table_List[i].m_ShapeType);

                // Parses the same ID string again, so the key always equals m_ID; a duplicate is
                // logged before Add throws.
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
