/*
 * Holds one NPC unit row per instance and fills an int-keyed dictionary with such rows from one of
 * two sources. LoadTable hands the text file path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable turns one ArrayList of string cells into a row,
 * using the column positions in the _ID enum. The server route needs GetData, which is reachable
 * through Init, to run first so that the static Table_List holds the records; LoadTableByNet then
 * converts each record and keys it by its parsed ID. Row fields are set only inside these two
 * static loaders, so rows are read-only afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoMsg;
using UnityEngine;

namespace VelbeRio.Table
{


    [Serializable]
	public class Tab_NpcUnitAttribute
	{
		#region Values
      
		private const string TAB_FILE_DATA = "Table/public/unit/NpcUnitAttribute.txt";
      
		static         Tab_NpcUnitAttribute                           m_init = null;

		private Int32                   m_AI;
		private string                  m_ActorPrefab;
		private Int32                   m_ID;
		private Int32                   m_Name;
		private Int32                   m_Portrait;
		/// <summary>
		/// Fixed at ten slots. Both loaders write into it by position, and GetSkillTemplatebyIndex
		/// and GetSkillTemplateCount hard-code the same 10, so all three must change together.
		/// </summary>
		private Int32[]                 m_SkillTemplate = new int[10];
		private Int32                   m_UnitCamp;
		private Int32                   m_UnitTemplate;
		private Int32                   m_UnitType;

		#endregion

		public Tab_NpcUnitAttribute()
		{
		}

	    /// <summary>
	    /// Static and shared by every instance. GetData replaces it and LoadTableByNet reads it, so
	    /// until GetData runs the list is empty and LoadTableByNet adds nothing yet returns true.
	    /// </summary>
	    private static List<T_NpcUnitAttribute> Table_List = new List<T_NpcUnitAttribute>(); 

		public static Tab_NpcUnitAttribute  Init
		{
			get
			{
				// Created on first access and reused afterwards. Its row fields stay at their
				// defaults, because the loaders fill only the new instances they create.
				if (m_init == null)
				{
					m_init = new Tab_NpcUnitAttribute();
				}
				return m_init;
			}

		}
        public void GetData(Data_NpcUnitAttributeBack data_back)
        {
            // Stores a reference to the server list, not a copy. Its records are read later, when
            // LoadTableByNet runs.
            Table_List = data_back.table_NpcUnitAttribute;
        }



        public static string GetInstanceFile()

		{

				return TAB_FILE_DATA;

		}

      

        #region Get Method

        public Int32 AI
        {
            get
            {
                return m_AI;
            }
        }

        public string ActorPrefab
        {
            get
            {
                return m_ActorPrefab;
            }
        }

        public Int32 ID
        {
            get
            {
                return m_ID;
            }
        }

        public Int32 Name
        {
            get
            {
                return m_Name;
            }
        }

        public Int32 Portrait
        {
            get
            {
                return m_Portrait;
            }
        }

		public Int32 GetSkillTemplatebyIndex ( int idx )
		{
            // Accepts indices 0 to 9. For example, idx 10 or -1 returns -1 without touching the
            // array.
            if (idx >= 0 && idx < 10)
            {
                return m_SkillTemplate[idx];
            }
			
			return -1;
		}
        public Int32 GetSkillTemplateCount()
        {
            return 10;
        }

        public Int32 UnitCamp
        {
            get
            {
                return m_UnitCamp;
            }
        }

        public Int32 UnitTemplate
        {
            get
            {
                return m_UnitTemplate;
            }
        }

        public Int32 UnitType
        {
            get
            {
                return m_UnitType;
            }
        }

      

        #endregion


        #region Static Method

		//加载表
		public static bool LoadTable(Dictionary<int,object> _tab)
		{

		    // A false result from the reader is turned into a TableException, so this method
		    // either returns true or throws.
		    if (TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
		    {
		        return true;
		    }
		    throw VelbeRio.Table.TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });

				

		}
      
		public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
		{

			// Only short rows are rejected. MAX_RECORD is 19, so a row of 18 cells throws, while a
			// row of 19 or more passes and any cells after index 18 are ignored.
			if ((int)(_ID.MAX_RECORD) > valuesList.Count)
			{
				throw VelbeRio.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }

			Tab_NpcUnitAttribute _sNpcUnitAttribute = new Tab_NpcUnitAttribute();

			// Each cell is cast with as string, so a non-string cell becomes null and
			// Convert.ToInt32 turns it into 0, while non-numeric text throws FormatException.
			// Column 1 is never read, because the enum jumps from 0 to 2.
			_sNpcUnitAttribute.m_AI = Convert.ToInt32(valuesList[(int)(_ID.ID_AI)] as string);
			_sNpcUnitAttribute.m_ActorPrefab = valuesList[(int)(_ID.ID_ACTORPREFAB)] as string;
			_sNpcUnitAttribute.m_ID = Convert.ToInt32(valuesList[(int)(_ID.ID_ID)] as string);
			_sNpcUnitAttribute.m_Name = Convert.ToInt32(valuesList[(int)(_ID.ID_NAME)] as string);
			_sNpcUnitAttribute.m_Portrait = Convert.ToInt32(valuesList[(int)(_ID.ID_PORTRAIT)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[0] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_1)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[1] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_2)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[2] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_3)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[3] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_4)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[4] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_5)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[5] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_6)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[6] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_7)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[7] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_8)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[8] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_9)] as string);
			_sNpcUnitAttribute.m_SkillTemplate[9] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILLTEMPLATE_10)] as string);
			_sNpcUnitAttribute.m_UnitCamp = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITCAMP)] as string);
			_sNpcUnitAttribute.m_UnitTemplate = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITTEMPLATE)] as string);
			_sNpcUnitAttribute.m_UnitType = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITTYPE)] as string);
		    // A repeated key is only logged here; the Add below then throws ArgumentException for
		    // it.
		    if (_object.ContainsKey(nkey))
		    {
		        Debug.Log(nkey.ToString());
		    }              
        
			_object.Add(nkey, _sNpcUnitAttribute);


		}
        
		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{

            // The server fields go through int.Parse, which throws on null or non-numeric text; on
            // the text path a null cell gives 0 instead.
            for (int i = 0;i< Table_List.Count;i++)
            {
                Tab_NpcUnitAttribute _sNpcUnitAttribute = new Tab_NpcUnitAttribute();

                _sNpcUnitAttribute.m_ID = int.Parse(Table_List[i].m_ID);
                _sNpcUnitAttribute.m_AI = int.Parse(Table_List[i].m_AI);
                _sNpcUnitAttribute.m_ActorPrefab = Table_List[i].m_ActorPrefab;
                _sNpcUnitAttribute.m_Name = int.Parse(Table_List[i].m_Name);
                _sNpcUnitAttribute.m_Portrait = int.Parse(Table_List[i].m_Portrait);
                // Copies as many skill values as the record carries. With fewer than ten, the
                // remaining slots stay 0; with more than ten, the copy throws
                // IndexOutOfRangeException at slot 10.
                for (int j = 0; j < Table_List[i].m_SkillTemplate.Count; j++)
                {
                    _sNpcUnitAttribute.m_SkillTemplate[j] = Table_List[i].m_SkillTemplate[j];
                }

                _sNpcUnitAttribute.m_UnitCamp = int.Parse(Table_List[i].m_UnitCamp);
                _sNpcUnitAttribute.m_UnitTemplate = int.Parse(Table_List[i].m_UnitTemplate);
                _sNpcUnitAttribute.m_UnitType = int.Parse(Table_List[i].m_UnitType);
                // The key is the record's own ID field, parsed again here. The text path instead
                // keys by the nkey its reader supplies.
                var m_ID = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(m_ID))
                {
                    Debug.Log(m_ID.ToString());
                }

                _tab.Add(m_ID, _sNpcUnitAttribute);
            }
            return true;


		}
		#endregion

        /// <summary>
        /// Column positions within a text row. Numbering restarts at 2, so ID_UNITCAMP is 3,
        /// ID_ACTORPREFAB 4, ID_SKILLTEMPLATE_1 9 and ID_SKILLTEMPLATE_10 18. MAX_RECORD, at 19, is
        /// the minimum cell count. Inserting a member shifts every later column.
        /// </summary>
        enum _ID
        {

            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_UNITTYPE = 2,
            ID_UNITCAMP,
            ID_ACTORPREFAB,
            ID_PORTRAIT,
            ID_NAME,
            ID_AI,
            ID_UNITTEMPLATE,
            ID_SKILLTEMPLATE_1,
            ID_SKILLTEMPLATE_2,
            ID_SKILLTEMPLATE_3,
            ID_SKILLTEMPLATE_4,
            ID_SKILLTEMPLATE_5,
            ID_SKILLTEMPLATE_6,
            ID_SKILLTEMPLATE_7,
            ID_SKILLTEMPLATE_8,
            ID_SKILLTEMPLATE_9,
            ID_SKILLTEMPLATE_10,
            MAX_RECORD,

        };

	};
}
