/*
 * Loads Tab_RefreshDevice records into an integer-keyed dictionary. Each record holds about thirty
 * settings: check, create, end, close and event-finish values, point parameters, and a spawn cycle
 * range. The records come from the file that GetInstanceFile names, one row per record through
 * SerializableTable. They can also come from a network message that GetData stores in the static
 * Table_List for LoadTableByNet. Grouped settings are kept in fixed-size arrays read through
 * bounded index getters that return -1 out of range.
 */
namespace VelbeRio.Table
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using UnityEngine;

    [Serializable]
    public class Tab_RefreshDevice
    {
        /// <summary>
        /// This and m_ClosePar and m_EndPar hold three values each. m_EndPointPar and
        /// m_StartPointPar hold two.
        /// </summary>
        private int[] m_CheckPar = new int[3];
        private int m_CheckCycle;
        private int m_CheckType;
        private int m_CloseCheck;
        private int[] m_ClosePar = new int[3];
        /// <summary>
        /// The two cycle bounds are the only float fields. They are read from columns 19 and 20
        /// with the invariant culture.
        /// </summary>
        private float m_CreateCycleBottom;
        private float m_CreateCycleUpper;
        private int m_CreateEffect;
        private int m_CreateEndPoint;
        private int m_CreateMode;
        private int m_CreateNumber;
        private int m_CreateStartPoint;
        private int m_EndCheck;
        private int[] m_EndPar = new int[3];
        private int[] m_EndPointPar = new int[2];
        private int m_EventFinishCheck;
        private int m_EventFinishPar1;
        private int m_FristRefreshNumber;
        private int m_ID;
        private static Tab_RefreshDevice m_init;
        private int m_MoveType;
        private int m_NormalRefreshNumber;
        private int[] m_StartPointPar = new int[2];
        /// <summary>
        /// Kept as raw text from column 22. Neither loader interprets it.
        /// </summary>
        private string m_UnitSortPar;
        private int m_UnitSortType;
        /// <summary>
        /// Column positions in a row. The first columns run 2 CheckCycle, 3 CheckType, 4 to 6
        /// CheckPar, 7 CreateStartPoint, 8 and 9 StartPointPar, 10 CreateMode, 11 CreateEffect, 12
        /// MoveType and 13 CreateEndPoint. The rest run 14 and 15 EndPointPar, 16 to 18 refresh and
        /// create counts, 21 and 22 unit sorting, 23 to 26 end, 27 to 30 close, and 31 and 32 event
        /// finish. Column 1 is unused, and MAX_RECORD (33) is one past column 32.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_CHECKCYCLE = 2,
            ID_CHECKPAR_1 = 4,
            ID_CHECKPAR_2 = 5,
            ID_CHECKPAR_3 = 6,
            ID_CHECKTYPE = 3,
            ID_CLOSECHECK = 0x1b,
            ID_CLOSEPAR_1 = 0x1c,
            ID_CLOSEPAR_2 = 0x1d,
            ID_CLOSEPAR_3 = 30,
            ID_CREATECYCLEBOTTOM = 0x13,
            ID_CREATECYCLEUPPER = 20,
            ID_CREATEEFFECT = 11,
            ID_CREATEENDPOINT = 13,
            ID_CREATEMODE = 10,
            ID_CREATENUMBER = 0x12,
            ID_CREATESTARTPOINT = 7,
            ID_ENDCHECK = 0x17,
            ID_ENDPAR_1 = 0x18,
            ID_ENDPAR_2 = 0x19,
            ID_ENDPAR_3 = 0x1a,
            ID_ENDPOINTPAR_1 = 14,
            ID_ENDPOINTPAR_2 = 15,
            ID_EVENTFINISHCHECK = 0x1f,
            ID_EVENTFINISHPAR_1 = 0x20,
            ID_FRISTREFRESHNUMBER = 0x10,
            ID_ID = 0,
            ID_MOVETYPE = 12,
            ID_NORMALREFRESHNUMBER = 0x11,
            ID_STARTPOINTPAR_1 = 8,
            ID_STARTPOINTPAR_2 = 9,
            ID_UNITSORTPAR = 0x16,
            ID_UNITSORTTYPE = 0x15,
            MAX_RECORD = 0x21
        }

        public int CheckCycle
        {
            get
            {
                return this.m_CheckCycle;
            }
        }

        /// <summary>
        /// Accepts idx 0 to 2, matching GetCheckParCount. idx 3 or -1 returns -1.
        /// </summary>
        public int GetCheckParbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 3))
            {
                return this.m_CheckPar[idx];
            }
            return -1;
        }

        public int GetCheckParCount()
        {
            return 3;
        }

        public int CheckType
        {
            get
            {
                return this.m_CheckType;
            }
        }

        public int CloseCheck
        {
            get
            {
                return this.m_CloseCheck;
            }
        }

        public int GetCloseParbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 3))
            {
                return this.m_ClosePar[idx];
            }
            return -1;
        }

        public int GetCloseParCount()
        {
            return 3;
        }

        public float CreateCycleBottom
        {
            get
            {
                return this.m_CreateCycleBottom;
            }
        }

        public float CreateCycleUpper
        {
            get
            {
                return this.m_CreateCycleUpper;
            }
        }

        public int CreateEffect
        {
            get
            {
                return this.m_CreateEffect;
            }
        }

        public int CreateEndPoint
        {
            get
            {
                return this.m_CreateEndPoint;
            }
        }

        public int CreateMode
        {
            get
            {
                return this.m_CreateMode;
            }
        }

        public int CreateNumber
        {
            get
            {
                return this.m_CreateNumber;
            }
        }

        public int CreateStartPoint
        {
            get
            {
                return this.m_CreateStartPoint;
            }
        }

        public int EndCheck
        {
            get
            {
                return this.m_EndCheck;
            }
        }

        public int GetEndParbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 3))
            {
                return this.m_EndPar[idx];
            }
            return -1;
        }

        public int GetEndParCount()
        {
            return 3;
        }

        /// <summary>
        /// The point-parameter arrays are two wide, so only idx 0 and 1 succeed.
        /// GetStartPointParbyIndex uses the same rule.
        /// </summary>
        public int GetEndPointParbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 2))
            {
                return this.m_EndPointPar[idx];
            }
            return -1;
        }

        public int GetEndPointParCount()
        {
            return 2;
        }

        public int EventFinishCheck
        {
            get
            {
                return this.m_EventFinishCheck;
            }
        }

        public int EventFinishPar1
        {
            get
            {
                return this.m_EventFinishPar1;
            }
        }

        public int FristRefreshNumber
        {
            get
            {
                return this.m_FristRefreshNumber;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
        }

        /// <summary>
        /// The shared instance is created on first access and never filled. Every getter on it
        /// returns 0 or null, and index getters return 0 within range.
        /// </summary>
        public static Tab_RefreshDevice Init
        {
            get
            {
                if (m_init == null)
                {
                    m_init = new Tab_RefreshDevice();
                }
                return m_init;
            }
        }

        public int MoveType
        {
            get
            {
                return this.m_MoveType;
            }
        }

        public int NormalRefreshNumber
        {
            get
            {
                return this.m_NormalRefreshNumber;
            }
        }

        public int GetStartPointParbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 2))
            {
                return this.m_StartPointPar[idx];
            }
            return -1;
        }

        public int GetStartPointParCount()
        {
            return 2;
        }

        public string UnitSortPar
        {
            get
            {
                return this.m_UnitSortPar;
            }
        }

        public int UnitSortType
        {
            get
            {
                return this.m_UnitSortType;
            }
        }
        private const string TAB_FILE_DATA = "Table/public/gate/RefreshDevice.txt";

        /// <summary>
        /// Hands ReaderPList the path, SerializableTable as the row parser, and the dictionary. A
        /// false result becomes a thrown TableException, so true is the only return value.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_RefreshDevice.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }

            return true;
        }

        /// <summary>
        /// Rows with fewer than 33 values throw before a record is built. Longer rows are accepted,
        /// and values past column 32 are ignored. The record goes under nkey from the caller, not
        /// the ID from column 0.
        /// </summary>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            if (0x21 > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }
            Tab_RefreshDevice device = new Tab_RefreshDevice();
			// A value that is not a string becomes null through "as string", and Convert.ToInt32
			// maps null to 0. Text that is not an integer throws FormatException out of this
			// method.
			device.m_CheckCycle = Convert.ToInt32(valuesList[2] as string);
			device.m_CheckPar[0] = Convert.ToInt32(valuesList[4] as string);
			device.m_CheckPar[1] = Convert.ToInt32(valuesList[5] as string);
			device.m_CheckPar[2] = Convert.ToInt32(valuesList[6] as string);
			device.m_CheckType = Convert.ToInt32(valuesList[3] as string);
			device.m_CloseCheck = Convert.ToInt32(valuesList[0x1b] as string);
			device.m_ClosePar[0] = Convert.ToInt32(valuesList[0x1c] as string);
			device.m_ClosePar[1] = Convert.ToInt32(valuesList[0x1d] as string);
			device.m_ClosePar[2] = Convert.ToInt32(valuesList[30] as string);
			// InvariantCulture makes "1.5" read as 1.5 even on a device whose culture uses a comma
			// as the decimal separator. A null value gives 0.
			device.m_CreateCycleBottom = Convert.ToSingle(valuesList[0x13] as string, CultureInfo.InvariantCulture);
			device.m_CreateCycleUpper = Convert.ToSingle(valuesList[20] as string, CultureInfo.InvariantCulture);
			device.m_CreateEffect = Convert.ToInt32(valuesList[11] as string);
			device.m_CreateEndPoint = Convert.ToInt32(valuesList[13] as string);
			device.m_CreateMode = Convert.ToInt32(valuesList[10] as string);
			device.m_CreateNumber = Convert.ToInt32(valuesList[0x12] as string);
			device.m_CreateStartPoint = Convert.ToInt32(valuesList[7] as string);
			device.m_EndCheck = Convert.ToInt32(valuesList[0x17] as string);
			device.m_EndPar[0] = Convert.ToInt32(valuesList[0x18] as string);
			device.m_EndPar[1] = Convert.ToInt32(valuesList[0x19] as string);
			device.m_EndPar[2] = Convert.ToInt32(valuesList[0x1a] as string);
			device.m_EndPointPar[0] = Convert.ToInt32(valuesList[14] as string);
			device.m_EndPointPar[1] = Convert.ToInt32(valuesList[15] as string);
			device.m_EventFinishCheck = Convert.ToInt32(valuesList[0x1f] as string);
			device.m_EventFinishPar1 = Convert.ToInt32(valuesList[0x20] as string);
			device.m_FristRefreshNumber = Convert.ToInt32(valuesList[0x10] as string);
			device.m_ID = Convert.ToInt32(valuesList[0] as string);
			device.m_MoveType = Convert.ToInt32(valuesList[12] as string);
			device.m_NormalRefreshNumber = Convert.ToInt32(valuesList[0x11] as string);
			device.m_StartPointPar[0] = Convert.ToInt32(valuesList[8] as string);
			device.m_StartPointPar[1] = Convert.ToInt32(valuesList[9] as string);
			// The only text column is stored directly, with no conversion.
			device.m_UnitSortPar = valuesList[0x16] as string;
			device.m_UnitSortType = Convert.ToInt32(valuesList[0x15] as string);
			
			// A repeated key is logged, and then Dictionary.Add throws ArgumentException, leaving
			// the earlier record in place.
			if (_object.ContainsKey(nkey))
			{
				Debug.Log(Convert.ToString(nkey));
			}
			
			_object.Add(nkey, device);
        }
		
        //从网络加载
        private static System.Collections.Generic.List<ProtoMsg.T_RefreshDevice> Table_List = new System.Collections.Generic.List<ProtoMsg.T_RefreshDevice>();
        /// <summary>
        /// Replaces the static list, shared by all instances, that LoadTableByNet converts.
        /// </summary>
        public void GetData(ProtoMsg.Data_RefreshDeviceBack data_back)
        {
            Table_List = data_back.table_RefreshDevice;
        }
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
        /// <summary>
        /// Turns each stored entry into a record using int.Parse and float.Parse, which throw on
        /// null or malformed text. If the list was never set it is empty, and the method adds
        /// nothing. Records added before a failing entry remain in _tab.
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int, object> _tab)
        {
			for(int i = 0; i < Table_List.Count; i++)
			{
				Tab_RefreshDevice table = new Tab_RefreshDevice();
				table.m_ID = int.Parse(Table_List[i].m_ID);
				table.m_CheckCycle = int.Parse(Table_List[i].m_CheckCycle);
				// Copies as many values as the entry carries into the three-slot array. Fewer
				// leave trailing zeros, and more than three would not fit. The other array loops
				// below follow the same pattern with their own sizes.
				for(int j = 0; j < Table_List[i].m_CheckPar.Count; j++)
				{
					table.m_CheckPar[j] = Table_List[i].m_CheckPar[j];
				}
				table.m_CheckType = int.Parse(Table_List[i].m_CheckType);
				table.m_CloseCheck = int.Parse(Table_List[i].m_CloseCheck);
				for(int j = 0; j < Table_List[i].m_ClosePar.Count; j++)
				{
					table.m_ClosePar[j] = Table_List[i].m_ClosePar[j];
				}
				// Uses the invariant culture, as the file path does, so a value like "0.5" parses
				// the same everywhere.
				table.m_CreateCycleBottom = float.Parse(Table_List[i].m_CreateCycleBottom, CultureInfo.InvariantCulture);
				table.m_CreateCycleUpper = float.Parse(Table_List[i].m_CreateCycleUpper, CultureInfo.InvariantCulture);
				table.m_CreateEffect = int.Parse(Table_List[i].m_CreateEffect);
				table.m_CreateEndPoint = int.Parse(Table_List[i].m_CreateEndPoint);
				table.m_CreateMode = int.Parse(Table_List[i].m_CreateMode);
				table.m_CreateNumber = int.Parse(Table_List[i].m_CreateNumber);
				table.m_CreateStartPoint = int.Parse(Table_List[i].m_CreateStartPoint);
				table.m_EndCheck = int.Parse(Table_List[i].m_EndCheck);
				for(int j = 0; j < Table_List[i].m_EndPar.Count; j++)
				{
					table.m_EndPar[j] = Table_List[i].m_EndPar[j];
				}
				for(int j = 0; j < Table_List[i].m_EndPointPar.Count; j++)
				{
					table.m_EndPointPar[j] = Table_List[i].m_EndPointPar[j];
				}
				table.m_EventFinishCheck = int.Parse(Table_List[i].m_EventFinishCheck);
				table.m_EventFinishPar1 = int.Parse(Table_List[i].m_EventFinishPar1);
				table.m_FristRefreshNumber = int.Parse(Table_List[i].m_FristRefreshNumber);
				table.m_MoveType = int.Parse(Table_List[i].m_MoveType);
				table.m_NormalRefreshNumber = int.Parse(Table_List[i].m_NormalRefreshNumber);
				for(int j = 0; j < Table_List[i].m_StartPointPar.Count; j++)
				{
					table.m_StartPointPar[j] = Table_List[i].m_StartPointPar[j];
				}
				table.m_UnitSortPar = Table_List[i].m_UnitSortPar;
				table.m_UnitSortType = int.Parse(Table_List[i].m_UnitSortType);

				// The dictionary key is the entry's own m_ID, parsed a second time. This differs
				// from the file path, where the caller supplies the key.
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
