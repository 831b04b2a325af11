/*
 * Builds Tab_SkillAction objects, each holding one skill action row with integer, float and text
 * fields, and adds them to an int-keyed dictionary the caller supplies. LoadTable gives
 * TableManager.ReaderPList the file path and SerializableTable, which maps each row's cells by the
 * positions in _ID. LoadTableByNet converts the list that an earlier GetData call stored in the
 * shared static Table_List. Both paths parse Rate and MoveSpeed with the invariant culture, and
 * both keep Name and the ten Para values as raw text.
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
	public class Tab_SkillAction
	{
        // Tab文件路径
        const string TAB_FILE_DATA  = "Table/client/skill/SkillAction.txt";

        // 数据下载后存储列表
        private static List<T_SkillAction> Table_List = new List<T_SkillAction>();

        /// <summary>
		/// 解释不同列的id
		/// </summary>
        private enum _ID
        {
            /// <summary>
            /// Column positions for each row. Position 1 is not read, and the ten Para columns run
            /// in sequence from 11 to 20.
            /// </summary>
            INVLAID_INDEX   = -1,
			ID_ID           = 0,
			ID_NAME         = 2,
			ID_COUNT        = 3,
			ID_RATE         = 4,
			ID_MOVETYPE     = 5,
			ID_MOTIONCURVETYPE = 6,
			ID_MOVESPEED    = 7,
			ID_DAMP         = 8,
			ID_TARGETLOCK   = 9,
			ID_PHYSICAL     = 10,
			ID_PARA1        = 11,
			ID_PARA2        = 12,
			ID_PARA3        = 13,
			ID_PARA4        = 14,
			ID_PARA5        = 15,
			ID_PARA6        = 16,
			ID_PARA7        = 17,
			ID_PARA8        = 18,
			ID_PARA9        = 19,
			ID_PARA10       = 20,



            /// <summary>
            /// Equals 21, one past ID_PARA10, and is the fewest cells a row may have.
            /// </summary>
            MAX_RECORD
        }

        private static Tab_SkillAction m_init;

        public static Tab_SkillAction Init
        {
            // Created lazily on the first read of Init, then reused on every later read.
            get { if (m_init == null) { m_init = new Tab_SkillAction(); }return Tab_SkillAction.m_init; }
        }

        /// <summary>
        /// 获取数据方便使用
        /// </summary>
        /// <param name="data_Back"></param> 数据信息
        public void GetData(Data_SkillActionBack data_Back)
        {
            // LoadTableByNet reads only this stored list. Without this call it finds an empty list
            // and adds nothing.
            Tab_SkillAction.Table_List = data_Back.table_SkillAction;
        }
        #region 获取属性

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        
		private	int	m_Count;

		public	int	Count
		{
			get{return this.m_Count;}
		}
		
		private	int	m_Damp;

		public	int	Damp
		{
			get{return this.m_Damp;}
		}
		
		private	int	m_ID;

		public	int	ID
		{
			get{return this.m_ID;}
		}
		
		private	int	m_MotionCurveType;

		public	int	MotionCurveType
		{
			get{return this.m_MotionCurveType;}
		}
		
		private	float	m_MoveSpeed;

		public	float	MoveSpeed
		{
			get{return this.m_MoveSpeed;}
		}
		
		private	int	m_MoveType;

		public	int	MoveType
		{
			get{return this.m_MoveType;}
		}
		
		private	string	m_Name;

		public	string	Name
		{
			get{return this.m_Name;}
		}
		
		private	int	m_Physical;

		public	int	Physical
		{
			get{return this.m_Physical;}
		}
		
		private	float	m_Rate;

		public	float	Rate
		{
			get{return this.m_Rate;}
		}
		
		private	int	m_TargetLock;

		public	int	TargetLock
		{
			get{return this.m_TargetLock;}
		}
		
		/// <summary>
		/// Ten text slots filled from columns 11 to 20 in order. A slot stays null when its cell
		/// was not a string or the network entry had fewer values.
		/// </summary>
		private string[] m_Para = new string[ 10 ];

		public string GetParabyIndex( int idx )
		{
			// Example: idx 9 returns the text from column 20, while idx 10 returns an empty
			// string.
			if ( 0 <= idx && 10 > idx )
				return this.m_Para[ idx ];

			return string.Empty;
		}
		public int GetParaCount()
		{
			return 10;
		}

        #endregion

		

        /// <summary>
        /// 载入数据表
        /// </summary>
        /// <param name="_tab">数据表存储器</param>
        /// <returns></returns>
        public static bool LoadTable( Dictionary<int, object> _tab)
        {
            // A failure reported by the reader is rethrown as an exception, so this method never
            // returns false.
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
			// Rows of 20 cells or fewer throw; rows of 21 or more pass, and their extra cells are
			// ignored.
			if( (int)_ID.MAX_RECORD > valuesList.Count )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count );
			}
			Tab_SkillAction _instance				= new Tab_SkillAction();
			
			// A non-string cell becomes null through as and then 0, while non-numeric text throws
			// FormatException.
			_instance.m_Count						= Convert.ToInt32( valuesList[ (int)_ID.ID_COUNT ] as string );
			_instance.m_Damp						= Convert.ToInt32( valuesList[ (int)_ID.ID_DAMP ] as string );
			_instance.m_ID							= Convert.ToInt32( valuesList[ (int)_ID.ID_ID ] as string );
			_instance.m_MotionCurveType				= Convert.ToInt32( valuesList[ (int)_ID.ID_MOTIONCURVETYPE ] as string );
			// Float parsing uses the invariant culture, so "1.5" reads the same on every locale.
			_instance.m_MoveSpeed					= Convert.ToSingle( valuesList[ (int)_ID.ID_MOVESPEED ] as string, CultureInfo.InvariantCulture );
			_instance.m_MoveType					= Convert.ToInt32( valuesList[ (int)_ID.ID_MOVETYPE ] as string );
			// Name is not parsed, so a non-string cell leaves it null.
			_instance.m_Name						= valuesList[ (int)_ID.ID_NAME ] as string;
			_instance.m_Physical					= Convert.ToInt32( valuesList[ (int)_ID.ID_PHYSICAL ] as string );
			// Rate gets the same invariant-culture parsing, and a null cell gives 0.
			_instance.m_Rate						= Convert.ToSingle( valuesList[ (int)_ID.ID_RATE ] as string, CultureInfo.InvariantCulture );
			_instance.m_TargetLock					= Convert.ToInt32( valuesList[ (int)_ID.ID_TARGETLOCK ] as string );
			_instance.m_Para[0]						= valuesList[ (int)_ID.ID_PARA1 ] as string;
			_instance.m_Para[1]						= valuesList[ (int)_ID.ID_PARA2 ] as string;
			_instance.m_Para[2]						= valuesList[ (int)_ID.ID_PARA3 ] as string;
			_instance.m_Para[3]						= valuesList[ (int)_ID.ID_PARA4 ] as string;
			_instance.m_Para[4]						= valuesList[ (int)_ID.ID_PARA5 ] as string;
			_instance.m_Para[5]						= valuesList[ (int)_ID.ID_PARA6 ] as string;
			_instance.m_Para[6]						= valuesList[ (int)_ID.ID_PARA7 ] as string;
			_instance.m_Para[7]						= valuesList[ (int)_ID.ID_PARA8 ] as string;
			_instance.m_Para[8]						= valuesList[ (int)_ID.ID_PARA9 ] as string;
			_instance.m_Para[9]						= valuesList[ (int)_ID.ID_PARA10 ] as string;

			// The key is nkey from the reader, not the ID cell. A duplicate is logged, and then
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
            // One object per received entry, in list order. A null or non-numeric integer field
            // makes int.Parse throw, leaving the earlier entries in _tab.
            for (int i = 0; i < Tab_SkillAction.Table_List.Count; i++)
            {
                Tab_SkillAction tab_skillaction = new Tab_SkillAction();
                tab_skillaction.m_Count = int.Parse(Table_List[i].m_Count);
				tab_skillaction.m_Damp = int.Parse(Table_List[i].m_Damp);
				tab_skillaction.m_ID = int.Parse(Table_List[i].m_ID);
				tab_skillaction.m_MotionCurveType = int.Parse(Table_List[i].m_MotionCurveType);
				// The invariant culture matches the file path, so text such as "2.5" gives the
				// same value from either source.
				tab_skillaction.m_MoveSpeed = float.Parse(Table_List[i].m_MoveSpeed, CultureInfo.InvariantCulture);
				tab_skillaction.m_MoveType = int.Parse(Table_List[i].m_MoveType);
				tab_skillaction.m_Name = Table_List[i].m_Name;
				tab_skillaction.m_Physical = int.Parse(Table_List[i].m_Physical);
				tab_skillaction.m_Rate = float.Parse(Table_List[i].m_Rate, CultureInfo.InvariantCulture);
				tab_skillaction.m_TargetLock = int.Parse(Table_List[i].m_TargetLock);
				// More than ten received values would index past m_Para and throw
				// IndexOutOfRangeException, while fewer leave the later slots null.
				for(int j=0;j<Table_List[i].m_Para.Count;j++)
				{
					tab_skillaction.m_Para[j] = Table_List[i].m_Para[j];
				}

                // Parsing the ID again for the key keeps the key equal to the ID property.
                int nKey = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey.ToString());
                }
                _tab.Add(nKey, tab_skillaction);
            }

            // Reached only when every entry was added, so the result is always true.
            return true;
        }

    }
}
