/*
 * Turns rows of the shop table into Tab_Shop objects and adds them to an int-keyed dictionary the
 * caller supplies, from either of two sources. LoadTable gives TableManager.ReaderPList the file
 * path and SerializableTable, which maps each row's cells by the column positions in _ID. For the
 * network path, GetData must first be called on the Init instance to store a received list in the
 * static Table_List. LoadTableByNet then converts that list, keying each object by its parsed ID.
 * On both paths, a key already in the dictionary makes Add throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using ProtoMsg;

namespace VelbeRio.Table
{
 	[Serializable]
	public class Tab_Shop
	{
        // Tab文件路径
        const string TAB_FILE_DATA  = "Table/public/iap/Shop.txt";

        // 数据下载后存储列表
        private static List<T_Shop> Table_List = new List<T_Shop>();

        /// <summary>
		/// 解释不同列的id
		/// </summary>
        private enum _ID
        {
            /// <summary>
            /// Column positions in a row's cell list; position 1 is never read. INVLAID_INDEX is
            /// also the value GetItembyIndex returns for an out-of-range index.
            /// </summary>
            INVLAID_INDEX   = -1,
			ID_ID           = 0,
			ID_VALID        = 2,
			ID_DESC         = 3,
			ID_NAME         = 4,
			ID_CLASS        = 5,
			ID_ORDER        = 6,
			ID_HOT          = 7,
			ID_OFF          = 8,
			ID_OFFPAR_1     = 9,
			ID_OFFPAR_2     = 10,
			ID_ICON         = 11,
			ID_ITEM_1       = 12,
			ID_ITEM_2       = 13,
			ID_ITEM_3       = 14,
			ID_ITEM_4       = 15,
			ID_BUYCD        = 16,



            /// <summary>
            /// Takes the next value after ID_BUYCD, so 17, and is the fewest cells
            /// SerializableTable accepts for a row.
            /// </summary>
            MAX_RECORD
        }

        private static Tab_Shop m_init;

        public static Tab_Shop Init
        {
            // Created on the first read of Init and returned on every later read. Its row fields
            // keep their defaults, since it only serves as the target for GetData.
            get { if (m_init == null) { m_init = new Tab_Shop(); }return Tab_Shop.m_init; }
        }

        /// <summary>
        /// 获取数据方便使用
        /// </summary>
        /// <param name="data_back"></param> 数据信息
        public void GetData(Data_ShopBack data_back)
        {
            // Replaces the list that LoadTableByNet reads. Until this runs, that list is empty and
            // LoadTableByNet adds nothing.
            Tab_Shop.Table_List = data_back.table_Shop;
        }
        #region 获取属性

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        
		private	float	m_BuyCd;

		public	float	BuyCd
		{
			get{return this.m_BuyCd;}
		}
		
		private	int	m_Class;

		public	int	Class
		{
			get{return this.m_Class;}
		}
		
		private	int	m_Desc;

		public	int	Desc
		{
			get{return this.m_Desc;}
		}
		
		private	int	m_Hot;

		public	int	Hot
		{
			get{return this.m_Hot;}
		}
		
		private	int	m_ID;

		public	int	ID
		{
			get{return this.m_ID;}
		}
		
		private	int	m_Icon;

		public	int	Icon
		{
			get{return this.m_Icon;}
		}
		
		/// <summary>
		/// Four fixed slots, filled from columns 12 to 15 in that order; the network path may fill
		/// fewer.
		/// </summary>
		private int[] m_Item = new int[ 4 ];

		public int GetItembyIndex( int idx )
		{
			// Example: idx 3 returns the value from column 15, while idx 4 or -1 returns -1.
			if ( 0 <= idx && 4 > idx )
				return this.m_Item[ idx ];

			return (int)_ID.INVLAID_INDEX;
		}
		public int GetItemCount()
		{
			return 4;
		}
		
		private	int	m_Name;

		public	int	Name
		{
			get{return this.m_Name;}
		}
		
		private	int	m_Off;

		public	int	Off
		{
			get{return this.m_Off;}
		}
		
		/// <summary>
		/// Two raw strings from columns 9 and 10, kept unparsed. A slot is null if its cell was not
		/// a string or the network entry had fewer values.
		/// </summary>
		private string[] m_OffPar = new string[ 2 ];

		public string GetOffParbyIndex( int idx )
		{
			if ( 0 <= idx && 2 > idx )
				return this.m_OffPar[ idx ];

			// Out-of-range indexes return an empty string rather than null.
			return string.Empty;
		}
		public int GetOffParCount()
		{
			return 2;
		}
		
		private	int	m_Order;

		public	int	Order
		{
			get{return this.m_Order;}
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
            // A failure reported by the reader becomes an exception, so this method never returns
            // false.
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
			// Only too few cells is rejected. A row with 16 cells throws, while one with 17 or
			// more passes and its extra cells are ignored.
			if( (int)_ID.MAX_RECORD > valuesList.Count )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count );
			}
			Tab_Shop _instance				= new Tab_Shop();
			
			// A cell that is not a string becomes null through "as", and Convert turns null into
			// 0. Non-numeric text throws FormatException. The cooldown is parsed with the invariant
			// culture, so its decimal separator is always a dot.
			_instance.m_BuyCd				= Convert.ToSingle( valuesList[ (int)_ID.ID_BUYCD ] as string, CultureInfo.InvariantCulture );
			_instance.m_Class				= Convert.ToInt32( valuesList[ (int)_ID.ID_CLASS ] as string );
			_instance.m_Desc				= Convert.ToInt32( valuesList[ (int)_ID.ID_DESC ] as string );
			_instance.m_Hot					= Convert.ToInt32( valuesList[ (int)_ID.ID_HOT ] as string );
			_instance.m_ID					= Convert.ToInt32( valuesList[ (int)_ID.ID_ID ] as string );
			_instance.m_Icon				= Convert.ToInt32( valuesList[ (int)_ID.ID_ICON ] as string );
			_instance.m_Item[0]				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEM_1 ] as string );
			_instance.m_Item[1]				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEM_2 ] as string );
			_instance.m_Item[2]				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEM_3 ] as string );
			_instance.m_Item[3]				= Convert.ToInt32( valuesList[ (int)_ID.ID_ITEM_4 ] as string );
			_instance.m_Name				= Convert.ToInt32( valuesList[ (int)_ID.ID_NAME ] as string );
			_instance.m_Off					= Convert.ToInt32( valuesList[ (int)_ID.ID_OFF ] as string );
			// The discount parameters stay as text, so a non-string cell is stored as null rather
			// than 0.
			_instance.m_OffPar[0]			= valuesList[ (int)_ID.ID_OFFPAR_1 ] as string;
			_instance.m_OffPar[1]			= valuesList[ (int)_ID.ID_OFFPAR_2 ] as string;
			_instance.m_Order				= Convert.ToInt32( valuesList[ (int)_ID.ID_ORDER ] as string );
			_instance.m_Valid				= Convert.ToInt32( valuesList[ (int)_ID.ID_VALID ] as string );

			// The key here is nkey from the reader, not the parsed ID column. A duplicate key is
			// logged, and then Add throws ArgumentException.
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
            // Builds one object per received entry, in list order. int.Parse throws on null or
            // non-numeric text, which ends the load with the earlier entries already in _tab.
            for (int i = 0; i < Tab_Shop.Table_List.Count; i++)
            {
                Tab_Shop tab_shop = new Tab_Shop();
                tab_shop.m_ID = int.Parse(Table_List[i].m_ID);
				// Uses the invariant culture, as the file path does, so both paths read a dot as
				// the decimal separator.
				tab_shop.m_BuyCd = float.Parse(Table_List[i].m_BuyCd, CultureInfo.InvariantCulture);
				tab_shop.m_Class = int.Parse(Table_List[i].m_Class);
				tab_shop.m_Desc = int.Parse(Table_List[i].m_Desc);
				tab_shop.m_Hot = int.Parse(Table_List[i].m_Hot);
				tab_shop.m_Icon = int.Parse(Table_List[i].m_Icon);
				// Item values are copied without parsing. More than four entries would index past
				// m_Item and throw IndexOutOfRangeException, while fewer leave the remaining slots
				// at 0.
				for(int j=0;j<Table_List[i].m_Item.Count;j++)
				{
					tab_shop.m_Item[j] = Table_List[i].m_Item[j];
				}
				tab_shop.m_Name = int.Parse(Table_List[i].m_Name);
				tab_shop.m_Off = int.Parse(Table_List[i].m_Off);
				// More than two entries would throw IndexOutOfRangeException, while fewer leave
				// the later slot null.
				for(int j=0;j<Table_List[i].m_OffPar.Count;j++)
				{
					tab_shop.m_OffPar[j] = Table_List[i].m_OffPar[j];
				}
				tab_shop.m_Order = int.Parse(Table_List[i].m_Order);
				tab_shop.m_Valid = int.Parse(Table_List[i].m_Valid);

                // The ID is parsed a second time to make the key, so the key always equals the
                // object's ID property.
                int nKey = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey.ToString());
                }
                _tab.Add(nKey, tab_shop);
            }

            // Reaching this line means every entry was added, so the result is always true.
            return true;
        }

    }
}
