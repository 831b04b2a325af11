/*
 * Loads camera effect rows, each an integer ID and a camera path string, into an int-keyed
 * dictionary the caller supplies. Rows come either from the file at TAB_FILE_DATA, through
 * TableManager.ReaderPList with SerializableTable converting each row, or from the T_CameraEffect
 * list stored by GetData. LoadTableByNet reads the static Table_List, so Init.GetData has to run
 * first for it to contribute any rows. LoadTable either returns true or throws a TableException
 * when the reader reports failure.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMsg;
using System;
using System.Collections;

namespace VelbeRio.Table
{
	/// <summary>
	/// Read plist for table CameraEffect
	/// </summary>
	[Serializable]
	public class Tab_CameraEffect
	{		
		/// <summary>
		/// Column positions: ID at 0 and path at 2, with column 1 unread. Each row needs at least 3
		/// values.
		/// </summary>
		private enum _ID
		{			
			INVLAID_INDEX	= -1,
			ID_ID	= 0,  			
			ID_CAMERAPATH	= 2,  			
			MAX_RECORD = 3,											  
		};		
		

		public Tab_CameraEffect(){}
		
        
        
        
		/// <summary>
		/// Do not change this file name
		/// </summary>		
		/// The file not allow modified ,!!!		
		private const string TAB_FILE_DATA = @"Table/client/skill/CameraEffect.txt";	
		private static Tab_CameraEffect m_init;
		private string m_CameraPath;
		private int m_ID;
		
		
		static private List<T_CameraEffect> Table_List = new List<T_CameraEffect>();

		public static Tab_CameraEffect Init{
			get{
				if (null == m_init)    
				m_init = new Tab_CameraEffect(); 
				return m_init;
			}
		}

		public void GetData(Data_CameraEffectBack data_CameraEffectBack)
		{
			Table_List = data_CameraEffectBack.table_CameraEffect;
		}

		public static string GetInstanceFile()
   		{
			return TAB_FILE_DATA;
   		}
		
		
		/// 相机特效路径
		public string CameraPath
		{
			get { return m_CameraPath; }
		}
		/// ID
		public int ID
		{
			get { return m_ID; }
		}
		
        public static  bool LoadTable(Dictionary<int,object>  _tab)
        {
			if (!TableManager.ReaderPList(Tab_CameraEffect.GetInstanceFile(),SerializableTable,_tab))
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_CameraEffect.GetInstanceFile());
            return true;
        }
        //SerializableTable:
		/// <summary>
		/// Serializes the table.
		/// </summary>
		/// <param name="valuesList">Values list.</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
			// Only too-short rows fail: 2 values throw, while 3 or more pass and extra values are
			// ignored.
			if ((int)Tab_CameraEffect._ID.MAX_RECORD  > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Tab_CameraEffect.GetInstanceFile(), Tab_CameraEffect._ID.MAX_RECORD, valuesList.Count);
			}
			
			
			
            Tab_CameraEffect temp	= new Tab_CameraEffect();
			temp.m_CameraPath = (valuesList[(int)Tab_CameraEffect._ID.ID_CAMERAPATH] as string);
			temp.m_ID = System.Convert.ToInt32(valuesList[(int)Tab_CameraEffect._ID.ID_ID] as string);

            // The key is nkey, not the parsed ID. A repeated key is logged, and Add then throws
            // ArgumentException.
            if (_object.ContainsKey(nkey))
            {
                Debug.Log(nkey);
            }
            _object.Add(nkey, temp);
        }
        /// <summary>
        /// 网络下发协议号解析函数
        /// </summary>
        public static bool LoadTableByNet(Dictionary<int,object> _tab)
        {
            for (int i = 0; i < Table_List.Count; i++)
            {
                Tab_CameraEffect _temp = new Tab_CameraEffect();
				// The path is copied without conversion, so it is kept null or empty exactly as
				// received.
				_temp.m_CameraPath = Table_List[i].m_CameraPath;
				_temp.m_ID = int.Parse( Table_List[i].m_ID );
                // The key and m_ID come from the same string, so they are equal. A non-numeric ID
                // has already thrown FormatException in the line above.
                int nKey =  int.Parse (Table_List[i].m_ID);
                if (_tab.ContainsKey(nKey))
                {
                    Debug.Log(nKey);
                }
                _tab.Add(nKey, _temp);

            }

            return true;
        }
	}
}
