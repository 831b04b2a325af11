/************************************************************
 * 本文件声明了数据表 "exchangerate" 的属性和方法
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
    public class Tab_ExchangeRate
    {
        /// <summary>
        /// 数据文件
        /// </summary>
        private const string TAB_FILE_DATA = "Table/public/iap/ExchangeRate.txt";

		/// <summary>
		/// Holds one price row of the exchange rate table: an ID, a price, an exchange amount and
		/// three text identifiers. Rows are loaded into a caller's dictionary either from the text
		/// file, through TableManager.ReaderPList and SerializableTable, or from rows handed to
		/// Init.GetData and then converted by LoadTableByNet. Both paths parse the price with the
		/// invariant culture. The file path keys entries by the reader's nkey, and the network path
		/// keys them by the parsed ID.
		/// </summary>
		private static Tab_ExchangeRate m_init;

        private int m_AddNum;
        private string m_CHA;
        private string m_CHU;
        private string m_CMCC;
        private int m_ID;
        private float m_Price;

        /// <summary>
        /// Empty until GetData replaces it, so calling LoadTableByNet before GetData adds nothing
        /// and still returns true.
        /// </summary>
        private static List<ProtoMsg.T_ExchangeRate> Table_List = new List<ProtoMsg.T_ExchangeRate>();
        public static Tab_ExchangeRate Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_ExchangeRate();
                }
                return m_init;
            }
        }
        /// <summary>
        /// 客户端数据
        /// </summary>
        /// <param name="data_back"></param>
        public void GetData(Data_ExchangeRateBack data_back)
        {
            Table_List = data_back.table_ExchangeRate;
        }

        /// <summary>
        /// 从Net加载表
        /// </summary>
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_ExchangeRate tab = new Tab_ExchangeRate();
                // int.Parse and float.Parse throw on null or malformed strings, which ends the
                // load with the earlier rows already in _tab.
                tab.m_AddNum = int.Parse(Table_List[i].m_AddNum);
                tab.m_CHA = Table_List[i].m_CHA;
                tab.m_CHU = Table_List[i].m_CHU;
                tab.m_CMCC = Table_List[i].m_CMCC;
                tab.m_ID = int.Parse(Table_List[i].m_ID);
                // The invariant culture makes "6.00" parse as 6 even where the current culture
                // uses a comma as its decimal mark.
                tab.m_Price = float.Parse(Table_List[i].m_Price, CultureInfo.InvariantCulture);
                int key = int.Parse(Table_List[i].m_ID);
                // A repeated ID is logged, and then the Add below throws ArgumentException.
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
        /// 兑换数量
        /// </summary>
        public int AddNum { get { return this.m_AddNum; } }

        /// <summary>
        /// 超人币标识符
        /// </summary>
        public string CHA { get { return this.m_CHA; } }

        /// <summary>
        /// 超人币品牌款
        /// </summary>
        public string CHU { get { return this.m_CHU; } }

        /// <summary>
        /// 超人币中移动款
        /// </summary>
        public string CMCC { get { return this.m_CMCC; } }

        /// <summary>
        /// 唯一id
        /// </summary>
        public int ID { get { return this.m_ID; } }

        /// <summary>
        /// 人民币价格
        /// </summary>
        public float Price { get { return this.m_Price; } }
        #endregion
        #endregion

        /// <summary>
        /// 加载数据表, 如果数据表中不存在此数据将失败
        /// </summary> 
        /// <param name="_tab">Dictionary</param>
        /// <returns></returns>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            // Returns true or throws a TableException; a false from ReaderPList is never passed
            // on.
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
            // MAX_RECORD is 7 here, so a row needs at least seven cells; column 1 is never read.
            if ((int)_ID.MAX_RECORD > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count);
            }

            Tab_ExchangeRate tab = new Tab_ExchangeRate();
            // A non-string cell becomes null through the as cast, which Convert turns into 0,
            // while the three text fields simply stay null.
            tab.m_AddNum = System.Convert.ToInt32(valuesList[(int)_ID.ID_ADDNUM] as string);
            tab.m_CHA = valuesList[(int)_ID.ID_CHA] as string;
            tab.m_CHU = valuesList[(int)_ID.ID_CHU] as string;
            tab.m_CMCC = valuesList[(int)_ID.ID_CMCC] as string;
            tab.m_ID = System.Convert.ToInt32(valuesList[(int)_ID.ID_ID] as string);
            tab.m_Price = System.Convert.ToSingle(valuesList[(int)_ID.ID_PRICE] as string, CultureInfo.InvariantCulture);
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey.ToString());
            }

            // nkey comes from the reader, not from m_ID, so on this path the key and the ID can
            // differ.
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
            /// 唯一id
            /// </summary>
            ID_ID = 0,
            /// <summary>
            /// 超人币品牌款
            /// </summary>
            ID_CHU = 2,
            /// <summary>
            /// 超人币中移动款
            /// </summary>
            ID_CMCC = 3,
            /// <summary>
            /// 超人币标识符
            /// </summary>
            ID_CHA = 4,
            /// <summary>
            /// 人民币价格
            /// </summary>
            ID_PRICE = 5,
            /// <summary>
            /// 兑换数量
            /// </summary>
            ID_ADDNUM = 6,
            /// <summary>
            /// One past ID_ADDNUM, giving 7.
            /// </summary>
            MAX_RECORD,
        }
        #endregion reader_helper
    }

}
