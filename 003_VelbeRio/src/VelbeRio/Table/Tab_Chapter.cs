/*
 * Holds chapter rows and fills a dictionary supplied by the caller with them. Each row has an ID,
 * a mode, a Name number, a Description number and ten gate/unlock-star pairs for each of three
 * tiers: Normal, Hard and Master. Rows come from a server reply, stored by GetData and converted
 * by the static LoadTableByNet, or from the text file at TAB_FILE_DATA. For the file, LoadTable
 * passes SerializableTable to TableManager.ReaderPList, and SerializableTable turns one list of
 * column values into a row stored under the key it is given. The _ID enum records where each field
 * sits among those columns. Both paths insert with Dictionary.Add, so a repeated key is logged and
 * then throws, ending that load.
 */
namespace VelbeRio.Table{
    using System; 
    using System.Collections; 
    using System.Collections.Generic; 
        [Serializable] 
        public class Tab_Chapter
        {
            private const string TAB_FILE_DATA = "Table/public/gate/Chapter.txt";

            /// <summary>
            /// Created lazily by Init and used only as a target for GetData. LoadTableByNet is
            /// static and reads the static Table_List, not this instance.
            /// </summary>
            private static Tab_Chapter m_init = null;
            private int m_ChapterMode;
            private int m_Description;
            private int m_ID;
            private int m_Name;
            /// <summary>
            /// Each tier owns two fixed arrays of 10. Both loaders write all ten slots of all six
            /// arrays, and each Get...Count method reports the same 10.
            /// </summary>
            private int[] m_HardGate = new int[10];
            private int[] m_HardUnlockStar = new int[10];
            private int[] m_MasterGate = new int[10];
            private int[] m_MasterUnlockStar = new int[10];
            private int[] m_NormalGate = new int[10];
            private int[] m_NormalUnlockStar = new int[10];
            /// <summary>
            /// Both loaders create one new object per row through this constructor and then fill
            /// its private fields directly.
            /// </summary>
            public Tab_Chapter()
            {
            }

            //Net
            //---------------------------
            private static List<ProtoMsg.T_Chapter> Table_List = new List<ProtoMsg.T_Chapter>();
            public static Tab_Chapter Init
            {
                get
                {
                    if (m_init == null)
                        m_init = new Tab_Chapter();
                    return m_init;
                }
            }
            /// <summary>
            /// Stores the reply's list object itself. Call this before LoadTableByNet, which reads
            /// Table_List at the moment it runs.
            /// </summary>
            public void GetData(ProtoMsg.Data_ChapterBack data_back)
            {
                Table_List = data_back.table_Chapter;
            }
            /// <summary>
            /// For each reply row, the string fields are parsed with int.Parse, which throws
            /// FormatException on non-numeric text. The six array fields are copied item by item,
            /// so each source array needs at least ten items or the index throws. The key is parsed
            /// from m_ID again, so on this path the key always equals the row's ID. Rows added
            /// before a failure stay in _tab. The method returns true whenever it finishes.
            /// </summary>
            public static bool LoadTableByNet(System.Collections.Generic.Dictionary<int, object> _tab)
            {
                for(int i=0;i<Table_List.Count;i++)
                {
                    Tab_Chapter Temp = new Tab_Chapter();
                    Temp.m_ChapterMode = int.Parse(Table_List[i].m_ChapterMode);
                    Temp.m_Description = int.Parse(Table_List[i].m_Description);
                    // Slots 0 through 9 are copied one by one. Copying fewer would leave the
                    // remaining slots at their default of 0, which the getters would return as
                    // real values.
                    Temp.m_HardGate[0] = Table_List[i].m_HardGate[0];
                    Temp.m_HardGate[1] = Table_List[i].m_HardGate[1];
                    Temp.m_HardGate[2] = Table_List[i].m_HardGate[2];
                    Temp.m_HardGate[3] = Table_List[i].m_HardGate[3];
                    Temp.m_HardGate[4] = Table_List[i].m_HardGate[4];
                    Temp.m_HardGate[5] = Table_List[i].m_HardGate[5];
                    Temp.m_HardGate[6] = Table_List[i].m_HardGate[6];
                    Temp.m_HardGate[7] = Table_List[i].m_HardGate[7];
                    Temp.m_HardGate[8] = Table_List[i].m_HardGate[8];
                    Temp.m_HardGate[9] = Table_List[i].m_HardGate[9];
                    Temp.m_HardUnlockStar[0] = Table_List[i].m_HardUnlockStar[0];
                    Temp.m_HardUnlockStar[1] = Table_List[i].m_HardUnlockStar[1];
                    Temp.m_HardUnlockStar[2] = Table_List[i].m_HardUnlockStar[2];
                    Temp.m_HardUnlockStar[3] = Table_List[i].m_HardUnlockStar[3];
                    Temp.m_HardUnlockStar[4] = Table_List[i].m_HardUnlockStar[4];
                    Temp.m_HardUnlockStar[5] = Table_List[i].m_HardUnlockStar[5];
                    Temp.m_HardUnlockStar[6] = Table_List[i].m_HardUnlockStar[6];
                    Temp.m_HardUnlockStar[7] = Table_List[i].m_HardUnlockStar[7];
                    Temp.m_HardUnlockStar[8] = Table_List[i].m_HardUnlockStar[8];
                    Temp.m_HardUnlockStar[9] = Table_List[i].m_HardUnlockStar[9];
                    Temp.m_ID = int.Parse(Table_List[i].m_ID);
                    Temp.m_MasterGate[0] = Table_List[i].m_MasterGate[0];
                    Temp.m_MasterGate[1] = Table_List[i].m_MasterGate[1];
                    Temp.m_MasterGate[2] = Table_List[i].m_MasterGate[2];
                    Temp.m_MasterGate[3] = Table_List[i].m_MasterGate[3];
                    Temp.m_MasterGate[4] = Table_List[i].m_MasterGate[4];
                    Temp.m_MasterGate[5] = Table_List[i].m_MasterGate[5];
                    Temp.m_MasterGate[6] = Table_List[i].m_MasterGate[6];
                    Temp.m_MasterGate[7] = Table_List[i].m_MasterGate[7];
                    Temp.m_MasterGate[8] = Table_List[i].m_MasterGate[8];
                    Temp.m_MasterGate[9] = Table_List[i].m_MasterGate[9];
                    Temp.m_MasterUnlockStar[0] = Table_List[i].m_MasterUnlockStar[0];
                    Temp.m_MasterUnlockStar[1] = Table_List[i].m_MasterUnlockStar[1];
                    Temp.m_MasterUnlockStar[2] = Table_List[i].m_MasterUnlockStar[2];
                    Temp.m_MasterUnlockStar[3] = Table_List[i].m_MasterUnlockStar[3];
                    Temp.m_MasterUnlockStar[4] = Table_List[i].m_MasterUnlockStar[4];
                    Temp.m_MasterUnlockStar[5] = Table_List[i].m_MasterUnlockStar[5];
                    Temp.m_MasterUnlockStar[6] = Table_List[i].m_MasterUnlockStar[6];
                    Temp.m_MasterUnlockStar[7] = Table_List[i].m_MasterUnlockStar[7];
                    Temp.m_MasterUnlockStar[8] = Table_List[i].m_MasterUnlockStar[8];
                    Temp.m_MasterUnlockStar[9] = Table_List[i].m_MasterUnlockStar[9];
                    Temp.m_Name = int.Parse(Table_List[i].m_Name);
                    Temp.m_NormalGate[0] = Table_List[i].m_NormalGate[0];
                    Temp.m_NormalGate[1] = Table_List[i].m_NormalGate[1];
                    Temp.m_NormalGate[2] = Table_List[i].m_NormalGate[2];
                    Temp.m_NormalGate[3] = Table_List[i].m_NormalGate[3];
                    Temp.m_NormalGate[4] = Table_List[i].m_NormalGate[4];
                    Temp.m_NormalGate[5] = Table_List[i].m_NormalGate[5];
                    Temp.m_NormalGate[6] = Table_List[i].m_NormalGate[6];
                    Temp.m_NormalGate[7] = Table_List[i].m_NormalGate[7];
                    Temp.m_NormalGate[8] = Table_List[i].m_NormalGate[8];
                    Temp.m_NormalGate[9] = Table_List[i].m_NormalGate[9];
                    Temp.m_NormalUnlockStar[0] = Table_List[i].m_NormalUnlockStar[0];
                    Temp.m_NormalUnlockStar[1] = Table_List[i].m_NormalUnlockStar[1];
                    Temp.m_NormalUnlockStar[2] = Table_List[i].m_NormalUnlockStar[2];
                    Temp.m_NormalUnlockStar[3] = Table_List[i].m_NormalUnlockStar[3];
                    Temp.m_NormalUnlockStar[4] = Table_List[i].m_NormalUnlockStar[4];
                    Temp.m_NormalUnlockStar[5] = Table_List[i].m_NormalUnlockStar[5];
                    Temp.m_NormalUnlockStar[6] = Table_List[i].m_NormalUnlockStar[6];
                    Temp.m_NormalUnlockStar[7] = Table_List[i].m_NormalUnlockStar[7];
                    Temp.m_NormalUnlockStar[8] = Table_List[i].m_NormalUnlockStar[8];
                    Temp.m_NormalUnlockStar[9] = Table_List[i].m_NormalUnlockStar[9];
                    // Parses the same text as Temp.m_ID, giving the dictionary key. For example,
                    // an m_ID of "12" stores the row under 12 with ID 12.
                    int key = int.Parse(Table_List[i].m_ID);
                    // A repeated key is only logged here. The Add below then throws
                    // ArgumentException for it, so the key appears in the log just before the
                    // failure.
                    if (_tab.ContainsKey(key)) 
                    {
                        UnityEngine.Debug.Log(key.ToString());
                    }
                    _tab.Add(key, Temp);
                }
                return true;
            }
            //------------------------------

            private enum _ID
            {
                INVLAID_INDEX = -1, 
                ID_ID = 0, 
                ID_CHAPTERMODE = 2, 
                ID_NAME = 3, 
                ID_DESCRIPTION = 4, 
                ID_NORMALGATE_1 = 5, 
                ID_NORMALUNLOCKSTAR_1 = 6, 
                ID_NORMALGATE_2 = 7, 
                ID_NORMALUNLOCKSTAR_2 = 8, 
                ID_NORMALGATE_3 = 9, 
                ID_NORMALUNLOCKSTAR_3 = 10, 
                ID_NORMALGATE_4 = 11, 
                ID_NORMALUNLOCKSTAR_4 = 12, 
                ID_NORMALGATE_5 = 13, 
                ID_NORMALUNLOCKSTAR_5 = 14, 
                ID_NORMALGATE_6 = 15, 
                ID_NORMALUNLOCKSTAR_6 = 16, 
                ID_NORMALGATE_7 = 17, 
                ID_NORMALUNLOCKSTAR_7 = 18, 
                ID_NORMALGATE_8 = 19, 
                ID_NORMALUNLOCKSTAR_8 = 20, 
                ID_NORMALGATE_9 = 21, 
                ID_NORMALUNLOCKSTAR_9 = 22, 
                ID_NORMALGATE_10 = 23, 
                ID_NORMALUNLOCKSTAR_10 = 24, 
                ID_HARDGATE_1 = 25, 
                ID_HARDUNLOCKSTAR_1 = 26, 
                ID_HARDGATE_2 = 27, 
                ID_HARDUNLOCKSTAR_2 = 28, 
                ID_HARDGATE_3 = 29, 
                ID_HARDUNLOCKSTAR_3 = 30, 
                ID_HARDGATE_4 = 31, 
                ID_HARDUNLOCKSTAR_4 = 32, 
                ID_HARDGATE_5 = 33, 
                ID_HARDUNLOCKSTAR_5 = 34, 
                ID_HARDGATE_6 = 35, 
                ID_HARDUNLOCKSTAR_6 = 36, 
                ID_HARDGATE_7 = 37, 
                ID_HARDUNLOCKSTAR_7 = 38, 
                ID_HARDGATE_8 = 39, 
                ID_HARDUNLOCKSTAR_8 = 40, 
                ID_HARDGATE_9 = 41, 
                ID_HARDUNLOCKSTAR_9 = 42, 
                ID_HARDGATE_10 = 43, 
                ID_HARDUNLOCKSTAR_10 = 44, 
                ID_MASTERGATE_1 = 45, 
                ID_MASTERUNLOCKSTAR_1 = 46, 
                ID_MASTERGATE_2 = 47, 
                ID_MASTERUNLOCKSTAR_2 = 48, 
                ID_MASTERGATE_3 = 49, 
                ID_MASTERUNLOCKSTAR_3 = 50, 
                ID_MASTERGATE_4 = 51, 
                ID_MASTERUNLOCKSTAR_4 = 52, 
                ID_MASTERGATE_5 = 53, 
                ID_MASTERUNLOCKSTAR_5 = 54, 
                ID_MASTERGATE_6 = 55, 
                ID_MASTERUNLOCKSTAR_6 = 56, 
                ID_MASTERGATE_7 = 57, 
                ID_MASTERUNLOCKSTAR_7 = 58, 
                ID_MASTERGATE_8 = 59, 
                ID_MASTERUNLOCKSTAR_8 = 60, 
                ID_MASTERGATE_9 = 61, 
                ID_MASTERUNLOCKSTAR_9 = 62, 
                ID_MASTERGATE_10 = 63, 
                ID_MASTERUNLOCKSTAR_10 = 64, 
                MAX_RECORD, 
            }

            /// <summary>
            /// Returns the value parsed from column 2 in the file, or from m_ChapterMode on the
            /// network path.
            /// </summary>
            public int ChapterMode
            {
                get
                {
                    return this.m_ChapterMode;
                }
            }

            public int Description
            {
                get
                {
                    return this.m_Description;
                }
            }

            /// <summary>
            /// Returns the Hard gate in slot idx for 0 to 9, and -1 for any other index, such as -1
            /// or 10.
            /// </summary>
            public int GetHardGatebyIndex(int idx)
            {
                if ((idx >= 0) && (idx < 10))
                {
                    return this.m_HardGate[idx];
                }
                return -1;
            }

            /// <summary>
            /// A constant 10 matching the array length. It does not count how many slots hold a
            /// nonzero gate.
            /// </summary>
            public int GetHardGateCount()
            {
                return 10;
            }

            /// <summary>
            /// Reads the star count paired with the Hard gate of the same slot. Out-of-range
            /// indexes give -1, as in GetHardGatebyIndex.
            /// </summary>
            public int GetHardUnlockStarbyIndex(int idx)
            {
                if ((idx >= 0) && (idx < 10))
                {
                    return this.m_HardUnlockStar[idx];
                }
                return -1;
            }

            public int GetHardUnlockStarCount()
            {
                return 10;
            }

            public int ID
            {
                get
                {
                    return this.m_ID;
                }
            }

            /// <summary>
            /// Master tier, with the same bounds rule: slots 0 to 9 return the stored value, and
            /// anything else returns -1.
            /// </summary>
            public int GetMasterGatebyIndex(int idx)
            {
                if ((idx >= 0) && (idx < 10))
                {
                    return this.m_MasterGate[idx];
                }
                return -1;
            }

            public int GetMasterGateCount()
            {
                return 10;
            }

            public int GetMasterUnlockStarbyIndex(int idx)
            {
                if ((idx >= 0) && (idx < 10))
                {
                    return this.m_MasterUnlockStar[idx];
                }
                return -1;
            }

            public int GetMasterUnlockStarCount()
            {
                return 10;
            }

            public int Name
            {
                get
                {
                    return this.m_Name;
                }
            }

            /// <summary>
            /// Normal tier, bounded like the other tiers. Slot 0 holds the value read from column 5
            /// in the file.
            /// </summary>
            public int GetNormalGatebyIndex(int idx)
            {
                if ((idx >= 0) && (idx < 10))
                {
                    return this.m_NormalGate[idx];
                }
                return -1;
            }

            public int GetNormalGateCount()
            {
                return 10;
            }

            /// <summary>
            /// Returns the star value paired with the Normal gate of the same slot, or -1 outside 0
            /// to 9.
            /// </summary>
            public int GetNormalUnlockStarbyIndex(int idx)
            {
                if ((idx >= 0) && (idx < 10))
                {
                    return this.m_NormalUnlockStar[idx];
                }
                return -1;
            }

            public int GetNormalUnlockStarCount()
            {
                return 10;
            }

            /// <summary>
            /// Gives the resource path that LoadTable passes to the reader and that the error
            /// messages print.
            /// </summary>
            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA;
            }

            /// <summary>
            /// A false result from ReaderPList becomes a TableException carrying the file path. So
            /// this method returns true only when the reader reports success, and throws otherwise.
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
                // A record needs at least 65 values, the count given by MAX_RECORD. Shorter
                // records throw before any field is read. Extra values beyond index 64 are
                // ignored.
                if (65 > valuesList.Count)
                {
                    throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Count });
                }
                Tab_Chapter Temp = new Tab_Chapter();
                // Each value is cast with 'as string'. A non-string entry becomes null, and
                // Convert.ToInt32 turns null into 0 instead of throwing. Non-numeric text still
                // throws FormatException.
                Temp.m_ChapterMode = Convert.ToInt32(valuesList[2] as string);
                Temp.m_Description = Convert.ToInt32(valuesList[4] as string);
                // Slot k of a tier reads column base + 2k. The bases are 25 for Hard gates and 26
                // for Hard stars, so slot 3 reads columns 31 and 32, and slot 9 reads 43 and 44.
                Temp.m_HardGate[0] = Convert.ToInt32(valuesList[25] as string);
                Temp.m_HardGate[1] = Convert.ToInt32(valuesList[27] as string);
                Temp.m_HardGate[2] = Convert.ToInt32(valuesList[29] as string);
                Temp.m_HardGate[3] = Convert.ToInt32(valuesList[31] as string);
                Temp.m_HardGate[4] = Convert.ToInt32(valuesList[33] as string);
                Temp.m_HardGate[5] = Convert.ToInt32(valuesList[35] as string);
                Temp.m_HardGate[6] = Convert.ToInt32(valuesList[37] as string);
                Temp.m_HardGate[7] = Convert.ToInt32(valuesList[39] as string);
                Temp.m_HardGate[8] = Convert.ToInt32(valuesList[41] as string);
                Temp.m_HardGate[9] = Convert.ToInt32(valuesList[43] as string);
                Temp.m_HardUnlockStar[0] = Convert.ToInt32(valuesList[26] as string);
                Temp.m_HardUnlockStar[1] = Convert.ToInt32(valuesList[28] as string);
                Temp.m_HardUnlockStar[2] = Convert.ToInt32(valuesList[30] as string);
                Temp.m_HardUnlockStar[3] = Convert.ToInt32(valuesList[32] as string);
                Temp.m_HardUnlockStar[4] = Convert.ToInt32(valuesList[34] as string);
                Temp.m_HardUnlockStar[5] = Convert.ToInt32(valuesList[36] as string);
                Temp.m_HardUnlockStar[6] = Convert.ToInt32(valuesList[38] as string);
                Temp.m_HardUnlockStar[7] = Convert.ToInt32(valuesList[40] as string);
                Temp.m_HardUnlockStar[8] = Convert.ToInt32(valuesList[42] as string);
                Temp.m_HardUnlockStar[9] = Convert.ToInt32(valuesList[44] as string);
                // The ID is taken from column 0 and stored on the row. The dictionary key is nkey
                // as given by the caller, so the two can differ on this path.
                Temp.m_ID = Convert.ToInt32(valuesList[0] as string);
                // Master bases are 45 for gates and 46 for stars. Slot 9 reads column 63 for its
                // gate and 64 for its star, the last column the length check requires.
                Temp.m_MasterGate[0] = Convert.ToInt32(valuesList[45] as string);
                Temp.m_MasterGate[1] = Convert.ToInt32(valuesList[47] as string);
                Temp.m_MasterGate[2] = Convert.ToInt32(valuesList[49] as string);
                Temp.m_MasterGate[3] = Convert.ToInt32(valuesList[51] as string);
                Temp.m_MasterGate[4] = Convert.ToInt32(valuesList[53] as string);
                Temp.m_MasterGate[5] = Convert.ToInt32(valuesList[55] as string);
                Temp.m_MasterGate[6] = Convert.ToInt32(valuesList[57] as string);
                Temp.m_MasterGate[7] = Convert.ToInt32(valuesList[59] as string);
                Temp.m_MasterGate[8] = Convert.ToInt32(valuesList[61] as string);
                Temp.m_MasterGate[9] = Convert.ToInt32(valuesList[63] as string);
                Temp.m_MasterUnlockStar[0] = Convert.ToInt32(valuesList[46] as string);
                Temp.m_MasterUnlockStar[1] = Convert.ToInt32(valuesList[48] as string);
                Temp.m_MasterUnlockStar[2] = Convert.ToInt32(valuesList[50] as string);
                Temp.m_MasterUnlockStar[3] = Convert.ToInt32(valuesList[52] as string);
                Temp.m_MasterUnlockStar[4] = Convert.ToInt32(valuesList[54] as string);
                Temp.m_MasterUnlockStar[5] = Convert.ToInt32(valuesList[56] as string);
                Temp.m_MasterUnlockStar[6] = Convert.ToInt32(valuesList[58] as string);
                Temp.m_MasterUnlockStar[7] = Convert.ToInt32(valuesList[60] as string);
                Temp.m_MasterUnlockStar[8] = Convert.ToInt32(valuesList[62] as string);
                Temp.m_MasterUnlockStar[9] = Convert.ToInt32(valuesList[64] as string);
                // Name is read from column 3 and stored as an int, like Description from column 4.
                Temp.m_Name = Convert.ToInt32(valuesList[3] as string);
                // Normal bases are 5 for gates and 6 for stars, so slot 0 reads columns 5 and 6,
                // and slot 9 reads columns 23 and 24.
                Temp.m_NormalGate[0] = Convert.ToInt32(valuesList[5] as string);
                Temp.m_NormalGate[1] = Convert.ToInt32(valuesList[7] as string);
                Temp.m_NormalGate[2] = Convert.ToInt32(valuesList[9] as string);
                Temp.m_NormalGate[3] = Convert.ToInt32(valuesList[11] as string);
                Temp.m_NormalGate[4] = Convert.ToInt32(valuesList[13] as string);
                Temp.m_NormalGate[5] = Convert.ToInt32(valuesList[15] as string);
                Temp.m_NormalGate[6] = Convert.ToInt32(valuesList[17] as string);
                Temp.m_NormalGate[7] = Convert.ToInt32(valuesList[19] as string);
                Temp.m_NormalGate[8] = Convert.ToInt32(valuesList[21] as string);
                Temp.m_NormalGate[9] = Convert.ToInt32(valuesList[23] as string);
                Temp.m_NormalUnlockStar[0] = Convert.ToInt32(valuesList[6] as string);
                Temp.m_NormalUnlockStar[1] = Convert.ToInt32(valuesList[8] as string);
                Temp.m_NormalUnlockStar[2] = Convert.ToInt32(valuesList[10] as string);
                Temp.m_NormalUnlockStar[3] = Convert.ToInt32(valuesList[12] as string);
                Temp.m_NormalUnlockStar[4] = Convert.ToInt32(valuesList[14] as string);
                Temp.m_NormalUnlockStar[5] = Convert.ToInt32(valuesList[16] as string);
                Temp.m_NormalUnlockStar[6] = Convert.ToInt32(valuesList[18] as string);
                Temp.m_NormalUnlockStar[7] = Convert.ToInt32(valuesList[20] as string);
                Temp.m_NormalUnlockStar[8] = Convert.ToInt32(valuesList[22] as string);
                Temp.m_NormalUnlockStar[9] = Convert.ToInt32(valuesList[24] as string);
                // A repeated nkey is logged, and the Add below then throws ArgumentException. The
                // exception leaves this method with the earlier records still in _object.
                if (_object.ContainsKey(nkey))
                {
                    UnityEngine.Debug.Log(nkey.ToString());
                }
                _object.Add(nkey, Temp);
            }
        }
    }
