/*
 * Builds Tab_PrefabEffectChange records from a data table and stores them in an integer-keyed
 * dictionary. The records come either from the file that GetInstanceFile names, through LoadTable
 * and SerializableTable, or from a network message through GetData and then LoadTableByNet. The
 * two loaders share the static Table_List. Once built, a record is read only through getters and
 * bounded index lookups.
 */
namespace VelbeRio.Table
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    [Serializable]
    public class Tab_PrefabEffectChange
    {
        /// <summary>
        /// These five prefab names are filled from columns 4, 7, 10, 13 and 16 when loading from
        /// the file. The network loader fills only as many as the message carries and leaves the
        /// other slots null.
        /// </summary>
        private string[] m_CheckPrefab = new string[5];
        private int m_DefaultEffectBossHero;
        private int m_DefaultEffectNormal;
        private int[] m_EffectBossHero = new int[5];
        private int[] m_EffectNormal = new int[5];
        private int m_ID;
        /// <summary>
        /// Init hands out this shared instance. Nothing in the class fills its fields, so every
        /// getter on it returns defaults: 0, null, or zeroed arrays.
        /// </summary>
        private static Tab_PrefabEffectChange m_init;
        /// <summary>
        /// These are column positions in a row. Columns 2 and 3 hold the defaults. From column 4,
        /// the five slots repeat in groups of three: check prefab, normal effect, boss/hero effect.
        /// Slot 5 therefore sits at 4+3×4 = 16, 17 and 18. Column 1 is never read, and MAX_RECORD
        /// (19) is one past the highest column used.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_CHECKPREFAB_1 = 4,
            ID_CHECKPREFAB_2 = 7,
            ID_CHECKPREFAB_3 = 10,
            ID_CHECKPREFAB_4 = 13,
            ID_CHECKPREFAB_5 = 0x10,
            ID_DEFAULTEFFECTBOSSHERO = 3,
            ID_DEFAULTEFFECTNORMAL = 2,
            ID_EFFECTBOSSHERO_1 = 6,
            ID_EFFECTBOSSHERO_2 = 9,
            ID_EFFECTBOSSHERO_3 = 12,
            ID_EFFECTBOSSHERO_4 = 15,
            ID_EFFECTBOSSHERO_5 = 0x12,
            ID_EFFECTNORMAL_1 = 5,
            ID_EFFECTNORMAL_2 = 8,
            ID_EFFECTNORMAL_3 = 11,
            ID_EFFECTNORMAL_4 = 14,
            ID_EFFECTNORMAL_5 = 0x11,
            ID_ID = 0,
            MAX_RECORD = 0x13
        }

        /// <summary>
        /// Accepts idx 0 to 4, the bound GetCheckPrefabCount reports. Any other idx returns
        /// string.Empty instead of throwing.
        /// </summary>
        public string GetCheckPrefabbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 5))
            {
                return this.m_CheckPrefab[idx];
            }
            return string.Empty;
        }

        public int GetCheckPrefabCount()
        {
            return 5;
        }

        /// <summary>
        /// An out-of-range idx, such as 5, returns -1. GetEffectNormalbyIndex uses the same rule.
        /// </summary>
        public int GetEffectBossHerobyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 5))
            {
                return this.m_EffectBossHero[idx];
            }
            return -1;
        }

        public int GetEffectBossHeroCount()
        {
            return 5;
        }

        public int GetEffectNormalbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 5))
            {
                return this.m_EffectNormal[idx];
            }
            return -1;
        }

        public int GetEffectNormalCount()
        {
            return 5;
        }

        public static Tab_PrefabEffectChange Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_PrefabEffectChange();
                }
                return m_init;
            }
        }

        public int DefaultEffectBossHero
        {
            get
            {
                return this.m_DefaultEffectBossHero;
            }
        }

        public int DefaultEffectNormal
        {
            get
            {
                return this.m_DefaultEffectNormal;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
        }
        private const string TAB_FILE_DATA = "Table/client/skill/PrefabEffectChange.txt";

        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_PrefabEffectChange.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Builds one record and adds it under nkey, the key the caller passes, not the ID parsed
        /// from column 0. Rows with fewer than 19 values throw before anything is added. Longer
        /// rows pass, and their extra values are ignored.
        /// </summary>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            if (19 > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }
            Tab_PrefabEffectChange change = new Tab_PrefabEffectChange();
			change.m_CheckPrefab[0] = valuesList[4] as string;
			change.m_CheckPrefab[1] = valuesList[7] as string;
			change.m_CheckPrefab[2] = valuesList[10] as string;
			change.m_CheckPrefab[3] = valuesList[13] as string;
			change.m_CheckPrefab[4] = valuesList[0x10] as string;
			change.m_DefaultEffectBossHero = Convert.ToInt32(valuesList[3] as string);
			change.m_DefaultEffectNormal = Convert.ToInt32(valuesList[2] as string);
			change.m_EffectBossHero[0] = Convert.ToInt32(valuesList[6] as string);
			change.m_EffectBossHero[1] = Convert.ToInt32(valuesList[9] as string);
			change.m_EffectBossHero[2] = Convert.ToInt32(valuesList[12] as string);
			change.m_EffectBossHero[3] = Convert.ToInt32(valuesList[15] as string);
			change.m_EffectBossHero[4] = Convert.ToInt32(valuesList[0x12] as string);
			change.m_EffectNormal[0] = Convert.ToInt32(valuesList[5] as string);
			change.m_EffectNormal[1] = Convert.ToInt32(valuesList[8] as string);
			change.m_EffectNormal[2] = Convert.ToInt32(valuesList[11] as string);
			change.m_EffectNormal[3] = Convert.ToInt32(valuesList[14] as string);
			change.m_EffectNormal[4] = Convert.ToInt32(valuesList[0x11] as string);
			change.m_ID = Convert.ToInt32(valuesList[0] as string);
			// A duplicate key is only logged. Dictionary.Add then throws ArgumentException, so the
			// first record under that key stays.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(Convert.ToString(nkey));
			}
			_object.Add(nkey, change);
        }


        //添加从网络那边加载
        private static System.Collections.Generic.List<ProtoMsg.T_PrefabEffectChange> Table_List = new System.Collections.Generic.List<ProtoMsg.T_PrefabEffectChange>();
        /// <summary>
        /// Replaces the static list that LoadTableByNet reads. Calling this on any instance, such
        /// as Init, therefore affects the next network load.
        /// </summary>
        public void GetData(ProtoMsg.Data_PrefabEffectChangeBack data_back)
        {
            Table_List = data_back.table_PrefabEffectChange;
        }
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
        /// <summary>
        /// Turns every entry stored by GetData into a record keyed by its parsed m_ID. If GetData
        /// was never called, the list is empty and nothing is added. Entries converted before a
        /// failing one remain in _tab.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
			for(int i = 0; i < Table_List.Count; i++)
			{
				Tab_PrefabEffectChange table = new Tab_PrefabEffectChange();
				table.m_ID = int.Parse(Table_List[i].m_ID);
				// Copies as many names as the entry holds into the five-slot array, so an entry
				// must carry at most five.
				for(int j = 0; j < Table_List[i].m_CheckPrefab.Count; j++)
				{
					table.m_CheckPrefab[j] = Table_List[i].m_CheckPrefab[j];
				}
				table.m_DefaultEffectBossHero = int.Parse(Table_List[i].m_DefaultEffectBossHero);
				table.m_DefaultEffectNormal = int.Parse(Table_List[i].m_DefaultEffectNormal);
				for(int j = 0; j < Table_List[i].m_EffectBossHero.Count; j++)
				{
					table.m_EffectBossHero[j] = Table_List[i].m_EffectBossHero[j];
				}
				for(int j = 0; j < Table_List[i].m_EffectNormalc.Count; j++)
				{
					table.m_EffectNormal[j] = Table_List[i].m_EffectNormalc[j];
				}
				
				int nkey = int.Parse(Table_List[i].m_ID);
				if (_tab.ContainsKey(nkey))
				{
					Debug.Log(Convert.ToString(nkey));
				}
				_tab.Add(nkey, table);
			}
            return true;
        }
    }
}
