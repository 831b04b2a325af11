/*
 * Builds Tab_ShopItem objects, each holding one shop item's integer fields, and adds them to an
 * int-keyed dictionary the caller supplies. LoadTable gives TableManager.ReaderPList the file path
 * and SerializableTable, which maps each row's cells by the positions in _ID. LoadTableByNet
 * instead converts the list stored by an earlier GetData call on the Init instance, keying each
 * object by its ID. Every field is an int, so both paths parse each value and throw on text that
 * is not a number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoMsg;

namespace VelbeRio.Table
{
 	[Serializable]
	public class Tab_ShopItem
	{
        // Tab文件路径
        const string TAB_FILE_DATA  = "Table/public/iap/ShopItem.txt";

        // 数据下载后存储列表
        private static List<T_ShopItem> Table_List = new List<T_ShopItem>();

        /// <summary>
		/// 解释不同列的id
		/// </summary>
        private enum _ID
        {
            /// <summary>
            /// Cell positions in a row; position 1 is not read by this class.
            /// </summary>
            INVLAID_INDEX   = -1,
			ID_ID           = 0,
			ID_ITEMTYPE     = 2,
			ID_ITEMICON     = 3,
			ID_ITEMNAME     = 4,
			ID_ITEMINFO     = 5,
			ID_SELLNUM      = 6,
			ID_SELLPRICE    = 7,
			ID_COOLDOWN     = 8,
			ID_VALID        = 9,



            /// <summary>
            /// Equals 10, one past ID_VALID, and is the minimum cell count for a row.
            /// </summary>
            MAX_RECORD
        }

        private static Tab_ShopItem m_init;

        public static Tab_ShopItem Init
        {
            // Created once on first access. It is only used to receive data through GetData.
            get { if (m_init == null) { m_init = new Tab_ShopItem(); }return Tab_ShopItem.m_init; }
        }

        /// <summary>
        /// 获取数据方便使用
        /// </summary>
        /// <param name="data_Back"></param> 数据信息
        public void GetData(Data_ShopItemBack data_Back)
        {
            // LoadTableByNet reads this static list, so this call has to come first for the
            // network path to add anything.
            Tab_ShopItem.Table_List = data_Back.table_ShopItem;
        }
        #region 获取属性

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        
		private	int	m_CoolDown;

		public	int	CoolDown
		{
			get{return this.m_CoolDown;}
		}
		
		private	int	m_ID;

		public	int	ID
		{
			get{return this.m_ID;}
		}
		
		private	int	m_ItemIcon;

		public	int	ItemIcon
		{
			get{return this.m_ItemIcon;}
		}
		
		private	int	m_ItemInfo;

		public	int	ItemInfo
		{
			get{return this.m_ItemInfo;}
		}
		
		private	int	m_ItemName;

		public	int	ItemName
		{
			get{return this.m_ItemName;}
		}
		
		private	int	m_ItemType;

		public	int	ItemType
		{
			get{return this.m_ItemType;}
		}
		
		private	int	m_SellNum;

		public	int	SellNum
		{
			get{return this.m_SellNum;}
		}
		
		private	int	m_SellPrice;

		public	int	SellPrice
		{
			get{return this.m_SellPrice;}
		}
		
		private	int	m_Valid;

		public	int	Valid
		{
			get{return this.m_Valid;}
		}

        #endregion

		

        /// <summary>
        /// 载入数据表
        /// </summary>
        /// <param name="_tab">数据表存储器</param>
        /// <returns></returns>
        public static bool LoadTable( Dictionary<int, object> _tab)
        {
            // A false result from the reader is turned into an exception, so a call that returns
            // always returns true.
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile() );
            }
            return true;
        }

        /// <summary>
        /// 挨个读取数据表中条目，并存进相应数据结构的方法
        /// </summary>
        /// <param name="valuesList">存储一栏数据结构</param>
        /// <param name="nkey">当前key值</param>
        /// <param name="_object">数据列表容器</param>
		public static void SerializableTable(System.Collections.ArrayList valuesList, int nkey, Dictionary<int, object> _object)
		{
			// Rows shorter than 10 cells throw. Longer rows pass, and their extra cells are
			// ignored.
			if( (int)_ID.MAX_RECORD > valuesList.Count )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count );
			}
			Tab_ShopItem _instance				= new Tab_ShopItem();
			
			// A non-string cell reads as 0 through the null that as produces, while non-numeric or
			// out-of-range text throws.
			_instance.m_CoolDown				= Convert.ToInt32( valuesList[ (int)_ID.ID_COOLDOWN ] as string );
			_instance.m_ID						= Convert.ToInt32( valuesList[ (int)_ID.ID_ID ] as string );
			_instance.m_ItemIcon				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEMICON ] as string );
			_instance.m_ItemInfo				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEMINFO ] as string );
			_instance.m_ItemName				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEMNAME ] as string );
			_instance.m_ItemType				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEMTYPE ] as string );
			_instance.m_SellNum					= Convert.ToInt32( valuesList[ (int)_ID.ID_SELLNUM ] as string );
			_instance.m_SellPrice				= Convert.ToInt32( valuesList[ (int)_ID.ID_SELLPRICE ] as string );
			_instance.m_Valid					= Convert.ToInt32( valuesList[ (int)_ID.ID_VALID ] as string );

			// nkey comes from the reader, not from the ID cell. A repeated key is logged, and then
			// Add throws ArgumentException.
			if( _object.ContainsKey( nkey ) )
			{
				Debug.Log(nkey.ToString());
			}
			_object.Add( nkey, _instance );
		}

        /// <summary>
        /// 读取网络数据表
        /// </summary>
        /// <param name="_tab">数据存储容器</param>
        /// <returns></returns>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
            // One object per received entry. A null or non-numeric field makes int.Parse throw,
            // leaving the earlier entries in _tab.
            for (int i = 0; i < Tab_ShopItem.Table_List.Count; i++)
            {
                Tab_ShopItem tab_shopitem = new Tab_ShopItem();
                tab_shopitem.m_CoolDown = int.Parse(Table_List[i].m_CoolDown);
				tab_shopitem.m_ID = int.Parse(Table_List[i].m_ID);
				tab_shopitem.m_ItemIcon = int.Parse(Table_List[i].m_ItemIcon);
				tab_shopitem.m_ItemInfo = int.Parse(Table_List[i].m_ItemInfo);
				tab_shopitem.m_ItemName = int.Parse(Table_List[i].m_ItemName);
				tab_shopitem.m_ItemType = int.Parse(Table_List[i].m_ItemType);
				tab_shopitem.m_SellNum = int.Parse(Table_List[i].m_SellNum);
				tab_shopitem.m_SellPrice = int.Parse(Table_List[i].m_SellPrice);
				tab_shopitem.m_Valid = int.Parse(Table_List[i].m_Valid);

                // The key is the parsed ID, so it matches the object's ID property; a repeated ID
                // is logged before Add throws.
                int nKey = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey.ToString());
                }
                _tab.Add(nKey, tab_shopitem);
            }

            // Reached only after every entry was added, so the result is always true.
            return true;
        }

    }
}
