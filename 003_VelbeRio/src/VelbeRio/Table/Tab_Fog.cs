/************************************************************
 * 本文件声明了数据表 "fog" 的属性和方法
 ************************************************************/

using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using ProtoMsg;

namespace VelbeRio.Table
{

    /// <summary>
    /// 数据表实体对象
    /// </summary>
    [System.Serializable]
    public class Tab_Fog
    {
        /// <summary>
        /// 数据文件
        /// </summary>
        private const string TAB_FILE_DATA = "Table/client/weather/Fog.txt";

		/// <summary>
		/// Holds one fog setting row: an RGB colour as three integers, a fog mode number, a
		/// density, and linear start and end distances, keyed by ID. Rows enter a caller's
		/// dictionary either from the text file, where TableManager.ReaderPList calls
		/// SerializableTable per row, or from rows first stored by Init.GetData and then converted
		/// by LoadTableByNet. The class only stores the numbers: the getters return them with no
		/// range check or conversion.
		/// </summary>
		private static Tab_Fog m_init;

        /// <summary>
        /// Colour parts are plain ints; nothing here limits them to a range or scales them.
        /// </summary>
        private int m_FogColorB;
        private int m_FogColorG;
        private int m_FogColorR;
        private float m_FogDensity;
        private int m_FogMode;
        private int m_ID;
        /// <summary>
        /// Start and end are ints on both load paths, so a value written as "10.5" throws
        /// FormatException instead of being rounded.
        /// </summary>
        private int m_LinearFogEnd;
        private int m_LinearFogStart;

        /// <summary>
        /// Static list that GetData replaces as a whole; it stays empty, and LoadTableByNet adds
        /// nothing, until GetData has run.
        /// </summary>
        private static List<ProtoMsg.T_Fog> Table_List = new List<ProtoMsg.T_Fog>();
        public static Tab_Fog Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_Fog();
                }
                return m_init;
            }
        }
        /// <summary>
        /// 客户端数据
        /// </summary>
        /// <param name="data_back"></param>
        public void GetData(Data_FogBack data_back)
        {
            Table_List = data_back.table_Fog;
        }

        /// <summary>
        /// 从Net加载表
        /// </summary>
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // Each received row goes through the same string-to-number parsing as a file row; any
            // malformed field throws and leaves the earlier rows in _tab.
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_Fog tab = new Tab_Fog();
                tab.m_FogColorB = int.Parse(Table_List[i].m_FogColorB);
                tab.m_FogColorG = int.Parse(Table_List[i].m_FogColorG);
                tab.m_FogColorR = int.Parse(Table_List[i].m_FogColorR);
                // The invariant culture keeps a dot as the decimal mark, so "0.02" reads as 0.02
                // on any locale.
                tab.m_FogDensity = float.Parse(Table_List[i].m_FogDensity, CultureInfo.InvariantCulture);
                tab.m_FogMode = int.Parse(Table_List[i].m_FogMode);
                tab.m_ID = int.Parse(Table_List[i].m_ID);
                tab.m_LinearFogEnd = int.Parse(Table_List[i].m_LinearFogEnd);
                tab.m_LinearFogStart = int.Parse(Table_List[i].m_LinearFogStart);
                int key = int.Parse(Table_List[i].m_ID);
                // A repeated ID is only logged here; the Add below still throws.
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
        /// 雾颜色
        /// </summary>
        public int FogColorB { get { return this.m_FogColorB; } }

        /// <summary>
        /// 雾颜色
        /// </summary>
        public int FogColorG { get { return this.m_FogColorG; } }

        /// <summary>
        /// 雾颜色
        /// </summary>
        public int FogColorR { get { return this.m_FogColorR; } }

        /// <summary>
        /// 雾的浓度
        /// </summary>
        public float FogDensity { get { return this.m_FogDensity; } }

        /// <summary>
        /// "Linear=0 Exp=1 Exp2=2 "FogMode是雾模式。Linear的意思是,雾的效果会随着距离的加大而线性增加,距离越大雾越浓,这个模式我们常用。Exp的意思是，雾的效果随着距离的加大呈现指数增长，这种情况下雾会离开相机且浓度变大。Exp2的意思是，雾的效果随着距离的加大呈现指数的二次方增长，这种情况下雾和离开相机且浓度变大
        /// </summary>
        public int FogMode { get { return this.m_FogMode; } }

        /// <summary>
        /// id
        /// </summary>
        public int ID { get { return this.m_ID; } }

        /// <summary>
        /// 雾的终点
        /// </summary>
        public int LinearFogEnd { get { return this.m_LinearFogEnd; } }

        /// <summary>
        /// 雾的起点
        /// </summary>
        public int LinearFogStart { get { return this.m_LinearFogStart; } }
        #endregion
        #endregion

        /// <summary>
        /// 加载数据表, 如果数据表中不存在此数据将失败
        /// </summary> 
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            // Either returns true or throws; ReaderPList drives SerializableTable once per row.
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
            // MAX_RECORD is 9: columns 0 and 2 to 8 are read and column 1 is skipped. Shorter rows
            // throw, and longer ones pass.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_Fog tab = new Tab_Fog();
            // Fields are assigned in name order, not column order; in the file the colour columns
            // run R, G, B at positions 2, 3 and 4.
            tab.m_FogColorB = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOGCOLOR_B] as string);
            tab.m_FogColorG = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOGCOLOR_G] as string);
            tab.m_FogColorR = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOGCOLOR_R] as string);
            tab.m_FogDensity = System.Convert.ToSingle(valuesList[(int)_ID.ID_FOGDENSITY] as string, CultureInfo.InvariantCulture);
            tab.m_FogMode = System.Convert.ToInt32(valuesList[(int)_ID.ID_FOGMODE] as string);
            tab.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab.m_LinearFogEnd = System.Convert.ToInt32(valuesList[(int)_ID.ID_LINEAR_FOGEND] as string);
            tab.m_LinearFogStart = System.Convert.ToInt32(valuesList[(int)_ID.ID_LINEAR_FOGSTART] as string);
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }

            // Keyed by the reader's nkey rather than m_ID; a repeated key is logged and then Add
            // throws ArgumentException.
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
            ID_ID = 0,
            /// <summary>
            /// 雾颜色
            /// </summary>
            ID_FOGCOLOR_R = 2,
            /// <summary>
            /// 雾颜色
            /// </summary>
            ID_FOGCOLOR_G = 3,
            /// <summary>
            /// 雾颜色
            /// </summary>
            ID_FOGCOLOR_B = 4,
            /// <summary>
            /// "Linear=0 Exp=1 Exp2=2 "FogMode是雾模式。Linear的意思是,雾的效果会随着距离的加大而线性增加,距离越大雾越浓,这个模式我们常用。Exp的意思是，雾的效果随着距离的加大呈现指数增长，这种情况下雾会离开相机且浓度变大。Exp2的意思是，雾的效果随着距离的加大呈现指数的二次方增长，这种情况下雾和离开相机且浓度变大
            /// </summary>
            ID_FOGMODE = 5,
            /// <summary>
            /// 雾的浓度
            /// </summary>
            ID_FOGDENSITY = 6,
            /// <summary>
            /// 雾的起点
            /// </summary>
            ID_LINEAR_FOGSTART = 7,
            /// <summary>
            /// 雾的终点
            /// </summary>
            ID_LINEAR_FOGEND = 8,
            /// <summary>
            /// One past ID_LINEAR_FOGEND, giving 9.
            /// </summary>
            MAX_RECORD,
        }
        #endregion reader_helper
    }

}
