/*
 * Holds dialogue rows, each an ID, Portrait, Name, Position, Type, two Par values, Dialogue and
 * Next, all as ints, and loads them into a dictionary supplied by the caller. Rows come from a
 * server reply, which needs GetData first and then LoadTableByNet, or from the text file at
 * TAB_FILE_DATA. For the file, LoadTable hands SerializableTable to TableManager.ReaderPList. The
 * _ID enum gives each field's column in the file. Both paths log a repeated key and then throw
 * from Dictionary.Add.
 */
namespace VelbeRio.Table{
using System; 
using System.Collections; 
using System.Collections.Generic; 
    [Serializable]
    public class Tab_Dialogue
    {
        private const string TAB_FILE_DATA = "Table/public/gate/Dialogue.txt";

        private static Tab_Dialogue m_init = null;
        private int m_Dialogue;
        private int m_ID;
        private int m_Name;
        private int m_Next;
        private int m_Portrait;
        private int m_Position;
        private int m_Type;
        /// <summary>
        /// Fixed at 2 slots. Both loaders fill both of them, and GetParCount reports the same 2.
        /// </summary>
        private int[] m_Par = new int[2];
        public Tab_Dialogue()
        {
        }

        //Net
        //------------------
        private static List<ProtoMsg.T_Dialogue> Table_List = new List<ProtoMsg.T_Dialogue>();
        public static Tab_Dialogue Init
        {
            get
            {
                if (m_init == null)
                    m_init = new Tab_Dialogue();
                return m_init;
            }
        }
        public void GetData(ProtoMsg.Data_DialogueBack data_back)
        {
            // Stores the reply's list object. LoadTableByNet reads it later, and an empty list, as
            // at start, adds no rows.
            Table_List = data_back.table_Dialogue;
        }
        /// <summary>
        /// Scalars are parsed with int.Parse, which throws FormatException on non-numeric text. The
        /// two Par items are copied directly, so each source Par needs at least two items. The key
        /// is parsed from m_ID, so the key matches the row's ID.
        /// </summary>
        public static bool LoadTableByNet(System.Collections.Generic.Dictionary<int, object> _tab)
        {
            for(int i=0;i<Table_List.Count;i++)
            {
                Tab_Dialogue Temp = new Tab_Dialogue();
                Temp.m_Dialogue = int.Parse(Table_List[i].m_Dialogue);
                Temp.m_ID = int.Parse(Table_List[i].m_ID);
                Temp.m_Name = int.Parse(Table_List[i].m_Name);
                Temp.m_Next = int.Parse(Table_List[i].m_Next);
                Temp.m_Par[0] = Table_List[i].m_Par[0];
                Temp.m_Par[1] = Table_List[i].m_Par[1];
                Temp.m_Portrait = int.Parse(Table_List[i].m_Portrait);
                Temp.m_Position = int.Parse(Table_List[i].m_Position);
                Temp.m_Type = int.Parse(Table_List[i].m_Type);
                int key = int.Parse(Table_List[i].m_ID);
                if (_tab.ContainsKey(key)) {
                    UnityEngine.Debug.Log(key.ToString());
                }
                _tab.Add(key, Temp);
            }
            return true;
        }
        //----------------------

        private enum _ID
        {
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_PORTRAIT = 2, 
            ID_NAME = 3, 
            ID_POSITION = 4, 
            ID_TYPE = 5, 
            ID_PAR_1 = 6, 
            ID_PAR_2 = 7, 
            ID_DIALOGUE = 8, 
            ID_NEXT = 9, 
            MAX_RECORD
        }

        public int Dialogue
        {
            get
            {
                return this.m_Dialogue;
            }
        }

        public int ID
        {
            get
            {
                return this.m_ID;
            }
        }

        public int Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public int Next
        {
            get
            {
                return this.m_Next;
            }
        }

        /// <summary>
        /// Returns Par slot 0 or 1, and -1 for any other index, such as 2.
        /// </summary>
        public int GetParbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 2))
            {
                return this.m_Par[idx];
            }
            return -1;
        }

        public int GetParCount()
        {
            return 2;
        }

        public int Portrait
        {
            get
            {
                return this.m_Portrait;
            }
        }

        public int Position
        {
            get
            {
                return this.m_Position;
            }
        }

        public int Type
        {
            get
            {
                return this.m_Type;
            }
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Throws TableException when ReaderPList reports false, so reaching the return means the
        /// reader succeeded.
        /// </summary>
        public static bool LoadTable(Dictionary<int, object> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
            // A record needs at least 10 values. Non-string entries become null through 'as
            // string' and convert to 0.
            if (10 > valuesList.Count)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
            }
            Tab_Dialogue Temp = new Tab_Dialogue();
            Temp.m_Dialogue = Convert.ToInt32(valuesList[8] as string);
            Temp.m_ID = Convert.ToInt32(valuesList[0] as string);
            Temp.m_Name = Convert.ToInt32(valuesList[3] as string);
            Temp.m_Next = Convert.ToInt32(valuesList[9] as string);
            // Columns 6 and 7 fill Par slots 0 and 1, matching ID_PAR_1 and ID_PAR_2.
            Temp.m_Par[0] = Convert.ToInt32(valuesList[6] as string);
            Temp.m_Par[1] = Convert.ToInt32(valuesList[7] as string);
            Temp.m_Portrait = Convert.ToInt32(valuesList[2] as string);
            Temp.m_Position = Convert.ToInt32(valuesList[4] as string);
            Temp.m_Type = Convert.ToInt32(valuesList[5] as string);
            // The row is stored under the caller's nkey, not under m_ID. A repeated key is logged
            // here, and then Add throws.
            if (_object.ContainsKey(nkey))
            {
                UnityEngine.Debug.Log(nkey.ToString());
            }
            _object.Add(nkey, Temp);
        }
    }
}
