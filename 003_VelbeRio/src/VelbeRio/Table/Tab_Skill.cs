/*
 * Builds Tab_Skill objects, one per skill row, and adds them to an int-keyed dictionary the caller
 * supplies. Rows come from one of two sources. The first is the file at TAB_FILE_DATA, read
 * through TableManager.ReaderPList with SerializableTable mapping each row's cells by the
 * positions in _ID. The second is the list that GetData stores and LoadTableByNet converts. All
 * fields except Option are parsed as ints, and Option stays as raw text on both paths. The Init
 * instance exists to receive GetData, and the static list it fills is shared by every Tab_Skill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoMsg;

namespace VelbeRio.Table
{
 	[Serializable]
	public class Tab_Skill
	{
        // Tab文件路径
        const string TAB_FILE_DATA  = "Table/public/skill/Skill.txt";

        // 数据下载后存储列表
        private static List<T_Skill> Table_List = new List<T_Skill>();

        /// <summary>
		/// 解释不同列的id
		/// </summary>
        private enum _ID
        {
            /// <summary>
            /// Positions of the 23 columns read for each row; position 1 is skipped.
            /// </summary>
            INVLAID_INDEX   = -1,
			ID_ID           = 0,
			ID_SKILLNAME    = 2,
			ID_DESC         = 3,
			ID_ICON         = 4,
			ID_SKILLMARK    = 5,
			ID_SKILLTYPE    = 6,
			ID_ISPASSIVESKILL = 7,
			ID_COMMANDID    = 8,
			ID_AIDATA       = 9,
			ID_CDTIME       = 10,
			ID_ISRIGIDBODY  = 11,
			ID_COST         = 12,
			ID_CONDITION    = 13,
			ID_OPTION       = 14,
			ID_OPTIONDATA   = 15,
			ID_SHOW_ANIM_CLIP = 16,
			ID_SHOW_CAMERA  = 17,
			ID_SKILLSTARTBEHAVIOR = 18,
			ID_SKILLOVERBEHAVIOR = 19,
			ID_PREVIOUSSKILL = 20,
			ID_NEXTSKILL    = 21,
			ID_SKILLRANK    = 22,
			ID_ISCANATCDOWNACTOR = 23,



            /// <summary>
            /// Takes the next value after ID_ISCANATCDOWNACTOR, so 24, and SerializableTable needs
            /// at least this many cells.
            /// </summary>
            MAX_RECORD
        }

        private static Tab_Skill m_init;

        public static Tab_Skill Init
        {
            // Built the first time Init is read; later reads return the same object.
            get { if (m_init == null) { m_init = new Tab_Skill(); }return Tab_Skill.m_init; }
        }

        /// <summary>
        /// 获取数据方便使用
        /// </summary>
        /// <param name="data_Back"></param> 数据信息
        public void GetData(Data_SkillBack data_Back)
        {
            // Stores the received list for LoadTableByNet. The field starts as an empty list, so
            // calling LoadTableByNet before this adds nothing and still returns true.
            Tab_Skill.Table_List = data_Back.table_Skill;
        }
        #region 获取属性

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        
		private	int	m_AIData;

		public	int	AIData
		{
			get{return this.m_AIData;}
		}
		
		private	int	m_CDTime;

		public	int	CDTime
		{
			get{return this.m_CDTime;}
		}
		
		private	int	m_CommandID;

		public	int	CommandID
		{
			get{return this.m_CommandID;}
		}
		
		private	int	m_Condition;

		public	int	Condition
		{
			get{return this.m_Condition;}
		}
		
		private	int	m_Cost;

		public	int	Cost
		{
			get{return this.m_Cost;}
		}
		
		private	int	m_Desc;

		public	int	Desc
		{
			get{return this.m_Desc;}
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
		/// Held as the parsed int, not a bool; values other than 0 and 1 are not rejected.
		/// </summary>
		private	int	m_IsPassiveSkill;

		public	int	IsPassiveSkill
		{
			get{return this.m_IsPassiveSkill;}
		}
		
		/// <summary>
		/// Also an int flag, with no check on its range.
		/// </summary>
		private	int	m_IsRigidBody;

		public	int	IsRigidBody
		{
			get{return this.m_IsRigidBody;}
		}
		
		private	int	m_NextSkill;

		public	int	NextSkill
		{
			get{return this.m_NextSkill;}
		}
		
		/// <summary>
		/// The only text field, kept exactly as it appears in the cell or the received entry.
		/// </summary>
		private	string	m_Option;

		public	string	Option
		{
			get{return this.m_Option;}
		}
		
		private	int	m_OptionData;

		public	int	OptionData
		{
			get{return this.m_OptionData;}
		}
		
		private	int	m_PreviousSkill;

		public	int	PreviousSkill
		{
			get{return this.m_PreviousSkill;}
		}
		
		private	int	m_ShowAnimClip;

		public	int	ShowAnimClip
		{
			get{return this.m_ShowAnimClip;}
		}
		
		private	int	m_ShowCamera;

		public	int	ShowCamera
		{
			get{return this.m_ShowCamera;}
		}
		
		private	int	m_SkillMark;

		public	int	SkillMark
		{
			get{return this.m_SkillMark;}
		}
		
		private	int	m_SkillName;

		public	int	SkillName
		{
			get{return this.m_SkillName;}
		}
		
		private	int	m_SkillOverBehavior;

		public	int	SkillOverBehavior
		{
			get{return this.m_SkillOverBehavior;}
		}
		
		private	int	m_SkillRank;

		public	int	SkillRank
		{
			get{return this.m_SkillRank;}
		}
		
		private	int	m_SkillStartBehavior;

		public	int	SkillStartBehavior
		{
			get{return this.m_SkillStartBehavior;}
		}
		
		private	int	m_SkillType;

		public	int	SkillType
		{
			get{return this.m_SkillType;}
		}
		
		private	int	m_IsCanAtcDownActor;

		public	int	IsCanAtcDownActor
		{
			get{return this.m_IsCanAtcDownActor;}
		}

        #endregion

		

        /// <summary>
        /// 载入数据表
        /// </summary>
        /// <param name="_tab">数据表存储器</param>
        /// <returns></returns>
        public static bool LoadTable( Dictionary<int, object> _tab)
        {
            // A false result from the reader becomes an exception, so a call that returns always
            // returns true.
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
			// Rows with fewer than 24 cells throw before anything is parsed; cells beyond position
			// 23 are ignored.
			if( (int)_ID.MAX_RECORD > valuesList.Count )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count );
			}
			// A fresh object for each row, so rows never share field values.
			Tab_Skill _instance				= new Tab_Skill();
			
			// Each assignment reads its own fixed position, so their order does not matter. A cell
			// that is not a string becomes null through as and then 0 through Convert.ToInt32,
			// while non-numeric text throws FormatException.
			_instance.m_AIData				= Convert.ToInt32( valuesList[ (int)_ID.ID_AIDATA ] as string );
			_instance.m_CDTime				= Convert.ToInt32( valuesList[ (int)_ID.ID_CDTIME ] as string );
			_instance.m_CommandID			= Convert.ToInt32( valuesList[ (int)_ID.ID_COMMANDID ] as string );
			_instance.m_Condition			= Convert.ToInt32( valuesList[ (int)_ID.ID_CONDITION ] as string );
			_instance.m_Cost				= Convert.ToInt32( valuesList[ (int)_ID.ID_COST ] as string );
			_instance.m_Desc				= Convert.ToInt32( valuesList[ (int)_ID.ID_DESC ] as string );
			_instance.m_ID					= Convert.ToInt32( valuesList[ (int)_ID.ID_ID ] as string );
			_instance.m_Icon				= Convert.ToInt32( valuesList[ (int)_ID.ID_ICON ] as string );
			_instance.m_IsPassiveSkill		= Convert.ToInt32( valuesList[ (int)_ID.ID_ISPASSIVESKILL ] as string );
			_instance.m_IsRigidBody			= Convert.ToInt32( valuesList[ (int)_ID.ID_ISRIGIDBODY ] as string );
			_instance.m_NextSkill			= Convert.ToInt32( valuesList[ (int)_ID.ID_NEXTSKILL ] as string );
			// Option is kept as text, so a non-string cell leaves it null instead of 0.
			_instance.m_Option				= valuesList[ (int)_ID.ID_OPTION ] as string;
			_instance.m_OptionData			= Convert.ToInt32( valuesList[ (int)_ID.ID_OPTIONDATA ] as string );
			_instance.m_PreviousSkill		= Convert.ToInt32( valuesList[ (int)_ID.ID_PREVIOUSSKILL ] as string );
			_instance.m_ShowAnimClip		= Convert.ToInt32( valuesList[ (int)_ID.ID_SHOW_ANIM_CLIP ] as string );
			_instance.m_ShowCamera			= Convert.ToInt32( valuesList[ (int)_ID.ID_SHOW_CAMERA ] as string );
			_instance.m_SkillMark			= Convert.ToInt32( valuesList[ (int)_ID.ID_SKILLMARK ] as string );
			_instance.m_SkillName			= Convert.ToInt32( valuesList[ (int)_ID.ID_SKILLNAME ] as string );
			_instance.m_SkillOverBehavior	= Convert.ToInt32( valuesList[ (int)_ID.ID_SKILLOVERBEHAVIOR ] as string );
			_instance.m_SkillRank			= Convert.ToInt32( valuesList[ (int)_ID.ID_SKILLRANK ] as string );
			_instance.m_SkillStartBehavior	= Convert.ToInt32( valuesList[ (int)_ID.ID_SKILLSTARTBEHAVIOR ] as string );
			_instance.m_SkillType			= Convert.ToInt32( valuesList[ (int)_ID.ID_SKILLTYPE ] as string );
			_instance.m_IsCanAtcDownActor	= Convert.ToInt32( valuesList[ (int)_ID.ID_ISCANATCDOWNACTOR ] as string );

			// The key is nkey from the reader, not the ID cell. A repeated key is logged, and then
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
            // Converts the entries in list order. The first field that int.Parse cannot read
            // throws and stops the loop, with the earlier skills already in _tab.
            for (int i = 0; i < Tab_Skill.Table_List.Count; i++)
            {
                Tab_Skill tab_skill = new Tab_Skill();
                tab_skill.m_AIData = int.Parse(Table_List[i].m_AIData);
				tab_skill.m_CDTime = int.Parse(Table_List[i].m_CDTime);
				tab_skill.m_CommandID = int.Parse(Table_List[i].m_CommandID);
				tab_skill.m_Condition = int.Parse(Table_List[i].m_Condition);
				tab_skill.m_Cost = int.Parse(Table_List[i].m_Cost);
				tab_skill.m_Desc = int.Parse(Table_List[i].m_Desc);
				tab_skill.m_ID = int.Parse(Table_List[i].m_ID);
				tab_skill.m_Icon = int.Parse(Table_List[i].m_Icon);
				tab_skill.m_IsPassiveSkill = int.Parse(Table_List[i].m_IsPassiveSkill);
				tab_skill.m_IsRigidBody = int.Parse(Table_List[i].m_IsRigidBody);
				tab_skill.m_NextSkill = int.Parse(Table_List[i].m_NextSkill);
				// Copied unchanged, so a null Option stays null here as well.
				tab_skill.m_Option = Table_List[i].m_Option;
				tab_skill.m_OptionData = int.Parse(Table_List[i].m_OptionData);
				tab_skill.m_PreviousSkill = int.Parse(Table_List[i].m_PreviousSkill);
				tab_skill.m_ShowAnimClip = int.Parse(Table_List[i].m_ShowAnimClip);
				tab_skill.m_ShowCamera = int.Parse(Table_List[i].m_ShowCamera);
				tab_skill.m_SkillMark = int.Parse(Table_List[i].m_SkillMark);
				tab_skill.m_SkillName = int.Parse(Table_List[i].m_SkillName);
				tab_skill.m_SkillOverBehavior = int.Parse(Table_List[i].m_SkillOverBehavior);
				tab_skill.m_SkillRank = int.Parse(Table_List[i].m_SkillRank);
				tab_skill.m_SkillStartBehavior = int.Parse(Table_List[i].m_SkillStartBehavior);
				tab_skill.m_SkillType = int.Parse(Table_List[i].m_SkillType);
				tab_skill.m_IsCanAtcDownActor = int.Parse(Table_List[i].m_IsCanAtcDownActor);

                // The ID is parsed again for the key, so the key and the ID property always match.
                int nKey = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey.ToString());
                }
                _tab.Add(nKey, tab_skill);
            }

            // Reached only after every entry was added, so the result is always true.
            return true;
        }

    }
}
