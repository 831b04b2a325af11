/*
 * Holds one row per instance: an ID, a prefab string, a life point value and three parallel
 * five-slot arrays. Rows are loaded into an int-keyed dictionary. The text route hands
 * SerializableTable to TableManager.ReaderPList, and SerializableTable maps cells by the _ID
 * positions. The server route needs GetData, reachable through Init, to set the static Table_List
 * before LoadTableByNet runs. Slot k of the three arrays is filled from one group of three
 * adjacent cells in the file, so the arrays share their index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoMsg;
using UnityEngine;

namespace VelbeRio.Table
{


    [Serializable]
	public class Tab_PowerUpBox
	{
		#region Values
      
		private const string TAB_FILE_DATA = "Table/public/gate/PowerUpBox.txt";
      
		static         Tab_PowerUpBox                           m_init = null;

		/// <summary>
		/// All three arrays have five slots, matching the bound 5 used by their index getters and
		/// count methods.
		/// </summary>
		private Int32[]                 m_DropWeight = new int[5];
		private Int32                   m_ID;
		private Int32                   m_LifePoint;
		private Int32[]                 m_PowerUpEffect = new int[5];
		private string                  m_Prefab;
		private Int32[]                 m_Skill = new int[5];

		#endregion

		public Tab_PowerUpBox()
		{
		}

	    /// <summary>
	    /// Static and shared. GetData replaces it and LoadTableByNet reads it, and it is empty
	    /// until GetData runs.
	    /// </summary>
	    private static List<T_PowerUpBox> Table_List = new List<T_PowerUpBox>(); 

		public static Tab_PowerUpBox  Init
		{
			get
			{
				if (m_init == null)
				{
					// Created on first access and reused; its own fields stay at their defaults.
					m_init = new Tab_PowerUpBox();
				}
				return m_init;
			}

		}
        public void GetData(Data_PowerUpBoxBack data_back)
        {
            Table_List = data_back.table_PowerUpBox;
        }



        public static string GetInstanceFile()

		{

				return TAB_FILE_DATA;

		}

      

        #region Get Method

		public Int32 GetDropWeightbyIndex ( int idx )
		{
            // Accepts indices 0 to 4, and any other index returns -1. The effect and skill getters
            // below follow the same rule.
            if (idx >= 0 && idx < 5)
            {
                return m_DropWeight[idx];
            }
			
			return -1;
		}
        public Int32 GetDropWeightCount()
        {
            return 5;
        }

        public Int32 ID
        {
            get
            {
                return m_ID;
            }
        }

        public Int32 LifePoint
        {
            get
            {
                return m_LifePoint;
            }
        }

		public Int32 GetPowerUpEffectbyIndex ( int idx )
		{
            if (idx >= 0 && idx < 5)
            {
                return m_PowerUpEffect[idx];
            }
			
			return -1;
		}
        public Int32 GetPowerUpEffectCount()
        {
            return 5;
        }

        public string Prefab
        {
            get
            {
                return m_Prefab;
            }
        }

		public Int32 GetSkillbyIndex ( int idx )
		{
            if (idx >= 0 && idx < 5)
            {
                return m_Skill[idx];
            }
			
			return -1;
		}
        public Int32 GetSkillCount()
        {
            return 5;
        }

      

        #endregion


        #region Static Method

		//加载表
		public static bool LoadTable(Dictionary<int,object> _tab)
		{

		    // A false result from the reader becomes a TableException, so the method returns true
		    // or throws.
		    if (TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
		    {
		        return true;
		    }
		    throw VelbeRio.Table.TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });

				

		}
      
		public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
		{

			// MAX_RECORD is 19, so rows need at least 19 cells. Column 1 and any cells after index
			// 18 are never read.
			if ((int)(_ID.MAX_RECORD) > valuesList.Count)
			{
				throw VelbeRio.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }

			Tab_PowerUpBox _sPowerUpBox = new Tab_PowerUpBox();

			// Drop weight slot k reads index 5 + 3k, with the effect cell just before it (4 + 3k)
			// and the skill cell just after it (6 + 3k). For example, slot 4 reads indices 16, 17
			// and 18.
			_sPowerUpBox.m_DropWeight[0] = Convert.ToInt32(valuesList[(int)(_ID.ID_DROPWEIGHT_1)] as string);
			_sPowerUpBox.m_DropWeight[1] = Convert.ToInt32(valuesList[(int)(_ID.ID_DROPWEIGHT_2)] as string);
			_sPowerUpBox.m_DropWeight[2] = Convert.ToInt32(valuesList[(int)(_ID.ID_DROPWEIGHT_3)] as string);
			_sPowerUpBox.m_DropWeight[3] = Convert.ToInt32(valuesList[(int)(_ID.ID_DROPWEIGHT_4)] as string);
			_sPowerUpBox.m_DropWeight[4] = Convert.ToInt32(valuesList[(int)(_ID.ID_DROPWEIGHT_5)] as string);
			_sPowerUpBox.m_ID = Convert.ToInt32(valuesList[(int)(_ID.ID_ID)] as string);
			_sPowerUpBox.m_LifePoint = Convert.ToInt32(valuesList[(int)(_ID.ID_LIFEPOINT)] as string);
			_sPowerUpBox.m_PowerUpEffect[0] = Convert.ToInt32(valuesList[(int)(_ID.ID_POWERUPEFFECT_1)] as string);
			_sPowerUpBox.m_PowerUpEffect[1] = Convert.ToInt32(valuesList[(int)(_ID.ID_POWERUPEFFECT_2)] as string);
			_sPowerUpBox.m_PowerUpEffect[2] = Convert.ToInt32(valuesList[(int)(_ID.ID_POWERUPEFFECT_3)] as string);
			_sPowerUpBox.m_PowerUpEffect[3] = Convert.ToInt32(valuesList[(int)(_ID.ID_POWERUPEFFECT_4)] as string);
			_sPowerUpBox.m_PowerUpEffect[4] = Convert.ToInt32(valuesList[(int)(_ID.ID_POWERUPEFFECT_5)] as string);
			// The prefab cell is kept as text; a non-string cell leaves it null.
			_sPowerUpBox.m_Prefab = valuesList[(int)(_ID.ID_PREFAB)] as string;
			_sPowerUpBox.m_Skill[0] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILL_1)] as string);
			_sPowerUpBox.m_Skill[1] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILL_2)] as string);
			_sPowerUpBox.m_Skill[2] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILL_3)] as string);
			_sPowerUpBox.m_Skill[3] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILL_4)] as string);
			_sPowerUpBox.m_Skill[4] = Convert.ToInt32(valuesList[(int)(_ID.ID_SKILL_5)] as string);
		    // A repeated key is only logged; the Add below then throws ArgumentException.
		    if (_object.ContainsKey(nkey))
		    {
		        Debug.Log(nkey.ToString());
		    }              
        
			_object.Add(nkey, _sPowerUpBox);


		}
        
		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{

            for (int i = 0;i< Table_List.Count;i++)
            {
                Tab_PowerUpBox _sPowerUpBox = new Tab_PowerUpBox();

                // ID and LifePoint go through int.Parse, which throws on null or non-numeric text.
                _sPowerUpBox.m_ID = int.Parse(Table_List[i].m_ID);
                // The three arrays are copied independently, each by its own list count. A short
                // list leaves zeros in its array, and a list longer than five throws
                // IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_DropWeight.Count;j++)
                {
                    _sPowerUpBox.m_DropWeight[j] = Table_List[i].m_DropWeight[j];
                }
                _sPowerUpBox.m_LifePoint = int.Parse(Table_List[i].m_LifePoint);
                for (int j = 0; j < Table_List[i].m_PowerUpEffect.Count; j++)
                {
                    _sPowerUpBox.m_PowerUpEffect[j] = Table_List[i].m_PowerUpEffect[j];
                }
                _sPowerUpBox.m_Prefab = Table_List[i].m_Prefab;
                for (int j = 0; j < Table_List[i].m_Skill.Count; j++)
                {
                    _sPowerUpBox.m_Skill[j] = Table_List[i].m_Skill[j];
                }
                // Keyed by the parsed ID field; a repeated ID is logged, and the Add then throws.
                var m_ID = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(m_ID))
                {
                    Debug.Log(m_ID.ToString());
                }

                _tab.Add(m_ID, _sPowerUpBox);
            }
            return true;


		}
		#endregion

        /// <summary>
        /// Column positions within a text row. Numbering restarts at 2, followed by repeating
        /// groups of effect, drop weight and skill, so ID_SKILL_5 is 18 and MAX_RECORD is 19.
        /// </summary>
        enum _ID
        {

            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_PREFAB = 2,
            ID_LIFEPOINT,
            ID_POWERUPEFFECT_1,
            ID_DROPWEIGHT_1,
            ID_SKILL_1,
            ID_POWERUPEFFECT_2,
            ID_DROPWEIGHT_2,
            ID_SKILL_2,
            ID_POWERUPEFFECT_3,
            ID_DROPWEIGHT_3,
            ID_SKILL_3,
            ID_POWERUPEFFECT_4,
            ID_DROPWEIGHT_4,
            ID_SKILL_4,
            ID_POWERUPEFFECT_5,
            ID_DROPWEIGHT_5,
            ID_SKILL_5,
            MAX_RECORD,

        };

	};
}
