/*
 * Holds one player unit row per instance and loads such rows into an int-keyed dictionary from one
 * of two sources. The text route hands the file path and SerializableTable to
 * TableManager.ReaderPList, and SerializableTable maps cells by the _ID positions. The server
 * route needs GetData, reachable through Init, to fill the static Table_List before LoadTableByNet
 * converts each record. On both routes, the last base-skill slot and BigSkill are filled from one
 * source, so the two are equal after loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoMsg;
using UnityEngine;

namespace VelbeRio.Table
{


    [Serializable]
	public class Tab_PlayerUnitAttribute
	{
		#region Values
      
		private const string TAB_FILE_DATA = "Table/public/unit/PlayerUnitAttribute.txt";
      
		static         Tab_PlayerUnitAttribute                           m_init = null;

		/// <summary>
		/// Has four slots, matching the bound in GetBaseSkillItembyIndex and the 4 returned by
		/// GetBaseSkillItemCount. The enum names only three base-skill columns, and slot 3 is
		/// filled from the ID_BIG column.
		/// </summary>
		private Int32[]                 m_BaseSkillItem = new int[4];
		private string                  m_ActorPrefab;
		private Int32                   m_ID;
		private Int32                   m_PassiveSkillBook;
		private Int32                   m_Portrait;
		private Int32                   m_UniqueSkillBook;
		private Int32                   m_UnitTemplate;
        private Int32                   m_BuyingStatus;
        private Int32                   m_ExpenditureType;
        private Int32                   m_Price;
        private Int32                   m_Portrait_S;
        /// <summary>
        /// Holds the same value as m_BaseSkillItem[3], since each loader sets both from one source.
        /// </summary>
        private Int32                m_BigSkill;

		#endregion

		public Tab_PlayerUnitAttribute()
		{
		}

	    /// <summary>
	    /// Static and shared by every instance. It is replaced by GetData and read by
	    /// LoadTableByNet, and it stays empty until GetData runs.
	    /// </summary>
	    private static List<T_PlayerUnitAttribute> Table_List = new List<T_PlayerUnitAttribute>(); 

		public static Tab_PlayerUnitAttribute  Init
		{
			get
			{
				if (m_init == null)
				{
					// Created on first access and reused afterwards. Its row fields keep their
					// defaults, because the loaders fill only new instances.
					m_init = new Tab_PlayerUnitAttribute();
				}
				return m_init;
			}

		}
        public void GetData(Data_PlayerUnitAttributeBack data_back)
        {
            // Stores a reference to the server list; its records are converted only when
            // LoadTableByNet runs.
            Table_List = data_back.table_PlayerUnitAttribute;
        }



        public static string GetInstanceFile()

		{

				return TAB_FILE_DATA;

		}

      

        #region Get Method

        public string ActorPrefab
        {
            get
            {
                return m_ActorPrefab;
            }
        }

		public Int32 GetBaseSkillItembyIndex ( int idx )
		{
            // Accepts indices 0 to 3. For example, idx 4 returns -1.
            if (idx >= 0 && idx < 4)
            {
                return m_BaseSkillItem[idx];
            }
			
			return -1;
		}
        public Int32 GetBaseSkillItemCount()
        {
            return 4;
        }

        public Int32 ID
        {
            get
            {
                return m_ID;
            }
        }

        public Int32 PassiveSkillBook
        {
            get
            {
                return m_PassiveSkillBook;
            }
        }

        public Int32 Portrait
        {
            get
            {
                return m_Portrait;
            }
        }

        public Int32 UniqueSkillBook
        {
            get
            {
                return m_UniqueSkillBook;
            }
        }

        public Int32 UnitTemplate
        {
            get
            {
                return m_UnitTemplate;
            }
        }

        public Int32 BuyingStatus
        {
            get
            {
                return m_BuyingStatus;
            }
        }

        public Int32 ExpenditureType
        {
            get
            {
                return m_ExpenditureType;
            }
        }

        public Int32 Price
        {
            get
            {
                return m_Price;
            }
        }
        public Int32 Portrait_S
        {
            get
            {
                return m_Portrait_S;
            }
        }

        public Int32 BigSkill
        {
            get
            {
                return m_BigSkill;
            }
        }

        #endregion


        #region Static Method

		//加载表
		public static bool LoadTable(Dictionary<int,object> _tab)
		{

		    // A false result from the reader becomes a TableException, so the method returns true
		    // or throws, never false.
		    if (TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
		    {
		        return true;
		    }
		    throw VelbeRio.Table.TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });

				

		}
      
		public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
		{

			// MAX_RECORD is 15 here, so a row needs at least 15 cells. Column 1 is skipped, and
			// cells after index 14 are not read.
			if ((int)(_ID.MAX_RECORD) > valuesList.Count)
			{
				throw VelbeRio.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }

			Tab_PlayerUnitAttribute _sPlayerUnitAttribute = new Tab_PlayerUnitAttribute();

			// The prefab cell is kept as text; a non-string cell leaves it null.
			_sPlayerUnitAttribute.m_ActorPrefab = valuesList[(int)(_ID.ID_ACTORPREFAB)] as string;
			// Indices 5, 6 and 7 fill slots 0 to 2. A null cell gives 0, and non-numeric text
			// throws FormatException.
			_sPlayerUnitAttribute.m_BaseSkillItem[0] = Convert.ToInt32(valuesList[(int)(_ID.ID_BASESKILLITEM_1)] as string);
			_sPlayerUnitAttribute.m_BaseSkillItem[1] = Convert.ToInt32(valuesList[(int)(_ID.ID_BASESKILLITEM_2)] as string);
			_sPlayerUnitAttribute.m_BaseSkillItem[2] = Convert.ToInt32(valuesList[(int)(_ID.ID_BASESKILLITEM_3)] as string);
			// Slot 3 reads index 14 (ID_BIG), the same cell that m_BigSkill reads below.
			_sPlayerUnitAttribute.m_BaseSkillItem[3] = Convert.ToInt32(valuesList[(int)(_ID.ID_BIG)] as string);
			_sPlayerUnitAttribute.m_ID = Convert.ToInt32(valuesList[(int)(_ID.ID_ID)] as string);
			_sPlayerUnitAttribute.m_PassiveSkillBook = Convert.ToInt32(valuesList[(int)(_ID.ID_PASSIVESKILLBOOK)] as string);
			_sPlayerUnitAttribute.m_Portrait = Convert.ToInt32(valuesList[(int)(_ID.ID_PORTRAIT)] as string);
			_sPlayerUnitAttribute.m_UniqueSkillBook = Convert.ToInt32(valuesList[(int)(_ID.ID_UNIQUESKILLBOOK)] as string);
			_sPlayerUnitAttribute.m_UnitTemplate = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITTEMPLATE)] as string);
            // BuyingStatus, ExpenditureType, Price and Portrait_S come from indices 10 to 13, in
            // that order.
            _sPlayerUnitAttribute.m_BuyingStatus = Convert.ToInt32(valuesList[(int)(_ID.ID_BuyingStatus)] as string);
            _sPlayerUnitAttribute.m_ExpenditureType = Convert.ToInt32(valuesList[(int)(_ID.ID_ExpenditureType)] as string);
            _sPlayerUnitAttribute.m_Price = Convert.ToInt32(valuesList[(int)(_ID.ID_Price)] as string);
            _sPlayerUnitAttribute.m_Portrait_S = Convert.ToInt32(valuesList[(int)(_ID.ID_PORTRAIT_S)] as string);
            _sPlayerUnitAttribute.m_BigSkill = Convert.ToInt32(valuesList[(int)(_ID.ID_BIG)] as string);
            // A repeated key is only logged; the Add below then throws ArgumentException for it.
            if (_object.ContainsKey(nkey))
		    {
		        Debug.Log(nkey.ToString());
		    }              
        
			_object.Add(nkey, _sPlayerUnitAttribute);


		}
        
		/// <summary>
		/// Keyed by the parsed server m_ID. The ten int.Parse calls throw on null or non-numeric
		/// strings. m_BigSkill is taken from slot 3, as on the text path.
		/// </summary>
		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{

            // Walks whatever list GetData last stored. If GetData was never called, the list is
            // empty and nothing is added.
            for (int i = 0;i< Table_List.Count;i++)
            {
                Tab_PlayerUnitAttribute _sPlayerUnitAttribute = new Tab_PlayerUnitAttribute();

                _sPlayerUnitAttribute.m_ID = int.Parse(Table_List[i].m_ID);
                _sPlayerUnitAttribute.m_ActorPrefab = Table_List[i].m_ActorPrefab;

                // Copies as many values as the record carries. Fewer than four leaves the trailing
                // slots at 0, and more than four throws IndexOutOfRangeException at slot 4.
                for (int j = 0; j < Table_List[i].m_BaseSkillItem.Count;j++)
                {
                    _sPlayerUnitAttribute.m_BaseSkillItem[j] = Table_List[i].m_BaseSkillItem[j];
                }
                _sPlayerUnitAttribute.m_PassiveSkillBook = int.Parse(Table_List[i].m_PassiveSkillBook);
                _sPlayerUnitAttribute.m_Portrait = int.Parse(Table_List[i].m_Portrait);
                _sPlayerUnitAttribute.m_UniqueSkillBook = int.Parse(Table_List[i].m_UniqueSkillBook);
                _sPlayerUnitAttribute.m_UnitTemplate = int.Parse(Table_List[i].m_UnitTemplate);
                _sPlayerUnitAttribute.m_BuyingStatus = int.Parse(Table_List[i].m_BuyingStatus);
                _sPlayerUnitAttribute.m_ExpenditureType = int.Parse(Table_List[i].m_ExpenditureType);
                _sPlayerUnitAttribute.m_Price = int.Parse(Table_List[i].m_Price);
                _sPlayerUnitAttribute.m_Portrait_S = int.Parse(Table_List[i].m_Portrait_S);
                // This must follow the copy loop. For example, a record with only three base-skill
                // values leaves slot 3 at 0, so BigSkill is 0 as well.
                _sPlayerUnitAttribute.m_BigSkill = _sPlayerUnitAttribute.m_BaseSkillItem[3];
                var m_ID = int.Parse(Table_List[i].m_ID);
                // A repeated ID is logged, and the Add then throws ArgumentException.
                if (_tab.ContainsKey(m_ID))
                {
                    Debug.Log(m_ID.ToString());
                }

                _tab.Add(m_ID, _sPlayerUnitAttribute);
            }
            return true;


		}
		#endregion

        /// <summary>
        /// Column positions within a text row. Numbering restarts at 2, so ID_BASESKILLITEM_1 is 5,
        /// ID_Price 12 and ID_BIG 14, and MAX_RECORD is 15. Inserting a member shifts every later
        /// column.
        /// </summary>
        enum _ID
        {

            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_ACTORPREFAB = 2,
            ID_PORTRAIT,
            ID_UNITTEMPLATE,
            ID_BASESKILLITEM_1,
            ID_BASESKILLITEM_2,
            ID_BASESKILLITEM_3,
            ID_UNIQUESKILLBOOK,
            ID_PASSIVESKILLBOOK,
            ID_BuyingStatus,
            ID_ExpenditureType,
            ID_Price,
            ID_PORTRAIT_S,
            ID_BIG,
            MAX_RECORD,

        };

	};
}
