/*
 * Loads buff and debuff definitions into Tab_Buffer records and adds them to a dictionary the
 * caller supplies. Rows come either from the file at TAB_FILE_DATA, by passing SerializableTable
 * to TableManager.ReaderPList, or from the T_Buffer list that GetData last stored. Each record
 * holds twenty integer settings, a float duration, a node name string and a fixed five-slot
 * parameter array read through GetParambyIndex. Both paths parse the duration with the invariant
 * culture, so a dot is the decimal separator regardless of device settings. LoadTableByNet only
 * sees data after Init.GetData has set the static Table_List.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMsg;
using System;
using System.Collections;
using System.Globalization;

namespace VelbeRio.Table
{
	/// <summary>
	/// Read plist for table Buffer
	/// </summary>
	[Serializable]
	public class Tab_Buffer
	{		
		/// <summary>
		/// Column positions. Index 1 is never read, columns 23 to 27 fill Param slots 0 to 4, and
		/// MAX_RECORD 28 is the minimum row length.
		/// </summary>
		private enum _ID
		{			
			INVLAID_INDEX	= -1,
			ID_ID	= 0,  			
			ID_BUFFTYPE	= 2,  			
			ID_BUFFTIME	= 3,  			
			ID_OTCOUNT	= 4,  			
			ID_ISBUFF	= 5,  			
			ID_BUFFGROUPID	= 6,  			
			ID_MAXLAYERS	= 7,  			
			ID_PRIORITY	= 8,  			
			ID_SAMEPRIORITYREFRESH	= 9,  			
			ID_DESTROYTYPE	= 10,  			
			ID_DESTROYTYPEPAR	= 11,  			
			ID_DESTROYBUFFLAYER	= 12,  			
			ID_LOOPEFFECTID	= 13,  			
			ID_BUFFADDSUCEEFULLEFFECT	= 14,  			
			ID_BUFFADDSUCEEFULLANIMATION	= 15,  			
			ID_BUFFADDSUCEEFULLDYMICTEXT	= 16,  			
			ID_BUFFDESTROYSUCEEFULLEFFECT	= 17,  			
			ID_BUFFDESTROYSUCEEFULLANIMATION	= 18,  			
			ID_DOTEFFECT	= 19,  			
			ID_DOTDETONATEEFFECT	= 20,  			
			ID_NODENAME	= 21,  			
			ID_BUFFEFFECTTYPE	= 22,  			
			ID_PARAM_1	= 23,  			
			ID_PARAM_2	= 24,  			
			ID_PARAM_3	= 25,  			
			ID_PARAM_4	= 26,  			
			ID_PARAM_5	= 27,  			
			MAX_RECORD = 28,											  
		};		
		

		public Tab_Buffer(){}
		
        
        
        
		/// <summary>
		/// Do not change this file name
		/// </summary>		
		/// The file not allow modified ,!!!		
		private const string TAB_FILE_DATA = @"Table/client/skill/Buffer.txt";	
		private static Tab_Buffer m_init;
		private int m_BuffAddSuceefullAnimation;
		private int m_BuffAddSuceefullDymicText;
		private int m_BuffAddSuceefullEffect;
		private int m_BuffDestroySuceefullAnimation;
		private int m_BuffDestroySuceefullEffect;
		private int m_BuffEffectType;
		private int m_BuffGroupID;
		private float m_BuffTime;
		private int m_BuffType;
		private int m_DOTDetonateEffect;
		private int m_DOTEffect;
		private int m_DestroyBuffLayer;
		private int m_DestroyType;
		private int m_DestroyTypePar;
		private int m_ID;
		private int m_IsBuff;
		private int m_LoopEffectId;
		private int m_MaxLayers;
		private string m_NodeName;
		private int m_OtCount;
		/// <summary>
		/// Each record gets its own zero-filled five-element array, so any slot the loaders leave
		/// unset reads as 0.
		/// </summary>
		private int[] m_Param = new int[5];
		private int m_Priority;
		private int m_SamePriorityRefresh;
		
		
		/// <summary>
		/// Static and shared by all instances. GetData replaces it as a whole, and LoadTableByNet
		/// reads it.
		/// </summary>
		static private List<T_Buffer> Table_List = new List<T_Buffer>();

		public static Tab_Buffer Init{
			get{
				if (null == m_init)    
				m_init = new Tab_Buffer(); 
				return m_init;
			}
		}

		public void GetData(Data_BufferBack data_BufferBack)
		{
			Table_List = data_BufferBack.table_Buffer;
		}

		public static string GetInstanceFile()
   		{
			return TAB_FILE_DATA;
   		}
		
		
		/// Buff作用下添加Buff成功时的动画
		public int BuffAddSuceefullAnimation
		{
			get { return m_BuffAddSuceefullAnimation; }
		}
		/// Buff作用下添加Buff成功时的飘字颜色
		public int BuffAddSuceefullDymicText
		{
			get { return m_BuffAddSuceefullDymicText; }
		}
		/// Buff作用下添加Buff成功时的特效
		public int BuffAddSuceefullEffect
		{
			get { return m_BuffAddSuceefullEffect; }
		}
		/// Buff作用下销毁Buff成功时的动画
		public int BuffDestroySuceefullAnimation
		{
			get { return m_BuffDestroySuceefullAnimation; }
		}
		/// Buff作用下销毁Buff成功时的特效
		public int BuffDestroySuceefullEffect
		{
			get { return m_BuffDestroySuceefullEffect; }
		}
		/// Buff类型1增益2减益
		public int BuffEffectType
		{
			get { return m_BuffEffectType; }
		}
		/// 类型编号，同一编号的buff互斥，同一编号表示同一类型。
		public int BuffGroupID
		{
			get { return m_BuffGroupID; }
		}
		/// Buff持续时间，值以秒计算，取值精度精确到毫秒。
		public float BuffTime
		{
			get { return m_BuffTime; }
		}
		/// 该Buff属于哪个分组，该参数用于合并BUFF显示
		public int BuffType
		{
			get { return m_BuffType; }
		}
		/// Buff持持续特效
		public int DOTDetonateEffect
		{
			get { return m_DOTDetonateEffect; }
		}
		/// Buff持续特效
		public int DOTEffect
		{
			get { return m_DOTEffect; }
		}
		/// 使Buff数量+1-DestroyBuffLayer时销毁Buff
		public int DestroyBuffLayer
		{
			get { return m_DestroyBuffLayer; }
		}
		/// 0.不销毁，直到有新技能add时1.添加新技能重置2.添加新技能累计3.自动销毁销毁类型
		public int DestroyType
		{
			get { return m_DestroyType; }
		}
		/// 销毁类型参数
		public int DestroyTypePar
		{
			get { return m_DestroyTypePar; }
		}
		/// 序号
		public int ID
		{
			get { return m_ID; }
		}
		/// 是否是BUFF
		public int IsBuff
		{
			get { return m_IsBuff; }
		}
		/// 持续特效ID编号
		public int LoopEffectId
		{
			get { return m_LoopEffectId; }
		}
		/// 最大层叠数
		public int MaxLayers
		{
			get { return m_MaxLayers; }
		}
		/// Buff持续动画
		public string NodeName
		{
			get { return m_NodeName; }
		}
		/// Buff包含几个DOT
		public int OtCount
		{
			get { return m_OtCount; }
		}
		/// <summary>
		/// Returns the slot for idx 0 to 4, so idx 0 gives the Param_1 column and idx 4 the Param_5
		/// column. Any other idx, such as 5 or -1, returns -1, which a caller cannot tell apart
		/// from a stored -1 by value alone.
		/// </summary>
		public int GetParambyIndex(int idx)
		{
			if(idx>=0 && idx<5)
			{
				return m_Param[idx];
			}		
			else
			{
				return -1;
			}
		}
		/// <summary>
		/// Fixed at 5, matching the array size and the bounds check in GetParambyIndex. Changing
		/// the parameter count means changing all three together.
		/// </summary>
		public int GetParamCount()
		{
			return 5;		
		}
		/// 优先级小的顶掉优先级大的
		public int Priority
		{
			get { return m_Priority; }
		}
		/// 相同优先级刷新时间
		public int SamePriorityRefresh
		{
			get { return m_SamePriorityRefresh; }
		}
		
        public static  bool LoadTable(Dictionary<int,object>  _tab)
        {
			if (!TableManager.ReaderPList(Tab_Buffer.GetInstanceFile(),SerializableTable,_tab))
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_Buffer.GetInstanceFile());
            return true;
        }
        //SerializableTable:
		/// <summary>
		/// Serializes the table.
		/// </summary>
		/// <param name="valuesList">Values list.</param>
        public static void SerializableTable(ArrayList valuesList, int nkey, Dictionary<int, object> _object)
        {
			// A row with 27 values throws. Rows of 28 or more are accepted, and anything past
			// index 27 is ignored.
			if ((int)Tab_Buffer._ID.MAX_RECORD  > valuesList.Count)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Tab_Buffer.GetInstanceFile(), Tab_Buffer._ID.MAX_RECORD, valuesList.Count);
			}
			
			
			
            Tab_Buffer temp	= new Tab_Buffer();
			temp.m_BuffAddSuceefullAnimation = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFADDSUCEEFULLANIMATION] as string);
			temp.m_BuffAddSuceefullDymicText = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFADDSUCEEFULLDYMICTEXT] as string);
			temp.m_BuffAddSuceefullEffect = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFADDSUCEEFULLEFFECT] as string);
			temp.m_BuffDestroySuceefullAnimation = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFDESTROYSUCEEFULLANIMATION] as string);
			temp.m_BuffDestroySuceefullEffect = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFDESTROYSUCEEFULLEFFECT] as string);
			temp.m_BuffEffectType = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFEFFECTTYPE] as string);
			temp.m_BuffGroupID = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFGROUPID] as string);
			// The invariant culture makes 1.5 parse as 1.5 even where the device culture uses a
			// comma for decimals. A non-string cell becomes null, which Convert.ToSingle turns
			// into 0.
			temp.m_BuffTime = System.Convert.ToSingle(valuesList[(int)Tab_Buffer._ID.ID_BUFFTIME] as string, CultureInfo.InvariantCulture);
			temp.m_BuffType = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_BUFFTYPE] as string);
			temp.m_DOTDetonateEffect = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_DOTDETONATEEFFECT] as string);
			temp.m_DOTEffect = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_DOTEFFECT] as string);
			temp.m_DestroyBuffLayer = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_DESTROYBUFFLAYER] as string);
			temp.m_DestroyType = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_DESTROYTYPE] as string);
			temp.m_DestroyTypePar = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_DESTROYTYPEPAR] as string);
			temp.m_ID = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_ID] as string);
			temp.m_IsBuff = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_ISBUFF] as string);
			temp.m_LoopEffectId = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_LOOPEFFECTID] as string);
			temp.m_MaxLayers = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_MAXLAYERS] as string);
			temp.m_NodeName = (valuesList[(int)Tab_Buffer._ID.ID_NODENAME] as string);
			temp.m_OtCount = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_OTCOUNT] as string);
			// Param_1 through Param_5 land in slots 0 through 4 of this record's own array.
			temp.m_Param[0] = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_PARAM_1] as string);
			temp.m_Param[1] = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_PARAM_2] as string);
			temp.m_Param[2] = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_PARAM_3] as string);
			temp.m_Param[3] = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_PARAM_4] as string);
			temp.m_Param[4] = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_PARAM_5] as string);
			temp.m_Priority = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_PRIORITY] as string);
			temp.m_SamePriorityRefresh = System.Convert.ToInt32(valuesList[(int)Tab_Buffer._ID.ID_SAMEPRIORITYREFRESH] as string);

            // The key comes from the caller's nkey. A duplicate is logged, and Add then throws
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
                Tab_Buffer _temp = new Tab_Buffer();
				_temp.m_BuffAddSuceefullAnimation = int.Parse( Table_List[i].m_BuffAddSuceefullAnimation );
				_temp.m_BuffAddSuceefullDymicText = int.Parse( Table_List[i].m_BuffAddSuceefullDymicText );
				_temp.m_BuffAddSuceefullEffect = int.Parse( Table_List[i].m_BuffAddSuceefullEffect );
				_temp.m_BuffDestroySuceefullAnimation = int.Parse( Table_List[i].m_BuffDestroySuceefullAnimation );
				_temp.m_BuffDestroySuceefullEffect = int.Parse( Table_List[i].m_BuffDestroySuceefullEffect );
				_temp.m_BuffEffectType = int.Parse( Table_List[i].m_BuffEffectType );
				_temp.m_BuffGroupID = int.Parse( Table_List[i].m_BuffGroupID );
				// Uses the same invariant culture as the file path, so both routes read 0.25 as a
				// quarter.
				_temp.m_BuffTime = float.Parse( Table_List[i].m_BuffTime, CultureInfo.InvariantCulture );
				_temp.m_BuffType = int.Parse( Table_List[i].m_BuffType );
				_temp.m_DOTDetonateEffect = int.Parse( Table_List[i].m_DOTDetonateEffect );
				_temp.m_DOTEffect = int.Parse( Table_List[i].m_DOTEffect );
				_temp.m_DestroyBuffLayer = int.Parse( Table_List[i].m_DestroyBuffLayer );
				_temp.m_DestroyType = int.Parse( Table_List[i].m_DestroyType );
				_temp.m_DestroyTypePar = int.Parse( Table_List[i].m_DestroyTypePar );
				_temp.m_ID = int.Parse( Table_List[i].m_ID );
				_temp.m_IsBuff = int.Parse( Table_List[i].m_IsBuff );
				_temp.m_LoopEffectId = int.Parse( Table_List[i].m_LoopEffectId );
				_temp.m_MaxLayers = int.Parse( Table_List[i].m_MaxLayers );
				_temp.m_NodeName = Table_List[i].m_NodeName;
				_temp.m_OtCount = int.Parse( Table_List[i].m_OtCount );
               // Copies as many entries as the network list holds, assigning them directly without
               // parsing. Fewer than five leaves the remaining slots at 0, and more than five
               // throws IndexOutOfRangeException on slot 5.
               for(int j=0;j<Table_List[i].m_Param.Count;j++)
               {
                    _temp.m_Param[j] = Table_List[i].m_Param[j];
                }
				_temp.m_Priority = int.Parse( Table_List[i].m_Priority );
				_temp.m_SamePriorityRefresh = int.Parse( Table_List[i].m_SamePriorityRefresh );
                // The key is the row's ID parsed again, so it matches m_ID. A duplicate ID is
                // logged, and then Add throws.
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
