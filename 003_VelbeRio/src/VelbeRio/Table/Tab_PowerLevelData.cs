/*
 * Holds one row of integers per instance, made of an ID, two single values and two four-slot
 * arrays, and loads such rows into an int-keyed dictionary. The text route hands SerializableTable
 * to TableManager.ReaderPList, and SerializableTable maps cells by the _ID positions. The server
 * route needs GetData, reachable through Init, to set the static Table_List before LoadTableByNet
 * converts each record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoMsg;
using UnityEngine;

namespace VelbeRio.Table
{


    [Serializable]
	public class Tab_PowerLevelData
	{
		#region Values
      
		private const string TAB_FILE_DATA = "Table/public/unit/PowerLevelData.txt";
      
		static         Tab_PowerLevelData                           m_init = null;

		private Int32                   m_HpBarCount;
		private Int32                   m_ID;
		private Int32                   m_PlayerLvUpCost;
		/// <summary>
		/// Both arrays have four slots, matching the bound 4 in their index getters and count
		/// methods.
		/// </summary>
		private Int32[]                 m_UnitAttack = new int[4];
		private Int32[]                 m_UnitHp = new int[4];

		#endregion

		public Tab_PowerLevelData()
		{
		}

	    /// <summary>
	    /// Static and shared. GetData replaces it and LoadTableByNet reads it, and while it is
	    /// empty LoadTableByNet adds nothing and returns true.
	    /// </summary>
	    private static List<T_PowerLevelData> Table_List = new List<T_PowerLevelData>(); 

		public static Tab_PowerLevelData  Init
		{
			get
			{
				if (m_init == null)
				{
					// Created on first access and then reused; its own fields stay at their
					// defaults.
					m_init = new Tab_PowerLevelData();
				}
				return m_init;
			}

		}
        public void GetData(Data_PowerLevelDataBack data_back)
        {
            Table_List = data_back.table_PowerLevelData;
        }



        public static string GetInstanceFile()

		{

				return TAB_FILE_DATA;

		}

      

        #region Get Method

        public Int32 HpBarCount
        {
            get
            {
                return m_HpBarCount;
            }
        }

        public Int32 ID
        {
            get
            {
                return m_ID;
            }
        }

        public Int32 PlayerLvUpCost
        {
            get
            {
                return m_PlayerLvUpCost;
            }
        }

		public Int32 GetUnitAttackbyIndex ( int idx )
		{
            // Accepts indices 0 to 3; any other index, such as 4, returns -1. GetUnitHpbyIndex
            // below follows the same rule.
            if (idx >= 0 && idx < 4)
            {
                return m_UnitAttack[idx];
            }
			
			return -1;
		}
        public Int32 GetUnitAttackCount()
        {
            return 4;
        }

		public Int32 GetUnitHpbyIndex ( int idx )
		{
            if (idx >= 0 && idx < 4)
            {
                return m_UnitHp[idx];
            }
			
			return -1;
		}
        public Int32 GetUnitHpCount()
        {
            return 4;
        }

      

        #endregion


        #region Static Method

		//加载表
		public static bool LoadTable(Dictionary<int,object> _tab)
		{

		    // A false result from the reader becomes a TableException, so callers see true or an
		    // exception.
		    if (TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
		    {
		        return true;
		    }
		    throw VelbeRio.Table.TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });

				

		}
      
		public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
		{

			// MAX_RECORD is 12, so rows of at least 12 cells pass. Column 1 and any cells after
			// index 11 are never read.
			if ((int)(_ID.MAX_RECORD) > valuesList.Count)
			{
				throw VelbeRio.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }

			Tab_PowerLevelData _sPowerLevelData = new Tab_PowerLevelData();

			_sPowerLevelData.m_HpBarCount = Convert.ToInt32(valuesList[(int)(_ID.ID_HPBARCOUNT)] as string);
			_sPowerLevelData.m_ID = Convert.ToInt32(valuesList[(int)(_ID.ID_ID)] as string);
			_sPowerLevelData.m_PlayerLvUpCost = Convert.ToInt32(valuesList[(int)(_ID.ID_PLAYERLVUPCOST)] as string);
			// In the file, health and attack cells alternate, so attack slot k reads index 5 + 2k
			// and health slot k reads index 4 + 2k. For example, slot 3 reads index 11 for attack
			// and index 10 for health.
			_sPowerLevelData.m_UnitAttack[0] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITATTACK_1)] as string);
			_sPowerLevelData.m_UnitAttack[1] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITATTACK_2)] as string);
			_sPowerLevelData.m_UnitAttack[2] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITATTACK_3)] as string);
			_sPowerLevelData.m_UnitAttack[3] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITATTACK_4)] as string);
			_sPowerLevelData.m_UnitHp[0] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITHP_1)] as string);
			_sPowerLevelData.m_UnitHp[1] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITHP_2)] as string);
			_sPowerLevelData.m_UnitHp[2] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITHP_3)] as string);
			_sPowerLevelData.m_UnitHp[3] = Convert.ToInt32(valuesList[(int)(_ID.ID_UNITHP_4)] as string);
		    // A repeated key is only logged; the following Add throws ArgumentException.
		    if (_object.ContainsKey(nkey))
		    {
		        Debug.Log(nkey.ToString());
		    }              
        
			_object.Add(nkey, _sPowerLevelData);


		}
        
		public static bool LoadTableByNet(Dictionary<int, object> _tab)
		{

            // The three scalar fields go through int.Parse, which throws on null or non-numeric
            // text.
            for (int i = 0;i< Table_List.Count;i++)
            {
                Tab_PowerLevelData _sPowerLevelData = new Tab_PowerLevelData();

                _sPowerLevelData.m_ID = int.Parse(Table_List[i].m_ID);
                _sPowerLevelData.m_HpBarCount = int.Parse(Table_List[i].m_HpBarCount);
                _sPowerLevelData.m_PlayerLvUpCost = int.Parse(Table_List[i].m_PlayerLvUpCost);

                // Each array is copied from its own list count. A shorter list leaves zeros, and a
                // list longer than four throws IndexOutOfRangeException.
                for (int j = 0; j < Table_List[i].m_UnitAttack.Count;j++)
                {
                    _sPowerLevelData.m_UnitAttack[j] = Table_List[i].m_UnitAttack[j];
                }
                for (int j = 0; j < Table_List[i].m_UnitHp.Count; j++)
                {
                    _sPowerLevelData.m_UnitHp[j] = Table_List[i].m_UnitHp[j];
                }
                // Keyed by the parsed ID field, not by a reader-supplied key. A repeated ID is
                // logged, and the Add then throws.
                var m_ID = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(m_ID))
                {
                    Debug.Log(m_ID.ToString());
                }

                _tab.Add(m_ID, _sPowerLevelData);
            }
            return true;


		}
		#endregion

        /// <summary>
        /// Column positions within a text row, numbered from 2 after ID_ID. Inserting a member
        /// shifts every later index and raises MAX_RECORD.
        /// </summary>
        enum _ID
        {

            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_HPBARCOUNT = 2,
            ID_PLAYERLVUPCOST,
            ID_UNITHP_1,
            ID_UNITATTACK_1,
            ID_UNITHP_2,
            ID_UNITATTACK_2,
            ID_UNITHP_3,
            ID_UNITATTACK_3,
            ID_UNITHP_4,
            ID_UNITATTACK_4,
            MAX_RECORD,

        };

	};
}
